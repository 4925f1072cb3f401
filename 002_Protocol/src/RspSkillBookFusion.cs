/*
 * Protobuf-net contract for the skill book fusion reply, with four optional fields: the updated
 * user (1), the resulting skill book (2) and the two consumed skill books (3 and 4). Each field is
 * a nested message that stays null unless set and is then left out of the encoding. Unknown fields
 * survive a round trip through the extension object.
 */
using System;
using ProtoBuf;

namespace Protocol
{
	/// <summary>
	/// 스킬북 고급화 응답 메시지.
	/// </summary>
	[Serializable]
	[ProtoContract(Name = @"RspSkillBookFusion")]
	public class RspSkillBookFusion : IExtensible
	{
		private MsgUser _user;
		private MsgUserMonsterSkillBook _result_skill_book;
		/// <summary>
		/// Tags 3 and 4 tell the two consumed books apart on the wire, so renumbering any
		/// ProtoMember breaks decoding by peers that use the current numbers.
		/// </summary>
		private MsgUserMonsterSkillBook _used_skill_book1;
		private MsgUserMonsterSkillBook _used_skill_book2;
		private IExtension extensionObject;

		public RspSkillBookFusion() {}

		[global::System.ComponentModel.DefaultValue(default(MsgUser))]
		[ProtoMember(1, IsRequired = false, Name = @"user", DataFormat = DataFormat.Default)]
		public MsgUser user
		{
			get { return _user; }
			set { _user = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(MsgUserMonsterSkillBook))]
		[ProtoMember(2, IsRequired = false, Name = @"result_skill_book", DataFormat = DataFormat.Default)]
		public MsgUserMonsterSkillBook result_skill_book
		{
			get { return _result_skill_book; }
			set { _result_skill_book = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(MsgUserMonsterSkillBook))]
		[ProtoMember(3, IsRequired = false, Name = @"used_skill_book1", DataFormat = DataFormat.Default)]
		public MsgUserMonsterSkillBook used_skill_book1
		{
			get { return _used_skill_book1; }
			set { _used_skill_book1 = value; }
		}

		[global::System.ComponentModel.DefaultValue(default(MsgUserMonsterSkillBook))]
		[ProtoMember(4, IsRequired = false, Name = @"used_skill_book2", DataFormat = DataFormat.Default)]
		public MsgUserMonsterSkillBook used_skill_book2
		{
			get { return _used_skill_book2; }
			set { _used_skill_book2 = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Fields read from the wire that match no tag here are stored in extensionObject, so
			// they are written back out on reserialization.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
