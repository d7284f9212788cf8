/*
 * Wraps DOTween calls for UI and transform animation in a singleton. FlyIcons runs a
 * pulse-then-fly sequence and, when it ends, destroys the icon and adds energy to a battle scene.
 * DoMoveWithMore moves an object round a rectangle, snapping its rotation at each corner. The
 * remaining methods set a start value where needed and return the tween to the caller.
 */
using UnityEngine;
using GalvaTra;

using DG.Tweening;
using DG.Tweening.Plugins.Options;

public class DoTweenManager : UnityAllSceneSingleton<DoTweenManager>
{
    /// <summary>
    /// Timeline: scale to 1.1 over 0.2 s, hold 0.5 s, back to 1 over 0.2 s, wait 0.2 s, then fly
    /// over 0.6 s, 1.7 s in all before the callback runs.
    /// </summary>
    public void FlyIcons(GameObject iconObj, DamageUnit unit, Vector2 to)
    {
        if (iconObj == null || unit == null)
        {
            Debug.Log("NULL !!!");
            return;
        }
        RectTransform rectTransf = iconObj.transform as RectTransform;
        Sequence seq = DOTween.Sequence();
        seq.Append(rectTransf.DOScale(1.1f, 0.2f));
        seq.AppendInterval(0.5f);
        seq.Append(rectTransf.DOScale(1f, 0.2f));
        seq.AppendInterval(0.2f);
        // The Vector2 target becomes a Vector3 with z = 0 and is used as a world position;
        // snapping rounds to whole units.
        seq.Append(rectTransf.DOMove(to, 0.6f, true));
        seq.AppendCallback(delegate()
        {
            GameObject.Destroy(iconObj);
            // Energy is only added when the current scene is a BattleEventScene; the icon is
            // destroyed either way.
            BattleEventScene tempSc = SceneManager.Instance.CurrentScene as BattleEventScene;
            if (tempSc != null)
            {
                uint energyAdd = (uint)((float)unit.GetEnegryReward() * (1 + unit.EnergyAddPerByKiller / 100));
                tempSc.AddEnergy(energyAdd);
                //播放声音
                SoundManager.Instance.PlayEffect(17, 0, false);
            }
        });
    }
    //左右浮动
    public void DoMoveWithMore(GameObject iconObj, GameObject icon2Obj, float time, bool bLoop)
    {
        Transform myTransform = iconObj.transform;
        Sequence seq = DOTween.Sequence();
        // The start position is captured once, so every leg and every loop moves relative to where
        // the object was when this was called.
        Vector3 temp = myTransform.localPosition;

        //左
        seq.Append(myTransform.DOLocalMoveX(temp.x + 310, time));
        // Insert places a near-instant rotation at an absolute time just before each leg ends,
        // e.g. with time = 1 the turns happen at 0.99, 1.99 and 2.99 s.
        seq.Insert(time - 0.01f, myTransform.DOLocalRotate(new Vector3(0, 0, 90), 0.001f, RotateMode.Fast));

        seq.Append(myTransform.DOLocalMoveY(temp.y + 43, time));

        seq.Insert(time * 2 - 0.01f, myTransform.DOLocalRotate(new Vector3(0, 0, 180), 0.001f, RotateMode.Fast));
        //右
        seq.Append(myTransform.DOLocalMoveX(temp.x, time));

        seq.Insert(time * 3 - 0.01f, myTransform.DOLocalRotate(new Vector3(0, 0, 270), 0.001f, RotateMode.Fast));

        //前
        seq.Append(myTransform.DOLocalMoveY(temp.y, time));

        if (bLoop)
        {
            // -1 loops forever with DOTween's default restart loop type.
            seq.SetLoops(-1);
        }
    }
    public Tween DoScale(Transform item, Vector3 from, Vector3 to, float time)
    {
        // Setting the start value first makes the tween begin there instead of at the current
        // scale.
        item.localScale = from;

        return item.DOScale(to, time);
    }
    public Tween DoAnchorMove(RectTransform item, Vector2 from, Vector2 to, float time, bool bLoop)
    {
        // The start is set before creating the tween, so a looped tween restarts from this
        // position.
        item.anchoredPosition = from;

        var tweener = item.DOAnchorPos(to, time);

        if (bLoop)
        {
            tweener.SetLoops(-1);
        }

        return tweener;
    }
    public Tween DOAnchorPosY(RectTransform item, float endValue, float duration, bool snapping)
    {
        return item.DOAnchorPosY(endValue, duration, snapping);
    }

    public Tween DORotate(Transform item, Vector3 endValue, float duration, RotateMode mode)
    {
        return item.DORotate(endValue, duration, mode);
    }

}
