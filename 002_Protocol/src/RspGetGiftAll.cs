/*
 * Returns a set of user gift records as a protobuf-net message with one repeated field, number 1.
 * Entries keep the order in which they were added or read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspGetGiftAll")]
    public partial class RspGetGiftAll : global::ProtoBuf.IExtensible
    {
        public RspGetGiftAll() {}
        
        /// <summary>
        /// The list is get-only and created here, so it is never null. Deserialization appends into
        /// it, and an empty list writes no bytes at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgUserGift> _user_gifts = new global::System.Collections.Generic.List<MsgUserGift>();
        [global::ProtoBuf.ProtoMember(1, Name=@"user_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserGift> user_gifts => _user_gifts;

        /// <summary>
        /// Keeps any wire fields other than 1 when reading, so a read-then-write cycle does not
        /// drop them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
