/*
 * World-map block that creates, loads and unloads its cells, recycling cell objects through one
 * static pool shared by all blocks. Load starts a coroutine that builds the cells from the current
 * WorldMapScene's block data on first use. It then loads each cell's asset, one per frame, before
 * marking the block Loaded. UnLoad stops that coroutine, pools every cell except those holding a
 * factory island, and resets the flag so the next Load rebuilds cells from block data.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PBBattleShip;
using GalvaTra;
using PBCommon;
using PBMap;
using ProtoBuf;

public class WorldMapBlock : WorldMapItem
{
    /// <summary>
    /// Static, so cells released by one block can be reused by any other. Cells waiting here are
    /// inactive.
    /// </summary>
    protected static Stack<WorldMapCell> _cellPool = new Stack<WorldMapCell>();
    public static WorldMapCell errorCell;
    
    /// <summary>
    /// Keys are collected here during UnLoad and removed afterwards, because the dictionary cannot
    /// be changed while it is being enumerated.
    /// </summary>
    private static List<int> _facKeys = new List<int>();
    /// <summary>
    ///  清空地图单元缓存池
    /// </summary>
    public static void ClearCellPool()
    {
        // Destroyed Unity objects compare equal to null, so entries already destroyed elsewhere
        // are skipped.
        while (_cellPool.Count > 0)
        {
            WorldMapCell target = _cellPool.Pop();
            if (target != null)
            {
                Object.Destroy(target.gameObject);
            }
        }
    }
    /// <summary>
    /// 从缓存池中获取地图单元
    /// </summary>
    /// <returns></returns>
    protected static WorldMapCell GetCellFromPool()
    {
        if (_cellPool != null && _cellPool.Count > 0)
        {
            WorldMapCell target = _cellPool.Pop();
            target.gameObject.SetActive(true);

            return target;
        }
        return null;
    }

    /// <summary>
    /// 卸载场景地图单元时压入缓冲池
    /// </summary>
    /// <param name="cell"></param>
    protected static void PutCellToPool(WorldMapCell cell)
    {
        if (_cellPool != null && cell != null)
        {
            cell.gameObject.SetActive(false);
            _cellPool.Push(cell);
        }
    }
    public int zoneID { get; set; }
    public int blockID { get; set; }
    public int blockIndex { get; set; }

    public Dictionary<int, WorldMapCell> cells = new Dictionary<int, WorldMapCell>();

    /// <summary>
    /// 根据单元格ID获取地图单元格
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public WorldMapCell GetCell(int id)
    {
        WorldMapCell target = null;
        cells.TryGetValue(id, out target);
        return target;
    }

    private bool _MapCellObjectsLoaded;
    /// <summary>
    /// When the current scene is not a WorldMapScene, the coroutine ends before building cells, and
    /// loadState is not set to Loaded.
    /// </summary>
    private IEnumerator LoadCell()
    {
        if (!_MapCellObjectsLoaded)
        {
            WorldMapScene wms = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (wms == null)
            {
                yield break;
            }
            LoadBlockCells(wms.Blocks[blockIndex]);
            _MapCellObjectsLoaded = true;
        }
        var enumerator = cells.GetEnumerator();
        while (enumerator.MoveNext())
        {
            // One cell is loaded per frame, which spreads asset creation over several frames.
            enumerator.Current.Value.Load();
            yield return null;
        }
        loadState = LoadState.Loaded;
    }

    /// <summary>
    /// 实际地图切割块加载地图单元
    /// </summary>
    public override void Load()
    {
        if (loadState == LoadState.Unload)
        {
            _loadCoutine = StartCoroutine(LoadCell());
            loadState = LoadState.Loading;
        }
    }

    /// <summary>
    /// 卸载地图切割块时短后地图单元，放入缓存池
    /// </summary>
    public override void UnLoad()
    {
        if (_loadCoutine != null)
        {
            StopCoroutine(_loadCoutine);
            _loadCoutine = null;
        }
        _facKeys.Clear();
        var enumerator = cells.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var item = enumerator.Current;
            WorldMapCell cell = item.Value;
            if (cell != null)
            {
                //工厂岛屿取消星港时，避免卸载
                if (cell.island != null && cell.island.UnitType == WorldMapUnitType.factory)
                {
                    continue;
                }
                cell.UnLoad();
                PutCellToPool(cell);
                _facKeys.Add(enumerator.Current.Key);
            }
        }
        for (int i = 0; i < _facKeys.Count; i++ )
        {
            cells.Remove(_facKeys[i]);
        }
        // Cleared so that the next LoadCell rebuilds the pooled cells from block data. Kept
        // factory-island cells remain in cells.
        _MapCellObjectsLoaded = false;
        loadState = LoadState.Unload;
    }

    /// <summary>
    /// 读取地图切割块中地图单元
    /// </summary>
    /// <param name="id"></param>
    /// <param name="cell"></param>
    /// <param name="t"></param>
    public void LoadBlockCell(int id, WorldMapScene.Cell cell, Transform t = null)
    {
        if (t == null)
        {
            t = this.transform;
        }
        // A pooled cell is reused and only reparented and pointed at new map info. A new
        // GameObject is made only when the pool is empty. Add throws if id is already in cells.
        WorldMapCell newCell = GetCellFromPool();
        Transform trans = null;
        if (newCell == null)
        {
            GameObject cellObj = new GameObject();
            trans = cellObj.transform;
            newCell = cellObj.AddComponent<WorldMapCell>();
        }
        else
        {
            trans = newCell.transform;
        }
        trans.parent = t;
        trans.localPosition = cell.position;

        newCell.parentItem = this;
        newCell.cellMapInfo = cell;

        cells.Add(id, newCell); 
    }

    /// <summary>
    /// 读取地图切割块信息
    /// </summary>
    /// <param name="block"></param>
    public void LoadBlockCells(WorldMapScene.Block block)
    {
        Transform t = this.transform;
        for (int i = 0; i < block.cells.Count; i++)
        {
            WorldMapScene.Cell cell = block.cells[i];
            int cellid = cell.FormatCellID(block.id, cell.id);

            //坐标点为岛屿且已存在时跳过
            if (cell.is_res_island)
            {
                // Only resource islands are checked here, so an island cell that is still present
                // is not added a second time.
                WorldMapCell island = GetCell(cellid);
                if (island != null)
                {
                    continue;
                }
            }

            LoadBlockCell(cellid, cell, t);
        }
    }
}
