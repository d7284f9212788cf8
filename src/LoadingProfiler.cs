// Start-up loading steps, in order (Initialize.GetLoadingPercent maps them to progress bands).
public enum LoadingState
{
    UnzipResources,
    DownloadingConfig,
    DownloadingVersionData,
    CompareVersion,
    DownloadingFile,
    InitializingResource,
    InitializingOK,
}

public struct LoadingProfiler
{
    public LoadingState state;
    public string filename;
    public uint currentSize;
    public uint maxSize;
}
