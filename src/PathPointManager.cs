/*
 * Builds and tracks visual paths for owner GameObjects, mapping each owner to the one object that
 * displays its path. Point lists come from the caller or from GetPathPoints (line, circle, ellipse
 * or parabolic drop); AddPath turns them into oriented marker units under a new parent through the
 * current BattleScene, while CreateWorldMapPath bakes them into a single quad mesh. The
 * PlaneLaunchEvent overload joins a straight approach to a parabolic drop. The spacing and offset
 * fields are shared by all generators, and offsetDistace is overwritten from plane data on every
 * PlaneLaunchEvent call, so later projectile paths reuse the last value.
 */
using UnityEngine;
using System.Collections.Generic;
using GalvaTra;


public class PathPointManager  : UnityAllSceneSingleton<PathPointManager>
{
    public enum PathType { Line, LineProjectile, Circle, Ellipse, Projectile }

    /// <summary>
    /// Holds the list AddPath last received, exposed through PathPoints; it is stored even when
    /// null.
    /// </summary>
    private List<Vector3> m_pathPoints = new List<Vector3>();
    /// <summary>
    /// CreatePath with a list and CreateWorldMapPath replace an owner's entry, while the start/end
    /// overload returns without change when one already exists.
    /// </summary>
    private Dictionary<GameObject, GameObject> m_pathOwnerObjs = new Dictionary<GameObject, GameObject>();
    /// <summary>
    /// 高射线与炮弹出发点距离
    /// </summary>
    private float deltaUp = 20;
    /// <summary>
    /// 炮弹发射点与目标偏移值
    /// </summary>
    private float deltaDown = 5;
    /// <summary>
    /// 炮弹偏移距离
    /// </summary>
    private float offsetDistace = 70;
    /// <summary>
    /// 两个路点距离
    /// </summary>
    private float deltaDis = 10;
    public List<Vector3> PathPoints
    {
        get { return m_pathPoints; }
        set { m_pathPoints = value; }
    }


    /// <summary>
    /// 根据路点生成路点路线
    /// </summary>
    /// <param name="pathPoints">路线路点</param>
    /// <param name="obj">路点列表拥有者</param>
    /// <param name="delayedDestory">是否延迟销毁</param>
    void AddPath(List<Vector3> pathPoints, GameObject obj, bool delayedDestory = true)
    {
        m_pathPoints = pathPoints;
        if (m_pathPoints == null)
        {
            Debug.Log("路点列表为空！！");
            return;
        }

        // Only a BattleScene can host marker units; in any other scene nothing is built and the
        // owner map is not touched.
        BattleScene curScene = SceneManager.Instance.CurrentScene as BattleScene;
        if (curScene == null)
        {
            Debug.Log("该场景无法测试路点");
            return;
        }

        GameObject parent = ResourcesManager.Instance.GetGameObject(null, string.Empty);
        parent.name = "PathPoint";

        if (parent == null)
        {
            Debug.Log("无法生成路线");
        }
        else
        {
            // CreatePath with a list passes false, so that path carries no DelayedDestroy and
            // stays until RemovePath.
            if (delayedDestory)
            {
                DelayedDestroy delay = parent.AddComponent<DelayedDestroy>();
                if (delay != null)
                {
                    delay.destroyDelay = 5;
                }
            }
           
        }

        int length = m_pathPoints.Count;
        for (int i = 0; i < length; ++i)
        {
            Vector3 item = m_pathPoints[i];
            PathPointUint pathUint = curScene.AddPathPoint<PathPointUint>(parent.transform, item);
            if (pathUint != null)
            {

                // Each marker faces the next point; the last one takes the direction from its
                // predecessor, and a lone point keeps the rotation it was spawned with.
                if (i == length - 1)//最后一个点面向上一个点
                {
                    if (i > 0)
                    {
                        pathUint.transform.forward = (item - m_pathPoints[i - 1]).normalized;
                    }
                }
                else
                {
                    pathUint.SetLookRotation(m_pathPoints[i + 1]);
                }

            }
        }
        curScene.AddPath(parent);

       
        // Registering the parent here is what lets GetPath, RemovePathPoint and RemovePath find it
        // later.
        m_pathOwnerObjs[obj] = parent;
    }

    /// <summary>
    /// 移除指定路点 （index超出范围 无操作）
    /// </summary>
    /// <param name="obj">路点拥有者</param>
    /// <param name="index">索引</param>
    public void RemovePathPoint(GameObject obj, int index)
    {
        // index counts children of the stored path object; the point is only deactivated, so the
        // indices of later points stay valid. A world-map path has no children, so any index does
        // nothing.
        if (m_pathOwnerObjs.ContainsKey(obj))
        {
            GameObject pathObj = m_pathOwnerObjs[obj];
            int count = pathObj.transform.childCount;

            if (index >= 0 && index < count)
            {
                GameObject curPoint = pathObj.transform.GetChild(index).gameObject;
                curPoint.SetActive(false);
            }
        }
    }

     /// <summary>
    /// 移除所有路点
    /// </summary>
    /// <param name="obj">路点拥有者</param>
    public void RemovePath(GameObject obj)
    {
        if (m_pathOwnerObjs.ContainsKey(obj))
        {
            GameObject parentObj = m_pathOwnerObjs[obj];
            // Destroy takes effect at the end of the frame, but the entry is removed at once, so
            // GetPath returns null straight away.
            MonoBehaviour.Destroy(parentObj);
            m_pathOwnerObjs.Remove(obj);
        }
    }


    public GameObject GetPath(GameObject obj)
    {
        if (m_pathOwnerObjs.ContainsKey(obj))
        {
            return m_pathOwnerObjs[obj];
        }

        return null;
    }

    /// <summary>
    /// 创建路点
    /// </summary>
    public void CreatePath(GameObject obj, List<Vector3> pathPoints)
    {
        if (obj == null || pathPoints == null)
        {
            Debug.Log("对象为空，或路点列表为空！！");
            return;
        }

        RemovePath(obj);
        AddPath(pathPoints, obj, false);
    }

    /// <summary>
    /// 创建路点
    /// </summary>
    void CreatePointMesh(Vector3 ptCenter, float w, float h,  List<Vector3> vList, List<Vector2> uvList, List<int> iList)
    {
        // Indices are offset by the vertices already in vList so many quads share one mesh; each
        // quad is a flat XZ rectangle with half-sizes w and h, UVs spanning 0..1, and two
        // triangles sharing the diagonal from corner 0 to corner 3.
        int vIdx = vList.Count;

        vList.Add(ptCenter + new Vector3(-w, 0, h));
        uvList.Add(new Vector2(0, 1));
        vList.Add(ptCenter + new Vector3(w, 0, h));
        uvList.Add(new Vector2(1, 1));
        vList.Add(ptCenter + new Vector3(-w, 0, -h));
        uvList.Add(new Vector2(0, 0));
        vList.Add(ptCenter + new Vector3(w, 0, -h));
        uvList.Add(new Vector2(1, 0));
        iList.Add(vIdx + 0);
        iList.Add(vIdx + 3);
        iList.Add(vIdx + 2);
        iList.Add(vIdx + 0);
        iList.Add(vIdx + 1);
        iList.Add(vIdx + 3);
    }

    public void CreateWorldMapPath(GameObject obj, List<Vector3> pathPoints)
    {
        if (obj == null || pathPoints == null)
        {
            Debug.Log("对象为空，或路点列表为空！！");
            return;
        }

        RemovePath(obj);

        GameObject newPath = ResourcesManager.Instance.GetGameObject(null, string.Empty);
        newPath.name = "WorldPath";
        newPath.transform.position = new Vector3(0, 0, 0);

        Mesh newMesh = new Mesh();

        List<Vector3> vList = new List<Vector3>();
        List<Vector2> uvList = new List<Vector2>();
        List<int> iList = new List<int>();

        float w, h;
        // w and h are half-extents, so each quad spans a quarter of a world-map grid cell on each
        // axis.
        w = ConstTable.WorldMap_GridSize.x / 8f;
        h = ConstTable.WorldMap_GridSize.y / 8f;

        // Quads go on every interior point and every midpoint between neighbours, endpoints
        // skipped; e.g. 3 points give midpoint 0–1, point 1 and midpoint 1–2, so 3 quads, 12
        // vertices, 18 indices. A single point yields an empty mesh.
        for (int i = 0; i < pathPoints.Count; ++i)
        {
            if (i != 0 && i != pathPoints.Count - 1)
            {
                CreatePointMesh(pathPoints[i], w, h, vList, uvList, iList);
            }

            if (i != pathPoints.Count - 1)
            {
                CreatePointMesh(pathPoints[i] + (pathPoints[i + 1] - pathPoints[i]) / 2, w, h, vList, uvList, iList);
            }
            
        }

        newMesh.vertices = vList.ToArray();
        newMesh.uv = uvList.ToArray();
        newMesh.SetTriangles(iList.ToArray(), 0);


        MeshRenderer renderer = newPath.AddComponent<MeshRenderer>();
        MeshFilter meshFilter = newPath.AddComponent<MeshFilter>();
        meshFilter.mesh = newMesh;
        renderer.sharedMaterial = ResourcesManager.Instance.GetAsset<Material>("Common/Materials/Shared/WorldMapPathPoint.mat");
        // sharedMaterial is the material asset itself, so queue 2999 applies to every renderer
        // using it and draws just before Unity's Transparent queue at 3000.
        renderer.sharedMaterial.renderQueue = 2999; 
        m_pathOwnerObjs[obj] = newPath;
    }


    /// <summary>
    /// 创建路点
    /// </summary>
    public void CreatePath(GameObject obj, Vector3 startPos, Vector3 endPos, PathType type = PathType.Line)
    {
        if (obj == null)
        {
            Debug.Log("对象为空！！");
            return;
        }

        if (m_pathOwnerObjs.ContainsKey(obj))
        {
            Debug.Log("该对象的路点已存在！！");
            return;
        }

        // GetPathPoints returns null for LineProjectile or a zero-length line, which AddPath logs
        // and skips.
        List<Vector3> pathPoints = GetPathPoints(startPos, endPos, type);
        AddPath(pathPoints, obj);
    }


    public void CreatePath(GameObject obj, PlaneLaunchEvent e, PathType type = PathType.LineProjectile)
    {
        Vector3 startPos = e.start_pos;//飞机发射位置
        Vector3 endPos = e.target_pos[0].ToVector3();//目标位置

        plane.base_item item = DataManager.plane_base[DataManager.LevelID2BaseID(e.levelid)];
        uint value = item.type;
        // Plane types 1 and 2 aim at the launching ship's position instead of the first target.
        if (value == 1 || value == 2)
        {
            endPos = e.ship.transform.position;
        }

        // The end is raised by deltaUp and the start lowered by deltaDown before either path kind
        // is built.
        endPos += Vector3.up * deltaUp;
        startPos += Vector3.down * deltaDown;
        offsetDistace = item.path_dis;


        if (type != PathType.LineProjectile)
        {
            CreatePath(obj, startPos, endPos, type);
        }
        else
        {
            Vector3 dir = (endPos - startPos).normalized;
            // The straight leg stops offsetDistace short of the raised end along the start-to-end
            // direction and is levelled to the start height; the drop begins from that point.
            Vector3 enPos = endPos - dir * offsetDistace;
            enPos.y = startPos.y;
           List< Vector3> linePoints = LinePathPoints(startPos, enPos);
           // The drop runs along e.dir, not toward endPos, which ProjectilePathPoints never reads.
           List<Vector3> projectilePoints = ProjectilePathPoints(startPos, endPos, enPos, e.dir);
           for (int i = 0; i < projectilePoints.Count; ++i)
           {
               Vector3 pos = projectilePoints[i];
               linePoints.Add(pos);
           }
           AddPath(linePoints, obj);
        }


    }


    public List<Vector3> GetPathPoints(Vector3 startPos, Vector3 endPos, PathType type = PathType.Line)
    {
        if (type == PathType.Line)
        {
            return LinePathPoints(startPos, endPos);
        }
        else if (type == PathType.Circle)
        {
            return CirclePathPoints(startPos, endPos);
        }
        else if (type == PathType.Ellipse)
        {
            return EllipsePathPoints(startPos, endPos);
        }
        else if (type == PathType.Projectile)
        {
            return ProjectilePathPoints(startPos, endPos);
        }
        return null;
    }

    /// <summary>
    /// 直线路点
    /// </summary>
    /// <returns></returns>
    private List<Vector3> LinePathPoints(Vector3 startPos, Vector3 endPos)
    {
        float deltaDis = this.deltaDis;
        float dis = Vector3.Distance(startPos, endPos);
        Vector3 dir = (endPos - startPos).normalized;
        List<Vector3> pathPoints = new List<Vector3>();
        // Points sit every deltaDis from the start and endPos is never included; e.g. distance 25
        // gives 3 points at 0, 10 and 20. Zero distance gives no points, so null is returned.
        int count = Mathf.CeilToInt(dis / deltaDis);
        for (int i = 0; i < count; ++i)
        {
            Vector3 pos = startPos + dir * (deltaDis * i);
            pathPoints.Add(pos);
        }

        if (pathPoints.Count > 0)
        {
            return pathPoints;
        }
        return null;
    }

    /// <summary>
    /// 圆路点
    /// </summary>
    /// <returns></returns>
    private List<Vector3> CirclePathPoints(Vector3 startPos, Vector3 endPos)
    {
        List<Vector3> pathPoints = new List<Vector3>();
        // Only the distance between the positions is used: 36 points every 10° on a circle of half
        // that distance, centred on the world origin at y 0; e.g. positions 40 apart give radius
        // 20.
        float radius = Vector3.Distance(startPos, endPos) / 2;
        float deltaAngle = 10;
        float angle = 0;
        while (angle < 360)
        {
            float rad = angle * Mathf.Deg2Rad;
            float x = radius * Mathf.Cos(rad);
            float z = radius * Mathf.Sin(rad);
            Vector3 pos = new Vector3(x, 0 , z);
            pathPoints.Add(pos);
            angle += deltaAngle;
        }

        if (pathPoints.Count > 0)
        {
            return pathPoints;
        }
        return null;
    }

    /// <summary>
    /// 椭圆路点
    /// </summary>
    /// <returns></returns>
    private List<Vector3> EllipsePathPoints(Vector3 startPos, Vector3 endPos)
    {
        List<Vector3> pathPoints = new List<Vector3>();
        // Fixed arc ignoring both positions: semi-axes 95 along z and 70 along y around height 20;
        // angles 90..170 give 9 points from (0, 90, 0) to about (0, 32.2, −93.6).
        float a = 95;
        float b = 70;
        Vector3 originPos = new Vector3(0, 20, 0);
        float deltaAngle = 10;
        float angle = 90;
        while (angle < 180)
        {
            float rad = angle * Mathf.Deg2Rad;
            float z = a * Mathf.Cos(rad) + originPos.z;
            float y = b * Mathf.Sin(rad)  + originPos.y;
            Vector3 pos = new Vector3(0, y, z);
            pathPoints.Add(pos);
            angle += deltaAngle;
        }

        if (pathPoints.Count > 0)
        {
            return pathPoints;
        }
        return null;
    }

    private List<Vector3> ProjectilePathPoints(Vector3 startPos, Vector3 endPos, Vector3 originPos = new Vector3(), AttackDirction dir = AttackDirction.down)
    {
        List<Vector3> pathPoints = new List<Vector3>();
        float r = startPos.y - deltaUp;
        // b equals offsetDistace²/(2|r|), so at a horizontal offset of offsetDistace the drop
        // equals |r|; e.g. offsetDistace 70 and start y 120 give r 100, b 24.5, and the 7th point
        // falls 4900/49 = 100 below originPos.y.
        float b = Mathf.Abs((-offsetDistace * offsetDistace) / (2 * r));
        float offset = deltaDis;
        // Points start one deltaDis past originPos; if offsetDistace is not a multiple of it, the
        // last point overshoots, e.g. 75 gives 8 points, the last at 80.
        int count = Mathf.CeilToInt(offsetDistace / offset);
        for (int i = 1; i <= count; ++i )
        {
            float newX = originPos.x;
            float newZ = originPos.z;
            float newOffset = i * offset;
            float newY = -(newOffset * newOffset) / (2 * b ) + originPos.y;
            // down steps along −z, left along −x, and any other direction along +x.
            if (dir == AttackDirction.down)
            {
                newZ -= newOffset;
            }
            else if(dir == AttackDirction.left)
            {
                newX -= newOffset;
            }
            else
            {
                newX += newOffset;
            }
            Vector3 newPos = new Vector3(newX, newY, newZ);
            pathPoints.Add(newPos);

        }
        if (pathPoints.Count > 0)
        {
            return pathPoints;
        }
        return null;
    }
}
