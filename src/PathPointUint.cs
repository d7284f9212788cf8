using UnityEngine;

/// <summary>
/// One marker of a route drawn by PathPointManager: placed at its point and turned toward the next.
/// </summary>
public class PathPointUint : BattleUnit
{
    private const string MarkerPrefab = "Prefabs/Effects/PathPoint.prefab";

    /// <summary>
    /// data is the point (Vector3) in the route object's space.
    /// </summary>
    public override void LoadUnit(object data)
    {
        transform.localPosition = (Vector3)data;
        if (EntityObject == null)
        {
            EntityObject = ResourcesManager.Instance.GetGameObject(gameObject, MarkerPrefab, true);
        }
        base.LoadUnit(data);
    }

    public void SetLookRotation(Vector3 nextPoint)
    {
        Vector3 dir = nextPoint - transform.localPosition;
        if (dir != Vector3.zero)
        {
            transform.localRotation = Quaternion.LookRotation(dir);
        }
    }
}
