/*
 * Sends a batch of quest records in one repeated field, number 1. The receiver gets them in the
 * order they were added.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspQuestUpdate")]
    public partial class RspQuestUpdate : global::ProtoBuf.IExtensible
    {
        public RspQuestUpdate() {}
        
        /// <summary>
        /// The list is never null. A message with no quests writes zero bytes, and deserializing
        /// into an existing instance appends to the list rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgUserQuest> _quests = new global::System.Collections.Generic.List<MsgUserQuest>();
        [global::ProtoBuf.ProtoMember(1, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserQuest> quests => _quests;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
