namespace ProtoBuf.Meta
{
    /// <summary>
    /// Represents a method that handles a lock-contention event
    /// </summary>
    public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);
}
