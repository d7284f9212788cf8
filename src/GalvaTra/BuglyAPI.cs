using UnityEngine;

namespace GalvaTra
{
    /// <summary>
    /// Project glue of the crash reporter: the user id tags the reports of this player.
    /// </summary>
    public class BuglyAPI : MonoBehaviour
    {
        public void SetUserID(string userId)
        {
            Debug.Log("Bugly user id: " + userId);
        }
    }
}
