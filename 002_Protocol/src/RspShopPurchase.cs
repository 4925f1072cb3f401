/*
 * Returns the full result of a shop purchase as a protobuf-net message with 24 numbered fields. It
 * holds optional single records (user, shop meta, bundle, amount pair, festival, clan, clan
 * member, storage) and repeated lists of items, runes, monsters, dictionary entries, gifts, skill
 * books and equip rewards. It also has scalars such as the shop item number, purchase count, clan
 * festival values and a receipt id. Lists start empty, so a receiver can iterate them without a
 * null check, but each single record must be tested for null. Scalars equal to their defaults
 * (zero, false, empty string) are not written and read back as if absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspShopPurchase")]
    public partial class RspShopPurchase : global::ProtoBuf.IExtensible
    {
        public RspShopPurchase() {}
        
        /// <summary>
        /// Field 1. It reads back null when the sender omits it.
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
        /// Lists 2, 3, 4, 6, 8, 13, 14, 15, 19 and 23 are get-only and created here.
        /// Deserialization appends into them, and an empty one writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgUserItem> _user_items = new global::System.Collections.Generic.List<MsgUserItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"user_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserItem> user_items => _user_items;

        private readonly global::System.Collections.Generic.List<MsgUserRune> _user_runes = new global::System.Collections.Generic.List<MsgUserRune>();
        [global::ProtoBuf.ProtoMember(3, Name=@"user_runes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserRune> user_runes => _user_runes;

        private readonly global::System.Collections.Generic.List<MsgUserMonster> _user_monsters = new global::System.Collections.Generic.List<MsgUserMonster>();
        [global::ProtoBuf.ProtoMember(4, Name=@"user_monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserMonster> user_monsters => _user_monsters;

        /// <summary>
        /// A single optional record, numbered 5 between the lists. Its position in the class does
        /// not affect the wire order or identity.
        /// </summary>
        private MsgUserShopMeta _user_shop_meta;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_shop_meta", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserShopMeta user_shop_meta
        {
            get { return _user_shop_meta; }
            set { _user_shop_meta = value; }
        }
        private readonly global::System.Collections.Generic.List<MsgUserMonsterDictData> _user_monster_dict = new global::System.Collections.Generic.List<MsgUserMonsterDictData>();
        [global::ProtoBuf.ProtoMember(6, Name=@"user_monster_dict", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserMonsterDictData> user_monster_dict => _user_monster_dict;

        /// <summary>
        /// Sent as a fixed32, four bytes whenever non-zero, and omitted when zero. Its key byte is
        /// (7 &lt;&lt; 3) | 5 = 61.
        /// </summary>
        private uint _shop_item_uid;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"shop_item_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint shop_item_uid
        {
            get { return _shop_item_uid; }
            set { _shop_item_uid = value; }
        }
        /// <summary>
        /// Despite the singular name, this is a repeated field of gift records. The other gift
        /// lists use fields 13 and 19, each with its own number, so their contents stay apart on
        /// the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgUserGift> _user_gift = new global::System.Collections.Generic.List<MsgUserGift>();
        [global::ProtoBuf.ProtoMember(8, Name=@"user_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserGift> user_gift => _user_gift;

        private MsgUserShopItemBundle _user_shop_item_bundle;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"user_shop_item_bundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserShopItemBundle user_shop_item_bundle
        {
            get { return _user_shop_item_bundle; }
            set { _user_shop_item_bundle = value; }
        }

        /// <summary>
        /// Only true is written. False equals the default, so a missing field and an explicit false
        /// read back the same.
        /// </summary>
        private bool _restoreUsingReceipt;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"restoreUsingReceipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool restoreUsingReceipt
        {
            get { return _restoreUsingReceipt; }
            set { _restoreUsingReceipt = value; }
        }
        /// <summary>
        /// Sent as a fixed32 like the shop item number. A count of 1 still takes four payload bytes
        /// plus its key.
        /// </summary>
        private uint _purchase_count;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"purchase_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint purchase_count
        {
            get { return _purchase_count; }
            set { _purchase_count = value; }
        }

        /// <summary>
        /// One optional record. It stays null unless the sender fills it.
        /// </summary>
        private MsgUidAndAmount _uid_and_amount;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"uid_and_amount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUidAndAmount uid_and_amount
        {
            get { return _uid_and_amount; }
            set { _uid_and_amount = value; }
        }
        private readonly global::System.Collections.Generic.List<MsgUserGift> _festival_user_gift = new global::System.Collections.Generic.List<MsgUserGift>();
        [global::ProtoBuf.ProtoMember(13, Name=@"festival_user_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserGift> festival_user_gift => _festival_user_gift;

        /// <summary>
        /// The only scalar list here. It holds uint values as varints, one tag per entry: a uid of
        /// 127 costs one payload byte and 128 costs two.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _instant_monster_uids = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(14, Name=@"instant_monster_uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> instant_monster_uids => _instant_monster_uids;

        private readonly global::System.Collections.Generic.List<MsgUserMonsterSkillBook> _skill_books = new global::System.Collections.Generic.List<MsgUserMonsterSkillBook>();
        [global::ProtoBuf.ProtoMember(15, Name=@"skill_books", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserMonsterSkillBook> skill_books => _skill_books;

        /// <summary>
        /// Sent as a fixed32 and omitted when zero.
        /// </summary>
        private uint _get_clan_festival_gift_uid;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"get_clan_festival_gift_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint get_clan_festival_gift_uid
        {
            get { return _get_clan_festival_gift_uid; }
            set { _get_clan_festival_gift_uid = value; }
        }

        /// <summary>
        /// Uses TwosComplement, so this uint is a varint, while the uint at field 16 just above is
        /// a fixed32. Changing either format changes the wire type, and peers reading the existing
        /// encoding would no longer match it.
        /// </summary>
        private uint _clan_festival_delta_count;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"clan_festival_delta_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint clan_festival_delta_count
        {
            get { return _clan_festival_delta_count; }
            set { _clan_festival_delta_count = value; }
        }

        /// <summary>
        /// Starts empty. A null or empty string is not written and reads back as empty.
        /// </summary>
        private string _amazon_receipt_id = string.Empty;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"amazon_receipt_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string amazon_receipt_id
        {
            get { return _amazon_receipt_id; }
            set { _amazon_receipt_id = value; }
        }
        /// <summary>
        /// Field 19 is a separate gift list from fields 8 and 13. A receiver must read each one to
        /// see every gift record this message carries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgUserGift> _user_monster_gacha_gifts = new global::System.Collections.Generic.List<MsgUserGift>();
        [global::ProtoBuf.ProtoMember(19, Name=@"user_monster_gacha_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgUserGift> user_monster_gacha_gifts => _user_monster_gacha_gifts;

        private MsgUserEventFestival _user_event_festival;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"user_event_festival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserEventFestival user_event_festival
        {
            get { return _user_event_festival; }
            set { _user_event_festival = value; }
        }

        /// <summary>
        /// Clan and clan member are separate optional fields, so either may arrive without the
        /// other.
        /// </summary>
        private MsgClan _clan;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"clan", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgClan clan
        {
            get { return _clan; }
            set { _clan = value; }
        }

        private MsgUserClanMember _user_clan_member;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"user_clan_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserClanMember user_clan_member
        {
            get { return _user_clan_member; }
            set { _user_clan_member = value; }
        }
        /// <summary>
        /// Field 23. Equip reward entries are appended in received order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgEquipReward> _user_equip_rewards = new global::System.Collections.Generic.List<MsgEquipReward>();
        [global::ProtoBuf.ProtoMember(23, Name=@"user_equip_rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgEquipReward> user_equip_rewards => _user_equip_rewards;

        /// <summary>
        /// This has the highest number, 24. A new member needs an unused number, and readers
        /// without it keep that field in the extension object.
        /// </summary>
        private MsgUserStorage _user_storage;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"user_storage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserStorage user_storage
        {
            get { return _user_storage; }
            set { _user_storage = value; }
        }

        /// <summary>
        /// Holds unmapped wire fields so that a read-then-write cycle passes them through.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
