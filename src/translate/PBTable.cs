#pragma warning disable CS1591, CS0612, CS0618, CS3021, IDE1006
namespace translate
{

    /// <summary>
    /// One row of the table. Every property is a plain string with no logic, and the number in each
    /// ProtoMember is what identifies the column on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"xls_item")]
    public class xls_item : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field 1 is the only required member and has no initializer, so it stays null until set
        /// or read. Because it is required, protobuf-net writes it even when it holds an empty
        /// string, unlike the optional columns.
        /// </summary>
        private string _ChineseSimplified;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ChineseSimplified", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ChineseSimplified
        {
            get { return _ChineseSimplified; }
            set { _ChineseSimplified = value; }
        }
        /// <summary>
        /// The optional columns start as string.Empty to match DefaultValue(""). protobuf-net omits
        /// a value equal to that default when writing, and it builds the object through the
        /// constructor, so an absent field reads back as the initializer. If the initializer and
        /// DefaultValue ever differed, a value equal to the DefaultValue would not be written and
        /// would read back as the initializer instead.
        /// </summary>
        private string _ChineseTraditional = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ChineseTraditional", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string ChineseTraditional
        {
            get { return _ChineseTraditional; }
            set { _ChineseTraditional = value; }
        }
        private string _English = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"English", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string English
        {
            get { return _English; }
            set { _English = value; }
        }
        private string _German = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"German", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string German
        {
            get { return _German; }
            set { _German = value; }
        }
        private string _Russian = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Russian", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Russian
        {
            get { return _Russian; }
            set { _Russian = value; }
        }
        private string _French = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"French", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string French
        {
            get { return _French; }
            set { _French = value; }
        }
        private string _Korean = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Korean", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Korean
        {
            get { return _Korean; }
            set { _Korean = value; }
        }
        private string _Portuguese = string.Empty;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"Portuguese", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Portuguese
        {
            get { return _Portuguese; }
            set { _Portuguese = value; }
        }
        private string _Japanese = string.Empty;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"Japanese", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Japanese
        {
            get { return _Japanese; }
            set { _Japanese = value; }
        }
        private string _Thai = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"Thai", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Thai
        {
            get { return _Thai; }
            set { _Thai = value; }
        }
        private string _Turkish = string.Empty;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"Turkish", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Turkish
        {
            get { return _Turkish; }
            set { _Turkish = value; }
        }
        private string _Spanish = string.Empty;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"Spanish", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Spanish
        {
            get { return _Spanish; }
            set { _Spanish = value; }
        }
        private string _Italian = string.Empty;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"Italian", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Italian
        {
            get { return _Italian; }
            set { _Italian = value; }
        }
        private string _Indonesian = string.Empty;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"Indonesian", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Indonesian
        {
            get { return _Indonesian; }
            set { _Indonesian = value; }
        }
        private string _Vietnamese = string.Empty;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"Vietnamese", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Vietnamese
        {
            get { return _Vietnamese; }
            set { _Vietnamese = value; }
        }
        /// <summary>
        /// Holds fields whose numbers this class does not declare, so they survive a
        /// read-and-rewrite. GetExtensionObject allocates this storage only when createIfMissing is
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Root message of the table; its single repeated field 1 holds the rows in the order they
    /// appear on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tb")]
    public class tb : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly with only a getter, so protobuf-net adds decoded rows into this
        /// instance instead of replacing it. Merging data into an existing tb therefore appends
        /// rows, and duplicates are kept. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<xls_item> _xls = new global::System.Collections.Generic.List<xls_item>();
        [global::ProtoBuf.ProtoMember(1, Name = @"xls", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<xls_item> xls
        {
            get { return _xls; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS0618, CS3021, IDE1006
