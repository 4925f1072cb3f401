/*
 * A protobuf-net message with no mapped fields. It serializes to zero bytes unless unknown fields
 * were read into its extension object, which are then written back.
 */
using System;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspQuestClientEvent")]
    public partial class RspQuestClientEvent : global::ProtoBuf.IExtensible
    {
        public RspQuestClientEvent() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
