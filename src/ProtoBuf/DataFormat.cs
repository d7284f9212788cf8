namespace ProtoBuf
{
    /// <summary>
    /// The intended interpretation of numeric values
    /// </summary>
    public enum DataFormat
    {
        /// <summary>
        /// Signed or unsigned values
        /// </summary>
        Default = 0,
        /// <summary>
        /// Signed integer value, using zig-zag encoding
        /// </summary>
        ZigZag = 1,
        /// <summary>
        /// Signed integer value not using zig-zag
        /// </summary>
        TwosComplement = 2,
        /// <summary>
        /// Fixed-size value
        /// </summary>
        FixedSize = 3,

        /// <summary>
        /// Indicates that a group-format should be used to encode the value
        /// </summary>
        Group = 4
    }
}
