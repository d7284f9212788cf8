/// <summary>
/// Selection mode of a battle scene. home (0) is BattleScene's initial value, which HomeScene keeps.
/// </summary>
public enum ShipStatusSelected
{
    home = 0,
    normal,
    prepareattack,
    attack,
    guildisland,
}

public static class SHIP_STATUS
{
    public const ShipStatusSelected HOME = ShipStatusSelected.home;
}
