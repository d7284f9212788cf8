namespace ProtoBuf
{
    /// <summary>
    /// Specifies the rules used to infer field tags for a type
    /// </summary>
    public enum ImplicitFields
    {
        /// <summary>
        /// No members are included, unless they are specifically flagged [ProtoMember]
        /// </summary>
        None = 0,
        /// <summary>
        /// All public members are included
        /// </summary>
        AllPublic = 1,
        /// <summary>
        /// All fields are included
        /// </summary>
        AllFields = 2,
    }
}
