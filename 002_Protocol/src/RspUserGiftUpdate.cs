/*
 * Reports gift changes in two repeated fields: expired ids in field 1 and new gift records in
 * field 2. It uses the same member names as RspGiftUpdate but numbers the records 2 instead of 3.
 * Bytes written by one type therefore do not fill the other's record list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspUserGiftUpdate")]
    public partial class RspUserGiftUpdate : global::ProtoBuf.IExtensible
    {
        public RspUserGiftUpdate() {}
        
        /// <summary>
        /// Each id is an unsigned varint with one tag per entry. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _expired_user_gift_ids = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMember(1, Name=@"expired_user_gift_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> expired_user_gift_ids => _expired_user_gift_ids;

        /// <summary>
        /// Field 2. Each record is written as a length-prefixed nested message, in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgUserGift> _new_user_gifts = new global::System.Collections.Generic.List<MsgUserGift>();
        [global::ProtoBuf.ProtoMember(2, Name=@"new_user_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserGift> new_user_gifts => _new_user_gifts;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
