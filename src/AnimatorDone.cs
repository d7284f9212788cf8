using UnityEngine;

/// <summary>
/// Sits on a unit model and switches its Animator off when a clip reports its end through the
/// OnAnimationEnd animation event. BattleUnit.PlayEntityAnimation switches it on again.
/// </summary>
public class AnimatorDone : MonoBehaviour
{
    public Animator anim;

    public void OnAnimationEnd(string strParam)
    {
        if (anim != null)
        {
            anim.enabled = false;
        }
    }
}
