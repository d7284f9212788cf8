/*
 * Keeps reusable battle event objects in one stack per event type, so events can be handed out and
 * returned without new allocations. BattleEventPoolManager maps each registered type to its
 * BattleEventPool; events are taken with New and given back with Delete.
 */
using System.Collections.Generic;
using System;


class BattleEventPool<T> where T : BattleEvent, new()
{
    private List<T> pool = new List<T>();

    public void Clear()
    {
        pool.Clear();
    }

    public void Capacity(int num)
    {
        for (int i = 0; i < num; i++)
        {
            pool.Add(new T());
        }
    }

    /// <summary>
    /// Takes the last pooled event, growing the pool by two when it is empty. The event is reset
    /// before it is returned.
    /// </summary>
    public T New()
    {
        if (pool.Count == 0)
        {
            Capacity(2);
        }

        int i = pool.Count - 1;
        T obj = pool[i];
        obj.Reset();
        pool.RemoveAt(i);
        return obj;
    }

    /// <summary>
    /// Adds e as given; it is reset only when handed out again.
    /// </summary>
    public void Delete(T e)
    {
        pool.Add(e);
    }
}

class BattleEventPoolManager
{
    private Dictionary<Type, object> pools = new Dictionary<Type, object>();

    /// <summary>
    /// Each type can be registered only once; Dictionary.Add throws on a second AddPool for the
    /// same T.
    /// </summary>
    public void AddPool<T>(int capacity = 2)
        where T : BattleEvent, new()
    {
        var pool = new BattleEventPool<T>();
        pool.Capacity(capacity);
        pools.Add(typeof(T), pool);
    }

    public BattleEventPool<T> GetPool<T>()
     where T : BattleEvent, new()
    {
        Type type = typeof(T);
        if (pools.ContainsKey(type))
        {
            return pools[type] as BattleEventPool<T>;
        }

        return null;
    }

    /// <summary>
    /// Returns null when no pool was registered for T.
    /// </summary>
    public T New<T>()
    where T : BattleEvent, new()
    {
        var pool = GetPool<T>();
        if (pool != null)
        {
            return pool.New();
        }

        return null;
    }

    public void Delete<T>(T e) where T : BattleEvent, new()
    {
        var pool = GetPool<T>();
        if (pool != null)
        {
            pool.Delete(e);
        }
    }

    public void Clear()
    {
        if (pools != null)
        {
            var iter = pools.GetEnumerator();
            while (iter.MoveNext())
            {
                BattleEventPool<BattleEvent> pool = iter.Current.Value as BattleEventPool<BattleEvent>;
                if (pool != null)
                {
                    pools.Clear();
                }
            }

            pools.Clear();
        }
    }
}
