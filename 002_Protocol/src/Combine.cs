/*
 * Defines data-only protobuf-net contracts: each class holds a few optional nested messages,
 * scalars or repeated lists, and protobuf-net reads and writes them by the ProtoMember tag
 * numbers. A null nested member and a scalar equal to its DefaultValue are left out when writing,
 * so on read an absent field and a default field look the same. Repeated members are get-only
 * lists created with the object, so the serializer fills the existing list in place and an empty
 * list writes nothing. Each class keeps fields it does not declare in a private extension object,
 * so unknown data read from a peer is written back out again. The classes share no state and need
 * no call order beyond construction.
 */
namespace Protocol {
    using global::System;
    using global::System.Collections.Generic;
    using global::ProtoBuf;

    /// <summary>
    /// Groups two nested festival snapshots, two reward lists, an optional gift and a uid. Peers
    /// match each property by its tag number. The Name strings and C# property names can change
    /// without affecting the binary wire, but tag numbers and field types cannot.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspSuperEvolutionFestivalInfo")]
    public class RspSuperEvolutionFestivalInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field is absent: no bytes are written for it, and it stays null after
        /// reading a payload without tag 1.
        /// </summary>
        private MsgSuperEvolutionFestival _super_evolution_festival = null;
        private MsgUserSuperEvolutionFestival _user_super_evolution_festival = null;
        private MsgUserGift _super_evolution_complete_gift = null;
        /// <summary>
        /// With IsRequired false and DefaultValue 0, a uid of 0 is never written. A reader then
        /// sees 0 whether the sender set 0 or set nothing.
        /// </summary>
        private uint _super_evolution_monster_uid = default(uint);
        public RspSuperEvolutionFestivalInfo() {}

        /// <summary>
        /// Tag 1 holds the same type in the next two classes as well. Tags are scoped to their own
        /// message, so this reuse creates no clash.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"super_evolution_festival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgSuperEvolutionFestival super_evolution_festival
        {
            get { return _super_evolution_festival ?? null; }
            set { _super_evolution_festival = value;}
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_super_evolution_festival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserSuperEvolutionFestival user_super_evolution_festival
        {
            get { return _user_super_evolution_festival ?? null; }
            set { _user_super_evolution_festival = value;}
        }
        
        /// <summary>
        /// The list is readonly and has no setter, so the serializer must add decoded items to this
        /// instance instead of replacing it. Each element is written as its own tag-3 record. An
        /// empty list writes nothing and reads back as an empty list, not null.
        /// </summary>
        private readonly List<SuperEvolutionFestivalReward> _share_gifts = new List<SuperEvolutionFestivalReward>();
        [global::ProtoBuf.ProtoMember(3, Name=@"share_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SuperEvolutionFestivalReward> share_gifts
        {
			get { return _share_gifts; }
        }

        /// <summary>
        /// The element type is the same as in share_gifts, so only tags 3 and 4 keep the two lists
        /// apart. Swapping the numbers would exchange the lists for any peer that uses the old
        /// numbering.
        /// </summary>
        private readonly List<SuperEvolutionFestivalReward> _wish_gifts = new List<SuperEvolutionFestivalReward>();
        [global::ProtoBuf.ProtoMember(4, Name=@"wish_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SuperEvolutionFestivalReward> wish_gifts
        {
			get { return _wish_gifts; }
        }

        /// <summary>
        /// A null gift is skipped on write like the other nested members; tag 5 follows the two
        /// lists on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"super_evolution_complete_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserGift super_evolution_complete_gift
        {
            get { return _super_evolution_complete_gift ?? null; }
            set { _super_evolution_complete_gift = value;}
        }
        /// <summary>
        /// FixedSize writes the uint as a fixed32, always four bytes. A uid of 5 costs 4 bytes here
        /// but 1 byte as a varint. A uid of 300000000 costs 4 bytes here but 5 as a varint, because
        /// it exceeds 2^28. Both sides must agree on this encoding for the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"super_evolution_monster_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint super_evolution_monster_uid
        {
            get { return _super_evolution_monster_uid; }
            set { _super_evolution_monster_uid = value; }
        }
        /// <summary>
        /// Created only when needed. It holds fields whose tags this class does not declare, so
        /// protobuf-net can write them back when the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passes the field by ref so the helper can create an extension and store it here when
        /// createIfMissing is true. When createIfMissing is false and nothing was stored, nothing
        /// is created.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same tag 1 and 2 layout as the class above. It then adds a single reward at tag 3
    /// and a list of the same reward type at tag 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspShareSuperEvolutionFestival")]
    public class RspShareSuperEvolutionFestival : global::ProtoBuf.IExtensible
    {
        private MsgSuperEvolutionFestival _super_evolution_festival = null;
        private MsgUserSuperEvolutionFestival _user_super_evolution_festival = null;
        /// <summary>
        /// A single optional reward. A null value here is independent of whether all_share_gifts
        /// has entries.
        /// </summary>
        private SuperEvolutionFestivalReward _self_share_gift = null;
        public RspShareSuperEvolutionFestival() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"super_evolution_festival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgSuperEvolutionFestival super_evolution_festival
        {
            get { return _super_evolution_festival ?? null; }
            set { _super_evolution_festival = value;}
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_super_evolution_festival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserSuperEvolutionFestival user_super_evolution_festival
        {
            get { return _user_super_evolution_festival ?? null; }
            set { _user_super_evolution_festival = value;}
        }
        
        /// <summary>
        /// Tag 3 carries one SuperEvolutionFestivalReward message. Giving it list semantics would
        /// mean moving it to a repeated field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"self_share_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SuperEvolutionFestivalReward self_share_gift
        {
            get { return _self_share_gift ?? null; }
            set { _self_share_gift = value;}
        }
        
        /// <summary>
        /// Filled in place during deserialization, like the other get-only lists. Reading into an
        /// instance that already holds items adds to them rather than replacing them.
        /// </summary>
        private readonly List<SuperEvolutionFestivalReward> _all_share_gifts = new List<SuperEvolutionFestivalReward>();
        [global::ProtoBuf.ProtoMember(4, Name=@"all_share_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SuperEvolutionFestivalReward> all_share_gifts
        {
			get { return _all_share_gifts; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Follows the tag 1 to 4 pattern of the share reply. It also adds a
    /// MsgCaptureFestivalEventMessage at tag 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspSendSuperEvolutionFestivalWishMessage")]
    public class RspSendSuperEvolutionFestivalWishMessage : global::ProtoBuf.IExtensible
    {
        private MsgSuperEvolutionFestival _super_evolution_festival = null;
        private MsgUserSuperEvolutionFestival _user_super_evolution_festival = null;
        /// <summary>
        /// Null unless the sender filled tag 3, the same as the other nested members.
        /// </summary>
        private SuperEvolutionFestivalReward _self_wish_gift = null;
        private MsgCaptureFestivalEventMessage _wish_message = null;
        public RspSendSuperEvolutionFestivalWishMessage() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"super_evolution_festival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgSuperEvolutionFestival super_evolution_festival
        {
            get { return _super_evolution_festival ?? null; }
            set { _super_evolution_festival = value;}
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_super_evolution_festival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserSuperEvolutionFestival user_super_evolution_festival
        {
            get { return _user_super_evolution_festival ?? null; }
            set { _user_super_evolution_festival = value;}
        }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"self_wish_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SuperEvolutionFestivalReward self_wish_gift
        {
            get { return _self_wish_gift ?? null; }
            set { _self_wish_gift = value;}
        }
        
        /// <summary>
        /// Each wish reward is its own tag-4 record. An empty list produces no bytes for this
        /// field.
        /// </summary>
        private readonly List<SuperEvolutionFestivalReward> _all_wish_gifts = new List<SuperEvolutionFestivalReward>();
        [global::ProtoBuf.ProtoMember(4, Name=@"all_wish_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SuperEvolutionFestivalReward> all_wish_gifts
        {
			get { return _all_wish_gifts; }
        }

        /// <summary>
        /// A single event message. The next class carries a list of the same type under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"wish_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgCaptureFestivalEventMessage wish_message
        {
            get { return _wish_message ?? null; }
            set { _wish_message = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its only content is a repeated field. With an empty list and no extension data, the whole
    /// message encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspGetSuperEvolutionFestivalWishMessages")]
    public class RspGetSuperEvolutionFestivalWishMessages : global::ProtoBuf.IExtensible
    {
        public RspGetSuperEvolutionFestivalWishMessages() {}
        
        /// <summary>
        /// Items are appended in wire order, so the list order matches the order the sender wrote.
        /// </summary>
        private readonly List<MsgCaptureFestivalEventMessage> _wish_messages = new List<MsgCaptureFestivalEventMessage>();
        [global::ProtoBuf.ProtoMember(1, Name=@"wish_messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgCaptureFestivalEventMessage> wish_messages
        {
			get { return _wish_messages; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Here the user festival snapshot is at tag 1, while the classes above put it at tag 2. A
    /// payload must be decoded with this class, not one of the others, or the fields land in the
    /// wrong members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspGetSuperEvolutionFestivalBonus")]
    public class RspGetSuperEvolutionFestivalBonus : global::ProtoBuf.IExtensible
    {
        private MsgUserSuperEvolutionFestival _user_super_evolution_festival = null;
        /// <summary>
        /// An optional gift at tag 2; null when the sender omitted it.
        /// </summary>
        private MsgUserGift _bonus_gift = null;
        public RspGetSuperEvolutionFestivalBonus() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_super_evolution_festival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserSuperEvolutionFestival user_super_evolution_festival
        {
            get { return _user_super_evolution_festival ?? null; }
            set { _user_super_evolution_festival = value;}
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bonus_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserGift bonus_gift
        {
            get { return _bonus_gift ?? null; }
            set { _bonus_gift = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a single bool. When it is false, nothing is written, so the message is empty on the
    /// wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspCheckSuperEvolutionCompleteReward")]
    public class RspCheckSuperEvolutionCompleteReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both false and a missing field decode to false, so a reader cannot tell an explicit "no"
        /// from an omitted answer.
        /// </summary>
        private bool _able_receive_reward = default(bool);
        public RspCheckSuperEvolutionCompleteReward() {}
        /// <summary>
        /// The order of the attributes has no effect; only the tag, format and default matter to
        /// the serializer.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"able_receive_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool able_receive_reward
        {
            get { return _able_receive_reward; }
            set { _able_receive_reward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Groups an optional user snapshot, an optional upgrade record and a list of items under tags
    /// 1 to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspUserShipModuleUpgrade")]
    public class RspUserShipModuleUpgrade : global::ProtoBuf.IExtensible
    {
        private MsgUser _user = null;
        private MsgUserShipModuleUpgrade _user_ship_module_upgrade = null;
        public RspUserShipModuleUpgrade() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUser user
        {
            get { return _user ?? null; }
            set { _user = value;}
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_ship_module_upgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserShipModuleUpgrade user_ship_module_upgrade
        {
            get { return _user_ship_module_upgrade ?? null; }
            set { _user_ship_module_upgrade = value;}
        }

        /// <summary>
        /// The list is never null. It is empty when tag 3 is absent and otherwise holds one entry
        /// per tag-3 record, in wire order.
        /// </summary>
        private readonly List<MsgUserItem> _user_items = new List<MsgUserItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"user_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgUserItem> user_items
        {
			get { return _user_items; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds two optional nested messages. Either one may be null independently after reading.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspRewardColossus")]
    public class RspRewardColossus : global::ProtoBuf.IExtensible
    {
        private MsgUserColossusDungeonStageHistory _colossus_stage_history = null;
        private MsgUserMonsterDictData _user_monster_dict_data = null;
        public RspRewardColossus() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"colossus_stage_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserColossusDungeonStageHistory colossus_stage_history
        {
            get { return _colossus_stage_history ?? null; }
            set { _colossus_stage_history = value;}
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_monster_dict_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserMonsterDictData user_monster_dict_data
        {
            get { return _user_monster_dict_data ?? null; }
            set { _user_monster_dict_data = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Combines a bool flag at tag 1 with two optional nested messages at tags 2 and 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspResetEntryColossus")]
    public class RspResetEntryColossus : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A false value is skipped when writing because it equals the DefaultValue. A true value
        /// is written as a varint of 1, which is one byte plus the tag byte.
        /// </summary>
        private bool _isRefresh = default(bool);
        private MsgUser _user = null;
        private MsgUserColossusDungeonStageHistory _colossus_stage_history = null;
        public RspResetEntryColossus() {}
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isRefresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isRefresh
        {
            get { return _isRefresh; }
            set { _isRefresh = value; }
        }
        
        /// <summary>
        /// MsgUser also appears in other classes here; its tag number differs per class, here 2
        /// rather than 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUser user
        {
            get { return _user ?? null; }
            set { _user = value;}
        }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"colossus_stage_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserColossusDungeonStageHistory colossus_stage_history
        {
            get { return _colossus_stage_history ?? null; }
            set { _colossus_stage_history = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one optional nested message. With it null and no extension data, the message is empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspEventFestival")]
    public class RspEventFestival : global::ProtoBuf.IExtensible
    {
        private MsgEventFestival _event_festival = null;
        public RspEventFestival() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"event_festival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgEventFestival event_festival
        {
            get { return _event_festival ?? null; }
            set { _event_festival = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Combines an optional user festival record at tag 1 with a repeated quest list at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspEventFestivalInfo")]
    public class RspEventFestivalInfo : global::ProtoBuf.IExtensible
    {
        private MsgUserEventFestival _user_event_festival = null;
        public RspEventFestivalInfo() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_event_festival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserEventFestival user_event_festival
        {
            get { return _user_event_festival ?? null; }
            set { _user_event_festival = value;}
        }
        
        /// <summary>
        /// Quest entries are appended in the order they arrive on the wire.
        /// </summary>
        private readonly List<MsgUserQuest> _user_event_quests = new List<MsgUserQuest>();
        [global::ProtoBuf.ProtoMember(2, Name=@"user_event_quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgUserQuest> user_event_quests
        {
			get { return _user_event_quests; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an optional clan snapshot and a list of emblems.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspGetClanEmblem")]
    public class RspGetClanEmblem : global::ProtoBuf.IExtensible
    {
        private MsgClan _clan = null;
        public RspGetClanEmblem() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clan", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgClan clan
        {
            get { return _clan ?? null; }
            set { _clan = value;}
        }
        
        /// <summary>
        /// An empty list is not written, so a reader gets an empty list rather than null.
        /// </summary>
        private readonly List<MsgClanEmblem> _clanEmblems = new List<MsgClanEmblem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"clanEmblems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgClanEmblem> clanEmblems
        {
			get { return _clanEmblems; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields. Serializing it yields zero bytes unless extension data was kept from an
    /// earlier read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspLogAtlasMap")]
    public class RspLogAtlasMap : global::ProtoBuf.IExtensible
    {
        public RspLogAtlasMap() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds three scalars that use different encodings: fixed32 for item_uid, and varint for
    /// is_available and ad_view_count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspViewRewardedVideo")]
    public class RspViewRewardedVideo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All three scalars start at their defaults, 0, false and 0, and stay unwritten until set
        /// to something else.
        /// </summary>
        private uint _item_uid = default(uint);
        private bool _is_available = default(bool);
        private uint _ad_view_count = default(uint);
        public RspViewRewardedVideo() {}

        /// <summary>
        /// Like super_evolution_monster_uid, this uid always takes four bytes on the wire, whatever
        /// its value.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint item_uid
        {
            get { return _item_uid; }
            set { _item_uid = value; }
        }

        /// <summary>
        /// When false it is left off the wire, so an absent field reads back as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_available
        {
            get { return _is_available; }
            set { _is_available = value; }
        }

        /// <summary>
        /// For a uint, TwosComplement is a plain varint. A count of 3 takes 1 byte, 200 takes 2
        /// bytes, and 0 is not written at all.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ad_view_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ad_view_count
        {
            get { return _ad_view_count; }
            set { _ad_view_count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a single uint; when gift_id is 0, the message encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspViewVideoForGift")]
    public class RspViewVideoForGift : global::ProtoBuf.IExtensible
    {
        private uint _gift_id = default(uint);
        public RspViewVideoForGift() {}

        /// <summary>
        /// A varint like ad_view_count, so small ids take fewer bytes than the fixed32 uids
        /// elsewhere.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gift_id
        {
            get { return _gift_id; }
            set { _gift_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a single repeated member at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspGetLogAtlasMapAll")]
    public class RspGetLogAtlasMapAll : global::ProtoBuf.IExtensible
    {
        public RspGetLogAtlasMapAll() {}
        /// <summary>
        /// Each MsgLogAtlasMap is a separate tag-1 record, added to this list in the order read.
        /// </summary>
        private readonly List<MsgLogAtlasMap> _atlas_map = new List<MsgLogAtlasMap>();
        [global::ProtoBuf.ProtoMember(1, Name=@"atlas_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgLogAtlasMap> atlas_map
        {
			get { return _atlas_map; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Uses the same tag 1 to 3 shape as RspUserShipModuleUpgrade, but tag 2 holds an equipment
    /// record instead.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspMakeEquip")]
    public class RspMakeEquip : global::ProtoBuf.IExtensible
    {
        private MsgUser _user = null;
        private MsgUserEquip _user_equip = null;
        public RspMakeEquip() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUser user
        {
            get { return _user ?? null; }
            set { _user = value;}
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserEquip user_equip
        {
            get { return _user_equip ?? null; }
            set { _user_equip = value;}
        }
        
        /// <summary>
        /// Like the ship module reply, the item list at tag 3 is get-only and filled in place.
        /// </summary>
        private readonly List<MsgUserItem> _user_items = new List<MsgUserItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"user_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgUserItem> user_items
        {
			get { return _user_items; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one optional nested message at tag 1; null when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspUserExplorationData")]
    public class RspUserExplorationData : global::ProtoBuf.IExtensible
    {
        private MsgUserExplorationData _user_data = null;
        public RspUserExplorationData() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserExplorationData user_data
        {
            get { return _user_data ?? null; }
            set { _user_data = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a single optional nested message. Null means the sender wrote no tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspUserPaymentData")]
    public class RspUserPaymentData : global::ProtoBuf.IExtensible
    {
        private MsgUserPaymentData _payment = null;
        public RspUserPaymentData() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserPaymentData payment
        {
            get { return _payment ?? null; }
            set { _payment = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds the same nested type as tag 1 of RspGetPayBackReward, so both classes read that field
    /// the same way.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspUserPayBackData")]
    public class RspUserPayBackData : global::ProtoBuf.IExtensible
    {
        private MsgUserPayBackData _user_payback_data = null;
        public RspUserPayBackData() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_payback_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserPayBackData user_payback_data
        {
            get { return _user_payback_data ?? null; }
            set { _user_payback_data = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspGetPayBackReward")]
    public class RspGetPayBackReward : global::ProtoBuf.IExtensible
    {
        private MsgUserPayBackData _user_payback_data = null;
        /// <summary>
        /// An optional condition record at tag 2; it can be null even when user_payback_data is
        /// set.
        /// </summary>
        private MsgPayBackConditionData _payback_data = null;
        public RspGetPayBackReward() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_payback_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserPayBackData user_payback_data
        {
            get { return _user_payback_data ?? null; }
            set { _user_payback_data = value;}
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"payback_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPayBackConditionData payback_data
        {
            get { return _payback_data ?? null; }
            set { _payback_data = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
