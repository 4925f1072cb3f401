/*
 * Returns the result of collecting several gifts at once. It carries a list of gift ids, an
 * optional user record, and repeated lists of gift items and gift records. The class keeps no link
 * between positions in its three lists; each is a separate field with its own length. Lists start
 * empty and the user stays null when not sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspReceiveAllUserGift")]
    public partial class RspReceiveAllUserGift : global::ProtoBuf.IExtensible
    {
        public RspReceiveAllUserGift() {}
        
        /// <summary>
        /// Each id is an unsigned varint with its own tag, since packing is not requested. Ten ids
        /// therefore cost ten keys plus their payloads.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _gift_ids = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMember(1, Name=@"gift_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> gift_ids => _gift_ids;

        /// <summary>
        /// A single optional field, unlike the lists around it. It reads back null when omitted.
        /// </summary>
        private MsgUser _user;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUser user
        {
            get { return _user; }
            set { _user = value; }
        }
        /// <summary>
        /// Field 3. Each gift item is written as a length-prefixed nested message, and an empty
        /// list adds nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgGiftItem> _items = new global::System.Collections.Generic.List<MsgGiftItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgGiftItem> items => _items;

        private readonly global::System.Collections.Generic.List<MsgUserGift> _gifts = new global::System.Collections.Generic.List<MsgUserGift>();
        [global::ProtoBuf.ProtoMember(4, Name=@"gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserGift> gifts => _gifts;

        /// <summary>
        /// Unknown fields from the wire are kept here so that writing the message again preserves
        /// them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
