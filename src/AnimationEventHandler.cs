/// <summary>
/// Receives the animation events that UnitAnimation relays from a model.
/// </summary>
public interface AnimationEventHandler
{
    void OnAnimationStart(string strParam);
    void OnAnimationEnd(string strParam);
    void OnAnimation(string anim, string strParam);
}
