/*
 * Returns the outcome of a purchase as a protobuf-net message. It holds an optional user record
 * and shop state, plus repeated lists of items, runes, monsters and monster dictionary entries.
 * Each member is matched on the wire by its ProtoMember number, not by its place in the class. The
 * shop state declared after the lists is therefore still field 2. Lists start empty and are filled
 * by appending; single records stay null when the sender leaves them out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspJojeShopPurchase")]
    public partial class RspJojeShopPurchase : global::ProtoBuf.IExtensible
    {
        public RspJojeShopPurchase() {}
        
        /// <summary>
        /// Stays null unless the sender included it. A null reference is skipped when writing, so
        /// every reader has to test it before use.
        /// </summary>
        private MsgUser _user;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUser user
        {
            get { return _user; }
            set { _user = value; }
        }
        /// <summary>
        /// Field 3. Entries are appended in received order, and an empty list contributes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgUserItem> _user_items = new global::System.Collections.Generic.List<MsgUserItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"user_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserItem> user_items => _user_items;

        private readonly global::System.Collections.Generic.List<MsgUserRune> _user_runes = new global::System.Collections.Generic.List<MsgUserRune>();
        [global::ProtoBuf.ProtoMember(4, Name=@"user_runes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserRune> user_runes => _user_runes;

        private readonly global::System.Collections.Generic.List<MsgUserMonster> _user_monsters = new global::System.Collections.Generic.List<MsgUserMonster>();
        [global::ProtoBuf.ProtoMember(5, Name=@"user_monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserMonster> user_monsters => _user_monsters;

        /// <summary>
        /// Declared after the lists but carries number 2. Renumbering it would make peers using the
        /// current numbers misread or drop it.
        /// </summary>
        private MsgUserJojeShop _user_joje_shop;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_joje_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserJojeShop user_joje_shop
        {
            get { return _user_joje_shop; }
            set { _user_joje_shop = value; }
        }
        /// <summary>
        /// Number 7 follows 5, with no 6. A field 6 from a peer is kept in the extension object
        /// rather than read into any member.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgUserMonsterDictData> _user_monster_dict = new global::System.Collections.Generic.List<MsgUserMonsterDictData>();
        [global::ProtoBuf.ProtoMember(7, Name=@"user_monster_dict", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserMonsterDictData> user_monster_dict => _user_monster_dict;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
