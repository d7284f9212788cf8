namespace ProtoBuf.Meta
{
    /// <summary>
    /// Event handler for obtaining type namings
    /// </summary>
    public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}
