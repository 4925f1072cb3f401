/*
 * Holds a monster id, a rune slot index and a chosen slot shape, serialized by protobuf-net as a
 * three-field message with unknown fields kept in an extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Protocol
{
    [Serializable, ProtoContract(Name = @"ReqChangeRuneSlotShape")]
    public class ReqChangeRuneSlotShape : IExtensible
    {
        private uint _user_monster_id;
        private uint _change_rune_slot_idx;
        private MonsterRuneSlotShape _select_rune_slot_shape;
        private IExtension extensionObject;

        /// <summary>
        /// FixedSize writes this as a 4-byte fixed32, and a value of 0 is left out of the output
        /// because it equals the default.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"user_monster_id", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0L)]
        public uint user_monster_id
        {
            get { return _user_monster_id; }
            set { _user_monster_id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"change_rune_slot_idx", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0L)]
        public uint change_rune_slot_idx
        {
            get { return _change_rune_slot_idx; }
            set { _change_rune_slot_idx = value; }
        }

        /// <summary>
        /// The enum is written as a varint, and MRSS_None is not written.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"select_rune_slot_shape", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MonsterRuneSlotShape.MRSS_None)]
        public MonsterRuneSlotShape select_rune_slot_shape
        {
            get { return _select_rune_slot_shape; }
            set { _select_rune_slot_shape = value; }
        }

        /// <summary>
        /// Holds fields this contract doesn't know so that they survive being read and written
        /// back.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
