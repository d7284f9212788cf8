/// <summary>
/// Receives UnitTimeCallBack's single time-out.
/// </summary>
public interface TimeEventHandler
{
    void OnTimeEnd();
}
