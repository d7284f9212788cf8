/*
 * Spawns and tracks ring visual effects on one target battle unit, keyed by uint ring ID, each
 * with an optional finish time compared against GameManager.SystemTime. Set and SetSingle create a
 * ring's object through CreateRing, which reads the magic_ring config for bone, prefab, offset and
 * rotation, or through CreateFireBurningRing for the ID that RingName2ID maps from "AutoBurning".
 * Each ring is recorded as a RingContext in one list, and lookups, refreshes and removals scan
 * that list by ID. FixedRun and LeftTime remove rings whose time has passed, and Clear unloads the
 * object and calls back into target, so target must be assigned before rings are set or cleared. A
 * separate attackable marker for ships is kept in its own field.
 */
using UnityEngine;
using System.Collections.Generic;
using GalvaTra;
using skill;

/// <summary>
/// One tracked ring: its ID, the spawned object (null when nothing could be created) and finishTime
/// in SystemTime units, where 0 means the ring never expires on its own.
/// </summary>
public class RingContext
{
    public uint RingID;
    public GameObject obj;
    public uint finishTime;
}

public class MagicRingManager
{
    private const int MAX_RING_ID = 10000;
    /// <summary>
    /// Lookups are linear, and get_ring, is_set and Clear act on the first context whose ID
    /// matches; Set adds a context only when is_set is false, so Set alone keeps one context per
    /// ID.
    /// </summary>
    private List<RingContext> _magicRings = new List<RingContext>();
    /// <summary>
    /// Per-ID object cache used only by SetSingle and ClearSingle; an entry counts as valid only
    /// while is_set still finds its ID in _magicRings.
    /// </summary>
    private Dictionary<uint, GameObject> _signleRings = new Dictionary<uint, GameObject>();

    /// <summary>
    /// Root object of the ship attackable marker; while it is non-null, AddShipCanAttackFlag does
    /// not build another.
    /// </summary>
    private GameObject _CanAttackFlag = null;
    
    /// <summary>
    /// Local position CreateRing uses when a config offset starts with "@"; CreateFireBurningRing
    /// sets it per fire point and puts it back to zero after each ring.
    /// </summary>
    public Vector3 RingOffset = Vector3.zero;

    /// <summary>
    /// Returns the manager's own list, so adding or removing entries through it changes the tracked
    /// rings directly.
    /// </summary>
    public List<RingContext> GetAllMagicRings() {
        return _magicRings;
    }
    public BattleUnit target {get;set;}

    /// <summary>
    /// The cached object is reused only if the key exists, Unity does not report it as null or
    /// destroyed, and its ring is still tracked; otherwise the result of Set replaces the cache
    /// entry.
    /// </summary>
    public GameObject SetSingle(uint magicRingID, uint time = 0)
    {
        if (!_signleRings.ContainsKey(magicRingID) || _signleRings[magicRingID] == null || !is_set(magicRingID))
        {
            // Set may return null or an existing ring; a null, destroyed or cleared ring is
            // created again on a later SetSingle.
            _signleRings[magicRingID] = Set(magicRingID, time);
        }
        return _signleRings[magicRingID];
    }
    public void ClearSingle(uint magicRingID)
    {
        // Only IDs that were set through SetSingle are cleared here; Clear also removes the
        // matching context from _magicRings.
        if (_signleRings.ContainsKey(magicRingID))
        {
            Clear(magicRingID);
            _signleRings.Remove(magicRingID);
        }
    }

    /// <summary>
    /// Reads the "RingID.&lt;name&gt;" entry of the Lua "Enum" table and returns -1 when there is
    /// no Lua manager; because uint == int compares as long, -1 never equals any magicRingID.
    /// </summary>
    public int RingName2ID(string name)
    {
		if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr != null)
		{
            // Convert.ToInt32 returns 0 for a null value, so an entry the table does not return
            // becomes ring ID 0.
            int id = System.Convert.ToInt32(GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr.GetLuaTable("Enum")["RingID." + name]);
            return id;
		}
		return -1;
    }

    public GameObject CreateRing(GameObject parentObj, uint magicRingID)
    {
        // An ID missing from the config spawns nothing and gives null.
        if (!DataManager.magic_ring.ContainsKey(magicRingID))
        {
            return null;
        }
        magic_ring_item data = DataManager.magic_ring[magicRingID];
        //bind点
        if (data.bones != string.Empty)
        {
            UnityEngine.Transform node = parentObj.transform.Find(data.bones);//获得绑定点，如果找不到父节点
            if (node != null)
            {
                parentObj = node.gameObject;
            }
        }

        GameObject obj = null;
        // With no prefab name the method returns null, though callers still record a context for
        // the ID.
        if (data.prefab != string.Empty)
        {
            obj = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(parentObj, "Prefabs/Effects/" + data.prefab + ".prefab", true);

            if (data.offset != string.Empty)
            {
                // A "@" prefix takes the position from RingOffset instead of parsing it; for
                // example, CreateFireBurningRing puts each fire point's local position there.
                if (data.offset.StartsWith("@"))
                {
                    obj.transform.localPosition = RingOffset;
                }
                else
                {
                    obj.transform.localPosition = StringParser.ParseVector3(data.offset);
                }
            }
            else
            {
                obj.transform.localPosition = Vector3.zero;
            }

            if (data.rotation != string.Empty)
            {
                obj.transform.localEulerAngles = StringParser.ParseVector3(data.rotation);
            }
        }
        return obj;
    }

    /// <summary>
    /// Every context with this ID, not just the first, gets the new finishTime, and an object that
    /// is missing or destroyed is spawned again the same way Set would spawn it.
    /// </summary>
    public void Update(uint magicRingID, uint time = 0)
    {
        for (int i = 0; i < _magicRings.Count; ++i)
        {
            var context = _magicRings[i];
            if (context.RingID == magicRingID)
            {
                context.finishTime = time;
                if (context.obj == null)
                {
                    if (magicRingID == RingName2ID("AutoBurning"))
                    {
                        context.obj = CreateFireBurningRing(magicRingID);
                    }
                    else
                    {
                        context.obj = CreateRing(target.gameObject, magicRingID);
                    }
                    
                }
            }
        }
    }

    /// <summary>
    /// 设置光环
    /// </summary>
    /// <param name="magicRingID"></param>
    /// <param name="time"></param>
    /// <returns></returns>
    public GameObject Set(uint magicRingID, uint time = 0)
    {
        // When the ring already has a live object, that object is returned as it is and time is
        // not applied; the finish time is refreshed through Update only when the context exists
        // but its object is null.
        GameObject obj = get_ring(magicRingID);
        // With no target or with ID 0, get_ring's result is returned, which is null unless a
        // context for that ID holds an object.
        if (obj == null && target != null && magicRingID != 0)
        {
            if (is_set(magicRingID))
            {
                Update(magicRingID, time);
                return get_ring(magicRingID);
            }

            GameObject newObj = null;
            
            if (magicRingID == RingName2ID("AutoBurning"))
            {
                newObj = CreateFireBurningRing(magicRingID);
            }
            else
            {
                newObj = CreateRing(target.gameObject, magicRingID);
            }

            // The context is recorded even when newObj is null, so a later Set takes the is_set
            // branch and tries to spawn the object again through Update.
            AddRing(newObj, magicRingID, time);

            return newObj;
        }
        else
        {
            return obj;
        }
    }

    /// <summary>
    /// 获取光环gameobject
    /// </summary>
    /// <param name="magiRingID"></param>
    /// <returns></returns>
    public GameObject get_ring(uint magiRingID)
    {
        // Returns the first matching context's object, which can be null even while the ring is
        // tracked.
        for (int i = 0; i < _magicRings.Count; ++i)
        {
            RingContext context = _magicRings[i];
            if (context.RingID == magiRingID)
            {
                return context.obj;
            }
        }
        return null;
    }

    public bool is_set(uint magiRingID)
    {
        for (int i = 0; i < _magicRings.Count; ++i)
        {
            RingContext context = _magicRings[i];
            if (context.RingID == magiRingID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// For example, with finishTime 500 and SystemTime 420 the result is 80; finishTime 0 gives 0
    /// and keeps the ring; an untracked ID gives 0.
    /// </summary>
    public uint LeftTime(uint magicRingID)
    {
        RingContext ctxt = _magicRings.Find(delegate(RingContext ring)
        {
            return ring.RingID == magicRingID;
        });
        uint leftTime = 0;
        if (ctxt != null)
        {
            if (ctxt.finishTime > 0 && GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.SystemTime >= ctxt.finishTime)
            {
                // An expired ring is removed here; like FixedRun, a finishTime of 0 never expires.
                Clear(magicRingID);
            }
            else if (ctxt.finishTime > 0)
            {
                leftTime = ctxt.finishTime - GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.SystemTime;
            }
        }
        return leftTime;
    }

    public void FixedRun()
    {
        if (GameManager.Instance)
        {
            // The list is walked backwards because Clear removes entries, and removing at or after
            // index i leaves the entries still to be visited where they are.
            for (int i = _magicRings.Count - 1; i >= 0; --i)
            {
                RingContext ring = _magicRings[i];
                if (ring.finishTime > 0 && GameManager.Instance.SystemTime >= ring.finishTime)
                {
                    Clear(ring.RingID);
                }
            }
        }
    }

    private void AddRing(GameObject obj, uint magicRingID, uint time = 0)
    {
        RingContext ring = new RingContext();
        ring.obj = obj;
        ring.RingID = magicRingID;
        ring.finishTime = time;
        _magicRings.Add(ring);
    }

    public void Clear(uint ringID)
    {
        // Removes only the first context with this ID, unloading its object and then notifying
        // target; the break stops the loop right after the list is changed.
        for (int i = 0; i < _magicRings.Count; ++i)
        {
            RingContext ring = _magicRings[i];
            if (ring.RingID == ringID)
            {
                if (ring.obj)
                {
                    ResourcesManager.UnloadGameObject(ring.obj);
                }
                _magicRings.Remove(ring);
                target.OnMagicRingTimeOut(ring.RingID);
                break;
            }
        }
    }

    /// <summary>
    /// Destroys objects through SceneUtility.DestroyParticleObject rather than unloading them and
    /// sends no time-out callback; SetSingle entries then fail is_set and are rebuilt on their next
    /// call.
    /// </summary>
    public void ClearAll()
    {
        for (int i = 0; i < _magicRings.Count; ++i)
        {
            RingContext ring = _magicRings[i];
            if (ring.obj)
            {
                SceneUtility.DestroyParticleObject(ring.obj);
            }
        }
        _magicRings.Clear();
    }

    /// <summary>
    /// 船火球，为每个火枪点生成
    /// </summary>
    /// <param name="magicRingID"></param>
    /// <returns></returns>
    private GameObject CreateFireBurningRing(uint magicRingID)
    {
        BattleShip ship = target as BattleShip;
        if (ship != null && ship.EntityObject != null)
        {
            GameObject burnObj = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(ship.EntityObject, string.Empty, true);

            for (int i = 0; i < ship.FirePoint.Count; ++i)
            {
                UnityEngine.Transform tForm = ship.FirePoint[i];

                // Converts the fire point's world position into the container's local space, which
                // CreateRing applies when the config offset starts with "@".
                RingOffset = burnObj.transform.InverseTransformPoint(tForm.position);
                CreateRing(burnObj, magicRingID);
                RingOffset = Vector3.zero;
            }

            return burnObj;
        }
        return null;
    }

    /// <summary>
    /// For example, a ship with width 40 and height 100 gets a marker scaled to (60, 1, 120), with
    /// 20 added to each horizontal axis; the container is named AttackFlag and the effect child
    /// SelectRect.
    /// </summary>
    public void AddShipCanAttackFlag()
    {
        if (_CanAttackFlag != null)
            return;

        BattleShip ship = target as BattleShip;
        if (ship != null)
        {
            string effectPatch = "Prefabs/Effects/Battle/All_Battleship_Eff_Attackable.prefab";
            GameObject root = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(target.EntityObject, string.Empty, true);
            root.name = "AttackFlag";
            GameObject parent = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(root, effectPatch, true);
            parent.name = "SelectRect";

            float factor_w = 20f;
            float factor_h = 20f;

            parent.transform.localScale = new Vector3(ship.BaseData.width + factor_w, 1, ship.BaseData.height + factor_h);

            _CanAttackFlag = root;
        }
    }

    public bool HasShipCanAttackFlag()
    {
        return _CanAttackFlag != null;
    }
    /// <summary>
    /// Setting the field back to null lets AddShipCanAttackFlag build the marker again.
    /// </summary>
    public void ClearShipCanAttackFlag()
    {
        ResourcesManager.UnloadGameObject(_CanAttackFlag);
        _CanAttackFlag = null;
    }
}
