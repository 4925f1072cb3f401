/*
 * Reports gift changes in two repeated fields: the ids of expired gifts as unsigned varints in
 * field 1, and full gift records in field 3. Both lists start empty and are filled by the
 * deserializer. A message with neither list filled serializes to zero bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspGiftUpdate")]
    public partial class RspGiftUpdate : global::ProtoBuf.IExtensible
    {
        public RspGiftUpdate() {}
        
        /// <summary>
        /// TwosComplement writes each ulong as an unsigned varint with its own tag, because packing
        /// is not requested. For example, id 300 takes a one-byte key plus two payload bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _expired_user_gift_ids = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMember(1, Name=@"expired_user_gift_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> expired_user_gift_ids => _expired_user_gift_ids;

        /// <summary>
        /// This is numbered 3, with no field 2. A field 2 arriving from a peer that numbers its
        /// records 2 is not read into this list; it lands in the extension object instead.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgUserGift> _new_user_gifts = new global::System.Collections.Generic.List<MsgUserGift>();
        [global::ProtoBuf.ProtoMember(3, Name=@"new_user_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserGift> new_user_gifts => _new_user_gifts;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
