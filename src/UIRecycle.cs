/*
 * Recycles UI objects without the base transform reset. It deactivates and reparents the object,
 * removes any UILuaBridge component, and always reports success, so OnRecycle never restores the
 * old parent.
 */
using UnityEngine;

internal class UIRecycle : IRecycle
{
    public override void OnUse()
    {
        base.OnUse();
    }

    protected override bool Reset()
    {
         if (Pool != null && Pool.PrefabGameObject != null)
        {
            gameObject.SetActive(false);
            gameObject.transform.SetParent(Pool.Parent);
        }
        if (Pool != null)
        {
            UILuaBridge tmpScript = gameObject.GetComponent<UILuaBridge>();
            if (tmpScript != null)
            {
                GameObject.Destroy(tmpScript);
            }
        }
        return true;
    }
}
