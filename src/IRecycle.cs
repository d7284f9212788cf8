/*
 * Base component for pooled game objects. OnUse runs on Start. OnRecycle resets the object against
 * its pool's prefab and, on success, moves it from the pool's active list to its inactive list.
 * Subclasses override OnUse and Reset to restore more state.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

internal class IRecycle : MonoBehaviour
{
    public GameObjectPool Pool;

    void Start()
    {
        OnUse();
    }

    public virtual void OnUse()
    {
    }

    public bool OnRecycle()
    {
        // The parent is saved because Reset reparents under Pool.Parent before it can fail. On
        // failure the object is put back, but it stays deactivated if Reset deactivated it.
        Transform tempParent = transform.parent;
        if (Reset())
        {
            PutIntoPool();
            return true;
        }

        gameObject.transform.SetParent(tempParent);
        return false;
    }

    protected virtual bool Reset()
    {
        bool reuslt = false;
        if (Pool != null && Pool.PrefabGameObject != null)
        {
            Transform[] childTransform = gameObject.GetComponentsInChildren<Transform>(true);
            Transform[] templateTransform = Pool.PrefabGameObject.GetComponentsInChildren<Transform>(true);

            gameObject.SetActive(false);
            gameObject.transform.SetParent(Pool.Parent);

            // Children are matched by index in hierarchy order, so each child takes its local
            // transform and active flag from the prefab child at the same position.
            if (childTransform.Length == templateTransform.Length)
            {
                for (int i = 0; i < childTransform.Length; i++)
                {
                    childTransform[i].localPosition = templateTransform[i].localPosition;
                    childTransform[i].localRotation = templateTransform[i].localRotation;
                    childTransform[i].localScale = templateTransform[i].localScale;
                    if (childTransform[i].gameObject.activeSelf != templateTransform[i].gameObject.activeSelf)
                    {
                        childTransform[i].gameObject.SetActive(templateTransform[i].gameObject.activeSelf);
                    }
                }
                reuslt = true;
            }
            else
            {
                reuslt = false;
            }
        }
        return reuslt;
    }

    protected void PutIntoPool()
    {
        if (Pool != null)
        {
            Pool.activeList.Remove(gameObject);
            Pool.inactiveList.Add(gameObject);
        }
    }
}
