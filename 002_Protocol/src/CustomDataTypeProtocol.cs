/*
 * Declares protobuf-net message contracts that are written and read as Protocol Buffers bytes.
 * Each class is a plain data holder, and its ProtoMember numbers decide the wire layout; property
 * names and declaration order do not. The protobuf-net runtime drives serialization from outside.
 * It reads these attributes and skips any member equal to its DefaultValue. On reading, it assigns
 * only the fields present in the input and leaves the rest at their initializers.
 * MsgUserClanBuffItem, MsgUserExplorationState and MsgUserSkillBookSelectionSlotList embed other
 * messages, and three classes expose repeated fields through getter-only lists. Every class keeps
 * an extension object so that undeclared fields survive a read-then-write round trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Protocol
{
	
	
	// -- Contracts --
	
	// Messages
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgUserBooster")]
	[SerializableAttribute()]
	public class MsgUserBooster : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// MsgUserBooster fields are numbered 1 to 6 in declaration order. Those numbers are the
		/// wire tags, so renumbering or reusing one makes a peer read the bytes into the wrong
		/// member.
		/// </summary>
		private ulong _user_id;
		/// <summary>
		/// TwosComplement writes the ulong as a varint. An id of 100 costs one byte after the tag,
		/// while any value at or above 2^63 needs the full ten bytes. Because DefaultValue is zero,
		/// a user_id of 0 is not written at all and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private Protocol.BoosterType _booster_type;
		/// <summary>
		/// The enum travels as its underlying integer in a varint. A value equal to NO_BOOSTER is
		/// omitted on write, and a reader that receives no tag 2 leaves _booster_type at
		/// default(BoosterType).
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"booster_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(Protocol.BoosterType.NO_BOOSTER)]
		public Protocol.BoosterType booster_type
		{
			get { return _booster_type; }
			set { _booster_type = value; }
		}
		private uint _booster_item_uid;
		/// <summary>
		/// FixedSize always spends four bytes on the uint, whatever its value. A booster_item_uid
		/// of 5 takes four bytes here where a varint would take one, and 300000000 still takes four
		/// where a varint would take five.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"booster_item_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint booster_item_uid
		{
			get { return _booster_item_uid; }
			set { _booster_item_uid = value; }
		}
		private ulong _expire_date;
		/// <summary>
		/// expire_date, apply_event_date and event_end_date are plain ulong varints. The code
		/// attaches no unit or epoch to them, so both sides must agree on one outside this
		/// contract.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"expire_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong expire_date
		{
			get { return _expire_date; }
			set { _expire_date = value; }
		}
		private ulong _apply_event_date;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"apply_event_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong apply_event_date
		{
			get { return _apply_event_date; }
			set { _apply_event_date = value; }
		}
		private ulong _event_end_date;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"event_end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong event_end_date
		{
			get { return _event_end_date; }
			set { _event_end_date = value; }
		}
		/// <summary>
		/// Holds input fields whose tags this class does not declare, so re-serializing the object
		/// writes them back. It stays null until protobuf-net asks for it with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// As an explicit interface implementation, this method runs only through an
			/// IExtensible reference. It passes the field by ref so the library helper can create
			/// the extension and store it in place.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// MsgAvailableLinkBonus pairs one fixed-width uid with a repeated list of ulong ids.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgAvailableLinkBonus")]
	[SerializableAttribute()]
	public class MsgAvailableLinkBonus : global::ProtoBuf.IExtensible
	{
		private uint _link_bonus_uid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"link_bonus_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint link_bonus_uid
		{
			get { return _link_bonus_uid; }
			set { _link_bonus_uid = value; }
		}
		/// <summary>
		/// The list is readonly and created with the object, so deserializing appends into it
		/// instead of assigning a new list. Merging input into an instance that already holds ids
		/// adds to them rather than replacing them, and duplicates are kept in arrival order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ulong> _user_monster_ids = new global::System.Collections.Generic.List<ulong>();
		/// <summary>
		/// No IsPacked is set, so each id is written with its own tag; three ids produce three
		/// tag-and-varint pairs. An empty list writes nothing and reads back empty.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"user_monster_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<ulong> user_monster_ids
		{
			// Getter only: callers change the contents with Add or Clear but cannot swap the list.
			// The instance the serializer fills is therefore the one they hold.
			get { return _user_monster_ids; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// User Messages
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgUserMonsterCostume")]
	[SerializableAttribute()]
	public class MsgUserMonsterCostume : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// MsgUserMonsterCostume carries a single fixed-width uid. An instance left at zero, with
		/// no extension data, serializes to an empty message body.
		/// </summary>
		private uint _uid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
			
		private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// MsgSuperEvolutionFestival declares its backing fields together at the top and its properties
	/// after them. Only the ProtoMember numbers 1 to 11 set the wire order, not this layout.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgSuperEvolutionFestival")]
	[SerializableAttribute()]
	public class MsgSuperEvolutionFestival : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// festival_id is a varint ulong, while festival_uid is a separate fixed 32-bit member.
		/// Setting one never fills the other.
		/// </summary>
		private ulong _festival_id;
		private uint _festival_uid;
		private ulong _eve_date;
		private ulong _festival_start_date;
		private ulong _end_date;
		private uint _mon_1_share_count;
		private uint _mon_2_share_count;
		private uint _wish_count;
		private uint _super_evolution_count;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The two strings start as string.Empty to match DefaultValue("") at tags 3 and 4. An
		/// empty URL is skipped on write, and an absent one reads back as empty rather than null.
		/// The initializer and the DefaultValue must stay equal for a round trip to return what was
		/// sent.
		/// </summary>
		private string _mon_1_share_link_url = string.Empty;
		private string _mon_2_share_link_url = string.Empty;
			
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"festival_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong festival_id
		{
			get { return _festival_id; }
			set { _festival_id = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"festival_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint festival_uid
		{
			get { return _festival_uid; }
			set { _festival_uid = value; }
		}
		/// <summary>
		/// DataFormat.Default for a string means its UTF-8 bytes, prefixed by their length.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"mon_1_share_link_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mon_1_share_link_url
		{
			get { return _mon_1_share_link_url; }
			set { _mon_1_share_link_url = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"mon_2_share_link_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mon_2_share_link_url
		{
			get { return _mon_2_share_link_url; }
			set { _mon_2_share_link_url = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"eve_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong eve_date
		{
			get { return _eve_date; }
			set { _eve_date = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"festival_start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong festival_start_date
		{
			get { return _festival_start_date; }
			set { _festival_start_date = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong end_date
		{
			get { return _end_date; }
			set { _end_date = value; }
		}
		/// <summary>
		/// The four counts use varints: a count below 128 costs one byte, and 128 to 16383 costs
		/// two.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"mon_1_share_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint mon_1_share_count
		{
			get { return _mon_1_share_count; }
			set { _mon_1_share_count = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"mon_2_share_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint mon_2_share_count
		{
			get { return _mon_2_share_count; }
			set { _mon_2_share_count = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"wish_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint wish_count
		{
			get { return _wish_count; }
			set { _wish_count = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"super_evolution_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint super_evolution_count
		{
			get { return _super_evolution_count; }
			set { _super_evolution_count = value; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgUserSuperEvolutionFestival")]
	[SerializableAttribute()]
	public class MsgUserSuperEvolutionFestival : global::ProtoBuf.IExtensible
	{
		private ulong _festival_id;
		/// <summary>
		/// These three members are signed ints sent as TwosComplement varints, not zigzag. A
		/// negative value such as -1 is sign-extended to 64 bits and costs ten bytes, while 0
		/// equals the default and is not written.
		/// </summary>
		private int _receive_share_reward_idx;
		private int _receive_wish_reward_idx;
		private int _receive_super_evolution_reward_state;
        private ulong _bonus_server_date;
		private global::ProtoBuf.IExtension extensionObject;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"festival_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong festival_id
		{
			get { return _festival_id; }
			set { _festival_id = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"receive_share_reward_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int receive_share_reward_idx
		{
			get { return _receive_share_reward_idx; }
			set { _receive_share_reward_idx = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"receive_wish_reward_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int receive_wish_reward_idx
		{
			get { return _receive_wish_reward_idx; }
			set { _receive_wish_reward_idx = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"receive_super_evolution_reward_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int receive_super_evolution_reward_state
		{
			get { return _receive_super_evolution_reward_state; }
			set { _receive_super_evolution_reward_state = value; }
		}
        /// <summary>
        /// A peer whose contract lacks tag 5 skips it or keeps it as extension data. A reader that
        /// receives no tag 5 leaves bonus_server_date at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"bonus_server_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong bonus_server_date
        {
            get { return _bonus_server_date; }
            set { _bonus_server_date = value; }
        }
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// MsgUserLupinDungeon mixes a fixed-width season uid with varint counters and a signed 64-bit
	/// remaining-HP value.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgUserLupinDungeon")]
	[SerializableAttribute()]
	public class MsgUserLupinDungeon : global::ProtoBuf.IExtensible
	{
		private uint _season_uid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"season_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint season_uid
		{
			get { return _season_uid; }
			set { _season_uid = value; }
		}
		/// <summary>
		/// clue_ticket_count, clue_found_count and cur_boss_level are independent unsigned varints.
		/// Nothing here ties the found count to the ticket count.
		/// </summary>
		private uint _clue_ticket_count;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"clue_ticket_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint clue_ticket_count
		{
			get { return _clue_ticket_count; }
			set { _clue_ticket_count = value; }
		}
		private uint _clue_found_count;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"clue_found_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint clue_found_count
		{
			get { return _clue_found_count; }
			set { _clue_found_count = value; }
		}
		private uint _cur_boss_level;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"cur_boss_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cur_boss_level
		{
			get { return _cur_boss_level; }
			set { _cur_boss_level = value; }
		}
		/// <summary>
		/// cur_boss_remain_hp is a long in two's complement varint form. 1500 takes two bytes, and
		/// any negative value, such as -1, takes ten because no zigzag encoding is applied.
		/// </summary>
		private long _cur_boss_remain_hp;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"cur_boss_remain_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long cur_boss_remain_hp
		{
			get { return _cur_boss_remain_hp; }
			set { _cur_boss_remain_hp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgUserShipModuleUpgrade")]
	[SerializableAttribute()]
	public class MsgUserShipModuleUpgrade : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// _module_type starts at SMT_ENGINE, the same value that DefaultValue names at tag 1. The
		/// serializer omits a module_type of SMT_ENGINE and relies on this initializer to restore
		/// it on read. Changing one without the other would turn SMT_ENGINE into a different value
		/// after a round trip.
		/// </summary>
		private ShipModuleType _module_type = ShipModuleType.SMT_ENGINE;
		private uint _level;
		private uint _exp;
		private global::ProtoBuf.IExtension extensionObject;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"module_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(ShipModuleType.SMT_ENGINE)]
		public ShipModuleType module_type
		{
			get { return _module_type; }
			set { _module_type = value; }
		}
		/// <summary>
		/// level and exp are independent varints. Nothing here keeps exp below a threshold or links
		/// it to level.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
			
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// MsgEventFestival and MsgUserEventFestival use tags 1 to 4 with the same names and encodings,
	/// and the user form adds festival_item at tag 5. Bytes written by one can therefore be read as
	/// the other; a tag 5 read by this class lands in its extension object.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgEventFestival")]
	[SerializableAttribute()]
	public class MsgEventFestival : global::ProtoBuf.IExtensible
	{
		private ulong _festival_id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"festival_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong festival_id
		{
			get { return _festival_id; }
			set { _festival_id = value; }
		}
		private uint _festival_uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"festival_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint festival_uid
		{
			get { return _festival_uid; }
			set { _festival_uid = value; }
		}
		private ulong _start_date;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong start_date
		{
			get { return _start_date; }
			set { _start_date = value; }
		}
		private ulong _end_date;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong end_date
		{
			get { return _end_date; }
			set { _end_date = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// User Messages
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgUserEventFestival")]
	[SerializableAttribute()]
	public class MsgUserEventFestival : global::ProtoBuf.IExtensible
	{
		private ulong _festival_id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"festival_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong festival_id
		{
			get { return _festival_id; }
			set { _festival_id = value; }
		}
		private uint _festival_uid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"festival_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint festival_uid
		{
			get { return _festival_uid; }
			set { _festival_uid = value; }
		}
		private ulong _start_date;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong start_date
		{
			get { return _start_date; }
			set { _start_date = value; }
		}
		private ulong _end_date;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong end_date
		{
			get { return _end_date; }
			set { _end_date = value; }
		}
		/// <summary>
		/// festival_item is fixed-width like festival_uid, so any nonzero value costs four bytes
		/// after its tag.
		/// </summary>
		private uint _festival_item;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"festival_item", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint festival_item
		{
			get { return _festival_item; }
			set { _festival_item = value; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgUserClanBuffItem")]
	[SerializableAttribute()]
	public class MsgUserClanBuffItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// buff is a nested message held by reference and defaulting to null. A null buff is not
		/// written, and a reader that gets no tag 1 leaves it null, so callers must check it before
		/// reading its members. When present, it is written as a length-prefixed embedded message.
		/// </summary>
		private Protocol.MsgClanBuffItem _buff = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Protocol.MsgClanBuffItem buff
		{
			get { return _buff; }
			set { _buff = value; }
		}
		/// <summary>
		/// Nothing here requires start_date to be no later than end_date; both are raw varints.
		/// </summary>
		private ulong _start_date;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong start_date
		{
			get { return _start_date; }
			set { _start_date = value; }
		}
		private ulong _end_date;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong end_date
		{
			get { return _end_date; }
			set { _end_date = value; }
		}
			
		private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgLogAtlasMap")]
	[SerializableAttribute()]
	public class MsgLogAtlasMap : global::ProtoBuf.IExtensible
	{
				/// <summary>
				/// The nested enum has no member with value 0. Without the initializer on _type
				/// below, the field would hold 0, which names neither member.
				/// </summary>
				[global::ProtoBuf.ProtoContractAttribute(Name=@"LogAtlasMapType")]
				public enum LogAtlasMapType
			{
				[global::ProtoBuf.ProtoEnum(Name=@"Add", Value=1)]
				Add = 1,
				[global::ProtoBuf.ProtoEnum(Name=@"Update", Value=2)]
				Update = 2
			}
		
		/// <summary>
		/// The four strings all start as string.Empty to match DefaultValue(""), so any left empty
		/// add no bytes to the message.
		/// </summary>
		private string _sprite_name = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"sprite_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sprite_name
		{
			get { return _sprite_name; }
			set { _sprite_name = value; }
		}
		private string _atlas_name = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"atlas_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string atlas_name
		{
			get { return _atlas_name; }
			set { _atlas_name = value; }
		}
		private string _scene_name = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"scene_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string scene_name
		{
			get { return _scene_name; }
			set { _scene_name = value; }
		}
		private string _prev_atlas_name = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"prev_atlas_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string prev_atlas_name
		{
			get { return _prev_atlas_name; }
			set { _prev_atlas_name = value; }
		}
		/// <summary>
		/// _type starts at Add to match DefaultValue(LogAtlasMapType.Add). An Add record omits tag
		/// 5 entirely and a reader restores Add from this initializer, while Update is written as
		/// the varint 2.
		/// </summary>
		private LogAtlasMapType _type = LogAtlasMapType.Add;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(LogAtlasMapType.Add)]
		public LogAtlasMapType type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Tags run 1, 2, 4 and 5, with 3 unassigned. A tag 3 arriving from a peer maps to no property
	/// and goes to the extension object, and any member later given tag 3 would claim such data.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgUserExplorationState")]
	[SerializableAttribute()]
	public class MsgUserExplorationState : global::ProtoBuf.IExtensible
	{
		private uint _continent_uid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"continent_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint continent_uid
		{
			get { return _continent_uid; }
			set { _continent_uid = value; }
		}
		/// <summary>
		/// monster_slot nests MsgExplorationMonsterSlotData and starts null. It stays null when tag
		/// 2 is absent, so readers must check it before touching the slots.
		/// </summary>
		private Protocol.MsgExplorationMonsterSlotData _monster_slot = null;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"monster_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Protocol.MsgExplorationMonsterSlotData monster_slot
		{
			get { return _monster_slot; }
			set { _monster_slot = value; }
		}
		private uint _lucky_item;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"lucky_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint lucky_item
		{
			get { return _lucky_item; }
			set { _lucky_item = value; }
		}
		/// <summary>
		/// time is a uint varint; the code gives it no unit.
		/// </summary>
		private uint _time;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint time
		{
			get { return _time; }
			set { _time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgExplorationMonsterSlotData")]
	[SerializableAttribute()]
	public class MsgExplorationMonsterSlotData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Slot numbers and tags are offset by one: slot_1 is tag 2 and slot_5 is tag 6, with tag 1
		/// unused. A slot holding 0 is not written, so an empty slot and a missing one look the
		/// same to a reader.
		/// </summary>
		private ulong _slot_1;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"slot_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong slot_1
		{
			get { return _slot_1; }
			set { _slot_1 = value; }
		}
		private ulong _slot_2;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"slot_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong slot_2
		{
			get { return _slot_2; }
			set { _slot_2 = value; }
		}
		private ulong _slot_3;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"slot_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong slot_3
		{
			get { return _slot_3; }
			set { _slot_3 = value; }
		}
		private ulong _slot_4;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"slot_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong slot_4
		{
			get { return _slot_4; }
			set { _slot_4 = value; }
		}
		private ulong _slot_5;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"slot_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong slot_5
		{
			get { return _slot_5; }
			set { _slot_5 = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds a repeated list of nested slot messages, each written as its own length-prefixed entry
	/// under tag 1. The result is a list of lists of monster uids.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgUserSkillBookSelectionSlotList")]
	[SerializableAttribute()]
	public class MsgUserSkillBookSelectionSlotList : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is readonly and prefilled, so reading appends slots in wire order; two slots in
		/// the input become entries 0 and 1. Merging into a used instance adds to the slots already
		/// there.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Protocol.MsgUserSkillBookSelectionSlot> _selection_slots = new global::System.Collections.Generic.List<Protocol.MsgUserSkillBookSelectionSlot>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"selection_slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Protocol.MsgUserSkillBookSelectionSlot> selection_slots
		{
			get { return _selection_slots; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MsgUserSkillBookSelectionSlot")]
	[SerializableAttribute()]
	public class MsgUserSkillBookSelectionSlot : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// monster_uids uses varints, unlike fixed-width uids such as festival_uid, so a uid of
		/// 70000 costs three bytes here. Each element carries its own tag because IsPacked is not
		/// set.
		/// </summary>
		private readonly global::System.Collections.Generic.List<uint> _monster_uids = new global::System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"monster_uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> monster_uids
		{
			get { return _monster_uids; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	

	
	// Xigncode Messages
	// [ Request ]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ReqXignCodeSeed")]
	[SerializableAttribute()]
	public class ReqXignCodeSeed : global::ProtoBuf.IExtensible
	{	
		/// <summary>
		/// This request declares no members, so a fresh instance serializes to zero bytes. Any
		/// fields a peer sends are kept only in this extension object.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
