using DG.Tweening;
using UnityEngine;

public class WorldMapItem : MonoBehaviour
{
    public enum LoadState
    {
        Unload = 0,
        Loading = 1,
        Loaded = 2,
    }

    protected Coroutine _loadCoutine;

    /// <summary>
    /// Starts as Unload, because an enum field left unassigned holds zero.
    /// </summary>
    private LoadState _loadState;
    public LoadState loadState
    {
        get { return _loadState; }
        set { _loadState = value; }
    }

    /// <summary>
    /// Empty here and leaves loadState unchanged; being virtual, derived types may replace it.
    /// </summary>
    public virtual void Load()
    {
    }

    public virtual void UnLoad()
    {
    }
}
