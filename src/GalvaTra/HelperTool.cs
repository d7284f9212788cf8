using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace GalvaTra
{
    /// <summary>
    /// Hierarchy, angle, random-pick and file helpers.
    /// </summary>
    public static class HelperTool
    {
        // One shared list per element type; see GetTempList.
        private static class TempList<T>
        {
            public static readonly List<T> List = new List<T>();
        }

        public static List<string> ArrayToList(string[] array)
        {
            return new List<string>(array);
        }

        /// <summary>
        /// Puts child under parent at local pos and rot with scale 1. An all-zero rot (the
        /// default) means no rotation.
        /// </summary>
        public static void ChangeParentAtOrigin(this GameObject child, GameObject parent, Vector3 pos = default(Vector3), Quaternion rot = default(Quaternion))
        {
            if (child == null)
            {
                return;
            }
            Transform t = child.transform;
            t.parent = parent != null ? parent.transform : null;
            t.localPosition = pos;
            t.localRotation = rot.x == 0 && rot.y == 0 && rot.z == 0 && rot.w == 0 ? Quaternion.identity : rot;
            t.localScale = Vector3.one;
        }

        /// <summary>
        /// The same angle in degrees in (-180, 180].
        /// </summary>
        public static float ConvertAngle(float angle)
        {
            angle %= 360f;
            if (angle > 180f)
            {
                angle -= 360f;
            }
            else if (angle <= -180f)
            {
                angle += 360f;
            }
            return angle;
        }

        /// <summary>
        /// Creates the folders of root + relFilePath up to its last '/'.
        /// </summary>
        public static void CreateFolder(string root, string relFilePath)
        {
            int index = relFilePath.LastIndexOf('/');
            Directory.CreateDirectory(index < 0 ? root : root + relFilePath.Substring(0, index));
        }

        /// <summary>
        /// The first descendant of root called name (depth first), or null.
        /// </summary>
        public static Transform FindChild(string name, Transform root)
        {
            if (root == null)
            {
                return null;
            }
            for (int i = 0; i < root.childCount; ++i)
            {
                Transform child = root.GetChild(i);
                if (child.name == name)
                {
                    return child;
                }
                Transform found = FindChild(name, child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The T on go or on its nearest ancestor that has one.
        /// </summary>
        public static T FindInParents<T>(GameObject go) where T : Component
        {
            for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
            {
                T component = t.GetComponent<T>();
                if (component != null)
                {
                    return component;
                }
            }
            return null;
        }

        /// <summary>
        /// Horizontal angle in degrees from from's forward to worldPos; positive to the right.
        /// </summary>
        public static float GetTargetHoriAngleTo(Transform from, Vector3 worldPos)
        {
            Vector3 forward = from.forward;
            Vector3 dir = worldPos - from.position;
            float angle = (Mathf.Atan2(dir.x, dir.z) - Mathf.Atan2(forward.x, forward.z)) * Mathf.Rad2Deg;
            return ConvertAngle(angle);
        }

        /// <summary>
        /// A shared, emptied list for short-lived use; the next call for the same T empties it
        /// again.
        /// </summary>
        public static List<T> GetTempList<T>()
        {
            TempList<T>.List.Clear();
            return TempList<T>.List;
        }

        /// <summary>
        /// Squared distance.
        /// </summary>
        public static float GetVector3Length2(Vector3 a, Vector3 b)
        {
            float x = a.x - b.x, y = a.y - b.y, z = a.z - b.z;
            return x * x + y * y + z * z;
        }

        /// <summary>
        /// dir turned about the world up axis by angle degrees (clockwise seen from above when
        /// clockwise); dir itself is left as it is (callers that turn it assign the result).
        /// </summary>
        public static Vector3 HorizRotate(ref Vector3 dir, float angle, bool clockwise)
        {
            return Quaternion.Euler(0, clockwise ? angle : -angle, 0) * dir;
        }

        /// <summary>
        /// Whether worldPos projects inside the screen in front of camera (Camera.main when null).
        /// </summary>
        public static bool IsWorldPointInScreen(Vector3 worldPos, Camera camera)
        {
            if (camera == null)
            {
                camera = Camera.main;
                if (camera == null)
                {
                    return false;
                }
            }
            Vector3 p = camera.WorldToScreenPoint(worldPos);
            return p.z > 0 && p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;
        }

        /// <summary>
        /// count different numbers picked at random from 1..total.
        /// </summary>
        public static int[] RandomNumInSum(int total, int count)
        {
            List<int> numbers = new List<int>();
            for (int i = 1; i <= total; ++i)
            {
                numbers.Add(i);
            }
            count = Mathf.Clamp(count, 0, total);
            int[] picked = new int[count];
            for (int i = 0; i < count; ++i)
            {
                int index = Random.Range(0, numbers.Count);
                picked[i] = numbers[index];
                numbers.RemoveAt(index);
            }
            return picked;
        }

        /// <summary>
        /// The 0-based indices 0..total-1 whose 1-based number is not in picked (the remainder of
        /// RandomNumInSum), in order.
        /// </summary>
        public static int[] SelectNumInArr(int[] picked, int total)
        {
            List<int> rest = new List<int>();
            for (int i = 0; i < total; ++i)
            {
                if (System.Array.IndexOf(picked, i + 1) < 0)
                {
                    rest.Add(i);
                }
            }
            return rest.ToArray();
        }

        public static void SetLayerRecursively(int layer, Transform root)
        {
            root.gameObject.layer = layer;
            for (int i = 0; i < root.childCount; ++i)
            {
                SetLayerRecursively(layer, root.GetChild(i));
            }
        }

        /// <summary>
        /// Sets the render queue of the material of every renderer under root, inactive ones too.
        /// </summary>
        public static void SetRenderQueue(Transform root, int queue)
        {
            foreach (Renderer renderer in root.GetComponentsInChildren<Renderer>(true))
            {
                if (renderer.material != null)
                {
                    renderer.material.renderQueue = queue;
                }
            }
        }

        /// <summary>
        /// The ints of a separated list ("3,8" gives boxed 3 and 8); empty entries are skipped.
        /// </summary>
        public static ArrayList Split(string s, string sep)
        {
            ArrayList list = new ArrayList();
            foreach (string part in s.Split(new string[] { sep }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                list.Add(int.Parse(part.Trim()));
            }
            return list;
        }
    }
}
