namespace ProtoBuf
{
    /// <summary>
    /// Specifies the type of length prefix applied to a message.
    /// </summary>
    public enum PrefixStyle
    {
        /// <summary>
        /// No length prefix
        /// </summary>
        None,
        /// <summary>
        /// Base-128 variable-length encoding; efficient for small (&lt;128 byte) values
        /// </summary>
        Base128,
        /// <summary>
        /// Fixed-length 32-bit little-endian encoding
        /// </summary>
        Fixed32,
        /// <summary>
        /// Fixed-length 32-bit big-endian encoding; useful for compatibility with "network order" protocols
        /// </summary>
        Fixed32BigEndian
    }
}
