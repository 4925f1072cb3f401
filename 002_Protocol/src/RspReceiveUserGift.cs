/*
 * Returns the result of collecting one gift: a gift id and optional user, gift item and gift
 * records. Each field holds at most one value, unlike the collect-all response, whose ids, items
 * and gifts are lists. Absent references read back as null.
 */
using System;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspReceiveUserGift")]
    public partial class RspReceiveUserGift : global::ProtoBuf.IExtensible
    {
        public RspReceiveUserGift() {}
        
        /// <summary>
        /// Sent as a varint ulong. An id of zero equals the default and is omitted, so it reads
        /// back the same as an absent id.
        /// </summary>
        private ulong _gift_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong gift_id
        {
            get { return _gift_id; }
            set { _gift_id = value; }
        }

        private MsgUser _user;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUser user
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// The three reference fields are independent. Each one stays null when absent, so any
        /// subset may arrive.
        /// </summary>
        private MsgGiftItem _item;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgGiftItem item
        {
            get { return _item; }
            set { _item = value; }
        }

        private MsgUserGift _gift;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserGift gift
        {
            get { return _gift; }
            set { _gift = value; }
        }

    
        /// <summary>
        /// Stores fields this class does not map. They are created only when GetExtensionObject is
        /// called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
