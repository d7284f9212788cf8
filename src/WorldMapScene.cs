/*
 * Runs the world-map scene: it builds the static layout of zones, blocks and island cells from the
 * block config and the map data, and streams server-sent units (ships, resources, islands, ports,
 * factories, guild ships) into one dictionary per type, reusing pooled instances where a pool
 * exists. Each fixed tick may send a vision refresh for the grid the camera looks at, loads the
 * blocks under the four view corners and unloads blocks that dropped out, then runs every unit.
 * Each batch loader first stamps units missing from the new list with an out-of-view time, and the
 * run loop removes them once that time is old enough. OnLoadScene must read the block config
 * before building the layout, because the layout looks blocks up by id in Blocks. Taps are
 * resolved to a unit, a grid unit, a static obstacle, a dynamic marker or an empty grid and
 * forwarded to the Lua UI.
 */
#region using

using System.Collections;
using System.Collections.Generic;
using System.Security;
using UnityEngine;
using GalvaTra;

#endregion

public class WorldMapScene : BattleScene
{
	/// <summary>
	/// Backing field for TouchEffect, the grid marker that taps and edit mode show and hide.
	/// </summary>
	private GameObject _touchEffect;

	/// <summary>
	/// One cell entry read from WorldMapBlocks.xml. position is applied relative to its block, and
	/// is_res_island is set only when the cell carries that attribute.
	/// </summary>
	public class Cell
	{
		public int id;
		public string path;
		public Vector3 position;
		public bool is_res_island;
		public Vector3 res_position;

		/// <summary>
		/// Packs a block id and a cell id into one number: block 12 with cell 34 gives 12034. The
		/// result is unique only while cellID stays below 1000.
		/// </summary>
		public int FormatCellID(int blockID, int cellID)
		{
			return blockID * 1000 + cellID;
		}
	}

	/// <summary>
	/// Loads the marker prefab with no parent on first access and reuses it afterwards. If the
	/// stored object has been destroyed, Unity's null test fails and the next access loads it
	/// again.
	/// </summary>
	public GameObject TouchEffect
	{
		get
		{
			if (_touchEffect == null)
			{
				_touchEffect = ResourcesManager.Instance.GetGameObject(null, "Prefabs/Effects/WorldMap/World_Map_Eff_Choose_Point.prefab", true);
			}
			return _touchEffect;
		}
	}

	/// <summary>
	/// Ties a resource-island cell to the WorldMapBlock that owns it, so the cell's scene object
	/// can be created on demand by Load.
	/// </summary>
	public class IsLandInfo
	{
		public int id;
		public Transform obj;
		public WorldMapCell mapCell;
		public Cell cell;
		public WorldMapBlock wmBlock;

		/// <summary>
		/// Uses the block's existing cell if there is one. Otherwise it builds the cell with
		/// LoadBlockCell from the stored config Cell and looks it up again. LoadBlockCell has to
		/// register the cell, or the second lookup finds nothing and reading its transform fails.
		/// </summary>
		public void Load()
		{
			var cell = wmBlock.GetCell(id);
			if (cell != null)
				obj = cell.transform;
			else
			{
				wmBlock.LoadBlockCell(id, this.cell, null);

				cell = wmBlock.GetCell(id);
				obj = cell.transform;
			}
			mapCell = cell;
		}
	}
	/// <summary>
	/// One handle per unit type. A new list from the server stops the previous coroutine for that
	/// type before starting another, so two loaders never interleave, and each coroutine clears its
	/// own handle when it finishes.
	/// </summary>
	private Coroutine _LoadShipCoroutine = null;
	private Coroutine _LoadResCoroutine = null;
	private Coroutine _LoadIslandCoroutine = null;
	private Coroutine _LoadFactoryCoroutine = null;
	private Coroutine _LoadPortCoroutine = null;
	private Coroutine _LoadGuildShipCoroutine = null;

	/// <summary>
	/// A config block. blockPoints is used only as a set of obstacle coordinates local to the
	/// block, and every value stored in it is true.
	/// </summary>
	public class Block
	{
		public int id;
		public List<Cell> cells = new List<Cell>();
		public Dictionary<Vector2, bool> blockPoints = new Dictionary<Vector2, bool>();
	}

	/// <summary>
	/// Must be true before RefreshVisionRun sends any vision request.
	/// </summary>
	public bool IsEnterMap;
	/// <summary>
	/// Last grid sent to the server in a refresh_vision request.
	/// </summary>
	public Vector2 CurrentLookGrid = Vector3.zero;
	/// <summary>
	/// Config blocks keyed by the id attribute from the XML. Both IsBlockPoint and the layout read
	/// this.
	/// </summary>
	public Dictionary<int, Block> Blocks = new Dictionary<int, Block>();
	/// <summary>
	/// Start and end path markers created from server data, keyed by world grid. Pathfinding does
	/// not consult them, only the tap handling does.
	/// </summary>
	private Dictionary<Vector2, GameObject> DynamicBlock = new Dictionary<Vector2, GameObject>(); 
	/// <summary>
	/// Resource-island cells keyed by the world grid of their resource position.
	/// </summary>
	Dictionary<Vector2, IsLandInfo> _lslandInfos = new Dictionary<Vector2, IsLandInfo>();

	// 当前加载的地图.
	private bool _Loaded = false;

	// 地图数据信息.
	public WorldMapData MapData;

	/// <summary>
	/// Total grid size of the whole map, computed in OnInit.
	/// </summary>
	private Vector2 _allGridCount;

	/// <summary>
	/// One stack per pooled unit type. InitUnitPool creates no factory stack, so removed factories
	/// are unloaded rather than pooled.
	/// </summary>
	private Dictionary<WorldMapUnitType, Stack<WorldMapUnit>> _unitPool;

	// 存储可视范围所有大块;
	private List<int> visiableBlocks;

	// 世界地图单元.
	public MyWorldMapShip MyShip;
	private Dictionary<uint, WorldMapShip> _allMapShips = new Dictionary<uint, WorldMapShip>();
	private Dictionary<uint, WorldMapRes> _allMapRess = new Dictionary<uint, WorldMapRes>();
	private Dictionary<uint, WorldMapIsLand> _allMapIsland = new Dictionary<uint, WorldMapIsLand>();
	private Dictionary<uint, WorldMapPort> _allMapPort = new Dictionary<uint, WorldMapPort>();
	private Dictionary<uint, WorldMapFactory> _allMapFactory = new Dictionary<uint, WorldMapFactory>();
	/// <summary>
	/// Preview copy of the player's ship, shown at the chosen destination while a move is being set
	/// up.
	/// </summary>
	private MyWorldMapShip _editMyShip;

	// 公会船.
	private Dictionary<uint, WorldMapGuildShip> _allGuildMapShips = new Dictionary<uint, WorldMapGuildShip>();
	/// <summary>
	/// Reused list that GetMyGuildShips refills on every call.
	/// </summary>
	private List<WorldMapGuildShip> _myguildships;

	/// <summary>
	/// Scene blocks keyed by zone slot * blocks per zone + block slot. UpdateVisibleBlock must
	/// build its index with the same formula.
	/// </summary>
	private Dictionary<int, WorldMapBlock> worldMapBlocks = new Dictionary<int, WorldMapBlock>();

	/// <summary>
	/// Makes the camera jump to the player's ship only on the first update after entering.
	/// SetActive(false) resets it.
	/// </summary>
	private bool _isFirstLoadMyShip = true;
    /// <summary>
    /// Scratch list shared by WorldMapUnitRun and WorldMapGuildShipRun. Each clears it after use,
    /// so it is empty between calls.
    /// </summary>
    private List<uint> _removeList = new List<uint>();

	public WorldMapScene()
	{
		// The map dimensions and grid conversions used throughout come from this shared config
		// object.
		MapData = CommonConfigManager.Instance.worldMapData;

	}

	/// <summary>
	/// Intersects the camera's forward ray with the y = 0 plane. cos is taken between the
	/// straight-down direction and the forward direction, and the ray travels |y| / cos to reach
	/// the plane. For example, a camera at height 100 tilted 60° from vertical travels 200 along
	/// forward. As the view nears horizontal, cos approaches zero and the distance grows without
	/// bound.
	/// </summary>
	public Vector3 CameraLookPos
	{
		get
		{
			var t = SceneCameraControl.cameraT;
			var pos = t.position; // 相机位置
			var xz = new Vector3(pos.x, 0, pos.z);
			var xz_look = t.forward;
			var cosXZ = Mathf.Cos(Mathf.Deg2Rad * Vector3.Angle(xz - pos, xz_look));
			var lookPos = pos + (Mathf.Abs(pos.y)/cosXZ) * xz_look;
			return lookPos;
		}
	}

	/// <summary>
	/// World grid under the camera's look point.
	/// </summary>
	public Vector2 CameraLookGrid
	{
		get
		{
			return MapData.WorldPosition_To_WorldGrid(CameraLookPos);
		}
	}

	/// <summary>
	/// Loads the island's cell object before returning it, so callers get a usable obj and mapCell.
	/// Returns null when no resource island is registered at that grid.
	/// </summary>
	public IsLandInfo GetIsLandInfo(Vector2 pos)
	{
		if (_lslandInfos.ContainsKey(pos))
		{
			var info = _lslandInfos[pos];
			info.Load();
			return info;
		}
		return null;
	}

	public Vector2 AllGridCount { get { return _allGridCount; } }

	/// <summary>
	/// Destroys anything left in an older pool before replacing the dictionary.
	/// </summary>
	void InitUnitPool()
	{
		ClearUnitPool();
		_unitPool = new Dictionary<WorldMapUnitType, Stack<WorldMapUnit>>();
		_unitPool.Add(WorldMapUnitType.ship, new Stack<WorldMapUnit>());
		_unitPool.Add(WorldMapUnitType.sea_res, new Stack<WorldMapUnit>());
		_unitPool.Add(WorldMapUnitType.island, new Stack<WorldMapUnit>());
		_unitPool.Add(WorldMapUnitType.port, new Stack<WorldMapUnit>());
		_unitPool.Add(WorldMapUnitType.guildship, new Stack<WorldMapUnit>());
	}

	/// <summary>
	/// Parks the unit under the ship layer, deactivated. Returns false when pools are not set up or
	/// the unit's type has no stack, and the caller then unloads the object instead.
	/// </summary>
	bool PutUnitToPool(WorldMapUnit unit)
	{
		Stack<WorldMapUnit> pool = null;
		if (unit != null && _unitPool != null && _unitPool.TryGetValue(unit.UnitType, out pool))
		{
			unit.transform.SetParent(_shipLayer);
			unit.gameObject.SetActive(false);
			pool.Push(unit);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Matches the exact type only, so a subclass such as MyWorldMapShip maps to unit. That type
	/// has no pool, so the player's ship and the edit preview are always freshly created.
	/// </summary>
	public WorldMapUnitType UnitTypeToEnum<T>() where T : WorldMapUnit
	{
		var t = typeof(T);
		if (t == typeof(WorldMapShip)) return WorldMapUnitType.ship;
		else if (t == typeof(WorldMapRes)) return WorldMapUnitType.sea_res;
		else if (t == typeof(WorldMapIsLand)) return WorldMapUnitType.island;
		else if (t == typeof(WorldMapFactory)) return WorldMapUnitType.factory;
		else if (t == typeof(WorldMapPort)) return WorldMapUnitType.port;
		else if (t == typeof(WorldMapGuildShip)) return WorldMapUnitType.guildship;
		else return WorldMapUnitType.unit;
	}

	T GetUnitFromPool<T>() where T : WorldMapUnit
	{
		return GetUnitFromPool(UnitTypeToEnum<T>()) as T;
	}

	/// <summary>
	/// Clears OutViewTime and Remove on the recycled unit. Without this, the next run loop would
	/// remove it again at once.
	/// </summary>
	WorldMapUnit GetUnitFromPool(WorldMapUnitType type)
	{
		Stack<WorldMapUnit> pool = null;
		if (_unitPool != null && _unitPool.TryGetValue(type, out pool) && pool.Count > 0)
		{
            var unit = _unitPool[type].Pop();
			if (unit != null)
			{
				unit.OutViewTime = 0;
                unit.Remove = false;
                unit.gameObject.SetActive(true);
			}
			return unit;
		}
		return null;
	}

	/// <summary>
	/// Pops every stack and passes each entry to Destroy. The dictionary and its empty stacks stay
	/// in place.
	/// </summary>
	void ClearUnitPool()
	{
		if (_unitPool != null)
		{
			var pools = _unitPool.GetEnumerator();
			while (pools.MoveNext())
			{
				var pool = pools.Current.Value;
				if (pool != null)
				{
					while (pool.Count > 0)
					{
						Destroy(pool.Pop());
					}
				}
			}
		}
	}

	public Dictionary<uint, WorldMapShip> AllMapShips
	{
		get
		{
			return _allMapShips;
		}
	}

	public Dictionary<uint, WorldMapRes> AllMapRess
	{
		get
		{
			return _allMapRess;
		}
	}

	public Dictionary<uint, WorldMapIsLand> AllMapIsland
	{
		get
		{
			return _allMapIsland;
		}
	}

	public Dictionary<uint, WorldMapPort> AllMapPort
	{
		get
		{
			return _allMapPort;
		}
	}

	public Dictionary<uint, WorldMapFactory> AllMapFactory
	{
		get
		{
			return _allMapFactory;
		}
	}

	public Dictionary<uint, WorldMapGuildShip> AllMapGuildShips
	{
		get { return _allGuildMapShips; }
	}


	/// <summary>
	/// Offsets the look grid by half the view size on each axis, with corner components of ±0.5.
	/// With a view size of 20×12, look grid (50,30) and corner (-0.5,-0.5), it gives (40,24).
	/// Clamping to the map's grid range keeps a view near the edge from reaching blocks outside the
	/// map. The cast truncates the value to a whole grid.
	/// </summary>
	Vector2 GetViewCornerGrid(ref Vector2 viewGrid, Vector2 corner)
	{
		var pos = viewGrid + new Vector2(ConstTable.WorldMap_View_GridSize.x * corner.x, ConstTable.WorldMap_View_GridSize.y * corner.y);
		// 十分重要, 需要限定范围.否则打开场景时会一次性加载所有地图.
		pos.x = (int)Mathf.Clamp(pos.x, 0, MapData.WorldGridCount.x-1);
		pos.y = (int)Mathf.Clamp(pos.y, 0, MapData.WorldGridCount.y-1);

		return pos;
	}

	// 检查视野范围.
	void UpdateVisibleBlock(int index, bool bLoad)
	{
		// An index with no scene block is only logged, and nothing is loaded or unloaded for it.
		if (worldMapBlocks.ContainsKey(index))
		{
			if (bLoad)
			{
				worldMapBlocks[index].Load();
			}
			else
			{
				worldMapBlocks[index].UnLoad();
			}
		}
		else
		{
			Debug.LogError("UpdateVisibleBlock:错误的block索引 !");
		}
	}

	/// <summary>
	/// Loads only the blocks under the four view corners. This covers the whole view only while the
	/// view is no larger than one block on each axis, because then the corners span at most two
	/// blocks per axis. Corners that share a block call Load on it again. Blocks from the previous
	/// call that are missing from the new list are then unloaded.
	/// </summary>
	protected void UpdateVisibleBlock()
	{
		var lookGrid = CameraLookGrid;

		var corners = new Vector2[4];
		// 左上
		corners[0] = GetViewCornerGrid(ref lookGrid, new Vector2(-0.5f, -0.5f));
		// 右上
		corners[1] = GetViewCornerGrid(ref lookGrid, new Vector2(0.5f, -0.5f));
		// 左下
		corners[2] = GetViewCornerGrid(ref lookGrid, new Vector2(-0.5f, 0.5f));
		// 右下
		corners[3] = GetViewCornerGrid(ref lookGrid, new Vector2(0.5f, 0.5f));

		int zoneIndex = 0;
		int blockIndex = 0;

		var view_blocks = new List<int>();
		for (var i = 0; i < corners.Length; ++i)
		{
			MapData.WorldGridCood_To_BlockbIndex(corners[i], out zoneIndex, out blockIndex);

            // With BlockCount 4×4, zone 2 and block 5 give index 2 * 16 + 5 = 37.
            var index = zoneIndex * (int)(MapData.BlockCount.x * MapData.BlockCount.y) + blockIndex;

			UpdateVisibleBlock(index, true);

			view_blocks.Add(index);
		}

		if (visiableBlocks != null)
		{
			for (var i = 0; i < visiableBlocks.Count; ++i)
			{
				var value = visiableBlocks[i];

				if (view_blocks.IndexOf(value) == -1)
				{
					UpdateVisibleBlock(value, false);
				}
			}

		}

		visiableBlocks = view_blocks;
	}

	/// <summary>
	/// Reuses a pooled ship when there is one. Scene, MapData and layer are set only on new
	/// instances, because pooled ones keep them. LoadUnit runs every time, and ThisID is read after
	/// it. Dictionary.Add throws on an id already present, so LoadShip looks the id up first.
	/// </summary>
	public virtual T AddWorldMapShip<T>(object data) where T : WorldMapShip
	{
		var ship = GetUnitFromPool<T>();
		if (ship == null)
		{
			ship =  AddBattleUnit<T>(_shipLayer);
			ship.Scene = this;
			ship.MapData = MapData;
			ship.gameObject.layer = LayerManager.WorldMapUnit;
		}
		ship.LoadUnit(data);
		AllMapShips.Add(ship.ThisID, ship);
		return ship;
	}

	/// <summary>
	/// Same pool-or-create flow as ships, adding the unit to the resource dictionary.
	/// </summary>
	public T AddWorldMapRes<T>(object data) where T : WorldMapRes
	{
		var res = GetUnitFromPool<T>();
		if (res == null)
		{
			res = AddBattleUnit<T>(_shipLayer);
			res.Scene = this;
			res.MapData = MapData;
			res.gameObject.layer = LayerManager.WorldMapUnit;
		}
		res.LoadUnit(data);
		AllMapRess.Add(res.ThisID, res);
		return res;
	}

	/// <summary>
	/// Same flow. Render queue 4001 is applied only when the island is first created, so recycled
	/// islands keep it.
	/// </summary>
	public T AddWorldMapIsland<T>(object data) where T : WorldMapIsLand
	{
		var iland = GetUnitFromPool<T>();
		if (iland == null)
		{
			iland = AddBattleUnit<T>(_shipLayer);
			iland.Scene = this;
			iland.MapData = MapData;
			HelperTool.SetRenderQueue(iland.transform, 4001);
			iland.gameObject.layer = LayerManager.WorldMapUnit;
		}
		iland.LoadUnit(data);
		AllMapIsland.Add(iland.ThisID, iland);
		return iland;
	}

	/// <summary>
	/// Same flow with render queue 3001, set only on creation.
	/// </summary>
	public T AddWorldMapPort<T>(object data) where T : WorldMapPort
	{
		var port = GetUnitFromPool<T>();
		if (port == null)
		{
			port = AddBattleUnit<T>(_shipLayer);
			port.Scene = this;
			port.MapData = MapData;
			HelperTool.SetRenderQueue(port.transform, 3001);
			port.gameObject.layer = LayerManager.WorldMapUnit;
		}

		port.LoadUnit(data);
		AllMapPort.Add(port.ThisID, port);
		return port;
	}

	/// <summary>
	/// Same flow. Factories have no pool, so GetUnitFromPool always returns null here and a new one
	/// is created each time.
	/// </summary>
	public T AddWorldMapFactory<T>(object data) where T : WorldMapFactory
	{
		var factory = GetUnitFromPool<T>();
		if (factory == null)
		{
			factory = AddBattleUnit<T>(_shipLayer);
			factory.Scene = this;
			factory.MapData = MapData;
			HelperTool.SetRenderQueue(factory.transform, 3001);
			factory.gameObject.layer = LayerManager.WorldMapUnit;
		}

		factory.LoadUnit(data);
		AllMapFactory.Add(factory.ThisID, factory);
		return factory;
	}

	/// <summary>
	/// Same pool-or-create flow, adding the unit to the guild ship dictionary.
	/// </summary>
	public virtual T AddWorldMapGuildShip<T>(object data) where T : WorldMapGuildShip
	{
		var ship = GetUnitFromPool<T>();
		if (ship == null)
		{
			ship = AddBattleUnit<T>(_shipLayer);
			ship.Scene = this;
			ship.MapData = MapData;
			ship.gameObject.layer = LayerManager.WorldMapUnit;
		}
		ship.LoadUnit(data);
		AllMapGuildShips.Add(ship.ThisID, ship);
		return ship;
	}

	/// <summary>
	/// The first call creates the preview. objectId is offset by WorldMapEditShipIDOffset only
	/// while AddWorldMapShip reads it, so the preview gets its own key in AllMapShips, and then the
	/// real ship's id is restored. The preview's model and overhead info are hidden. Every call
	/// then places the preview at the grid's center with the player's ship's rotation, puts both
	/// ships in PrepareMove, and opens the Lua edit UI.
	/// </summary>
	public void AddEditMyShip(Vector2 grid, MyWorldMapShip ship)
	{
		if (_editMyShip == null && ship != null)
		{
			var shipData = ship.ShipData;
			var mObjectID = shipData.@base.objectId;
			shipData.@base.objectId = ConstTable.WorldMapEditShipIDOffset + shipData.@base.objectId;

			_editMyShip = AddWorldMapShip<MyWorldMapShip>(shipData);

			shipData.@base.objectId = mObjectID;

			if (_editMyShip.EntityObject != null)
			{
				_editMyShip.EntityObject.gameObject.SetActive(false);
			}

            if (_editMyShip.OverheadInfo)
            {
                _editMyShip.OverheadInfo.gameObject.SetActive(false);
            }
		}

		if (_editMyShip != null && MyShip != null)
		{
			ship.ShowPath(grid);

			_editMyShip.gameObject.layer = LayerManager.BattleShip;
			_editMyShip.ShowMoveEffect = true;
			_editMyShip.transform.position = MapData.WorldGrid_To_WorldPositionCenter(grid);
			_editMyShip.transform.rotation = MyShip.transform.rotation;
			_editMyShip.State = WorldMapShip.ActionState.PrepareMove;
			_editMyShip.ShowAttackDisSector = true;
			_luaBridge.Invoke("ShowUIWorldEdit", ship, grid);

			_editMyShip.Ring.ClearAll();

			ship.State = WorldMapShip.ActionState.PrepareMove;
		}

		if (TouchEffect != null)
		{
			TouchEffect.SetActive(false);
		}
	}

	/// <summary>
	/// Flags the preview for removal by the next WorldMapUnitRun instead of destroying it here. The
	/// preview is not MyShip, so that loop does remove it. The tap marker is shown again.
	/// </summary>
	public void RemoveMyShipEdit()
	{
		if (_editMyShip != null)
		{
			_editMyShip.Remove = true;
			_editMyShip = null;
			if (TouchEffect != null)
			{
				TouchEffect.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Drops the preview before stopping the ship.
	/// </summary>
	public void CancleMove(MyWorldMapShip ship)
	{
		RemoveMyShipEdit();
		ship.StopMove();
	}

	/// <summary>
	/// Drops the preview before the real ship starts its move.
	/// </summary>
	public void MoveMyShip(MyWorldMapShip ship)
	{
		RemoveMyShipEdit();
		ship.DoMove();
	}

	/// <summary>
	/// Returns null when the id is unknown. The five lookups below follow the same pattern for
	/// their own dictionaries.
	/// </summary>
	public WorldMapShip GetWorldMapShip(uint thisid)
	{
		if (AllMapShips.ContainsKey(thisid))
		{
			return AllMapShips[thisid];
		}
		else
		{
			return null;
		}
	}

	public WorldMapGuildShip GetWorldMapGuildShip(uint thisid)
	{
		if (AllMapGuildShips.ContainsKey(thisid))
		{
			return AllMapGuildShips[thisid];
		}
		else
		{
			return null;
		}
	}

	public WorldMapRes GetWorldMapRes(uint thisid)
	{
		if (AllMapRess.ContainsKey(thisid))
		{
			return AllMapRess[thisid];
		}
		else
		{
			return null;
		}
	}

	public WorldMapIsLand GetWorldMapIsland(uint thisid)
	{
		if (AllMapIsland.ContainsKey(thisid))
		{
			return AllMapIsland[thisid];
		}
		else
		{
			return null;
		}
	}

	public WorldMapPort GetWorldMapPort(uint thisid)
	{
		if (AllMapPort.ContainsKey(thisid))
		{
			return AllMapPort[thisid];
		}
		else
		{
			return null;
		}
	}

	public WorldMapFactory GetWorldMapFactory(uint thisid)
	{
		if (AllMapFactory.ContainsKey(thisid))
		{
			return AllMapFactory[thisid];
		}
		else
		{
			return null;
		}
	}

	/// <summary>
	/// Searches ships, resources, islands and guild ships in that order and returns the first hit.
	/// Ports and factories are not searched.
	/// </summary>
	public WorldMapUnit GetWorldMapUnit(uint thisid)
	{
		WorldMapUnit unit = GetWorldMapShip(thisid);
		if (unit)
		{
			return unit;
		}
		unit = GetWorldMapRes(thisid);
		if (unit)
		{
			return unit;
		}
		unit = GetWorldMapIsland(thisid);
		if (unit)
		{
			return unit;
		}
		unit = GetWorldMapGuildShip(thisid);
		if (unit)
		{
			return unit;
		}

		return null;
	}

	/// <summary>
	/// Island removal through the generic removal path.
	/// </summary>
	public void RemoveWorldMapIsLand(uint thisid)
	{
		RemoveWorldMapUnit(AllMapIsland, thisid);
	}

	/// <summary>
	/// Calls the unit's OnDestroy and takes it out of the dictionary before pooling it. When no
	/// pool accepts the unit, its object is unloaded instead.
	/// </summary>
	public void RemoveWorldMapUnit<T>(Dictionary<uint, T> allUnits, uint thisid) where T : WorldMapUnit
	{
		if (allUnits.ContainsKey(thisid))
		{
			var unit = allUnits[thisid];
			unit.OnDestroy();

			allUnits.Remove(thisid);
			if (!PutUnitToPool(unit))
			{
				ResourcesManager.UnloadGameObject(unit.gameObject);
			}
		}
	}

	/// <summary>
	/// Shifts the camera by the gap between the target and the current look point, so height and
	/// angle stay the same. When not immediate, the duration is min(2, distance / 300): 150 units
	/// take 0.5 s, and 900 units are capped at 2 s.
	/// </summary>
	public void CameraLookAt(Vector3 pos, bool immediate = false)
	{
		var cur_pos = CameraLookPos;
		var offset = pos - cur_pos;
		var distance = Vector3.Distance(pos, cur_pos);
		var duration = 0f;
		// 非立刻的情况下计算一个持续时间
		if (!immediate)
		{
			duration = Mathf.Min(2f, distance / 300f);
		}

		SceneCameraControl.MoveTo(SceneCameraControl.transform.position + offset, duration);
	}

	/// <summary>
	/// Aims at the grid's center, then refreshes the loaded blocks straight away rather than
	/// waiting for the next vision refresh.
	/// </summary>
	public void CameraLookAt(Vector2 worldGrid, bool immediate = false)
	{
		CameraLookAt(MapData.WorldGrid_To_WorldPositionCenter(worldGrid), immediate);
        UpdateVisibleBlock();
	}

	/// <summary>
	/// Aims at the unit's grid cell.
	/// </summary>
	public void CameraLookAt(WorldMapUnit unit, bool immediate = false)
	{
		CameraLookAt(unit.GridPos, immediate);
	}

	public void CameraLookAtMyShip(bool immidiat)
	{
		if (MyShip != null)
		{
			CameraLookAt(MyShip, immidiat);
		}
	}

	public void CameraLookAtGuildShip(uint objectId)
	{
		var unit = GetWorldMapGuildShip(objectId);
		if (unit != null)
		{
			CameraLookAt(unit, true);
		}
	}

	/// <summary>
	/// x and y are world grid coordinates, and the move is immediate.
	/// </summary>
	public void CameraLookAtPosition(float x, float y)
	{
		var gridPos = new Vector2(x, y);
		CameraLookAt(gridPos, true);
	}

	/// <summary>
	/// False when there is no player ship.
	/// </summary>
	public bool MyShipInScreen()
	{
		var bIsView = false;
		if (MyShip != null)
		{	
			bIsView = HelperTool.IsWorldPointInScreen(MyShip.transform.position, null);
				
		}
		return bIsView;
	}

	/// <summary>
	/// Distance from the player's ship scaled by MapDistanceFactor. Returns 0 when there is no
	/// ship.
	/// </summary>
	float GetDistance(Vector3 curPos)
	{
		var fDistance = 0.0f;
		if (MyShip != null)
		{
			fDistance = Mathf.Abs(Vector3.Distance(curPos, MyShip.transform.position)) * ConstTable.MapDistanceFactor;
		}
		return fDistance;
	}
	
	/// <summary>
	/// Distance from the player's ship to the camera's look point.
	/// </summary>
	public float GetDistance()
	{
		return GetDistance(CameraLookPos);
	}

	/// <summary>
	/// Distance from the player's ship to the center of a grid cell.
	/// </summary>
	public float GetDistance(Vector2 gridPos)
	{
		return GetDistance(MapData.WorldGrid_To_WorldPositionCenter(gridPos));
	}

	/// <summary>
	/// Same scaling, measured from the given ship. Returns 0 for a null ship.
	/// </summary>
	public float GetDistance(Vector2 gridPos, WorldMapShip ship)
	{
		var fDistance = 0.0f;
		if(ship != null) {
			var cur = MapData.WorldGrid_To_WorldPositionCenter(gridPos);
			fDistance = Mathf.Abs(Vector3.Distance(cur, ship.transform.position)) * ConstTable.MapDistanceFactor;
		}
		return fDistance;
	}
    
	#region 场景控制.

	/// <summary>
	/// Total grid per axis is zones × blocks × grids, for example 2 × 4 × 50 = 400. The pathfinder
	/// uses IsBlockPoint, so only config obstacles block paths, not dynamic markers. Pools are
	/// created before any unit can be added.
	/// </summary>
	protected override void OnInit()
	{
		base.OnInit();

		_allGridCount = new Vector2(
			MapData.ZoneCount.x * MapData.BlockCount.x * MapData.GridCount.x,
			MapData.ZoneCount.y * MapData.BlockCount.y * MapData.GridCount.y);

		AStarPathFinder.Instance.Init(AllGridCount, (x, y) => { return IsBlockPoint(x, y); });

		InitUnitPool();

		DontDestroyOnLoad();
	}

	/// <summary>
	/// Clears the start and end markers at the first and last path points. A path with fewer than
	/// two points leaves the markers alone.
	/// </summary>
	public void OnShipStopMove(WorldMapShip ship)
	{
		if (ship)
		{
			var path = ship.Path;
			var count = path.Count;
			if (count > 1)
			{
				RemoveDynamicBlock(path[0]);
				RemoveDynamicBlock(path[count - 1]);
			}
		}
	}

	bool IsBlockPoint(int x, int y)
	{
		return IsBlockPoint(new Vector2(x, y));
	}

	/// <summary>
	/// Converts the world grid to its block and local coordinate, and reports an obstacle only if
	/// that block's config lists the coordinate.
	/// </summary>
	bool IsBlockPoint(Vector2 gridPos)
	{
		WorldMapData.Grid grid = MapData.WorldGridCood_To_Grid((int)gridPos.x, (int)gridPos.y);
		if (Blocks.ContainsKey(grid.blockID) && Blocks[grid.blockID].blockPoints.ContainsKey(grid.coord))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Three cases. A known id is updated in place. An unknown id equal to the player's own id
	/// becomes MyShip. Any other id becomes a new ship. On the first update of the player's ship
	/// after entering, FocusTime is pushed AutoRequestVisionTime ahead so no vision request fires
	/// during the camera jump.
	/// </summary>
	public WorldMapShip LoadShip(PBMap.object_player shipInfo)
	{
		var shipUnit = GetWorldMapShip(shipInfo.@base.objectId);
		if (shipUnit != null)
		{
			if (shipUnit == MyShip)
			{
				MyShip.LoadUnit(shipInfo);
				if (_isFirstLoadMyShip && MainCharacter.Instance.LookAtMyShipAtFirstEnterMap)
				{
					_isFirstLoadMyShip = false;
					SceneCameraControl.FocusTime = UnityEngine.Time.time + ConstTable.AutoRequestVisionTime;
					CameraLookAtMyShip(true);
				}
			}
			else
			{
				shipUnit.LoadUnit(shipInfo);
			}
		}
		else if (shipInfo.@base.objectId == GameManager.Instance.MapHandler.self_ThisID)
		{
			LoadMyShip(shipInfo);
			shipUnit = MyShip;
		}
		else {
			shipUnit = AddWorldMapShip<WorldMapShip>(shipInfo);
		}

		return shipUnit;
	}

	/// <summary>
	/// Updates the resource in place when its id is known, otherwise adds it.
	/// </summary>
	public void LoadRes(PBMap.object_resource resInfo)
	{
		var resUnit = GetWorldMapRes(resInfo.@base.objectId);
		if (resUnit != null)
		{
			resUnit.LoadUnit(resInfo);
		}
		else
		{
			AddWorldMapRes<WorldMapRes>(resInfo);
		}
	}

	/// <summary>
	/// Updates the island in place when its id is known, otherwise adds it.
	/// </summary>
	public void LoadIsland(PBMap.object_island islandInfo)
	{
		var islandUnit = GetWorldMapIsland(islandInfo.@base.objectId);
		if (islandUnit != null)
		{
			islandUnit.LoadUnit(islandInfo);
		}
		else
		{
			AddWorldMapIsland<WorldMapIsLand>(islandInfo);
		}
	}

	/// <summary>
	/// Updates the port in place when its id is known, otherwise adds it.
	/// </summary>
	public void LoadPort(PBMap.object_port portInfo)
	{
		var portUnit = GetWorldMapPort(portInfo.@base.objectId);
		if (portUnit != null)
		{
			portUnit.LoadUnit(portInfo);
		}
		else
		{
			AddWorldMapPort<WorldMapPort>(portInfo);
		}
	}

	/// <summary>
	/// Factories are keyed by the info's objectId field rather than a base record.
	/// </summary>
	public void LoadFactory(PBMap.my_factory_info factoryInfo)
	{
		var factoryUnit = GetWorldMapFactory(factoryInfo.objectId);
		if (factoryUnit != null)
		{
			factoryUnit.LoadUnit(factoryInfo);
		}
		else
		{
			AddWorldMapFactory<WorldMapFactory>(factoryInfo);
		}
	}

	/// <summary>
	/// Updates the guild ship in place when its id is known, otherwise adds it, and returns it
	/// either way.
	/// </summary>
	public WorldMapGuildShip LoadGuildShip(PBMap.object_guildship shipInfo)
	{
		var guildShip = GetWorldMapGuildShip(shipInfo.@base.objectId);
		if (guildShip != null)
		{
			guildShip.LoadUnit(shipInfo);
		}
		else
		{
			guildShip = AddWorldMapGuildShip<WorldMapGuildShip>(shipInfo);
		}

		return guildShip;
	}

	/// <summary>
	/// MyShip is a MyWorldMapShip, so it never comes from the pool.
	/// </summary>
	public void LoadMyShip(PBMap.object_player my_ship)
	{
		MyShip = AddWorldMapShip<MyWorldMapShip>(my_ship);
		if (MainCharacter.Instance.LookAtMyShipAtFirstEnterMap && MyShip)
		{
			SceneCameraControl.FocusTime = UnityEngine.Time.time + ConstTable.AutoRequestVisionTime;
			CameraLookAtMyShip(true);
		}
	}

	/// <summary>
	/// Replaces any ship load still running. An empty list still runs and stamps every ship as out
	/// of view.
	/// </summary>
	public void LoadShips(List<PBMap.object_player> ships)
	{
		//清空
		if (_LoadShipCoroutine != null)
		{
			StopCoroutine(_LoadShipCoroutine);
			_LoadShipCoroutine = null;
		}
		_LoadShipCoroutine = StartCoroutine(LoadShips_Enum(ships));

	}

	/// <summary>
	/// Replaces any resource load still running, with the same stamping as ships.
	/// </summary>
	public void LoadRess(List<PBMap.object_resource> ress)
	{
		//清空
		if (_LoadResCoroutine != null)
		{
			StopCoroutine(_LoadResCoroutine);
			_LoadResCoroutine = null;
		}
		_LoadResCoroutine = StartCoroutine(LoadRess_Enum(ress));

	}

	/// <summary>
	/// Replaces any island load still running, with the same stamping as ships.
	/// </summary>
	public void LoadIslands(List<PBMap.object_island> islands)
	{
		if (_LoadIslandCoroutine != null)
		{
            StopCoroutine(_LoadIslandCoroutine);
			_LoadIslandCoroutine = null;
		}
		_LoadIslandCoroutine = StartCoroutine(LoadIslands_Enum(islands));
	}

	/// <summary>
	/// Empty or null lists are ignored here, so existing ports keep their out-of-view state instead
	/// of being stamped.
	/// </summary>
	public void LoadPorts(List<PBMap.object_port> ports)
	{
		if (ports != null && ports.Count > 0)
		{
			if (_LoadPortCoroutine != null)
			{
				StopCoroutine(_LoadPortCoroutine);
				_LoadPortCoroutine = null;
			}
			_LoadPortCoroutine = StartCoroutine(LoadPorts_Enum(ports));
		}
	}

	/// <summary>
	/// Empty or null lists are ignored, as with ports.
	/// </summary>
	public void LoadFactorys(List<PBMap.my_factory_info> factorys)
	{
		if (factorys != null && factorys.Count > 0)
		{
			if (_LoadFactoryCoroutine != null)
			{
				StopCoroutine(_LoadFactoryCoroutine);
				_LoadFactoryCoroutine = null;
			}
			_LoadFactoryCoroutine = StartCoroutine(LoadFactorys_Enum(factorys));
		}
	}

	/// <summary>
	/// Replaces any guild ship load still running. An empty list stamps every guild ship as out of
	/// view.
	/// </summary>
	public void LoadGuildShips(List<PBMap.object_guildship> guildships)
	{
		if (_LoadGuildShipCoroutine != null)
		{
			StopCoroutine(_LoadGuildShipCoroutine);
			_LoadGuildShipCoroutine = null;
		}
		_LoadGuildShipCoroutine = StartCoroutine(LoadGuildShips_Enum(guildships));
	}

	/// <summary>
	/// Units found in the new list get OutViewTime 0. All others get the current time, which starts
	/// their removal countdown in the run loop.
	/// </summary>
	void MakeOutViewTime<T>(Dictionary<uint, T> objs, System.Predicate<uint> testFunc) where T : WorldMapUnit
	{
		var time = Time.time;
		var enurator = objs.GetEnumerator();
		while (enurator.MoveNext())
		{
			var pair = enurator.Current;
			var unit = pair.Value;
			if (testFunc(unit.ThisID))
			{
				unit.OutViewTime = 0;
			}
			else
			{
				unit.OutViewTime = time;
			}
		}
	}

	/// <summary>
	/// Stamps all ships first, waits a frame, then loads one ship per frame to spread the cost. The
	/// player's ship may be stamped, but the run loop never removes it.
	/// </summary>
	IEnumerator LoadShips_Enum(List<PBMap.object_player> ships)
	{
		MakeOutViewTime(_allMapShips, (id) => {
			var info = ships.Find(p => { return id == p.@base.objectId; });
			return info != null;
		});

		yield return null;

		for (int i = 0; i < ships.Count; ++i)
		{
			LoadShip(ships[i]); 
			yield return null;
		}

		_LoadShipCoroutine = null; //协程使命完成

		yield return null;
	}

	/// <summary>
	/// Same pattern for guild ships. Guild ships owned by the player are exempt from removal in
	/// WorldMapGuildShipRun.
	/// </summary>
	IEnumerator LoadGuildShips_Enum(List<PBMap.object_guildship> guildships)
	{
		MakeOutViewTime(_allGuildMapShips, (id) => {
			var info = guildships.Find(p => { return id == p.@base.objectId; });
			return info != null;
		});

		yield return null;

		for (int i = 0; i < guildships.Count; ++i)
		{
			LoadGuildShip(guildships[i]);
			yield return null;
		}

		_LoadGuildShipCoroutine = null; //协程使命完成

		yield return null;
	}

	/// <summary>
	/// Same stamp-then-load pattern for resources.
	/// </summary>
	IEnumerator LoadRess_Enum(List<PBMap.object_resource> ress)
	{
		MakeOutViewTime(_allMapRess, (id) => {
			var info = ress.Find(p => { return id == p.@base.objectId; });
			return info != null;
		});

		yield return null;

		for (int i = 0; i < ress.Count; ++i)
		{
			LoadRes(ress[i]);
			yield return null;
		}

		_LoadResCoroutine = null; //协程使命完成

		yield return null;
	}

	/// <summary>
	/// Same stamp-then-load pattern for islands.
	/// </summary>
	IEnumerator LoadIslands_Enum(List<PBMap.object_island> islands)
	{
		MakeOutViewTime(_allMapIsland, (id) => {
			var info = islands.Find(p => { return id == p.@base.objectId; });
			return info != null;
		});

		yield return null;

		for (int i = 0; i < islands.Count; ++i)
		{
			LoadIsland(islands[i]);
			yield return null;
		}

		_LoadIslandCoroutine = null;
        yield return null;
	}

	/// <summary>
	/// Same stamp-then-load pattern for ports.
	/// </summary>
	IEnumerator LoadPorts_Enum(List<PBMap.object_port> ports)
	{
		MakeOutViewTime(_allMapPort, (id) => {
			var info = ports.Find(p => { return id == p.@base.objectId; });
			return info != null;
		});

		yield return null;

		for (int i = 0; i < ports.Count; ++i)
		{
			LoadPort(ports[i]);
			yield return null;
		}

		_LoadPortCoroutine = null;
		yield return null;
	}

	/// <summary>
	/// Factories are never stamped here, so this loader never starts a removal countdown for them.
	/// </summary>
	IEnumerator LoadFactorys_Enum(List<PBMap.my_factory_info> factorys)
	{
		for (int i = 0; i < factorys.Count; ++i)
		{
			LoadFactory(factorys[i]);
			yield return null;
		}

		_LoadFactoryCoroutine = null;
		yield return null;
	}

	/// <summary>
	/// Destroys each marker that still exists, then empties the map.
	/// </summary>
	void ClearDynamicBlocks()
	{
		var enurator = DynamicBlock.GetEnumerator();
		while (enurator.MoveNext())
		{
			var pair = enurator.Current;
			if (pair.Value)
				GameObject.Destroy(pair.Value);
		}
		DynamicBlock.Clear();
	}

	/// <summary>
	/// Does nothing when no marker exists at that grid.
	/// </summary>
	public void RemoveDynamicBlock(Vector2 block)
	{
		if (DynamicBlock.ContainsKey(block))
		{
			GameObject.Destroy(DynamicBlock[block]);
			DynamicBlock.Remove(block);
		}
	}

	/// <summary>
	/// A grid that already has a marker is left as it is, whatever isEndPos says.
	/// </summary>
	public void LoadDynamicBlock(Vector2 block, bool isEndPos)
	{
		if (!DynamicBlock.ContainsKey(block))
		{
			GameObject go = null;

			if (isEndPos)
				go = ResourcesManager.Instance.GetGameObject(gameObject, ConstTable.WorldMapBlockEndFlag, true);
			else
				go = ResourcesManager.Instance.GetGameObject(gameObject, ConstTable.WorldMapBlockStartFlag, true);
			var pos = MapData.WorldGrid_To_WorldPositionCenter(block);
			go.transform.position = pos;
			go.name = "Block" + block.ToString();
			DynamicBlock.Add(block, go);
		}
	}

	/// <summary>
	/// Replaces the whole marker set with the server's list.
	/// </summary>
	public void LoadDynamicBlocks(List<PBMap.block_pos> blocks)
	{
		ClearDynamicBlocks();

		for (var i = 0; i < blocks.Count; ++i)
		{
			var block = blocks[i];
			LoadDynamicBlock(SceneUtility.ToVector2(block.pos), block.isEndPos);
		}
	}

	/// <summary>
	/// Config must load before the layout, because the layout indexes Blocks by id. The remaining
	/// loading continues in a coroutine, which finally sets LoadSync.
	/// </summary>
	protected override bool OnLoadScene()
	{
        LoadWorldMapBlocksConfig();
        LoadWorldMapLayOut();

		StartCoroutine(LoadSceneAsync());
		return false;
	}

	/// <summary>
	/// Attaches the camera rig and drops the UI layers from its culling mask before applying the
	/// configured camera pose.
	/// </summary>
	IEnumerator LoadSceneAsync()
	{
		ResourcesManager.Instance.GetGameObject(gameObject, "Prefabs/ScriptConfig/WorldMapCameraControl.prefab", true);
		SceneCameraControl = GetComponentInChildren<CameraControl>();
	    var sceneCamera = SceneCameraControl.cameraT.GetComponent<Camera>();
		sceneCamera.cullingMask = sceneCamera.cullingMask & ~(LayerManager.UIMask | LayerManager.UIOutMask);
		UseCamera();

		ResourcesManager.Instance.GetGameObject(gameObject, "Prefabs/ScriptConfig/map_sence_light.prefab", true);

		SceneManager.Instance.UpdateLoadingState(90, 100);
		// Lets a frame pass after reporting 90% progress.
		yield return null;

        // 水面大小覆盖范围矫正
        Vector2 overSize = new Vector2(4f, 4f);
		
		// Both water planes are centered on the map: total grids × half a grid size per axis, so
		// 400 grids of size 10 give 2000. Their size is counted in blocks plus four blocks of
		// overSize padding.
		WorldMapData woldMapData = MapData;
		GameObject water = ResourcesManager.Instance.GetGameObject(gameObject, "Prefabs/Scene/water/map_sea_200.prefab", true);
		water.transform.localPosition = new Vector3(
			(woldMapData.ZoneCount.x * woldMapData.BlockCount.x * woldMapData.GridCount.x) * (ConstTable.WorldMap_GridSize.x / 2),
			-8,
			(woldMapData.ZoneCount.y * woldMapData.BlockCount.y * woldMapData.GridCount.y) * (ConstTable.WorldMap_GridSize.y / 2));
		WaterSizer2 waterSize = water.AddComponent<WaterSizer2>();
		waterSize.WaterSize = new Vector2((woldMapData.BlockCount.x * woldMapData.ZoneCount.x) + overSize.x, (woldMapData.BlockCount.y * woldMapData.ZoneCount.y) + overSize.y);

		GameObject map_sea_underwater = ResourcesManager.Instance.GetGameObject(gameObject, "Prefabs/Scene/water/map_sea_underwater.prefab", true);
		map_sea_underwater.transform.localPosition = new Vector3(
			(woldMapData.ZoneCount.x * woldMapData.BlockCount.x * woldMapData.GridCount.x) * (ConstTable.WorldMap_GridSize.x / 2),
			-10,
			(woldMapData.ZoneCount.y * woldMapData.BlockCount.y * woldMapData.GridCount.y) * (ConstTable.WorldMap_GridSize.y / 2));
		UnderWaterSizer underWaterSize = map_sea_underwater.AddComponent<UnderWaterSizer>();
		underWaterSize.WaterSize = new Vector2((woldMapData.BlockCount.x * woldMapData.ZoneCount.x) + overSize.x, (woldMapData.BlockCount.y * woldMapData.ZoneCount.y) + overSize.y);

		var originalPosition = _shipLayer.transform.position;
		_shipLayer.transform.position = new Vector3(originalPosition.x, originalPosition.y, originalPosition.z);

		// The cloud loop starts only after the scene objects are in place.
		StartCoroutine(CloudAction());
        //加载结束做一次资源清理
        ResourcesManager.Instance.RemoveAllUnusedAssets();
		SceneManager.Instance.UpdateLoadingState(100, 100);
		// Set after progress reaches 100%.
		LoadSync = true;
		yield return null;
	}

	/// <summary>
	/// Runs until the scene stops its coroutines. Every 15 seconds it spawns one of four cloud
	/// prefabs near the look point, at x -150..-1, height 30 and z -40..39, because the integer
	/// Random.Range excludes its maximum. Spawned clouds are not tracked here.
	/// </summary>
	public IEnumerator CloudAction()
	{
		var CloudList = new string[] { "Cloud_1", "Cloud_2", "Cloud_3", "Cloud_4" };
		while (true)
		{
			yield return new WaitForSeconds(15);
			var center = CameraLookPos;
			var ga = ResourcesManager.Instance.GetGameObject(gameObject, "Prefabs/Scene/NewWorldIsland/" + CloudList[Random.Range(0, CloudList.Length)] + ".prefab", true);
			ga.transform.position = new Vector3(Random.Range(-150, 0), 30, Random.Range(-40, 40)) + center;
		}
	}

	/// <summary>
	/// Entering sends enter_req and sets FocusTime to 0, so a vision request can go out as soon as
	/// the delay allows. Leaving resets the first-focus flags so the next entry jumps to the
	/// player's ship again.
	/// </summary>
	public override void SetActive(bool flag)
	{
		if (flag)
		{
			GameManager.Instance.NetConnector.Send(new PBMap.enter_req(), false);
			SceneCameraControl.FocusTime = 0f;
		}
		else
		{
			_luaBridge.Invoke("OnLeaveMap", this);
			MainCharacter.Instance.LookAtMyShipAtFirstEnterMap = true;
			_isFirstLoadMyShip = true;
			GameManager.Instance.NetConnector.Send(new PBMap.leave_req(), false);
		}

		base.SetActive(flag);
	}

	/// <summary>
	/// Sends at most one request per tick. FocusTime is then set AutoRequestVisionTime ahead, and
	/// the next send needs another WorldMapRequestVisionDelayTime after that. With 5 s and 1 s,
	/// requests repeat about every 6 s.
	/// </summary>
	void RefreshVisionRun()
	{
		if (IsEnterMap && MyShip != null && Time.time - SceneCameraControl.FocusTime > ConstTable.WorldMapRequestVisionDelayTime)
		{
            var lookGrid = CameraLookGrid;
			var request = new PBMap.refresh_vision();
			request.pos = SceneUtility.ToVector2(lookGrid);
			GameManager.Instance.NetConnector.Send(request, false);
			CurrentLookGrid = lookGrid;
			UpdateVisibleBlock();

			SceneCameraControl.FocusTime = UnityEngine.Time.time + ConstTable.AutoRequestVisionTime;
		}
	}

	/// <summary>
	/// The player's ship always runs. A flagged unit is queued. A unit stamped more than
	/// OutViewRemoveTime ago is flagged and queued: with 10 s and a stamp at 100, it goes on the
	/// first tick after 110. Removal waits until the loop ends, because changing the dictionary
	/// while enumerating it breaks the enumerator.
	/// </summary>
	protected void WorldMapUnitRun<T>(Dictionary<uint, T> allUnits) where T : WorldMapUnit
	{
		var shipEnurator = allUnits.GetEnumerator();
		// 回收船只.
		while (shipEnurator.MoveNext())
		{
            var pair = shipEnurator.Current;
            var unit = pair.Value;
			if (unit != null)
			{
				if (unit != MyShip)
				{
	                if (unit.Remove)
	                {
	                    _removeList.Add(unit.ThisID);
	                }
					//超过视野显示时间.
					else if (unit.OutViewTime > 0 && Time.time - unit.OutViewTime > ConstTable.OutViewRemoveTime)
					{
                        unit.Remove = true;
						_removeList.Add(pair.Key);
					}
					else
					{
                        unit.FixedRun();
					}
				}
                else
                {
                    unit.FixedRun();
                }
			}
		}

		if (_removeList.Count > 0)
        {
            for (var i = 0; i < _removeList.Count; ++i)
            {
                RemoveWorldMapUnit(allUnits, _removeList[i]);
            }
            _removeList.Clear();
        }
	}

	/// <summary>
	/// Same rules as WorldMapUnitRun, except that guild ships owned by the current user are exempt
	/// from removal instead of MyShip.
	/// </summary>
	protected void WorldMapGuildShipRun()
	{
		var shipEnurator = _allGuildMapShips.GetEnumerator();
		// 回收船只.
		while (shipEnurator.MoveNext())
		{
			var pair = shipEnurator.Current;
			var unit = pair.Value;
			if (unit != null)
			{
				if (unit.OwnerName != MainCharacter.Instance.userInfo.userName)
				{
					if (unit.Remove)
					{
                        _removeList.Add(unit.ThisID);
					}
					//超过视野显示时间.
					else if (unit.OutViewTime > 0 && Time.time - unit.OutViewTime > ConstTable.OutViewRemoveTime)
					{
						unit.Remove = true;
                        _removeList.Add(pair.Key);
					}
					else
					{
						unit.FixedRun();
					}
				}
				else
				{
					unit.FixedRun();
				}
			}
		}

		if (_removeList.Count > 0)
		{
			for (var i = 0; i < _removeList.Count; ++i)
			{
				RemoveWorldMapUnit(_allGuildMapShips, _removeList[i]);
			}
			_removeList.Clear();
		}
	}
    
	/// <summary>
	/// Vision and block loading run before the units, so units see this tick's view.
	/// </summary>
	public override void FixedRun()
	{
		RefreshVisionRun();
		WorldMapUnitRun(_allMapShips);
		WorldMapUnitRun(_allMapRess);
		WorldMapUnitRun(_allMapIsland);
		WorldMapUnitRun(_allMapFactory);
		WorldMapUnitRun(_allMapPort);
		WorldMapGuildShipRun();

		base.FixedRun();
	}

	/// <summary>
	/// Clears both pools, detaches the scene root and stops every ship before the base unload, then
	/// tells the server the player left.
	/// </summary>
	protected override void OnUnload()
	{
		ClearUnitPool();
		WorldMapBlock.ClearCellPool();
		transform.parent = null;

		var enurator = _allMapShips.GetEnumerator();
		while (enurator.MoveNext())
		{
			var pair = enurator.Current;

			var unit = pair.Value;

			if (unit != null)
			{
				unit.StopMove();
			}
		}

		base.OnUnload();

		GameManager.Instance.NetConnector.Send(new PBMap.leave_req(), false);
		
	}

	/// <summary>
	/// Does nothing when there is no camera config for this class name. The property main is read
	/// by reflection, and its value indexes camera_base, whose position, rotation and scale strings
	/// are applied to the camera axis.
	/// </summary>
	public void UseCamera()
	{
		var name = GetType().Name;
		scenecamera.scene_item sceneItem;
		if (DataManager.camera_scene.TryGetValue(name, out sceneItem))
		{
			var pinfo = sceneItem.GetType().GetProperty("main", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
			if (pinfo != null)
			{
				var mainType = (uint)pinfo.GetValue(sceneItem, null);
				var baseItem = DataManager.camera_base[mainType];
				var cameraPos = StringParser.ParseVector3(baseItem.position);
				var cameraRot = StringParser.ParseVector3(baseItem.rotate);
				var cameraScale = StringParser.ParseVector3(baseItem.scale);

				SceneCameraControl.cameraAxisT.localPosition = cameraPos;
				SceneCameraControl.cameraAxisT.rotation = Quaternion.Euler(cameraRot);
				SceneCameraControl.cameraAxisT.localScale = cameraScale;
			}
		}
	}

	/// <summary>
	/// Each root child is a block, and its text holds obstacle points separated by ';'. Empty
	/// pieces, such as after a trailing ';', are skipped. A repeated point or block id throws on
	/// Dictionary.Add. A cell becomes a resource island whenever the is_res_island attribute
	/// exists, whatever its value.
	/// </summary>
	public void LoadWorldMapBlocksConfig()
	{
		if (_Loaded)
			return;

		byte[] buff = ResourcesManager.Instance.GetFileData("Data/Config/WorldMapBlocks.xml");
		SecurityElement root = MiniXmlParser.Instance.ParseXml(buff);

		if (root.Children == null || root.Children.Count == 0)
			return;

		for (int i = 0; i < root.Children.Count; i++)
		{
			SecurityElement SE_block = root.Children[i] as SecurityElement;

			Block block = new Block();
			block.id = int.Parse(SE_block.Attribute("id"));
			if (SE_block.Text != null && SE_block.Text.Length > 0)
			{
				string[] points = SE_block.Text.Split(';');
				foreach (string s in points)
				{
					if (s == "")
						continue;

					block.blockPoints.Add(StringParser.ParseVector2(s), true);
				}
			}

			for (int j = 0; j < SE_block.Children.Count; j++)
			{
				SecurityElement SE_cell = SE_block.Children[j] as SecurityElement;

				Cell cell = new Cell();
				cell.id = int.Parse(SE_cell.Attribute("id"));
				cell.path = SE_cell.Attribute("path");
				cell.position = StringParser.ParseVector3(SE_cell.Attribute("position"));

				string is_res_island = SE_cell.Attribute("is_res_island");
				if (is_res_island != null)
				{
					cell.res_position = StringParser.ParseVector3(SE_cell.Attribute("res_position"));
					cell.is_res_island = true;
				}
					



				block.cells.Add(cell);
			}
			Blocks.Add(block.id, block);
		}
	}

	/// <summary>
	/// Places each zone slot z at row z / ZoneCount.x and column z % ZoneCount.x, so with 3 zones
	/// per row, z = 4 sits at row 1, column 1. Blocks inside a zone are placed the same way.
	/// Obstacle points are copied into BlockInfo. Each island is keyed by the grid of its
	/// transformed res_position plus position, and on overlap the first island is kept and the
	/// clash logged.
	/// </summary>
	public void LoadWorldMapLayOut()
	{
		if (_Loaded)
			return;

		_lslandInfos.Clear();

		WorldMapData mapData = MapData;
		for (int z = 0; z < mapData.WorldZones.Count; z++)
		{
			int pz = z / (int)mapData.ZoneCount.x;
			int px = z % (int)mapData.ZoneCount.x;

			int zoneIndex = mapData.WorldZones[z];

			WorldMapData.Zone zone = mapData.AllZones[zoneIndex];

			GameObject goZone = new GameObject();
			goZone.transform.parent = this.transform;
			goZone.name = "Zone:" + zone.id + " ZoneIndex:" + zoneIndex;
			goZone.transform.localPosition = new Vector3(
				mapData.BlockCount.x * mapData.GridCount.x * ConstTable.WorldMap_GridSize.x * px,
				0,
				mapData.BlockCount.y * mapData.GridCount.y * ConstTable.WorldMap_GridSize.y * pz);

			for (int b = 0; b < zone.Blocks.Count; b++)
			{
				int blockIndex = zone.Blocks[b];

				Block block = Blocks[blockIndex];

				int pb = b / (int)mapData.BlockCount.x;
				int pbx = b % (int)mapData.BlockCount.x;

				GameObject goBlock = new GameObject();
				goBlock.transform.parent = goZone.transform;

				var wmBlock = goBlock.AddComponent<WorldMapBlock>();
				wmBlock.zoneID = zone.id;
				wmBlock.blockIndex = blockIndex;
				wmBlock.blockID = block.id;
				worldMapBlocks.Add(z * (int)(MapData.BlockCount.x * MapData.BlockCount.y) + b, wmBlock);
				goBlock.name = "Block:" + block.id + " BlockIndex:" + blockIndex;
				goBlock.transform.localPosition = new Vector3(
					mapData.GridCount.x * ConstTable.WorldMap_GridSize.x * pbx,
					0,
					mapData.GridCount.y * ConstTable.WorldMap_GridSize.y * pb);

				var blockInfo = goBlock.AddComponent<BlockInfo>();

				var points = block.blockPoints.GetEnumerator();

				while (points.MoveNext())
				{
					var pair = points.Current;

					blockInfo.BlockInfos.Add(pair.Key);
				}

				for (int i = 0; i < block.cells.Count; i++)
				{
					Cell cell = block.cells[i];

					int cellID = cell.FormatCellID(block.id, cell.id);

					if (cell.is_res_island)
					{
						IsLandInfo islandInfo = new IsLandInfo();
						islandInfo.cell = cell;
						islandInfo.id = cellID;
						islandInfo.wmBlock = wmBlock;

						var pos = mapData.WorldPosition_To_WorldGrid(goBlock.transform.TransformPoint(cell.res_position) + cell.position);
						if(!_lslandInfos.ContainsKey(pos))
						{
							_lslandInfos.Add(pos, islandInfo);
						}
						else
						{
							DebugInfo.Instance.Log(string.Format("岛在坐标为:{0}的地方重叠了", pos.ToString()), DebugInfo.LogLevel.Error);
						}
					}

				}
			}
		}

		_Loaded = true;
	}

	/// <summary>
	/// Forwards a static obstacle grid to the Lua UI when the bridge exists.
	/// </summary>
	void ShowBlockGridInfo(Vector2 pt)
	{
		if(_luaBridge != null)
		{
			_luaBridge.Invoke("ShowBlockGridInfo", pt);
		}
	}

	/// <summary>
	/// Forwards a dynamic marker grid to the Lua UI when the bridge exists.
	/// </summary>
	void ShowDynamicBlockGridInfo(Vector2 pt)
	{
		if (_luaBridge != null)
		{
			_luaBridge.Invoke("ShowDynamicBlockGridInfo", pt);
		}
	}

	/// <summary>
	/// Forwards an empty grid to the Lua UI when the bridge exists.
	/// </summary>
	void ShowEmptyGridInfo(Vector2 pt)
	{
		if (_luaBridge != null)
		{
			_luaBridge.Invoke("ShowEmptyGridInfo", pt);
		}
	}

	/// <summary>
	/// Skipped when the unit or the bridge is missing. mainCharacter tells the UI this is the
	/// player's own unit.
	/// </summary>
	void ShowUnitInfo(WorldMapUnit unit, bool mainCharacter = false)
	{
		if (unit != null && _luaBridge != null)
		{
			_luaBridge.Invoke("ShowUnitInfo", unit, mainCharacter);
		}
	}

	/// <summary>
	/// Closes the unit info panel when the bridge exists.
	/// </summary>
	void CloseUnitInfo()
	{
		if (_luaBridge != null)
		{
			_luaBridge.Invoke("CloseUnitInfo");
		}
	}

	/// <summary>
	/// Linear scan of ships, resources, islands and guild ships in that order, returning the first
	/// unit whose GridPos matches. Ports and factories are not checked.
	/// </summary>
	public WorldMapUnit GetUnitAtGrid(Vector2 grid)
	{
		var enumerator = AllMapShips.GetEnumerator();
		while (enumerator.MoveNext())
		{
			var pair = enumerator.Current;
			if (pair.Value.GridPos == grid)
				return pair.Value;
		}

		var enumerator_res = AllMapRess.GetEnumerator();
		while (enumerator_res.MoveNext())
		{
			var pair = enumerator_res.Current;
			if (pair.Value.GridPos == grid)
				return pair.Value;
		}

		var enumerator_isLand = AllMapIsland.GetEnumerator();
		while (enumerator_isLand.MoveNext())
		{
			var pair = enumerator_isLand.Current;
			if (pair.Value.GridPos == grid)
				return pair.Value;
		}

		var enumerator_guildship = AllMapGuildShips.GetEnumerator();
		while (enumerator_guildship.MoveNext())
		{
			var pair = enumerator_guildship.Current;
			if (pair.Value.GridPos == grid)
				return pair.Value;
		}

		return null;
	}

	//跳转(type:跳转目标;level：目标等级)  根据目标类型和目标等级在屏幕中查询跳转目标
	public void GotoUnit(WorldMapUnitType type, uint level)
	{

		// Only resources and islands are searched. The first unit in dictionary order that is in
		// view (OutViewTime 0) with the requested level is chosen. With no match, the Lua notice
		// 57 is shown.
		WorldMapUnit unit = null;
		// 采集
		if (type == WorldMapUnitType.sea_res)
		{
			var enumerator = _allMapRess.GetEnumerator();
			while (enumerator.MoveNext())
			{
				var pair = enumerator.Current;
				if (pair.Value.OutViewTime == 0 && pair.Value.sea_point_data.lv == level)
				{ unit = pair.Value; break; }
			}
		}
		//种类
		else if (type == WorldMapUnitType.island)
		{
			var enumerator = _allMapIsland.GetEnumerator();
			while (enumerator.MoveNext())
			{
				var pair = enumerator.Current;
				if (pair.Value.OutViewTime == 0 && pair.Value.BaseData.lv == level)
				{ unit = pair.Value; break; }
			}
		}

		if (unit != null)
		{
			CameraLookAt(unit, true);
			ShowUnitInfo(unit);
		}
		else
		{
			_luaBridge.Invoke("ShowNotice", 57);
		}
	}

	/// <summary>
	/// Returns the same list instance every call, refilled with guild ships whose owner name
	/// matches the current user, so a list held from an earlier call changes.
	/// </summary>
	public List<WorldMapGuildShip> GetMyGuildShips()
	{
		if (_myguildships == null)
		{
			_myguildships = new List<WorldMapGuildShip>();
		}
		_myguildships.Clear();

		var userName = MainCharacter.Instance.userInfo.userName;

		var enumerator = _allGuildMapShips.GetEnumerator();
		while (enumerator.MoveNext())
		{
			var unit = enumerator.Current.Value;
			if (unit != null && userName == unit.OwnerName)
			{
				_myguildships.Add(unit);
			}
		}

		return _myguildships;
	}

	
	/// <summary>
	/// Non-guild units always give false.
	/// </summary>
	bool IsMyGuildShip(WorldMapUnit unit)
	{
		var guildship = unit as WorldMapGuildShip;
		if (guildship != null)
		{
			if (guildship.OwnerName == MainCharacter.Instance.userInfo.userName)
				return true;
		}
		return false;
	}

	/// <summary>
	/// Without a player ship, the tap is consumed and nothing happens. A hit collider's parent
	/// carries the unit. Own units open the main info and hide the marker. Other units open info, a
	/// moving ship toggles its path, and the marker is shown only for ships and resources. A water
	/// hit is resolved in this order: own ship grid, unit at grid, static obstacle, dynamic marker,
	/// empty. No hit falls through to the base handler.
	/// </summary>
	public override bool On_SimpleTap(Gesture gesture)
	{
		if (MyShip == null)
			return true;

		RaycastHit hitInfo;
		if (HitTest(gesture, (LayerManager.WorldMapUnitMask | LayerManager.WaterMask), out hitInfo))
		{
			SoundManager.Instance.PlayEffect(39);
			WorldMapUnit unit = null;

			unit = hitInfo.transform.parent.GetComponent<WorldMapUnit>();
			if (unit != null)
			{
				if (unit == MyShip || IsMyGuildShip(unit))
				{
					ShowUnitInfo(unit,true);
					TouchEffect.SetActive(false);
				}
				else
				{
					ShowUnitInfo(unit);
					var ship = unit as WorldMapShip;
					if (ship && ship.State == WorldMapShip.ActionState.Move)
					{
						ship.IsShowPath = !ship.IsShowPath;
					}
					var res = unit as WorldMapRes;
					if (ship != null || res != null)
					{
						var gridPos = MapData.WorldPosition_To_WorldGrid(hitInfo.point);
						TouchEffect.transform.position = MapData.WorldGrid_To_WorldPositionCenter(gridPos);
						TouchEffect.SetActive(true);
					}
					else
					{
						TouchEffect.SetActive(false);
					}
				}
			}
			else
			{
				var gridPos = MapData.WorldPosition_To_WorldGrid(hitInfo.point);
				if (gridPos == MyShip.GridPos)
				{
					ShowUnitInfo(MyShip,true);
				}
				else
				{
					var gridUnit = GetUnitAtGrid(gridPos);
					if (gridUnit)
					{
						ShowUnitInfo(gridUnit);
						WorldMapShip ship = gridUnit as WorldMapShip;
						if (ship && ship.State == WorldMapShip.ActionState.Move)
						{
							ship.IsShowPath = !ship.IsShowPath;
						}
					}
					else
					{
						if (IsBlockPoint(gridPos))
						{
							ShowBlockGridInfo(gridPos);
						}
						else if(DynamicBlock.ContainsKey(gridPos))
						{
							ShowDynamicBlockGridInfo(gridPos);
						}
						else
						{
							ShowEmptyGridInfo(gridPos);
						}

					}
				}
				TouchEffect.SetActive(true);
				TouchEffect.transform.position = MapData.WorldGrid_To_WorldPositionCenter(gridPos);
			}
			return true;
		}

		return base.On_SimpleTap(gesture);
	}
	#endregion
}
