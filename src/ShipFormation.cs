/*
 * Keeps a grid layout of ships for a formation editor: a dictionary maps each ship id to the cell
 * rectangle it occupies, and placement helpers test rectangles against the board bounds and
 * against each other. An edit begins with StartFormatShip, which records the ship's old position
 * and rect. OnDragShip then runs repeatedly, snapping the ship to the grid and coloring its cell
 * mesh green, red or gray. The edit ends with FormatCurrentShip or OnDragShipEnd to commit the new
 * rect, or with ResetCurrentFormatShip to restore the ship or remove it from the scene. Grid rows
 * count downward while world z grows upward, so rect and position conversions flip sign about the
 * board center. OnInit must run first, because it creates the dictionary and the zone frame that
 * the other members use.
 */
using UnityEngine;
using System.Collections.Generic;
using GalvaTra;

public class ShipFormation : MonoBehaviour
{
    /// <summary>
    /// Committed placements in grid cells, keyed by ship ThisID; AddShip never stores id 0.
    /// </summary>
    Dictionary<uint, Rect> _shipFormatInfo;

    /// <summary>
    /// Local position and rect the selected ship had when its edit began; ResetCurrentFormatShip
    /// restores the ship from these.
    /// </summary>
    Vector3 _currentForamtShipOldPos;
    Rect _currentShipOldRect;

    /// <summary>
    /// Rect the selected ship last snapped to while on the board; it is written into
    /// _shipFormatInfo only when the ship's grid color is Green.
    /// </summary>
    Rect _currentRect;
    /// <summary>
    /// Ships touching or overlapping the dragged ship, tinted gray; they are restored before each
    /// drag step and when the edit ends.
    /// </summary>
    List<BattleShip> _currentOverlapShips;
    GameObject _formationZoneFrame;

    /// <summary>
    /// Assigning also shows the zone frame while a ship is selected and hides it on null, so OnInit
    /// must have created the frame first.
    /// </summary>
    public BattleShip CurrentFormatShip
    {
        get
        {
            return _currentFormatShip;
        }
        set
        {
            _currentFormatShip = value;
            _formationZoneFrame.SetActive(_currentFormatShip != null);
        }
    }

    public bool EditMode
    {
        get { return _editMode; }
        set {
			_editMode = value;
        }
    }

    BattleShip _currentFormatShip;
    bool _editMode;

    public void OnInit()
    {
        _shipFormatInfo = new Dictionary<uint, Rect>();
        _formationZoneFrame = ResourcesManager.Instance.GetGameObject(this.gameObject, "Prefabs/Effects/attackplane/HomeSceneSurronding.prefab");
        _formationZoneFrame.SetActive(false);
    }

    /// <summary>
    /// Returns null outside the editor scene. Otherwise it collects every other ship whose stored
    /// rect overlaps the query rect grown by one cell on each side, so ships sharing an edge are
    /// included too, and it sets overLap only when one of them overlaps the ungrown rect. Example:
    /// query (2,2,3,2) grows to (1,1,5,4); a ship at (5,2,1,1) overlaps the grown rect but only
    /// touches the query, so it is returned while overLap stays false.
    /// </summary>
    public List<BattleShip> GetOverlapShips(uint shipid, Rect rect, out bool overLap)
    {
        overLap = false;
        ShipFormationEditorScene scene = SceneManager.Instance.CurrentScene as ShipFormationEditorScene;
        if (scene != null)
        {
            List<BattleShip> ships = new List<BattleShip>();
            Rect temp = new Rect(rect.x - 1, rect.y - 1, rect.width + 2, rect.height + 2);
            // Keys are copied into a list so entries can be reached by index.
            var infoKeys = new List<uint>(_shipFormatInfo.Keys);
            for (int i = 0; i < _shipFormatInfo.Count; ++i)
            {
                Rect r = _shipFormatInfo[infoKeys[i]];
                if (infoKeys[i] != shipid && r.Overlaps(temp))
                {
                    ships.Add(scene.GetShip<BattleShip>(infoKeys[i]));
                    if (!overLap && r.Overlaps(rect))
                    {
                        overLap = true;
                    }
                }
            }
            return ships;
        }
        return null;
    }

    /// <summary>
    /// A rect is open when it lies fully on the GridWidth by GridHeight board and overlaps no
    /// stored rect, including any entry the caller already has. Rect.Overlaps is strict, so rects
    /// that only share an edge still count as open.
    /// </summary>
    public bool IsOpenArea(Rect rect)
    {
        if (rect.x < 0 || rect.y < 0 || rect.x + rect.width > ConstTable.GridWidth || rect.y + rect.height > ConstTable.GridHeight)
        {
            return false;
        }
        var infoKeys = new List<uint>(_shipFormatInfo.Keys);
        for (int i = 0; i < _shipFormatInfo.Count; ++i)
        {
            if (_shipFormatInfo[infoKeys[i]].Overlaps(rect))
                return false;
        }
        return true;
    }
    /// <summary>
    /// Tries cell-aligned spots hugging one existing rect, in a fixed order: above it sliding
    /// right, to its right sliding down, to its left sliding down from one row above, then below
    /// it. The first open candidate goes into outRect. A scan stops once a candidate would cross
    /// the board's right or bottom edge.
    /// </summary>
    bool FindOpenAreaAround(Rect around, float width, float height, ref Rect outRect)
    {
        float pos_x = 0;
        // The candidate's bottom edge meets around's top edge.
        float pos_y = around.y - height;
        if (pos_y >= 0)//check up area
        {
            for (int idx = 0; idx <= (int)around.width; ++idx)
            {
                pos_x = around.x + idx;
                if (pos_x + width > ConstTable.GridWidth) break;

                Rect r = new Rect(pos_x, pos_y, width, height);
                if (IsOpenArea(r))
                {
                    outRect = r;
                    return true;
                }
            }
        }

        pos_x = around.x + around.width;
        if (pos_x + width <= ConstTable.GridWidth)//check right area
        {
            for (int idx = 0; idx <= (int)around.height; ++idx)
            {
                pos_y = around.y + idx;
                if (pos_y + height > ConstTable.GridHeight) break;

                Rect r = new Rect(pos_x, pos_y, width, height);
                if (IsOpenArea(r))
                {
                    outRect = r;
                    return true;
                }
            }
        }

        pos_x = around.x - width;
        if (pos_x >= 0)//check left area
        {
            // Starts one row above around's top edge; candidate rows at y <= 0 are passed over.
            for (int idx = -1; idx <= (int)around.height; ++idx)
            {
                pos_y = around.y + idx;
                if (pos_y <= 0) continue;
                if (pos_y + height > ConstTable.GridHeight) break;

                Rect r = new Rect(pos_x, pos_y, width, height);
                if (IsOpenArea(r))
                {
                    outRect = r;
                    return true;
                }
            }
        }

        pos_y = around.y + around.height;
        if (pos_y + height <= ConstTable.GridHeight)//check down area
        {
            for (int idx = 0; idx < (int)around.width; ++idx)
            {
                pos_x = around.x + idx;
                if (pos_x + width > ConstTable.GridWidth) break;

                Rect r = new Rect(pos_x, pos_y, width, height);
                if (IsOpenArea(r))
                {
                    outRect = r;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// With no ships placed, the rect is centered on the board with its offset floored; for
    /// example, a 10-wide board and width 3 give x = 3. A rect larger than the board falls through
    /// to the search, which finds nothing on an empty layout and returns false. Otherwise each
    /// placed rect is searched around in dictionary order, and the first hit wins.
    /// </summary>
    public bool FindOpenArea(uint width, uint height, ref Rect outRect)
    {
        if (_shipFormatInfo.Count == 0
            && width <= ConstTable.GridWidth
            && height <= ConstTable.GridHeight)
        {
            outRect.x = Mathf.Floor((ConstTable.GridWidth - width) / 2);
            outRect.y = Mathf.Floor((ConstTable.GridHeight - height) / 2);
            outRect.width = width;
            outRect.height = height;
            return true;
        }
        var infoKeys = new List<uint>(_shipFormatInfo.Keys);
        for (int i = 0; i < _shipFormatInfo.Count; ++i)
        {
            Rect r = _shipFormatInfo[infoKeys[i]];
            if (FindOpenAreaAround(r, width, height, ref outRect))
                return true;
        }
        return false;
    }

    public void RemoveShip(uint id)
    {
        if (_shipFormatInfo.ContainsKey(id))
        {
            _shipFormatInfo.Remove(id);
        }
    }

    public void RemoveAll()
    {
        _shipFormatInfo.Clear();
    }

    /// <summary>
    /// Any previous entry is removed first so that re-adding replaces it; a ship with ThisID 0
    /// stays unregistered and false is returned.
    /// </summary>
    public bool AddShip(BattleShip ship, Rect rect)
    {
        RemoveShip(ship.ThisID);
        if (ship.ThisID != 0)
        {
            _shipFormatInfo.Add(ship.ThisID, rect);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Builds a flat XZ mesh of width by height cells centered on the local origin, with each cell
    /// an independent four-vertex quad and rows advancing in -z. Every UV starts at zero until
    /// SetGridColor fills it. Example: width 2 and height 1 give 8 vertices and 12 indices.
    /// </summary>
    Mesh CreateMesh(float width, float height)
    {
        Mesh mesh = new Mesh();
        List<int> triangleList = new List<int>();
        List<Vector3> verticesList = new List<Vector3>();
        List<Vector2> uvList = new List<Vector2>();

        float halfGridWidth = width * ConstTable.GridPixelWidth / 2;
        float halfGridHeight = height * ConstTable.GridPixelHeight / 2;
        for (int i = 0; i < height; ++i)
        {
            for (int j = 0; j < width; ++j)
            {
                // Bottom-left corner of cell (i, j): x is measured from the left edge, and z sits
                // one cell below the row's top, so the quad spans upward from it.
                Vector3 pos = new Vector3(j * ConstTable.GridPixelWidth - halfGridWidth, 0, (-i - 1) * ConstTable.GridPixelHeight + halfGridHeight);
                verticesList.Add(pos);
                verticesList.Add(pos + new Vector3(0, 0, ConstTable.GridPixelHeight));
                verticesList.Add(pos + new Vector3(ConstTable.GridPixelWidth, 0, ConstTable.GridPixelHeight));
                verticesList.Add(pos + new Vector3(ConstTable.GridPixelWidth, 0, 0));
                for (int idx = 0; idx < 4; ++idx)
                {
                    uvList.Add(new Vector2(0, 0));
                }
                // Each cell owns four consecutive vertices, so its first index is (row * width +
                // column) * 4; cell (0,1) starts at vertex 4.
                int start = (int)(i * width + j) * 4;
                triangleList.Add(start);
                triangleList.Add(start + 1);
                triangleList.Add(start + 2);

                triangleList.Add(start);
                triangleList.Add(start + 2);
                triangleList.Add(start + 3);
            }
        }
        mesh.vertices = verticesList.ToArray();
        mesh.uv = uvList.ToArray();
        mesh.SetTriangles(triangleList.ToArray(), 0);
        return mesh;
    }

    /// <summary>
    /// Points all four UVs of each quad at one quarter of the texture starting at (u, v); using
    /// 0.499 instead of 0.5 keeps samples inside that quarter.
    /// </summary>
    Vector2[] SetMeshUV(Vector2[] uvList, float u, float v)
    {
        for (int i = 0; uvList.Length >= (i + 1) * 4; ++i)
        {
            uvList[i * 4].Set(u, v);
            uvList[i * 4 + 1].Set(u, v + 0.499f);
            uvList[i * 4 + 2].Set(u + 0.499f, v + 0.499f);
            uvList[i * 4 + 3].Set(u + 0.499f, v);
        }
        return uvList;
    }

    /// <summary>
    /// Maps a color to a texture quarter: Green (0,0), Red (0.5,0), Gray (0.5,0.5); any other value
    /// uses (0,0.5).
    /// </summary>
    void SetGridColor(Mesh mesh, GridColor color)
    {
        if (mesh != null)
        {
            float u = 0;
            float v = 0.5f;
            if (color == GridColor.Gray)
            {
                u = 0.5f;
                v = 0.5f;
            }
            else if (color == GridColor.Green)
            {
                u = 0;
                v = 0;
            }
            else if (color == GridColor.Red)
            {
                u = 0.5f;
                v = 0;
            }
            // Mesh.uv returns a copy, so the edited array only takes effect once it is assigned
            // back.
            mesh.uv = SetMeshUV(mesh.uv, u, v);
        }
    }

    /// <summary>
    /// Creates a "GridRect" object under the ship's parent that holds the cell mesh and the shared
    /// grid material; returns null with a warning when the ship has no parent.
    /// </summary>
    MeshFilter AddShipGrid(BattleShip ship)
    {
        Transform rect = ship.transform.parent;
        if (rect == null)
        {
            DebugInfo.Instance.Log("no shipRect", DebugInfo.LogLevel.Warining);
            return null;
        }
        GameObject go = ResourcesManager.Instance.GetGameObject(rect.gameObject);
        go.name = "GridRect";
        MeshFilter mf = go.AddComponent<MeshFilter>();
        MeshRenderer mr = go.AddComponent<MeshRenderer>();
        mf.mesh = CreateMesh(ship.GridWidth, ship.GridHeight);
        mr.material = ResourcesManager.Instance.GetAsset<Material>("Common/Materials/Shared/grid.mat");
        go.transform.Translate(0, 0, 0);
        return mf;
    }

    /// <summary>
    /// Builds the grid mesh once, caches it on the ship, then shows or hides it.
    /// </summary>
    MeshFilter GetOrAddShipGrid(BattleShip ship, bool bActive = true)
    {
        if (ship.GridMeshFilter == null)
        {
            ship.GridMeshFilter = AddShipGrid(ship);
        }
        ship.GridMeshFilter.gameObject.SetActive(bActive);
        return ship.GridMeshFilter;
    }
    void RemoveShipGrid(BattleShip ship)
    {
        if (ship.GridMeshFilter)
        {
            GameObject.Destroy(ship.GridMeshFilter.gameObject);
            ship.GridMeshFilter = null;
        }
    }

    /// <summary>
    /// UVs are rewritten only when the color differs from the ship's recorded ShipGridColor; the
    /// call also makes the grid visible.
    /// </summary>
    void SetShipGridColor(BattleShip ship, GridColor color)
    {
        MeshFilter mf = GetOrAddShipGrid(ship);
        if (mf && ship.ShipGridColor != color)
        {
            SetGridColor(mf.mesh, color);
            ship.ShipGridColor = color;
        }
    }

    void SetShipGridColor(List<BattleShip> shipList, GridColor color)
    {
        for (int i = 0; i < shipList.Count; ++i)
        {
            BattleShip ship = shipList[i];
            SetShipGridColor(ship, color);
        }
    }
    void Reset(BattleShip ship)
    {
        if (ship != null)
        {
            ship.Reset();
        }
    }
    /// <summary>
    /// Ending one ship's edit hides its grid, clears its dragging flag and resets the ship.
    /// </summary>
    void OnFinish(BattleShip ship)
    {
        HideShipGrid(ship);
        Reset(ship);
    }

    void OnFinish(List<BattleShip> ships)
    {
        if (ships != null)
        {
            for (int i = 0; i < ships.Count; ++i)
            {
                BattleShip ship = ships[i];
                OnFinish(ship);
            }
        }
    }

    /// <summary>
    /// The grid is hidden rather than destroyed, so GetOrAddShipGrid can reuse the cached mesh.
    /// </summary>
    public void HideShipGrid(BattleShip ship)
    {
        if (ship && ship.GridMeshFilter != null)
        {
            ship.GridMeshFilter.gameObject.SetActive(false);
            ship.isDraging = false;
        }
    }
    /// <summary>
    /// Finishes each ship registered in the layout that the scene still returns.
    /// </summary>
    void HideAllGrid()
    {
        ShipFormationEditorScene scene = SceneManager.Instance.CurrentScene as ShipFormationEditorScene;
        if (scene != null)
        {
            var infoKeys = new List<uint>(_shipFormatInfo.Keys);
            for (int i = 0; i < infoKeys.Count; ++i)
            {
                BattleShip ss = scene.GetShip<BattleShip>(infoKeys[i]);
                if (ss != null)
                {
                    OnFinish(ss);
                }
            }
        }
    }

    /// <summary>
    /// Cancels an edit. The ship goes back to its starting spot only when its old rect is on the
    /// board, its old local position is inside the board's pixel area, and no other ship overlaps
    /// the old rect. In any other case ClearEditorShip removes it from the scene. Gray neighbors
    /// are finished in every case.
    /// </summary>
    public void ResetCurrentFormatShip()
    {
        if (CurrentFormatShip != null)
        {
            OnFinish(CurrentFormatShip);
            bool needReset = InFormationRect(_currentShipOldRect) 
                && PositionInFormationRect(_currentForamtShipOldPos);

            if (needReset)
            {
                bool overlap = false;
                var overlaps = GetOverlapShips(CurrentFormatShip.ThisID, _currentShipOldRect, out overlap);
                if (!overlap)
                {
                    // Clearing the selection here also hides the zone frame.
                    CurrentFormatShip.transform.parent.localPosition = _currentForamtShipOldPos;
                    CurrentFormatShip = null;
                }
                else
                {
                    ClearEditorShip();
                }
            }
            else
            {
                ClearEditorShip();
            }
        }
        OnFinish(_currentOverlapShips);
        _currentOverlapShips = null;

    }

    /// <summary>
    /// Snaps a world center position to the grid cell of the footprint's top-left corner, rounding
    /// to the nearest cell; z is subtracted because rows count downward. Example with a 10x10
    /// board, 1-unit cells and a 2x2 ship at x=0, z=0: x = round(5 + 0 - 1) = 4 and y = round(5 -
    /// (0 + 1)) = 4.
    /// </summary>
    public Rect PositionToRect(Vector3 pos, uint gridWidth, uint gridHeight)
    {
        Rect r = new Rect(0, 0, gridWidth, gridHeight);
        r.x = Mathf.Round((ConstTable.GridWidth * ConstTable.GridPixelWidth / 2 + (pos.x - gridWidth * ConstTable.GridPixelWidth / 2)) / ConstTable.GridPixelWidth);
        r.y = Mathf.Round((ConstTable.GridHeight * ConstTable.GridPixelHeight / 2 - (pos.z + gridHeight * ConstTable.GridPixelHeight / 2)) / ConstTable.GridPixelHeight);
        return r;
    }
    /// <summary>
    /// Clamps local x and z so the ship's footprint stays within the board's total pixel size
    /// around a centered origin.
    /// </summary>
    public void AdjustPosition(BattleShip ship)
    {
        Vector3 pos = ship.transform.localPosition;
        float w = (ConstTable.GridAllPixelWidth - ship.GridWidth * ConstTable.GridPixelWidth) / 2f;
        float h = (ConstTable.GridAllPixelHeight - ship.GridHeight * ConstTable.GridPixelHeight) / 2f;
        pos.x = Mathf.Clamp(pos.x, -w, w);
        pos.z = Mathf.Clamp(pos.z, -h, h);
        ship.transform.localPosition = pos;
    }
    public Rect PositionToRect(BattleShip ship)
    {
        Vector3 pos = ship.transform.parent.position;
        return PositionToRect(pos, ship.GridWidth, ship.GridHeight);
    }

    /// <summary>
    /// Inverse of PositionToRect for whole-cell rects, giving the rect's world center with y = 0;
    /// rect (4,4,2,2) from the example maps back to (0,0,0).
    /// </summary>
    public Vector3 RectToPosition(Rect gridRect)
    {
        Vector3 v = new Vector3
        {
            x = -(ConstTable.GridWidth * ConstTable.GridPixelWidth / 2) + gridRect.x * ConstTable.GridPixelWidth + gridRect.width * ConstTable.GridPixelWidth / 2,
            z = ConstTable.GridHeight * ConstTable.GridPixelHeight / 2 - gridRect.y * ConstTable.GridPixelHeight - gridRect.height * ConstTable.GridPixelHeight / 2,
            y = 0
        };
        return v;
    }

    /// <summary>
    /// StartFormatShip runs first so that CurrentFormatShip is set; the grid is then painted for
    /// the current spot and the ship is marked as dragging.
    /// </summary>
    public void StartFormatShipLongTap(BattleShip ship)
    {
        StartFormatShip(ship);
        OnStartFormatShip(CurrentFormatShip);
        CurrentFormatShip.isDraging = true;
    }

    /// <summary>
    /// Switching to a different ship cancels the previous edit first. The new ship must already be
    /// in _shipFormatInfo, because its stored rect is read by key. Reselecting the same ship keeps
    /// the current edit state.
    /// </summary>
    public void StartFormatShip(BattleShip ship)
    {
        if (ship != CurrentFormatShip)
        {
            ResetCurrentFormatShip();

            _currentOverlapShips = new List<BattleShip>();
            CurrentFormatShip = ship;
            _currentForamtShipOldPos = ship.transform.parent.localPosition;
            _currentShipOldRect = _shipFormatInfo[ship.ThisID];
            _currentRect = _currentShipOldRect;
        }
    }
    void OnStartFormatShip(BattleShip ship)
    {
        GridColor color = GetShipGridColor(ship);
        SetShipGridColor(ship, color);
    }

    /// <summary>
    /// Commit path: clears the selection, restores gray neighbors, finishes the ship and notifies
    /// the scene's Lua bridge.
    /// </summary>
    void OnFinishFormatShip(BattleShip ship)
    {
        CurrentFormatShip = null;
        if (_currentOverlapShips != null)
        {
            OnFinish(_currentOverlapShips);
            _currentOverlapShips.Clear();
        }

        ship.SetShipSmokeTime();
        ship.ShipSmokeType(false);
        OnFinish(ship);//important		
        ShipFormationEditorScene scene = SceneManager.Instance.CurrentScene as ShipFormationEditorScene;
        if (scene)
            scene.GetSceneLuaBridge().Invoke("OnFinishFormatShip", ship);
    }

    /// <summary>
    /// Commits _currentRect only when one is recorded and the latest color is Green; otherwise the
    /// edit is cancelled through ResetCurrentFormatShip. An all-zero rect counts as nothing
    /// recorded.
    /// </summary>
    public bool FormatCurrentShip()
    {
        if (CurrentFormatShip == null)
        {
            return false;
        }

        bool ret = false;
        if (_currentRect != default(Rect) && CurrentFormatShip.ShipGridColor == GridColor.Green)
        {
            _shipFormatInfo[CurrentFormatShip.ThisID] = _currentRect;
            OnFinishFormatShip(CurrentFormatShip);
            ret = true;
        }
        else
        {
            ResetCurrentFormatShip();
            ret = false;
        }
        return ret;
    }

    void OnDrawGizmos()
    {
    }
    /// <summary>
    /// True when the rect's top-left corner lies on the board and its far corner does not pass the
    /// right or bottom edge.
    /// </summary>
    public bool InFormationRect(Rect rect)
    {
        Rect r = new Rect(0,0, ConstTable.GridWidth, ConstTable.GridHeight);
        Vector3 g = new Vector3(rect.x, rect.y, 0);
        Vector3 gg = new Vector3(rect.x + rect.width, rect.y + rect.height, 0);
        return r.Contains(g, true) && gg.x <= r.xMax && gg.y <= r.yMax;
    }

    /// <summary>
    /// Converts a centered local position into board pixel coordinates, with y taken from -z, and
    /// tests it against the board's total pixel size.
    /// </summary>
    public bool PositionInFormationRect(Vector3 position)
    {
        Rect r = new Rect(0, 0, ConstTable.GridAllPixelWidth, ConstTable.GridAllPixelHeight);
        position.x = ConstTable.GridAllPixelWidth / 2 + position.x;
        position.y = ConstTable.GridAllPixelHeight / 2 - position.z;
        position.z = 0;
        return r.Contains(position, true);
    }

    /// <summary>
    /// Hands the selected ship back to the scene's UI, removes it from the scene and clears the
    /// selection.
    /// </summary>
    public void ClearEditorShip()
    {
        ShipFormationEditorScene scene = SceneManager.Instance.CurrentScene as ShipFormationEditorScene;
        if (scene && CurrentFormatShip)
        {
            scene.UpdateUIShip(CurrentFormatShip);
            scene.RemoveShip(CurrentFormatShip);
            CurrentFormatShip = null;
        }
    }

    /// <summary>
    /// Snaps the ship's parent to the cell under dragPos, or under its current position, and plays
    /// a sound when the snap moves it. The result is Red unless the rect is on the board and
    /// overlaps no other ship, in which case it is Green. For an on-board rect, touching or
    /// overlapping neighbors are painted gray, kept in _currentOverlapShips, and the rect becomes
    /// _currentRect. A null ship gives UnInit.
    /// </summary>
    GridColor GetShipGridColor(BattleShip ship, Vector3 dragPos = default(Vector3))
    {
        if (ship == null)
            return GridColor.UnInit;
        GridColor color = GridColor.Red;
        var old_pos = ship.transform.parent.position;
        // A zero dragPos equals the default, so a drag to exactly the world origin keeps the
        // current position.
        if (dragPos != default(Vector3))
            ship.transform.parent.position = dragPos;
        
        var rect = PositionToRect(ship);
        var pos = RectToPosition(rect);
       
        ship.transform.parent.position = new Vector3(pos.x, 0, pos.z);
        if (pos != old_pos)
            SoundManager.Instance.PlayEffect(25u, 0f, false);
        if (InFormationRect(rect))
        {
            bool hasOverlaped = false;
            _currentOverlapShips = GetOverlapShips(ship.ThisID, rect, out hasOverlaped);
            _currentRect = rect;
            if (_currentOverlapShips != null && _currentOverlapShips.Count > 0)
            {
                SetShipGridColor(_currentOverlapShips, GridColor.Gray);
            }
            if (!hasOverlaped)
            {
                color = GridColor.Green;
            }
        }
        return color;
    }

    /// <summary>
    /// Gray neighbors from the previous step are restored before recomputing, so only ships near
    /// the new spot end up gray.
    /// </summary>
    public void OnDragShip(Vector3 dragPos)
    {
        if (CurrentFormatShip != null)
        {
            OnFinish(_currentOverlapShips);

            GridColor color = GetShipGridColor(CurrentFormatShip, dragPos);
            SetShipGridColor(CurrentFormatShip, color);           
        }
    }
    /// <summary>
    /// Works like FormatCurrentShip, but a drop that isn't Green leaves the edit open instead of
    /// cancelling it.
    /// </summary>
    public bool OnDragShipEnd()
    {
        if (CurrentFormatShip == null)
        {
            return false;
        }

        bool ret = false;
        if (_currentRect != default(Rect) && CurrentFormatShip.ShipGridColor == GridColor.Green)
        {
            _shipFormatInfo[CurrentFormatShip.ThisID] = _currentRect;
            OnFinishFormatShip(CurrentFormatShip);
            ret = true;
        }

        return ret;
    }
}
