/*
 * Holds the logged-in player's client-side state as one shared singleton: the server's home data,
 * a per-formation view of it, items, red-point flags, guild and lottery caches, and login and
 * payment bookkeeping. Server acknowledgements arrive through the Update, Set, Clear and Cancle
 * methods. These find the matching ship, gun, hangar, unlocked plane or pilot entry inside
 * homeInfo and patch its fields in place, so any view that shares those objects sees the change at
 * once. MyHomeInfo is a separate snapshot that GetHomeInfo builds from the formation list filled
 * by SaveFormation; it is rebuilt only when CurrentFormationID is assigned or while it is still
 * null. Many methods dereference homeInfo, userInfo, itemInfo or flags without a null check, so
 * UpdateHomeInfo, SetItemInfos and SetRedPointFlags must run before them. A few methods also reach
 * into home-scene objects, the analytics account, or static Java methods called through
 * AndroidJavaClass.
 */
using UnityEngine;
using System.Collections.Generic;
using GalvaTra;
 using PBBattleShip;
 using PBGuild;
 using PBFriend;
 using PBUser;
 using PBShip;
 using PBHarbor;
 using PBPlane;
 using PBAttack;
 using System.Runtime.InteropServices;
 using PBContest;
 using PBSets;
 using System;
 using PBItem;
 using PBShop;
 using PBPilot;
using PBCommon;
using PBJYSdk;
using DG.Tweening;
using PBGuildHelp;
using PBMail;
using PBTask;
using PBServerData;
using PBFrameFlag;
 /// <summary>
 /// Player data store reached through the Singleton base; OnInit and OnTerminate are empty, so
 /// every field starts at its initializer and fills only as server acks are passed in.
 /// </summary>
 public class MainCharacter : Singleton<MainCharacter>  
{

	/// <summary>
	/// Master copy of the home data: it is adopted on the first UpdateHomeInfo call and merged into
	/// afterwards. GetShipInfo, hangar, plane and pilot lookups all search here, never in the
	/// MyHomeInfo snapshot.
	/// </summary>
	public PBCommon.home_info homeInfo;
	/// <summary>
	/// Player profile. update_attribute overwrites its resource counts, level and exp, and the
	/// guild methods overwrite guildId and title.
	/// </summary>
	public PBCommon.user_info userInfo;
	public PBCommon.pilot_info pilotInfo;
    public PBUser.lottery_begin_ack cdInfo;
    /// <summary>
    /// Per-ship collection entries; UpdateResData zeroes pValue on every entry whose shipUuid
    /// matches a pickup ack.
    /// </summary>
    public List<PBShip.collectionInfo> resShipAck = new  List<PBShip.collectionInfo>();
    public PBItem.itemInfo_bc_ack itemInfo;
    public PBPlane.planeup_ack planeAck;
    public PBPlane.planeUpFinish_ack planeUpFinshAck;
    public PBPlane.planeUpCancel_ack planeUpCancleAck;
    public PBPilot.pilotup_ack pilotUpAck;
    public PBShip.shipUpCancel_ack shipUpCancleAck;
    public PBShip.shipUpFinish_ack shipUpFinishAck;
    public PBShip.shipup_ack shipUpAck;
    public PBShip.pickUp_ack pickUpAck;
    public PBGuild.guild_home_ack guildAck;
    public PBGuild.search_ack searchAck;
    public PBGuild.create_ack createAck;
    public PBGuild.join_ack joinAck;
    public PBGuild.guild_member_ack members;
    /// <summary>
    /// Written by update_attribute for attribute id 20; honorExp is written by id 19.
    /// </summary>
    public int honorLevel = 1;
    public int honorExp;
    public bool getHonor = false;
    /// <summary>
    /// Red-point state: a list of flag ids, each with an optional list of data values. It is set by
    /// SetRedPointFlags and then edited by UpdateRedPoints and the Delete methods.
    /// </summary>
    public PBFrameFlag.frame_flags_ack flags;
    public int defaultLevel;
    /// <summary>
    /// Written together with userInfo.level when a level attribute (id 5) arrives.
    /// </summary>
    public int cacheLevel;


    public List<int> unFlags = new List<int>();
    /// <summary>
    /// Index into AllShipFormations for the formation currently shown; 0 until assigned.
    /// </summary>
    private uint _currentFormationID = 0;
    public uint CurrentFormationID
    { 
        get
        { 
            return _currentFormationID; 
        }
        // Every assignment, even of the same value, rebuilds _myhomeinfo from the current homeInfo
        // and formation list. The MyHomeInfo getter relies on this self-assignment to build the
        // snapshot lazily.
        set
        {
            _currentFormationID = value;
            _myhomeinfo = GetHomeInfo(value);
        }
    }
    /// <summary>
    /// 当前家园信息
    /// </summary>
    private PBCommon.home_info _myhomeinfo = null;
    /// <summary>
    /// Lottery cooldown copied from the latest lottery_ack by LotteryToAddCache.
    /// </summary>
    public uint newlotteryCD;

    /// <summary>
    /// Collects each fight-value update (attribute id 12) in arrival order until clearPowers
    /// empties it.
    /// </summary>
    public List<PBUser.update_attr> powers = new List<PBUser.update_attr>();
    /// <summary>
    /// 编队信息
    /// </summary>
     public List<PBShip.fmt_infos> AllShipFormations = new List<PBShip.fmt_infos>();
    
    /// <summary>
    /// One merged lottery result row. compoundNum holds the summed count of itemId across the ack,
    /// and compoundId and type are copied from the item_base table entry.
    /// </summary>
    public class itemInf
    {
        public uint itemId;
        public uint compoundId;
        public uint compoundNum;
        public uint type;
    }

     private PBAttack.aircraft_carrier_data _aircraft_carrier_data;

     /// <summary>
     /// Reward rows of the latest lottery keyed by item id; LotteryToAddCache replaces the whole
     /// dictionary on each ack.
     /// </summary>
     public Dictionary<uint, itemInf> lotteryModules = new Dictionary<uint, itemInf>();

     /// <summary>
     /// Flat list of the latest lottery: resource rows first, then reward rows. It is cleared and
     /// refilled by each LotteryToAddCache call.
     /// </summary>
     public List<itemInf> ressList = new List<itemInf>();

     public bool LookAtMyShipAtFirstEnterMap = true;

     /// <summary>
     /// A guildId of 0 means the player is in no guild; userInfo must already be set.
     /// </summary>
     public bool hasGuild()
     {
         return userInfo.guildId != 0;
     }

     /// <summary>
     /// A guildid of 0 never matches, because hasGuild is false in exactly that case.
     /// </summary>
     public bool IsMyGuild(uint guildid)
     {
         if (hasGuild() && userInfo.guildId == guildid)
         {
             return true;
         }
         return false;
     }

     //是否拥有飞机
     public bool HasPlane()
     {
         // True as soon as any hangar holds at least one plane. A null homeInfo or airship, or an
         // airship with no hangars, gives false.
         if (homeInfo != null && homeInfo.airship != null)
         {
             for (int i = 0; i < homeInfo.airship.hangars.Count; i++)
             {
                 if (homeInfo.airship.hangars[i].num > 0 )
                 {
                     return true;
                 }
             }
         }
         return false;
     }

    /// <summary>
    /// 保存编队数据
    /// </summary>
    /// <param name="foramtionInfo"></param>
    public void SaveFormation(PBShip.fmt_infos foramtionInfo)
    { 
        //先补充，以防没有从下标0开始填充（也许传入的foramtionInfo.fmtId值以1开始）
        if (foramtionInfo.fmtId >= AllShipFormations.Count)
        {
            // Pads the list with null slots so that fmtId becomes a valid index. For example, with
            // 1 entry and fmtId 3 it adds nulls at indices 1, 2 and 3, and index 3 is then
            // overwritten below. Null slots stay until their own formation is saved, and
            // GetFormationInfo can return them.
            for (uint i = (uint)AllShipFormations.Count; i <= foramtionInfo.fmtId; i++)
            {
                this.AllShipFormations.Add(null);
            }
        }
        int index = (int)foramtionInfo.fmtId;
        // After padding, the index is in range unless the uint-to-int cast made it negative, which
        // is the case the error log covers.
        if (index >= 0 && index < AllShipFormations.Count)
        { 
            AllShipFormations[index] = foramtionInfo; 
        }
        else
        {
            DebugInfo.Instance.Log(string.Format("阵型formationID : {0}有问题，数组越界！", index), DebugInfo.LogLevel.Error);
        }
    }

    /// <summary>
    /// 获取家园信息（返回当前阵型所在的家园数据）
    /// </summary>
    /// <returns></returns>
    public PBCommon.home_info GetMyHomeInfo()
    {
        // Returns the formation snapshot, not the master homeInfo, so only ships placed in the
        // current formation are listed.
        return MyHomeInfo;
    }

    /// <summary>
    /// Sums the item_max cap over the current formation's ships whose model has type 5 and
    /// type_child equal to resType, then adds the carrier's own cap. For example, two matching
    /// ships with caps 100 and 200 plus a carrier cap of 50 give 350. With no snapshot the result
    /// is 0.
    /// </summary>
    public uint GetResTotalNumOf(uint resType)
    {
        uint total = 0;

     // The snapshot is null while homeInfo is null, and then the total stays 0.
     if (MyHomeInfo!=null)
     {
        List<PBCommon.ship_info> ships = MyHomeInfo.ships;
        for (int i = 0; i < ships.Count; i++)
        {
            uint levelID = ships[i].id;
            // Ship ids are level IDs; the model table is keyed by base ID, so ships whose base ID
            // is missing from the table are skipped.
            uint baseID = DataManager.LevelID2BaseID(levelID);
            if (DataManager.battleship_ship_model.ContainsKey(baseID))
            {

                battleship.ship_model_item model = DataManager.battleship_ship_model[baseID];

                if (model.type == 5 && model.type_child == resType)
                {
                    // The level-up table is keyed by the level ID, so the cap reflects the ship's
                    // current level.
                    total = total + DataManager.battleship_model_levelup[levelID].item_max;
                }

            }
           
        }

        // The carrier is read from homeInfo rather than the snapshot; both hold the same airship
        // reference. Its cap is added without the type check applied to the other ships.
        PBCommon.airship_info ainfo = homeInfo.airship;

        if (ainfo != null)
        {
            total += DataManager.battleship_model_levelup[ainfo.shipInfo.id].item_max;
        }
     }
        return total;
    }

    /// <summary>
    /// 当前家园信息在使用中的舰船！
    /// </summary>
    public PBCommon.home_info MyHomeInfo
    {
        get
        {
            // A null snapshot is rebuilt through the CurrentFormationID setter. If homeInfo is
            // still null, GetHomeInfo returns null and the next read tries again.
            if (_myhomeinfo == null)
            {
                CurrentFormationID = CurrentFormationID;
            }
            return _myhomeinfo;
        }
    }

    /// <summary>
    /// 获取家园信息（根据formationID阵型信息获取家园数据homeInfo.airship 和 homeInfo.ships）
    /// </summary>
    /// <param name="formationID"></param>
    /// <returns></returns>
    public PBCommon.home_info GetHomeInfo(uint formationID)
    {
        // Builds a new home_info holding the shared airship reference and the formation's
        // ship_info objects. The objects are shared, not copied, so setting pos here also changes
        // the matching entries in homeInfo. Returns null while homeInfo is null.
        if (homeInfo != null)
        {
            PBCommon.home_info info = new PBCommon.home_info();
            //1.第一步，获取飞艇相关信息
            info.airship = homeInfo.airship;
            //2.获取指定阵型信息
            PBShip.fmt_infos formationInfo = GetFormationInfo(formationID);
            // GetFormationInfo can return a null padding slot (see SaveFormation), and this loop
            // then adds no ships.
            for (int i = 0; formationInfo != null && i < formationInfo.setInfos.Count; i++)
            {
                //获取该阵型中的该舰船数据
                PBCommon.ship_info sinfo = GetShipInfo(formationInfo.setInfos[i].uuid);
                // Formation slots whose uuid is not found in homeInfo are skipped, so the snapshot
                // can hold fewer ships than the formation.
                if (sinfo != null)
                {
                    // The position comes from the formation slot, so switching formations rewrites
                    // pos on the shared ship objects.
                    sinfo.pos = formationInfo.setInfos[i].pos;
                    info.ships.Add(sinfo);
                }
            }
            return info;
        }
        return null;
    }

    #region UpdataHomeInfo
    /// <summary>
    /// Merges a server ship record into the stored one. The id and upgrade timer are overwritten,
    /// guns are matched by uuid, and skills are replaced as a whole list. Nothing happens if either
    /// record is null.
    /// </summary>
    void UpdateShipInfo(PBCommon.ship_info oldshipinfo, PBCommon.ship_info newshipinfo)
    {
        if (oldshipinfo != null && newshipinfo != null)
        {
            oldshipinfo.id = newshipinfo.id;
            oldshipinfo.upCdTime = newshipinfo.upCdTime;
            for (int j = 0; j < newshipinfo.mainguns.Count; j++)
            {
                PBCommon.maingun_info maininfo = newshipinfo.mainguns[j];
                bool isContinue = false;
                // A gun is matched by uuid; the first match gets its gunid, position and upgrade
                // end time updated.
                for (int k = 0; k < oldshipinfo.mainguns.Count; k++)
                {
                    PBCommon.maingun_info info = oldshipinfo.mainguns[k];
                    if (maininfo.uuid == info.uuid)
                    {
                        info.gunid = maininfo.gunid;
                        info.gunpos = maininfo.gunpos;
                        info.upOverTime = maininfo.upOverTime;
                        isContinue = true;
                        break;
                    }
                }
                // Guns not already stored are appended. Stored guns absent from the new record are
                // kept, so this merge never removes a gun.
                if (!isContinue)
                {
                    oldshipinfo.mainguns.Add(maininfo);
                }
            }
            {
                // Skills are not merged: the old list is emptied and refilled with the new
                // record's skill objects.
                oldshipinfo.skillInfos.Clear();
                newshipinfo.skillInfos.ForEach(item => { oldshipinfo.skillInfos.Add(item); });
            }
        }
    }

    /// <summary>
    /// Merges a server airship record into the stored one: hangars by uuid, unlocked planes by
    /// planeId, then the carrier's own ship. Nothing happens if either side is null.
    /// </summary>
    void UpdateAirshipInfo(PBCommon.airship_info oldinfo, PBCommon.airship_info newinfo)
    {
        if (oldinfo != null && newinfo != null)
        {
            for (int i = 0; i < newinfo.hangars.Count; i++)//更新停机坪信息
            {
                PBCommon.hangar_info info = newinfo.hangars[i];
                // The lookup searches homeInfo.airship, not oldinfo. The two agree because
                // UpdateHomeInfo passes homeInfo.airship as oldinfo.
                PBCommon.hangar_info h = GetHangarInfoByUUID(info.uuid);
                if (h != null)
                {
                    h.planeId = info.planeId;
                    h.num = info.num;
                    h.upProduceOverTime = info.upProduceOverTime;
                    h.fire = info.fire;
                    h.repaireCd = info.repaireCd;
                }
                else
                {
                    // Hangars unknown to the stored airship are appended; stored hangars absent
                    // from the new record are kept.
                    oldinfo.hangars.Add(info);
                }
            }

            for (int i = 0; i < newinfo.unlockPlanes.Count; i++)
            {
                PBCommon.unlockPlaneInfo info = newinfo.unlockPlanes[i];
                // For planes that already exist, only isUse and the upgrade end time are
                // refreshed; their skills and clothes lists are left as stored.
                PBCommon.unlockPlaneInfo planeinfo = GetUnLockPlaneInfo(info.planeId);
                if (planeinfo != null)
                {
                    planeinfo.isUse = info.isUse;
                    planeinfo.upPlaneOverTime = info.upPlaneOverTime;
                }
                else
                {
                    oldinfo.unlockPlanes.Add(info);
                }
            }

            // The carrier's own ship follows the same merge rules as any fleet ship.
            UpdateShipInfo(oldinfo.shipInfo, newinfo.shipInfo);

        }
        
    }

    /// <summary>
    /// 保存家园信息
    /// </summary>
    /// <param name="sceneData"></param>
    public void UpdateHomeInfo(PBCommon.home_info sceneData)
    {
        // A null record is ignored. The first non-null record is adopted as the master copy
        // itself, and later ones are merged into it.
        if (sceneData != null)
        {
            if (homeInfo == null)
            {
                homeInfo = sceneData;
            }
            else 
            {
                // The airship is merged before the ships, so the carrier's own ship is already
                // current when the loop below runs.
                UpdateAirshipInfo(homeInfo.airship, sceneData.airship);

                for (int i = 0; i < sceneData.ships.Count; i++)
                {
                    PBCommon.ship_info info = sceneData.ships[i];
                    // GetShipInfo also matches the carrier's own ship, so an entry with that uuid
                    // is merged into airship.shipInfo instead of being added to ships.
                    PBCommon.ship_info battleInfo = GetShipInfo(info.uuid);

                    if (battleInfo != null)
                    {
                        UpdateShipInfo(battleInfo, info);
                    }
                    else
                    {
                        homeInfo.ships.Add(info);
                    }

                }

                // The oships list is replaced wholesale with the new record's entries, not merged.
                homeInfo.oships.Clear();
                sceneData.oships.ForEach(item => { homeInfo.oships.Add(item); });
            }
        }
    }

    #endregion

    /// <summary>
    /// Returns the formation stored at formationID, which may be a null padding slot. An
    /// out-of-range id is logged and falls back to index 0.
    /// </summary>
    public PBShip.fmt_infos GetFormationInfo(uint formationID)
    {
        int count = AllShipFormations.Count;
        int index = (int)formationID;
        if (index < 0 || index >= count)
        {
            DebugInfo.Instance.Log(string.Format("阵型formationID : {0}有问题，数组越界！",formationID), DebugInfo.LogLevel.Error);
            index = 0;
        }
        // With an empty list, index 0 is also out of range and the list indexer throws
        // ArgumentOutOfRangeException.
        return AllShipFormations[index];
    }

    public PBShip.fmt_infos GetActiveFormationInfo()
    {
        // Resolves through GetFormationInfo, so a bad CurrentFormationID yields formation 0.
        return GetFormationInfo(CurrentFormationID);
    }

     //飞机数据
    public PBAttack.aircraft_carrier_data aircraft_data
    {
        get { return _aircraft_carrier_data; }
        set { _aircraft_carrier_data = value; }
    }

    public battleship.model_levelup_item AircraftLevelData
    {
        // Looks up the level-up row for the carrier's current level ID; homeInfo and its airship
        // must be set.
        get { return DataManager.battleship_model_levelup[this.homeInfo.airship.shipInfo.id]; }
    }

     /// <summary>
     /// 抽奖缓存
     /// </summary>
     /// <param name="ack"></param>
     public void LotteryToAddCache(PBUser.lottery_ack ack)
    {
        // Builds the lottery caches from an ack. Reward entries with the same itemId are merged by
        // adding their counts; for example, rewards (7, 2) and (7, 3) become one row with
        // compoundNum 5. Resources are merged the same way into a separate dictionary, and both
        // are then flattened into ressList.
        newlotteryCD = ack.cd;
        ressList.Clear();
        Dictionary<uint, itemInf> modules = new Dictionary<uint, itemInf>();
        Dictionary<uint, itemInf> ress = new Dictionary<uint, itemInf>();

        List<PBUser.lottery_info> items = ack.rewards;
        for (int i = 0; i < items.Count; i++)
        {
            // Reward entries whose itemId is not in item_base are dropped.
            if (DataManager.item_base.ContainsKey(items[i].itemId))
            {
                item.base_item info = DataManager.item_base[items[i].itemId];
                if (modules.ContainsKey(items[i].itemId))
                {
                    modules[items[i].itemId].compoundNum += items[i].count;
                }
                else
                {
                    itemInf inf = new itemInf();
                    inf.itemId = items[i].itemId;
                    inf.compoundId = info.compound_id;
                    inf.compoundNum = items[i].count;
                    inf.type = info.type;
                    modules.Add(items[i].itemId, inf);
                }

            }
        }
        // The previous reward dictionary is replaced, not merged, so only the latest lottery is
        // kept.
        lotteryModules = modules;

        List<PBUser.lottery_info> reslist = ack.ress;
        for (int i = 0; i < reslist.Count; i++)
        {
            // Unlike rewards, resource entries are read from item_base without a ContainsKey test.
            item.base_item info = DataManager.item_base[reslist[i].itemId];
            if (ress.ContainsKey(reslist[i].itemId))
            {
                ress[reslist[i].itemId].compoundNum += reslist[i].count;
            }
            else
            {
                itemInf inf = new itemInf();
                inf.itemId = reslist[i].itemId;
                inf.compoundId = info.compound_id;
                inf.compoundNum = reslist[i].count;
                inf.type = info.type;
                ress.Add(reslist[i].itemId, inf);
            }
        }

        // ressList gets the resource rows first, then the reward rows, each in the dictionaries'
        // key enumeration order.
        List<uint> keyList = new List<uint>(ress.Keys);
        for (int i = 0; i < ress.Count; i++)
        {
            ressList.Add(ress[keyList[i]]);
        }

        List<uint> keyList1 =  new List<uint>(modules.Keys);
        for (int i = 0; i < modules.Count; i++)
        {
            ressList.Add(modules[keyList1[i]]);
        }
    }

     /// <summary>
     /// 根据UUID返回战舰
     /// </summary>
     /// <param name="uuid"></param>
     /// <returns></returns>
     public  BattleShip GetBattleShipByUUID(uint uuid)
     {
         // Returns the live scene object for a ship, not its data. The result is null when the
         // home scene root is not found or holds no ship with that uuid.
         BattleShip battleShip = null;
         HomeScene scene = SceneManager.Instance.GetSceneRoot<HomeScene>(SceneID.Home);
         if (scene!=null)
         {
             battleShip = scene.GetShip<BattleShip>(uuid);
         }
         return battleShip;
     }

     /// <summary>
     /// 根据UUID返回PBShip.ship_info
     /// </summary>
     /// <param name="uuid"></param>
     /// <returns></returns>
     public PBCommon.ship_info GetShipInfo(uint uuid)
     {
         // Checks the carrier's own ship first, then the fleet list, returning the first match or
         // null. When homeInfo is set, its airship must also be set.
         PBCommon.ship_info sinfo = null;
         if (homeInfo != null)
         {
             PBCommon.airship_info ainfo = homeInfo.airship;
             if (uuid == ainfo.shipInfo.uuid)
             {
                 sinfo = ainfo.shipInfo;
             }
             else
             {
                 sinfo = homeInfo.ships.Find(info => info.uuid == uuid);
             }
         }
         return sinfo;
     }

     /// <summary>
     /// Merges into an existing record with the same uuid, or appends a new one. homeInfo must be
     /// set.
     /// </summary>
     public void AddShipInfo(PBCommon.ship_info info)
     {
         PBCommon.ship_info oldinfo = GetShipInfo(info.uuid);
         if (oldinfo != null)
         {
             UpdateShipInfo(oldinfo, info);
         }
         else
         {
             homeInfo.ships.Add(info);
         }
     }

     /// <summary>
     /// Returns the first unlocked-plane entry with this planeId, or null.
     /// </summary>
     public PBCommon.unlockPlaneInfo GetUnLockPlaneInfo(uint planeid)
     {
         PBCommon.unlockPlaneInfo info = homeInfo.airship.unlockPlanes.Find(_info => _info.planeId == planeid);
         return info;
     }

     /// <summary>
     /// Appends without a duplicate check, so adding the same plane twice leaves two entries.
     /// </summary>
     public void AddUnlockPlane(PBCommon.unlockPlaneInfo info)
     {

             homeInfo.airship.unlockPlanes.Add(info);
     }
     public void AddUnlockPilot(PBCommon.pilot_info info)
     {
         homeInfo.airship.pilotInfos.Add(info);
     }

     /// <summary>
     /// 根据UUID返回战舰主炮信息
     /// </summary>
     /// <param name="uuid"></param>
     /// <returns></returns>
     public PBCommon.maingun_info GetMainGunInfoByUUID(uint uuid, uint gunuuid)
     {
         // The first argument is the ship uuid and the second the gun uuid. Returns null when
         // either is not found.
         PBCommon.ship_info sinfo = GetShipInfo(uuid);
         if (sinfo != null)
         {
             PBCommon.maingun_info inf = sinfo.mainguns.Find(info => info.uuid == gunuuid);
             return inf;
            
         }
         return null;
     }
     /// <summary>
     /// 根据Pos返回战舰主炮信息
     /// </summary>
     /// <param name="uuid"></param>
     /// <returns></returns>
     public PBCommon.maingun_info GetMainGunInfoByPos(uint uuid, uint gunpos)
     {
         // Returns the first gun mounted at gunpos on that ship, or null.
         PBCommon.ship_info sinfo = GetShipInfo(uuid);
         if (sinfo != null)
         {
             PBCommon.maingun_info inf = sinfo.mainguns.Find(info => info.gunpos == gunpos);
             return inf;

         }
         return null;
     }
     
     /// <summary>
     /// 根据UUID返回停机坪信息
     /// </summary>
     /// <param name="uuid"></param>
     /// <returns></returns>
     public PBCommon.hangar_info GetHangarInfoByUUID(uint uuid)
     {
         // Returns the first hangar with this uuid, or null; homeInfo and its airship must be set.
         PBCommon.hangar_info info = homeInfo.airship.hangars.Find(_info => _info.uuid == uuid);
         return info;
     }

     public PBCommon.hangar_info GetHangarInfoByPlaneID(uint planeid)
     {
         // Returns only the first hangar that produces this plane, or null.
         PBCommon.hangar_info info = homeInfo.airship.hangars.Find(_info => _info.planeId == planeid);
         return info;
     }
     #region update Data
     /// <summary>
     /// 更新舰船数据
     /// </summary>
     /// <param name="ack"></param>
     public void UpdateShipInfo(PBShip.shipup_ack ack)
     {
         // Starts a ship's upgrade timer by storing the server's end time; an unknown uuid is
         // ignored.
         PBCommon.ship_info sinfo = GetShipInfo(ack.uuid);
         if (sinfo != null)
         {
             sinfo.upCdTime = ack.cd;
         }
     }

     /// <summary>
     /// Stores the upgrade end time on every unlocked-plane entry with the acked planeId.
     /// </summary>
     public void UpdatePlaneData(PBPlane.planeup_ack ack)
     {
         List<PBCommon.unlockPlaneInfo> infos = homeInfo.airship.unlockPlanes;
         for (int i = 0; i < infos.Count; i++)
         {
             if (infos[i].planeId == ack.planeId)
             {
                 infos[i].upPlaneOverTime = ack.cd;
             }
         }
     }

     /// <summary>
     /// On a plane upgrade finishing, swaps the old plane id for the new one and clears the timer.
     /// It then repoints the first hangar that was producing the old id, so that hangar produces
     /// the upgraded plane.
     /// </summary>
     public void UpdatePlaneLevel(PBPlane.planeUpFinish_ack ack)
     {
         List<PBCommon.unlockPlaneInfo> uinfos = homeInfo.airship.unlockPlanes;
         for (int i = 0; i < uinfos.Count; i++)
         {
             if (uinfos[i].planeId == ack.planeId)
             {
                 uinfos[i].planeId = ack.newPlaneId;
                 uinfos[i].upPlaneOverTime = 0;
             }
         }
         //修改后可以生产的飞机
         PBCommon.hangar_info h = GetHangarInfoByPlaneID(ack.planeId);
         if (h!=null)
         {
             h.planeId = ack.newPlaneId;
         }
     }

     /// <summary>
     /// Swaps the pilot id on every pilot entry with the acked uuid; other fields are kept.
     /// </summary>
     public void UpdatePilot(PBPilot.pilotup_ack ack)
     {
         List<PBCommon.pilot_info> info = homeInfo.airship.pilotInfos;
         for (int i = 0; i < info.Count; i++)
         {
             if (info[i].pilotUuid == ack.pilotUuid)
             {
                 info[i].pilotId = ack.newPilotId;
             }
         }
     }

     /// <summary>
     /// Applies a finished ship upgrade to the data, then refreshes the live scene object. For a
     /// carrier it also adds hangars when the new level carries more planes.
     /// </summary>
     public void UpdateShipInfoOnLevelup(PBShip.shipUpFinish_ack ack)
     {
         PBCommon.ship_info ship = this.GetShipInfo(ack.uuid);
         if (ship != null)
         {
             ship.id = (uint)ack.newShipId;
             ship.upCdTime = 0;
             ack.unlockGuns.ForEach(gun => { ship.mainguns.Add(gun); });
         }

         // The scene part runs even when the data lookup failed; it only needs the live ship found
         // by uuid.
         BattleShip battleship = this.GetBattleShipByUUID(ack.uuid);
         if (battleship != null)
         {
             AircraftCarrier carrier = battleship as AircraftCarrier;
             if (carrier != null)
             {
                 // Takes the level ID one below the new one as the previous level when comparing
                 // carry_num.
                 uint preLevelID = ship.id - 1;
                 uint currentLevelID = ship.id;

                 uint preCarryNum = DataManager.battleship_model_levelup[preLevelID].carry_num;
                 uint currentCarryNum = DataManager.battleship_model_levelup[currentLevelID].carry_num;

                 if (currentCarryNum > preCarryNum)
                 {
                     // Adds one empty hangar per extra carry slot. For example, with 3 hangars and
                     // carry_num rising from 3 to 5, two hangars are added with uuids 4 and 5.
                     for (int i = 0; i < currentCarryNum - preCarryNum; i++)
                     {
                         homeInfo.airship.hangars.Add(new PBCommon.hangar_info());

                         int count = homeInfo.airship.hangars.Count;
                         PBCommon.hangar_info info = homeInfo.airship.hangars[count - 1];

                         // A new hangar's uuid is its 1-based position in the list right after it
                         // is added.
                         info.uuid = (uint)count;
                     }

                     // The carrier reloads its units from the grown hangar list, and it is clicked
                     // only while the current scene is a HomeScene.
                     carrier.LoadUnit(homeInfo.airship);

                     if (SceneManager.Instance.CurrentScene as HomeScene)
                     {
                         carrier.OnClick();
                     }
                 }
                 else
                 {
                     // With no capacity change, the carrier reloads its data without adding
                     // hangars.
                     carrier.LoadData();
                 }
             }
             else
             {
                 battleship.LoadData();
             }
         }
     }


     /// <summary>
     /// Cancelling an upgrade clears the ship's timer to 0; an unknown uuid is ignored.
     /// </summary>
     public void CancleShipInfoOnLevelup(PBShip.shipUpCancel_ack ack)
     {
        PBCommon.ship_info ship =  this.GetShipInfo(ack.uuid);
        if (ship != null)
        {
            ship.upCdTime = 0;
        }
     }

     /// <summary>
     /// Stores the server's end time from the ack rather than forcing 0.
     /// </summary>
     public void ClearShipUpCd(PBShip.clearShipUpCd_ack ack)
     {
         PBCommon.ship_info target = this.GetShipInfo(ack.uuid);

         if (target != null)
         {
             target.upCdTime = ack.cd;
         }
     }
     

     /// <summary>
     /// Starts a gun upgrade timer with the server's end time; an unknown ship or gun is ignored.
     /// </summary>
     public void UpdateMaingun(PBShip.maingunUp_ack ack)
     {
         PBCommon.maingun_info target = this.GetMainGunInfoByUUID(ack.uuid, ack.gunUuid);

         if (target != null)
         {
             target.upOverTime = ack.cd;
         }
     }

     /// <summary>
     /// Cancelling a gun upgrade clears its timer to 0.
     /// </summary>
     public void CancleMaingunOnLevelup(PBShip.maingunUpCancel_ack ack)
     {
         PBCommon.maingun_info target = this.GetMainGunInfoByUUID(ack.uuid, ack.gunUuid);

         if (target != null)
         {
             target.upOverTime = 0;
         }
     }

     /// <summary>
     /// Stores the server's end time for the gun after a cooldown clear.
     /// </summary>
     public void ClearMainGunUpCd(PBShip.clearMainGunUpCd_ack ack)
     {
         PBCommon.maingun_info target = this.GetMainGunInfoByUUID(ack.uuid, ack.gunUuid);

         if (target != null)
         {
             target.upOverTime = ack.cd;
         }
     }

    /// <summary>
    /// Mounts a gun at a new position and unmounts the one it replaces. Both guns are looked up
    /// before either is changed, so the writes cannot affect the second lookup.
    /// </summary>
    public void ChangeCannon(PBShip.maingun_set_ack set)
     {
        PBCommon.maingun_info target =  this.GetMainGunInfoByUUID(set.uuid, set.gunuuid);

        PBCommon.maingun_info oldGun = this.GetMainGunInfoByUUID(set.uuid, set.oldgunuuid);

        if (target != null)
        {
            target.uuid = set.gunuuid;
            target.gunpos = set.gunpos;
        }

        if (oldGun != null)
        {
            // Position 0 marks the old gun as unmounted, and any upgrade timer on it is dropped.
            oldGun.gunpos = 0;
            oldGun.upOverTime = 0;
        }

     }

     /// <summary>
     /// Returns the level ID of the gun mounted at gunpos, or 0 when the ship or position has no
     /// gun.
     /// </summary>
     public uint GetCannonLevelID(uint uuid, uint gunpos)
     {
         PBCommon.maingun_info target = this.GetMainGunInfoByPos(uuid, gunpos);
         if (target != null)
         {
             return target.gunid;
         }

         return 0;
     }
     #endregion

    /// <summary>
    /// Empty; all state starts from field initializers and is filled by the setters.
    /// </summary>
    public override void OnInit()
    {
      
    }

     /// <summary>
     /// Builds a default carrier data object for the given model level ID, with one stand per fixed
     /// plane and each stand filled to the plane's max_show_num. The result replaces aircraft_data.
     /// </summary>
     public void InitAircraftData(uint aircraft_id)
     {
         PBAttack.aircraft_carrier_data ac_data = new PBAttack.aircraft_carrier_data();
         ac_data.parent = new PBAttack.battle_ship_data();
         ac_data.parent.model_level_id = aircraft_id;

         // Four fixed plane level IDs; each is turned into a base ID to find its plane_base row,
         // and the loop bound 4 matches the array length.
         uint[] plane_list = new uint[] { 101, 201, 301, 401 };
         for (int i = 0; i < 4; i++)
         {
             plane.base_item base_item = DataManager.plane_base[DataManager.LevelID2BaseID(plane_list[i])];
             uint max_num = base_item.max_show_num;
             PBAttack.plane_stand_item item = new PBAttack.plane_stand_item();
             item.plane_stand_level_id = 1;
             item.plane_id = plane_list[i];
             item.plane_cur_num = max_num;
             ac_data.planeInfo.Add(item);
         }
         _aircraft_carrier_data = ac_data;
     }

     /// <summary>
     /// Applies one attribute update from the server by its itemId. Updates are ignored when attr
     /// is null or userInfo is not set yet, and ids without a case are ignored.
     /// </summary>
     public void update_attribute(PBUser.update_attr attr)
     {
         if (attr == null)
         {
             return;
         }
         if (userInfo == null)
         {
             return;
         }
         switch (attr.itemId)
         {
             case 1:
                 {
                     userInfo.iron = (int)attr.value;
                     // A negative delta is reported to analytics as usage of its absolute amount;
                     // gains are not reported here.
                     if (attr.delt<0)
                     {
                         TDGAItem.OnUse("钢铁", Math.Abs(attr.delt));
                     }
                 }
                 break;
             case 2:
                 {
                     userInfo.oil = (int)attr.value;
                     if (attr.delt < 0)
                     {
                         TDGAItem.OnUse("石油", Math.Abs(attr.delt));
                     }
                 }
                 break;
             case 3:
                 {
                     userInfo.diamond = (int)attr.value;
                      if (attr.delt<0)
                     {
                         // Diamond spending is reported through OnPurchase with the absolute
                         // amount and a fixed 1 as the last argument.
                         TDGAItem.OnPurchase("钻石",Math.Abs(attr.delt), 1);
                     }
                 }
                 break;
             case 4:
                 {
                     userInfo.fuel = (int)attr.value;
                      if (attr.delt<0)
                     {
                         TDGAItem.OnUse("燃料", Math.Abs(attr.delt));
                     }
                 }
                 break;
             case 5:
                 {
                     // The level is stored before PlayerLevelUp and SetLevel run, so both report
                     // the new level.
                     cacheLevel = (int)attr.value;
                     userInfo.level = (int)attr.value;
                     PlayerLevelUp();
                     account.SetLevel(userInfo.level);
                 }
                 break;
             case 6:
                 {
                     userInfo.exp = (int)attr.value;
                 }
                 break;
         
             case 12:
                 {
                     userInfo.fight_value = (int)attr.value;
                     // Each fight-value update is also kept in powers until clearPowers is called.
                     powers.Add(attr);
                 }
                     break;
             case 19:
                 {
                     honorExp = (int)attr.value;
                 }
                 break;

             case 20:
                 {
                     honorLevel = (int)attr.value;
                 }
                 break;

             // Id 21 is handled only to be ignored.
             case 21:
                 {
                 }
                 break;

             case 22:
                 {
                     // Attribute id 22 is stored as the player's first-pay status.
                     userInfo.firstpaystatus = (int)attr.value;
                 }
                 break;
         }
     }

     public void clearPowers()
     {
         // Empties the fight-value history gathered by update_attribute.
         powers.Clear();
     }
    /// <summary>
    /// 取得道具数量
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
     public int GetItemNum(uint id)
     {
         // Ids 1 to 6 are read from the profile and every other id from the item list, so userInfo
         // must be set and, for other ids, itemInfo too. Unknown items count 0.
         switch (id)
         {
             case 1:
                 return userInfo.iron;
             case 2:
                 return userInfo.oil;
             case 3:
                 return userInfo.diamond;
             case 4:
                 return userInfo.fuel;
             case 5:
                 return userInfo.level;
             case 6:
                 return userInfo.exp;
             default:
                 PBItem.itemInfo item = itemInfo.itemInfos.Find(curitem => curitem.itemId == id);
                 if (item!=null)
                 {
                     return item.itemCount;
                 }
                 else
                 {
                     return 0;
                 }
         }
     }

     /// <summary>
     /// Empty; no state is released when the singleton ends.
     /// </summary>
     public override void OnTerminate()
     {
        
     }

    /// <summary>
    /// 存储玩家道具信息
    /// </summary>
    /// <param name="items"></param>
    public void SetItemInfos(PBItem.itemInfo_bc_ack items)
     {
         // A null ack is ignored. The first ack is adopted as is; later ones replace its item list
         // in place, so code holding itemInfo keeps a valid reference.
         if (items == null)
         {
             return;
         }
         if (itemInfo == null)
         {
             itemInfo = items;
         }
         else
         {
             itemInfo.itemInfos.Clear();
             items.itemInfos.ForEach(item => { itemInfo.itemInfos.Add(item); });
         }
     }

     /// <summary>
     /// Overwrites the stored count with the new one rather than adding to it, and appends items
     /// not yet known. itemInfo must be set first.
     /// </summary>
     public void UpdateItemInfo(PBItem.itemInfo updateItem)
     {
         PBItem.itemInfo info = itemInfo.itemInfos.Find(curitem => curitem.itemId == updateItem.itemId);
         if (info!=null)
         {
             info.itemCount = updateItem.itemCount;
         }
         else
         {
             itemInfo.itemInfos.Add(updateItem);
         }
     }
     /// <summary>
     /// 根据所传道具ID取得道具数量
     /// </summary>
     /// <param name="itemid"></param>
     /// <returns></returns>
     public int GetCountByItemID(int itemid)
     {
         // Returns 0 for an id that is not in the list; itemInfo must be set first.
         int count = 0;
         PBItem.itemInfo info = itemInfo.itemInfos.Find(curitem => curitem.itemId == itemid);

         if (info!=null)
         {
             count = info.itemCount;
         }
         return count;
     }

    /// <summary>
    /// Applies plane production orders to hangars. For each order, the plane the hangar held is
    /// marked unused, the hangar is repointed and its timer set, and the new plane is marked in
    /// use. A null ack or an unknown hangar is skipped.
    /// </summary>
    public void UpdateHangarInfos(PBPlane.producePlane_ack cmd)
     {
         if (cmd != null)
         {
             bool ischange = cmd.isChange;
             cmd.producePlaneInfos.ForEach(delegate(PBPlane.producePlaneInfo info)
                {
                    PBCommon.hangar_info hangar = this.GetHangarInfoByUUID(info.hangarUuid);
                    if (hangar != null)
                     {
                        // The old plane is released before planeId is overwritten; reversing the
                        // order would release the new plane instead.
                        PBCommon.unlockPlaneInfo infopreplane = GetUnLockPlaneInfo(hangar.planeId);
                        if (infopreplane!=null)
                        {
                            infopreplane.isUse = false;
                        }

                        hangar.planeId = info.planeId;
                        hangar.upProduceOverTime = info.cd;
                        // When the ack says the plane type changed, the hangar's stock is reset to
                        // 0.
                        if (ischange)
                        {
                            hangar.num = 0;
                        }

                        PBCommon.unlockPlaneInfo info1 = GetUnLockPlaneInfo(hangar.planeId);
                        if (info1!=null)
                        {
                            info1.isUse = true;
                        }
                    } 
                });
         }
     }
    /// <summary>
    /// Stores the finished plane count for the hangar, clears its timer once the scene's stand
    /// shows the same count, and asks the carrier to redraw that hangar. Outside the home scene
    /// only the count is stored.
    /// </summary>
    public void FinishProducePlane(PBPlane.finishProducePlane_ack cmd)
     {
        PBCommon.hangar_info hangar = this.GetHangarInfoByUUID(cmd.hangarUuid);
        if (hangar != null)
        {
            hangar.num = cmd.pCount;

            HomeScene scene = SceneManager.Instance.GetSceneRoot<HomeScene>(SceneID.Home);

            if (scene != null)
            {
                AircraftCarrier carrier = scene.GetAirCraftCarrier();
                if (carrier != null)
                {
                    PlaneStand stand = carrier.GetPlaneStand(cmd.hangarUuid);

                    if (stand)
                    {
                        // The timer is cleared only when the displayed count already equals the
                        // stored count.
                        if (stand.PlaneCount == hangar.num)
                        {
                            hangar.upProduceOverTime = 0;
                        }
                    }

                    carrier.UpdatePlane(cmd.hangarUuid);
                }
            
            }
        }
     }
    /// <summary>
    /// Cancelling production clears the hangar's timer; an unknown hangar is ignored.
    /// </summary>
    public void CancleProducePlane(PBPlane.cancelProducePlane_ack cmd)
     {

         PBCommon.hangar_info hangar = this.GetHangarInfoByUUID(cmd.hangarUuid);
         if (hangar != null)
         {
             hangar.upProduceOverTime = 0;
         }
     }

    /// <summary>
    /// After a cooldown clear, stores both the server's end time and its plane count.
    /// </summary>
    public void ClearCDProducePlane(PBPlane.clearCDProducePlane_ack ack)
     {
         PBCommon.hangar_info hangar = this.GetHangarInfoByUUID(ack.hangarUuid);
        
         if (hangar != null)
         {
             hangar.upProduceOverTime = ack.cd;
             hangar.num = ack.pCount;
         }
     }

    /// <summary>
    /// Stores the server's end time on the plane after an upgrade cooldown clear.
    /// </summary>
    public void ClearPlaneUpCd(PBPlane.clearPlaneUpCd_ack ack)
     {
         PBCommon.unlockPlaneInfo info = this.GetUnLockPlaneInfo(ack.planeId);
         if (info!=null)
         {
             info.upPlaneOverTime = ack.cd;
         }
     }

     /// <summary>
     /// Returns the first pilot with this uuid, or null; homeInfo and its airship must be set.
     /// </summary>
     public PBCommon.pilot_info GetPilotInfo(uint uuid)
     {
         PBCommon.pilot_info info = homeInfo.airship.pilotInfos.Find(_info => _info.pilotUuid == uuid);
         return info;
     }

     /// <summary>
     /// Returns the first pilot assigned to this hangar, or null; a hangarUuid of 0 is used here to
     /// mean unassigned.
     /// </summary>
     public PBCommon.pilot_info GetPilotInfoByHangarUuid(uint hangarUuid)
     {
         PBCommon.pilot_info info = homeInfo.airship.pilotInfos.Find(_info => _info.hangarUuid == hangarUuid);
         return info;
     }

     /// <summary>
     /// Unassigns the old pilot, then assigns the new one. If both uuids are the same, the pilot
     /// ends up assigned because the assignment runs second.
     /// </summary>
     public void OnPilotBattle(PBPlane.pilotOnBattle_ack cmd)
     {
         PBCommon.pilot_info info = this.GetPilotInfo(cmd.oldPilotUuid);
         if (info!=null)
         {
             info.hangarUuid = 0;
         }
        PBCommon.pilot_info newinfo =  this.GetPilotInfo(cmd.pilotUuid);

        if (newinfo!=null)
        {
            newinfo.hangarUuid = cmd.hangarUuid;
        }

     }

     /// <summary>
     /// Clears the pilot's hangar assignment to 0; an unknown uuid is ignored.
     /// </summary>
     public void DownPilotBattle(PBPlane.pilotDownBattle_ack cmd)
     {

         PBCommon.pilot_info info = this.GetPilotInfo(cmd.pilotUuid);
         if (info!=null)
         {
             info.hangarUuid = 0;
         }
     }



    /// <summary>
    /// Zeroes the stored value on every collection entry for the picked-up ship.
    /// </summary>
    public void  UpdateResData(PBShip.pickUp_ack cmd)
     {
         for (int i = 0; i < resShipAck.Count; i++)
         {
             if (resShipAck[i].shipUuid == cmd.shipUuid)
             {
                 resShipAck[i].pValue = 0;
             }
         }
     }

    /// <summary>
    /// Sets the guild id directly; 0 makes hasGuild false.
    /// </summary>
    public void UpdateGuildData(int guildId)
    { 
        userInfo.guildId = guildId;
    }

    /// <summary>
    /// Applies a guild-help cooldown update. The help_ship type targets a ship by uuid, and every
    /// other type targets an unlocked plane by planeId. The end time is cast from the ack to uint.
    /// </summary>
    public void OnGuidHelp(PBGuildHelp.update_cd_bc_ack cmd)
    {
        uint targetid = cmd.id;
        if (cmd.type == PBGuildHelp.guild_help_type.help_ship)
        {
            PBCommon.ship_info sinfo = this.GetShipInfo(targetid);
            if (sinfo!=null)
            {
                sinfo.upCdTime = (uint)cmd.overTime;
            }
        }
        else
        {
            PBCommon.unlockPlaneInfo planeinfo = GetUnLockPlaneInfo(targetid);
            if (planeinfo!=null)
            {
                planeinfo.upPlaneOverTime = (uint)cmd.overTime;
            }
        }
    }

    /// <summary>
    /// Maps position 1 to leader and 3 to member; any other value leaves the title unchanged.
    /// </summary>
    public void ChangePositiion(int pos)
    {
       if (pos == 1)
        {
          userInfo.title = PBCommon.guild_title.gp_leader;
       }
        else if (pos == 3)
         {
          userInfo.title = PBCommon.guild_title.gp_member;
      }
    }

    /// <summary>
    /// Stores the title as given, without the mapping done by ChangePositiion.
    /// </summary>
    public void UpdateaGuildPosition(PBCommon.guild_title pos)
    {
        userInfo.title = pos;
    }

    /// <summary>
    /// Stores the new name and marks the name as changed; the flag is never set back to false here.
    /// </summary>
    public void UpdateUserName(string name)
    {
        userInfo.userName = name;
        if (!userInfo.isChangeName)
        {
            userInfo.isChangeName = true;
        }
    }

    /// <summary>
    /// Finds a skill id by owner type: 1 is a ship (the carrier or a fleet ship, found by uuid), 2
    /// an unlocked plane found by planeId, and 3 a pilot found by uuid. Returns 0 when either uuid
    /// is 0, the skill is missing, or the type is unknown.
    /// </summary>
    public int GetSkillIdByType(int type,int uuid,int suuid)
    {
        if (uuid == 0 || suuid ==0)
        {
            return 0;
        }
        if (type == 1)
        {
            PBCommon.skill_info skill;

            // The carrier's own ship is checked first because it is not in the ships list.
            if (this.homeInfo.airship.shipInfo.uuid == uuid)
            {
                skill = this.homeInfo.airship.shipInfo.skillInfos.Find(info => info.uuid == suuid);
                if (skill !=null )
                {
                    return (int)skill.id;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                PBCommon.ship_info info = this.homeInfo.ships.Find(info1 => info1.uuid == uuid);
                skill = info.skillInfos.Find(info1 => info1.uuid == suuid);
                if (skill !=null)
                {
                    return (int)skill.id;
                }
                else
                {
                    return 0;
                }
            }
        }

        if (type == 2)
        {
            PBCommon.unlockPlaneInfo info = this.homeInfo.airship.unlockPlanes.Find(info1 => info1.planeId == uuid);
            PBCommon.skill_info skill = info.skillInfos.Find(info1 => info1.uuid == suuid);
            if (skill !=null)
                {
                    return (int)skill.id;
                }
                else
                {
                    return 0;
                }
        }

        if (type == 3)
        {
            PBCommon.pilot_info info = this.homeInfo.airship.pilotInfos.Find(info1 => info1.pilotUuid == uuid);
            PBCommon.skill_info skill = info.skillInfos.Find(info1 => info1.uuid == suuid);
            if (skill !=null)
                {
                    return (int)skill.id;
                }
                else
                {
                    return 0;
                }
        }
        return 0;
    }

    /// <summary>
    /// Appends a new skill entry to the owner named by targetType and targetUuid, with the same
    /// owner rules as GetSkillIdByType. The owner is not checked for null.
    /// </summary>
    public void UpdateUnlockSkills(PBShip.skill_unlock_bc_ack cmd)
    {
        switch (cmd.targetType)
        {
            case PBShip.target_type.pilot:
                PBCommon.pilot_info info = this.homeInfo.airship.pilotInfos.Find(info1 => info1.pilotUuid == cmd.targetUuid);
                PBCommon.skill_info sinfo =  new PBCommon.skill_info();
                sinfo.id = cmd.skillId;
                sinfo.uuid = cmd.skillUuid;
                info.skillInfos.Add(sinfo);
                break;
            case PBShip.target_type.plane:
                PBCommon.unlockPlaneInfo pinfo = this.homeInfo.airship.unlockPlanes.Find(info1 => info1.planeId == cmd.targetUuid);
                PBCommon.skill_info psinfo =  new PBCommon.skill_info(); 
                psinfo.id = cmd.skillId;
                psinfo.uuid = cmd.skillUuid;
                pinfo.skillInfos.Add(psinfo);
                break;
            case PBShip.target_type.ship:
                if (cmd.targetUuid == this.homeInfo.airship.shipInfo.uuid)
                {
                    PBCommon.skill_info sinfo1 = new PBCommon.skill_info();
                    sinfo1.id = cmd.skillId;
                    sinfo1.uuid = cmd.skillUuid;
                    this.homeInfo.airship.shipInfo.skillInfos.Add(sinfo1);
                }
                else
                {
                    PBCommon.ship_info ginfo = this.homeInfo.ships.Find(info1 => info1.uuid == cmd.targetUuid);
                    PBCommon.skill_info ssinfo1 = new PBCommon.skill_info();
                    ssinfo1.id = cmd.skillId;
                    ssinfo1.uuid = cmd.skillUuid;
                    ginfo.skillInfos.Add(ssinfo1);
                }
                break;
        }
    }

    /// <summary>
    /// Replaces the id of an existing skill, found by skill uuid, on the owner named in the ack;
    /// the skill's uuid is kept.
    /// </summary>
    public void UpdateUnLockSkillID(PBShip.skill_up_ack cmd)
    {
        switch (cmd.targetType)
        {
            case PBShip.target_type.pilot:
                PBCommon.pilot_info info = this.homeInfo.airship.pilotInfos.Find(info1 => info1.pilotUuid == cmd.targetUuid);
                PBCommon.skill_info skill = info.skillInfos.Find(info1 => info1.uuid == cmd.skillUuid);
                skill.id = cmd.newSkillId;
                break;
            case PBShip.target_type.plane:
                PBCommon.unlockPlaneInfo pinfo = this.homeInfo.airship.unlockPlanes.Find(info1 => info1.planeId == cmd.targetUuid);
                PBCommon.skill_info skill1 = pinfo.skillInfos.Find(info1 => info1.uuid == cmd.skillUuid);
                skill1.id = cmd.newSkillId;
                break;
            case PBShip.target_type.ship:
                if (cmd.targetUuid == this.homeInfo.airship.shipInfo.uuid)
                {
                    PBCommon.skill_info info2 = this.homeInfo.airship.shipInfo.skillInfos.Find(info1 => info1.uuid == cmd.skillUuid);
                    info2.id = cmd.newSkillId;
                }
                else
                {
                    PBCommon.ship_info ginfo = this.homeInfo.ships.Find(info1 => info1.uuid == cmd.targetUuid);
                    PBCommon.skill_info info3 = ginfo.skillInfos.Find(info1 => info1.uuid == cmd.skillUuid);
                    info3.id = cmd.newSkillId;
                }
                break;
        }
    }

    /// <summary>
    /// Returns the first guild member with title 1, or null; members must be loaded first.
    /// </summary>
    public PBGuild.member_info GetGuildLeader()
    {
      PBGuild.member_info member = members.minfos.Find(info => info.title == 1);
      return member;
    }

    /// <summary>
    /// Copies the guild id and title from a server notice into the profile.
    /// </summary>
    public void UpdateGuildInfo(PBGuild.user_guild_notify cmd)
    {
        userInfo.guildId = (int)cmd.guildId;
        userInfo.title = cmd.title;
    }
    /// <summary>
    /// The login state lives in CacheInstance, not in this object; these two methods only forward
    /// to it.
    /// </summary>
    public  uint GetLoginState()
    {
        return CacheInstance.Instance.loginState;
    }
    
    public void SetLoginState(uint vi)
    { 
        CacheInstance.Instance.loginState = vi;
    }

    /// <summary>
    /// Converts Unix seconds to text in a fixed UTC+8 offset: it adds 8 hours, multiplies by
    /// 10,000,000 ticks per second, and offsets from the epoch. For example, timestamp 3600 prints
    /// as 09:00:00 on the epoch day.
    /// </summary>
    public string FromUnixTime(long timeStamp) 
    {
        DateTime start = new DateTime(1970, 1, 1);
        DateTime dt = new DateTime((timeStamp + 8 * 3600) * 10000000L + start.Ticks);
        return dt.ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// Finds the owned level ID whose integer division by 100 equals baseid; for example, 1203 /
    /// 100 = 12 matches baseid 12. Unknown types return 0.
    /// </summary>
    public uint GetLevelupIdByType(int type,int baseid)
    {
        switch (type)
        {
            case (int)param.levelup_type.ship:
                PBCommon.ship_info ship = homeInfo.ships.Find(info => (int)info.id / 100 ==  baseid);
                return ship.id;
            case (int)param.levelup_type.plane:
                PBCommon.unlockPlaneInfo plane = homeInfo.airship.unlockPlanes.Find(info => (int)info.planeId / 100 == baseid);
                return plane.planeId;
            case (int)param.levelup_type.pilot:
                PBCommon.pilot_info pilot = homeInfo.airship.pilotInfos.Find(info => (int)info.pilotId / 100 == baseid);
               return  pilot.pilotId;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Same lookup as GetCountByItemID: 0 when the item is absent, and itemInfo must be set first.
    /// </summary>
    public int GetItemCountById(int itemId)
    {
      PBItem.itemInfo item =  itemInfo.itemInfos.Find(info => info.itemId == itemId);
      if (item!=null)
      {
          return item.itemCount;
      }
      else
      {
          return 0;
      }
    }


    /// <summary>
    /// Merges a broadcast of red points into flags: known ids get the new data values appended, and
    /// unknown ids are added whole. Nothing is kept while flags is still null.
    /// </summary>
    public void UpdateRedPoints(PBFrameFlag.flag_info_bc_ack cmd)
    {
        for (int i = 0; i < cmd.flagInfos.Count; i++)
        {
            if (flags != null)
            {
                PBFrameFlag.flag_info info = flags.flagInfos.Find(_info => _info.id == cmd.flagInfos[i].id);

                if (info != null)
                {
                    for (int j = 0; j < cmd.flagInfos[i].datas.Count; j++)
                    {
                            // Values are appended without a duplicate check, so repeated
                            // broadcasts can add the same value more than once.
                            info.datas.Add(cmd.flagInfos[i].datas[j]);
                    }
                }
                else
                {
                    flags.flagInfos.Add(cmd.flagInfos[i]);
                }
            }
        }
    }

    /// <summary>
    /// A red point counts as shown while any flag with this id exists, whatever its data list
    /// holds.
    /// </summary>
    public bool HaveRedPoint(int id)
    { 
        PBFrameFlag.flag_info info = flags.flagInfos.Find(_info => _info.id == id);
        if (info!=null)
            {
                return true;
            }
        return false;
    }

    /// <summary>
    /// Type 1 checks whether any flag id lies in the ship-side range of definity.redpoint, and type
    /// 2 the plane-and-pilot range; both ranges are inclusive. Other types return false.
    /// </summary>
    public bool FactoryHaveRedPoint(int type)
    {
        List<PBFrameFlag.flag_info> list = flags.flagInfos;
        if (type == 1)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id >= (int)definity.redpoint.STARUP_SHIP_LEVELUP && list[i].id <= (int)definity.redpoint.SKILLIN_ENHANCE_COST)
                {
                    return true;
                }
            }
        }
        if (type == 2)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id >= (int)definity.redpoint.STARUP_PLANE_LEVELUP && list[i].id <= (int)definity.redpoint.STARUP_PILOT_ENHANCE_SUCCESS)
                {
                    return true;
                }
            }
        }

        return false;
     }

    /// <summary>
    /// The loop does not stop at the first match, so only the last flag with this id is removed.
    /// </summary>
    public void DeleteRedPointById(int id)
    {
        int index = -1;
        for (int i = 0; i < flags.flagInfos.Count; i++)
        {
            if (flags.flagInfos[i].id ==  id)
            {
              index = i;
            }
        }
        if (index !=-1)
        {
            flags.flagInfos.RemoveAt(index);
        }
    }

    /// <summary>
    /// Removes one data value (the first equal to levelid) from the first flag with this id. The
    /// flag itself is dropped once its data list is empty, even if no value matched.
    /// </summary>
    public void DeleteShipRedPointById(int id,int levelid)
    {
        int index = -1;
        PBFrameFlag.flag_info info = null;
        for (int i = 0; i < flags.flagInfos.Count; i++)
        {
            if (flags.flagInfos[i].id == id)
            {
               index = i;
               info = flags.flagInfos[i];
               break;
            }
        }
        int removeId = -1;
        if (info != null)
        {
            for (int i = 0; i < info.datas.Count; i++)
            {
                if (info.datas[i] == levelid)
                {
                    removeId = i;
                    break;
                }
            }
           
            if (removeId != -1)
            {
                info.datas.RemoveAt(removeId);
            }
            if (info.datas.Count == 0)
            {
                if (index != -1)
                {
                    flags.flagInfos.RemoveAt(index);
                }
            }
        }
    }


    /// <summary>
    /// Same pattern as SetItemInfos: a null ack is ignored, the first ack is adopted, and later
    /// ones replace the list in place.
    /// </summary>
    public void SetRedPointFlags(PBFrameFlag.frame_flags_ack ack)
    {
        if (ack == null)
        {
            return;
        }
        if (flags == null)
        {
            flags = ack;
        }
        else
        {
            flags.flagInfos.Clear();
            ack.flagInfos.ForEach(item => { flags.flagInfos.Add(item); });
        }
    }
    /// <summary>
    /// Computes total = A + B × level, where level is the sum of gun levels over ships in the
    /// current formation, and A and B come from the PARAM_DPS_COEFFICIENT entry matching skillid.
    /// </summary>
    public uint GetAllSkillDamage(uint skillid)
    {
        uint total = 0;
        uint paramA = 0;
        uint paramB = 0;


        uint level = 0;
        PBCommon.home_info homeinfo = GetMyHomeInfo();
        for (int i = 0; i < homeinfo.ships.Count; i++)
        {
            PBCommon.ship_info _info = homeinfo.ships[i];

            if (_info != null && _info.mainguns != null)
            {
                for (int j = 0; j < _info.mainguns.Count; j++)
                {
                    if (_info.mainguns[j] != null)
                    {
                        level = level + DataManager.LevelID2Level(_info.mainguns[j].gunid);
                    }

                }
            }
        }


        param.base_item item = DataManager.param_base[(uint)param.param_id.PARAM_DPS_COEFFICIENT];

        if (item != null)
        {
            // The parameter is read as semicolon-separated entries of the form skill:A:B. For
            // example, an entry 7:100:5 with gun levels 2 and 3 gives 100 + 5 × 5 = 125. Without a
            // matching entry, A and B stay 0 and the result is 0.
            string[] array = item.value.Split(';');

            for (int i = 0; i < array.Length; i++)
            {
                string[] array1 = array[i].Split(':');
                // The length test runs first, so uint.Parse only sees entries with three parts; a
                // non-numeric part still makes uint.Parse throw FormatException.
                if (array1.Length == 3 && uint.Parse(array1[0]) == skillid)
                {
                    paramA = uint.Parse(array1[1]);
                    paramB = uint.Parse(array1[2]);
                    break;
                }
            }

        }
        total = paramA + paramB * level;
        return total;
    }

    /// <summary>
    /// Type 2 returns true when any unlocked plane has a nonzero upgrade end time. Type 1 returns
    /// true when the carrier's timer is nonzero and later than the system time, or when any fleet
    /// ship has a nonzero timer.
    /// </summary>
    public bool FactoryIsUpgrade(int type)
    {
        if (type == 2)
        {
            List<PBCommon.unlockPlaneInfo> list = homeInfo.airship.unlockPlanes;
            for (int i = 0; i < list.Count; i++)
            {
                PBCommon.unlockPlaneInfo info = list[i];
                if (info.upPlaneOverTime != 0 || info.upPlaneOverTime > GameManager.Instance.SystemTime)
                {
                    return true;
                }
            }
        }
        if (type == 1)
        {
            PBCommon.airship_info infoair = homeInfo.airship;
            if (infoair.shipInfo.upCdTime != 0 && infoair.shipInfo.upCdTime > GameManager.Instance.SystemTime)
            {
                return true;
            }
            List<PBCommon.ship_info> list = homeInfo.ships;
            for (int i = 0; i < list.Count; i++)
            {
                PBCommon.ship_info info = list[i];
                if (info.upCdTime != 0 || info.upCdTime > GameManager.Instance.SystemTime)
                {
                    return true;
                }
            }
        }
        return false;
    }
     //抽卡类型
    public int recruitType;

    /// <summary>
    /// Stores which card-draw type the player chose.
    /// </summary>
    public void SetRecruitType(int rtype)
    {
        recruitType = rtype;
    }
    public int chargeDiamond;
    public int chargePrice;

    /// <summary>
    /// Creates the analytics account from the name saved by SetLoginData, so that method must run
    /// first. Profile fields are sent only when the account and userInfo both exist.
    /// </summary>
    public void SetTalkingData()
    {
        account = TDGAAccount.SetAccount(accName);
        if (account != null && userInfo!=null)
        {
            account.SetAccountName(userInfo.userName);
            account.SetGameServer(serName);
            account.SetLevel(userInfo.level);
            account.SetAccountType(AccountType.ANONYMOUS);
        }
       
    }
    string accName = string.Empty;
    string serName = string.Empty;
    public string accountName = string.Empty;
    public TDGAAccount account = new TDGAAccount();

    /// <summary>
    /// Only stores the names; SetTalkingData reads them later.
    /// </summary>
    public void SetLoginData(string accountName,string serverName)
    { 
        accName = accountName;
        serName = serverName;
    }

    /// <summary>
    /// Types 1, 2 and 4 are reported as item purchases with count and price. Type 3 is reported as
    /// a virtual currency reward of itemnum, and its price is not used.
    /// </summary>
    public void SetTalkingDataPurchase(int itemtype,int itemnum,int price)
    {
        switch (itemtype)
        {
            case 1:
                TDGAItem.OnPurchase("钢铁", itemnum, price);
                break;
            case 2:
                TDGAItem.OnPurchase("石油", itemnum, price);
                break;
            case 3:
                TDGAVirtualCurrency.OnReward(itemnum,"充值");
                break;
            case 4:
                TDGAItem.OnPurchase("燃料", itemnum, price);
                break;
        }
    }

    /// <summary>
    /// Sends the guide step id as a string in a one-entry event dictionary.
    /// </summary>
    public void SetTalkingDataEvent(int guideid)
    {
        Dictionary<string, object> data = new Dictionary<string, object>();
        data["新手引导"] = guideid.ToString();
        TalkingDataGA.OnEvent("新手引导", data);
    }

    public string publicKey;
    public string orderId=string.Empty;

    /// <summary>
    /// Keeps the diamond amount and price for later, then reports a charge request in CNY using the
    /// orderId field.
    /// </summary>
    public void SetChargeTalkingData(string desc,string orderid, int price,int diamond)
    {
        chargeDiamond = diamond;
        chargePrice = price;
        TDGAVirtualCurrency.OnChargeRequest(orderId,desc,price, "CNY", diamond, "GooglePlay");
    }

    /// <summary>
    /// Reports success for the orderId field, so it must hold the same order used in the request.
    /// </summary>
    public void SetChargeSuccess()
    {
        TDGAVirtualCurrency.OnChargeSuccess(orderId);
    }

    public string miniUserId = string.Empty;// 奇酷UserId
    public string miniToken = string.Empty;  //奇酷Token

    public string appId = string.Empty; //益接AppId
    public string chanId = string.Empty; //益接ChanId
    public string uid = string.Empty; //益接UId
    public string token = string.Empty;  //益接Token

    /// <summary>
    /// Stores the user id and token given by one login path.
    /// </summary>
    public void SetMiniLoginData(string UserId, string Token)
    { 
        miniUserId = UserId;
        miniToken = Token;
    }

    /// <summary>
    /// Stores the app, channel and user ids and the token given by the other login path.
    /// </summary>
    public void SetYJLoginData(string appleId, string channelId, string userId, string Token)
    {
        appId = appleId;
        chanId = channelId;
        uid = userId;
        token = Token;
    }

    /// <summary>
    /// Only for the AT_OUTTEST app type, calls the static Java method toPay with the order, the
    /// public key, the price and the user id as a string.
    /// </summary>
    public void SetYiPayInfo(string orderId, int price)
    {
        if (ConstTable.CurrentAppType() == AppType.AT_OUTTEST)
        {
            string sKey = ConstTable.PublicKey;
            AndroidJavaClass jo = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
            jo.CallStatic("toPay", new object[] { orderId, sKey, price, userInfo.userId + string.Empty });
            Debug.LogWarning("toPay.call");
        }
    }

    public void SetPayScuess(string orderId,int payId) 
    { 
    }

    /// <summary>
    /// Expects info as four underscore-separated fields: order, pay id, purchase data and
    /// signature. Fewer parts make the array indexing throw IndexOutOfRangeException. The fields
    /// are posted with the uid and public key to the zone's pay URL.
    /// </summary>
    public void SetPayScuessAndroid(string info) 
    {
        string NotifyUrl = GameManager.Instance.CurZoneInfo.PayURL;//回调地址
        string publicKey = ConstTable.PublicKey;
        string[] data = info.Split('_');
        string cpOrder = data[0];
        string payId = data[1];
        string purchaseData = data[2];
        string dataSignature = data[3];
       

        //添加通知
        UnityEngine.Debug.LogWarning("进来了");
        // An empty order field is replaced by a fixed fallback string so the form always carries a
        // value.
        if (cpOrder == string.Empty || cpOrder == null)
        {
            cpOrder = "5566778899";
        }

        WWWForm form = new WWWForm();
        form.AddField("uid", userInfo.userId + string.Empty);
        form.AddField("PayId", payId);
        form.AddField("cpOrder", cpOrder + string.Empty);
        form.AddField("purchaseData", purchaseData);
        form.AddField("dataSignature", dataSignature);
        form.AddField("publicKey", publicKey);
        // Constructing WWW starts the POST; the request object is not kept, so its response is
        // never read here.
        WWW _www = new WWW(NotifyUrl, form);
    }








    /// <summary>
    /// Expects five underscore-separated fields. It posts the second field as PayId, together with
    /// the order, uid and public key, to the same pay URL.
    /// </summary>
    public void testPay(string info) 
    {
        string NotifyUrl = GameManager.Instance.CurZoneInfo.PayURL;//回调地址
        string publicKey = ConstTable.PublicKey;
        string[] data = info.Split('_');
        string cpOrder = data[0];
        string orderId = data[1];
        string id = data[2];
        string time = data[3];

        string payId = data[4];
        //添加通知
        UnityEngine.Debug.LogWarning("进来了");
        if (cpOrder == string.Empty || cpOrder == null)
        {
            cpOrder = "GPA5566778899";
        }

        string sign = orderId + "#" + id + "#" + cpOrder + "#Android#En";
        WWWForm form = new WWWForm();
        form.AddField("uid", userInfo.userId + string.Empty);
        form.AddField("PayId", orderId);
        form.AddField("cpOrder", cpOrder + string.Empty);
        form.AddField("publicKey", publicKey);
        WWW _www = new WWW(NotifyUrl, form);
    }




     /// <summary>
     /// Sends the player profile to the SDK with code 2 and -1 as the last argument, only for the
     /// AT_ANDROID_FORMAL or AT_IOS_YIJIE app types.
     /// </summary>
     public void LoginSuccess()
     {
         if (ConstTable.CurrentAppType() == AppType.AT_ANDROID_FORMAL || ConstTable.CurrentAppType() == AppType.AT_IOS_YIJIE)
         {
             CommonSdk.Instance.SetUserInfo(2, userInfo.guildId.ToString(), userInfo.level, userInfo.userId, userInfo.userName, userInfo.diamond, userInfo.createTime, -1);
         }
     }

     /// <summary>
     /// Same SDK report as LoginSuccess, but with code 1.
     /// </summary>
     public void CreateRoleSuccess()
     {
         if (ConstTable.CurrentAppType() == AppType.AT_ANDROID_FORMAL || ConstTable.CurrentAppType() == AppType.AT_IOS_YIJIE)
         {
             CommonSdk.Instance.SetUserInfo(1, userInfo.guildId.ToString(), userInfo.level, userInfo.userId, userInfo.userName, userInfo.diamond, userInfo.createTime, -1);
         }
     }

     /// <summary>
     /// Same report with code 3, passing the current system time cast to int as the last argument;
     /// update_attribute calls it on a level change.
     /// </summary>
     public void PlayerLevelUp()
     {
         if (ConstTable.CurrentAppType() == AppType.AT_ANDROID_FORMAL || ConstTable.CurrentAppType() == AppType.AT_IOS_YIJIE)
         {
             CommonSdk.Instance.SetUserInfo(3, userInfo.guildId.ToString(), userInfo.level, userInfo.userId, userInfo.userName, userInfo.diamond, userInfo.createTime, (int)GameManager.Instance.SystemTime);
         }
     }


     /// <summary>
     /// Calls the static Java method Quit on the package's AndroidAPI class.
     /// </summary>
     public void ExitGame()
     {
         Debug.Log("----------exitGame----------1");
         Debug.Log("----------exitGame----------2");
         AndroidJavaClass jo = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
         jo.CallStatic("Quit");
     }

     public void DebugLogs(string str, string str2)
     {
         Debug.Log(str + str2);
     }



    /// <summary>
    /// Forwards to CommonConfigManager to produce a random name.
    /// </summary>
    public string GetRamdomName()
    { 
       string rname =  CommonConfigManager.Instance.GenerateRamdomName();
       return rname;
    }

    public void ClearRamdomNames()
    {
        CommonConfigManager.Instance.ClearNames();
    }



    /// <summary>
    /// Applies a bought skin to the plane currently shown in the factory scene, so the current
    /// scene must be a FactoryScene. If the skin is already unlocked it becomes the worn skin;
    /// otherwise it is only added to the unlocked list and is not worn.
    /// </summary>
    public void UpdateBuySkin(uint skinId)
    { 
       List<PBCommon.unlockPlaneInfo> list = homeInfo.airship.unlockPlanes;
       FactoryScene scene = SceneManager.Instance.CurrentScene as FactoryScene;
       uint id = scene.getShowId();
       Debug.Log("UpdateBuySkin Plane Id = " + id);
      PBCommon.unlockPlaneInfo info =  homeInfo.airship.unlockPlanes.Find(info1 => info1.planeId == id);
      bool hasSkin = false;
      if (info!=null)
      {
         List<uint> clothList =  info.unlockclotheses;
         for (int i = 0; i < clothList.Count; i++)
         {
             if (clothList[i] == skinId)
             {
                 hasSkin = true;
             }
         }
      }
      if (hasSkin)
      {
          info.useclothesId = skinId;
      }
      else
      {
          info.unlockclotheses.Add(skinId);
      }
    }


}
