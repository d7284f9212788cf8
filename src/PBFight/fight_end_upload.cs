// PBFight.fight_end_upload: fight record uploaded again from the saved file.
using System;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// Same layout as fight_end_req: fightId is field 1 and replay_info is field 2.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"fight_end_upload")]
	public class fight_end_upload : IExtensible
	{
		/// <summary>
		/// An id of 0 equals the default and is not written, so it reads back the same as a missing
		/// id.
		/// </summary>
		private uint _fightId;
		[ProtoMember(1, IsRequired = false, Name=@"fightId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fightId { get { return _fightId; } set { _fightId = value; } }
		/// <summary>
		/// Null by default; when null, field 2 is omitted and the reader gets null.
		/// </summary>
		private replay_info _result = null;
		[ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public replay_info result { get { return _result; } set { _result = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
