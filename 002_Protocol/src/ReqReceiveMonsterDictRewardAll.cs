/*
 * Defines a protobuf-net message holding a list of uint monster uids as repeated field 1, plus an
 * extension store.
 */
namespace Protocol {
    using ProtoBuf;
    using System;

    [Serializable, ProtoContract(Name="ReqReceiveMonsterDictRewardAll")]
    public class ReqReceiveMonsterDictRewardAll : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// The list is created at construction and is readonly, so it is never null. protobuf-net
        /// fills it through the getter. An empty list writes nothing.
        /// </summary>
        private readonly System.Collections.Generic.List<uint> _user_monster_uids = new System.Collections.Generic.List<uint>();

        [ProtoMember(1, Name="user_monster_uids", DataFormat=DataFormat.TwosComplement)]
        public System.Collections.Generic.List<uint> user_monster_uids {
            get { return this._user_monster_uids; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
