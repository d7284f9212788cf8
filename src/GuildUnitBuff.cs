/// <summary>
/// Holds one guild buff: its type, buff id and value.
/// </summary>
public class GuildUnitBuff
{
    public GuildUnitBuffType buffType;
    public uint buffid;
    public uint value;
}
