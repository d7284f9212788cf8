namespace definity
{
    /// <summary>
    /// Server red-point flag ids (data). MainCharacter.FactoryHaveRedPoint tests id ranges by member
    /// order: the ship-factory flags lie from STARUP_SHIP_LEVELUP to SKILLIN_ENHANCE_COST, the plane
    /// and pilot flags from STARUP_PLANE_LEVELUP to STARUP_PILOT_ENHANCE_SUCCESS.
    /// </summary>
    public enum redpoint
    {
        STARUP_SHIP_LEVELUP = 1,
        SKILLIN_ENHANCE_COST,
        STARUP_PLANE_LEVELUP,
        STARUP_PILOT_ENHANCE_SUCCESS,
    }
}
