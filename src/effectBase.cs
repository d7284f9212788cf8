/// <summary>
/// Read-only record of an id together with effect and node strings.
/// </summary>
public class effectBase
{
    public readonly int id;
    public readonly string effect;
    public readonly string node;


}
