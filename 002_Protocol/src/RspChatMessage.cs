/*
 * Carries one chat text as a protobuf-net message. The string in field 1 is the whole payload, and
 * any wire fields this class does not map are held aside so they survive being written out again.
 */
using System;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspChatMessage")]
    public partial class RspChatMessage : global::ProtoBuf.IExtensible
    {
        public RspChatMessage() {}
        
        /// <summary>
        /// Starts empty rather than null. A null or empty value matches the declared default, so it
        /// is left off the wire and reads back as empty.
        /// </summary>
        private string _message = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

    
        /// <summary>
        /// Created lazily by GetExtensionObject when createIfMissing is true. It stores unmapped
        /// fields read from the wire so they can be written back unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
