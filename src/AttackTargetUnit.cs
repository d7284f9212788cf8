using UnityEngine;

/// <summary>
/// Attack-scene target marker of a plane formation (the plane's shoot_target_prefab) with its route
/// arrows (the AdjustRoute parts of that prefab), turned to the direction the planes fly in.
/// </summary>
public class AttackTargetUnit : BattleUnit
{
    protected plane.base_item _baseData;
    private AdjustRoute[] _routes = new AdjustRoute[0];
    private bool _hasRoute;
    private Vector3 _routeTarget;
    private Vector3 _routeStart;
    private PlaneFormation _routeFormation;
    private AttackDirction _routeDir;

    /// <summary>
    /// data is the plane level id (uint).
    /// </summary>
    public override void LoadUnit(object data)
    {
        _baseData = DataManager.plane_base[DataManager.LevelID2BaseID((uint)data)];
        if (EntityObject == null && !string.IsNullOrEmpty(_baseData.shoot_target_prefab))
        {
            EntityObject = ResourcesManager.Instance.GetGameObject(gameObject, _baseData.shoot_target_prefab + ".prefab", true);
        }
        if (EntityObject != null)
        {
            _routes = EntityObject.GetComponentsInChildren<AdjustRoute>(true);
        }
        base.LoadUnit(data);
    }

    /// <summary>
    /// Fits the route arrows between the launch point (startFlat, at water level) and target.
    /// </summary>
    public void UpdateRoute(Vector3 target, Vector3 startFlat, PlaneFormation fm, AttackDirction dir)
    {
        _hasRoute = true;
        _routeTarget = target;
        _routeStart = startFlat;
        _routeFormation = fm;
        _routeDir = dir;
        ApplyRoute();
    }

    private void ApplyRoute()
    {
        for (int i = 0; i < _routes.Length; ++i)
        {
            // A hidden arrow has not run Awake yet; ShowRoute fits it once it is shown.
            if (_routes[i] != null && _routes[i].gameObject.activeInHierarchy)
            {
                _routes[i].SetRoute(_routeTarget, _routeStart, _routeFormation, _routeDir);
            }
        }
    }

    public void ShowRoute(bool show)
    {
        for (int i = 0; i < _routes.Length; ++i)
        {
            if (_routes[i] != null)
            {
                _routes[i].gameObject.SetActive(show);
            }
        }
        if (show && _hasRoute)
        {
            ApplyRoute();
        }
    }

    /// <summary>
    /// Puts the marker at pos, facing the way the planes fly: down from the +z edge,
    /// left from the +x edge, right from the -x edge (see AttackScene.OnSelectRoute).
    /// </summary>
    public void SetPos(Vector3 pos, AttackDirction dir)
    {
        transform.position = pos;
        transform.rotation = Quaternion.Euler(0f, FlightYaw(dir), 0f);
    }

    private static float FlightYaw(AttackDirction dir)
    {
        switch (dir)
        {
            case AttackDirction.left:
                return -90f;
            case AttackDirction.right:
                return 90f;
            case AttackDirction.front:
                return 0f;
            default:
                return 180f;
        }
    }

    /// <summary>
    /// Lifts the marker onto a ship deck.
    /// </summary>
    public void AdjustHeight(float deckHeight)
    {
        Vector3 pos = transform.position;
        pos.y = deckHeight;
        transform.position = pos;
    }

    public override void DeleteThis()
    {
        if (EntityObject != null)
        {
            ResourcesManager.UnloadGameObject(EntityObject);
            EntityObject = null;
        }
        base.DeleteThis();
        Object.Destroy(gameObject);
    }
}
