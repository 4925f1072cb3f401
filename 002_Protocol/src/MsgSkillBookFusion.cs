/*
 * Defines a protobuf-net message with four optional fields: a fixed-width uid, a nested MsgPrice,
 * and two varint-encoded numbers, data and count. Fields read from the wire that the contract does
 * not recognise are kept in an extension object, so they survive re-serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
    [Serializable]
    [ProtoContract(Name = @"MsgSkillBookFusion")]
    public class MsgSkillBookFusion : IExtensible
    {
        public MsgSkillBookFusion() {}

        /// <summary>
        /// protobuf-net calls this to store or fetch unrecognised fields; the extension object is
        /// created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// FixedSize always writes uid as four bytes. Because DefaultValue is 0, a zero uid is left
        /// out of the output.
        /// </summary>
        [DefaultValue((uint) 0)]
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.FixedSize)]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"price", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MsgPrice price
        {
            get { return _price; }
            set { _price = value; }
        }

        /// <summary>
        /// TwosComplement on a uint gives plain varint encoding, so values below 128 take one byte.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"data", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint) 0)]
        public uint data
        {
            get { return _data; }
            set { _data = value; }
        }

        [DefaultValue((uint) 0)]
        [ProtoMember(4, IsRequired = false, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        private uint _uid;
        private MsgPrice _price;
        private uint _data;
        private uint _count;
        private IExtension extensionObject;
    }

}
