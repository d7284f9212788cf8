/*
 * Generic object pool. New reuses the most recently released inactive item or creates one through
 * CreateNew. Delete, DeleteAll and Unload return or drop items after clearing them with Zero.
 * Subclasses supply CreateNew, Zero and Equal; the base versions return null, clear nothing and
 * never match. Vector3Pool specializes the pool for Vector3 with one shared Instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class Pool<T>
{
    public List<T> activeList = new List<T>();
    public List<T> inactiveList = new List<T>();

    public Pool()
    {
    }

    public T New()
    {
        CheckNewState();
        if (inactiveList.Count == 0)
        {
            T obj = (T)CreateNew();
            activeList.Add(obj);
            return obj;
        }

        // Taking the last element keeps removal cheap and reuses items in last-in, first-out
        // order.
        T item = inactiveList[inactiveList.Count - 1];
        inactiveList.RemoveAt(inactiveList.Count - 1);
        activeList.Add(item);
        return item;
    }

    protected virtual void CheckNewState()
    {

    }

    public void DeleteAll()
    {
        for (int i = 0; i < activeList.Count; i++)
        {
            Zero(activeList[i]);
            inactiveList.Add(activeList[i]);
        }
        activeList.Clear();
    }

    public void Unload()
    {
        for (int i = 0; i < activeList.Count; i++)
        {
            Zero(activeList[i]);
        }
        for (int i = 0; i < inactiveList.Count; i++)
        {
            Zero(inactiveList[i]);
        }
        activeList.Clear();
        inactiveList.Clear();
    }

    public void Delete(T obj)
    {
        // Only the first match is removed, and obj is zeroed and added to inactiveList even when
        // no match is found.
        for (int i = 0; i < activeList.Count; i++)
        {
            if (Equal(activeList[i], obj))
            {
                activeList.RemoveAt(i);
                break;
            }
        }
        Zero(obj);
        inactiveList.Add(obj);
    }

    protected virtual bool Equal(object a, object b)
    {
        return false;
    }

    protected virtual void Zero(object a)
    {
    }

    protected virtual object CreateNew()
    {
        return null;
    }
}

// Vector3Pool
public class Vector3Pool : Pool<Vector3>
{
    public Vector3Pool() : base()
    {
    }
    public static Vector3Pool Instance = new Vector3Pool();

    protected override object CreateNew()
    {
        return new Vector3();
    }
    protected override void Zero(object a)
    {
        Vector3 v = (Vector3)a;
        v.x = 0;
        v.y = 0;
        v.z = 0;
    }

    protected override bool Equal(object a, object b)
    {
        // Unity's Vector3 == compares approximately, so nearly equal vectors count as a match.
        return (Vector3)a == (Vector3)b;
    }
}
