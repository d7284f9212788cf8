using UnityEngine;
using DG.Tweening;

/// <summary>
/// The home work ship's collecting plane. StartCollect puts it on a landing point and it lands
/// there from WorkingPlaneStartDis behind; once down the ship's crane unloads it (RequestCollect),
/// the crane's "carry_end" launches it again, and it flies off and is put away (FinishCollect).
/// </summary>
public class WorkingPlane : BattleUnit
{
    public WorkShip WorkShip;

    private plane.base_item _baseData;
    private bool _busy;

    /// <summary>
    /// data is a PBAttack.working_plane_data.
    /// </summary>
    public override void LoadUnit(object data)
    {
        PBAttack.working_plane_data info = (PBAttack.working_plane_data)data;
        _baseData = DataManager.plane_base[DataManager.LevelID2BaseID(info.level_id)];
        if (EntityObject == null)
        {
            EntityObject = ResourcesManager.Instance.GetGameObject(gameObject, DataManager.PlanePrefabPath(_baseData.prefab), true);
        }
        Init();
        base.LoadUnit(data);
    }

    /// <summary>
    /// Stops any flight and parks the plane on its landing point, ready for the next run.
    /// </summary>
    public void Init()
    {
        transform.DOKill();
        transform.localPosition = Vector3.zero;
        _busy = false;
    }

    /// <summary>
    /// True when the plane is loaded and free for a collecting run (not landing, unloading or
    /// taking off).
    /// </summary>
    public bool IsWorking()
    {
        return _baseData != null && !_busy;
    }

    public void DoLand()
    {
        _busy = true;
        transform.DOKill();
        transform.localPosition = FlightOffset(-1f);
        PlayEntityAnimation(_baseData.return_anim);
        transform.DOLocalMove(Vector3.zero, FlightTime(ConstTable.WorkPlaneLandAniSpeed)).SetEase(Ease.OutQuad).OnComplete(() =>
        {
            if (WorkShip != null)
            {
                WorkShip.RequestCollect();
            }
        });
    }

    public void DoLaunch()
    {
        _busy = true;
        transform.DOKill();
        PlayEntityAnimation(_baseData.launch_anim);
        transform.DOLocalMove(FlightOffset(1f), FlightTime(ConstTable.WorkPlaneLaunchAniSpeed)).SetEase(Ease.Linear).OnComplete(() =>
        {
            if (WorkShip != null)
            {
                WorkShip.FinishCollect();
            }
        });
    }

    /// <summary>
    /// WorkingPlaneStartDis ahead of (side 1) or behind (side -1) the landing point, at flying height.
    /// </summary>
    private Vector3 FlightOffset(float side)
    {
        return new Vector3(0f, _baseData.flying_height, side * ConstTable.WorkingPlaneStartDis);
    }

    private float FlightTime(float aniSpeed)
    {
        float speed = _baseData.speed * aniSpeed;
        return speed > 0f ? ConstTable.WorkingPlaneStartDis / speed : 1f;
    }
}
