/*
 * Response message with one optional field, a MsgUserSkillBookSelectionSlotList, serialized by
 * protobuf-net under field number 1. Unknown wire fields are kept through the IExtensible
 * extension object.
 */
using System;
using ProtoBuf;

namespace Protocol
{
	[Serializable]
	[ProtoContract(Name = @"RspSaveSkillBookSelections")]
	public class RspSaveSkillBookSelections : IExtensible
	{
		private MsgUserSkillBookSelectionSlotList _skill_book_selection_slot_list;
		private IExtension extensionObject;

		public RspSaveSkillBookSelections() {}

		/// <summary>
		/// Stays null until assigned, and protobuf-net writes nothing for field 1 while it is null.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(MsgUserSkillBookSelectionSlotList))]
		[ProtoMember(1, IsRequired = false, Name = @"skill_book_selection_slot_list", DataFormat = DataFormat.Default)]
		public MsgUserSkillBookSelectionSlotList skill_book_selection_slot_list
		{
			get { return _skill_book_selection_slot_list; }
			set { _skill_book_selection_slot_list = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// The backing extension store is created lazily, only when createIfMissing is true.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
