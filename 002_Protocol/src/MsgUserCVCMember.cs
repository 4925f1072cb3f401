/*
 * Declares protobuf-net message contracts for CVC member and battle history data, clan festival
 * data and gifts, and capture festival season, event and per-user records. Each class is a plain
 * property bag: protobuf-net reads and writes the public properties by their ProtoMember tag and
 * skips any field whose value equals its DefaultValue. A skipped field is never set on read, so it
 * keeps whatever the field initializer gave it. MsgCVCHistoryItem nests MsgUserProfileData and
 * MsgCaptureFestival nests MsgCaptureFestivalSeasonData. Every class keeps fields with unknown
 * tags in its own extension object, so a read-then-write round trip carries them through. No
 * member holds logic, so set the properties before serializing and there is no other call order to
 * follow.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Protocol
{
    /// <summary>
    /// Record for one CVC member. Tags 1–6 carry identity and appearance and tag 7 the clan grade.
    /// Tags 8–19 carry CVC season, phase, battle count, ship, energy, score and date values. Tag
    /// numbers, not property names, identify fields on the wire, so renumbering a member breaks
    /// every peer still using the old number.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUserCVCMember")]
  public class MsgUserCVCMember : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds each instance through this constructor before reading, so the field
    /// initializers below supply the value of every tag that is absent from the stream.
    /// </summary>
    public MsgUserCVCMember() {}
    
    /// <summary>
    /// Tag 1 as a varint. With the DefaultValue of 0, a zero id is not written and reads back as 0,
    /// so 0 cannot be told apart from "not sent".
    /// </summary>
    private ulong _user_id;
    /// <summary>
    /// TwosComplement on an unsigned field is a plain base-128 varint. The value 1 takes one byte,
    /// 300 takes two (0xAC 0x02), and the largest ulong takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

	/// <summary>
	/// Tag 2 varint. Level 0 is omitted from the stream and levels up to 127 cost one data byte.
	/// </summary>
	private uint _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(uint))]
	public uint level
	{
		get { return _level; }
		set { _level = value; }
	}
	
	/// <summary>
	/// Starts as the empty string rather than null, so a reader that never sees tag 3 still gets a
	/// non-null name. An empty name equals the DefaultValue and is not written either.
	/// </summary>
	private string _name = "";
    /// <summary>
    /// DataFormat.Default on a string writes UTF-8 bytes after a varint length. A five-letter ASCII
    /// name costs one tag byte (3&lt;&lt;3|2 = 26), one length byte and five data bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue("")]
	public string name
	{
		get { return _name; }
		set { _name = value; }
	}

	/// <summary>
	/// The initializer and the DefaultValue are both UC_Male. A UC_Male value is left off the wire,
	/// and the reader lands on UC_Male through this initializer. Changing one without the other
	/// would make an omitted field read back as a different value.
	/// </summary>
	private UserCharType _char_type = UserCharType.UC_Male;
    /// <summary>
    /// Enums are written as the varint of their underlying number. Renumbering a UserCharType
    /// member changes what already-stored or in-flight data decodes to.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"char_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(UserCharType.UC_Male)]
	public UserCharType char_type
	{
		get { return _char_type; }
		set { _char_type = value; }
	}
	
	/// <summary>
	/// Same pairing as char_type: UCS_Skin1 is both the starting value and the value that is never
	/// written.
	/// </summary>
	private UserCharSkinType _skin_type = UserCharSkinType.UCS_Skin1;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skin_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(UserCharSkinType.UCS_Skin1)]
	public UserCharSkinType skin_type
	{
		get { return _skin_type; }
		set { _skin_type = value; }
	}

	/// <summary>
	/// Tag 6 varint. An icon uid of 0 is not sent and reads back as 0.
	/// </summary>
	private uint _user_profile_icon_uid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_profile_icon_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(uint))]
	public uint user_profile_icon_uid
	{
		get { return _user_profile_icon_uid; }
		set { _user_profile_icon_uid = value; }
	}
	
	/// <summary>
	/// Tag 7, written as the varint of the enum's number. A value equal to the DefaultValue
	/// CMG_Apprentice is not written.
	/// </summary>
	private ClanMemberGrade _member_grade;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"member_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ClanMemberGrade.CMG_Apprentice)]
    public ClanMemberGrade member_grade
    {
    	get { return _member_grade; }
		set { _member_grade = value; }
	}
		
	/// <summary>
	/// Tag 8 length-prefixed UTF-8, initialized to empty like name. An empty message costs nothing
	/// on the wire.
	/// </summary>
	private string _cvc_message = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"cvc_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue("")]
	public string cvc_message
	{
		get { return _cvc_message; }
		set { _cvc_message = value; }
	}

	/// <summary>
	/// Tag 9 varint. An index of 0 is omitted.
	/// </summary>
	private uint _cvc_season_idx;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"cvc_season_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(uint))]
	public uint cvc_season_idx
	{
		get { return _cvc_season_idx; }
		set { _cvc_season_idx = value; }
	}
	
	/// <summary>
	/// Signed, but written as TwosComplement rather than ZigZag. Zero is omitted and small positive
	/// scores take one or two bytes, while any negative score, even -1, takes the full ten varint
	/// bytes.
	/// </summary>
	private long _last_season_score;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"last_season_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(long))]
	public long last_season_score
	{
		get { return _last_season_score; }
		set { _last_season_score = value; }
	}
	
	/// <summary>
	/// Tag 11 varint. Phase 0 is not written, so a reader cannot distinguish phase 0 from an absent
	/// phase.
	/// </summary>
	private uint _phase;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(uint))]
	public uint phase
	{
		get { return _phase; }
		set { _phase = value; }
	}

	/// <summary>
	/// Tag 12 varint. A count of 0 is omitted and reads back as 0.
	/// </summary>
	private uint _remain_battle_count;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"remain_battle_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(uint))]
	public uint remain_battle_count
	{
		get { return _remain_battle_count; }
		set { _remain_battle_count = value; }
	}
	
	/// <summary>
	/// Tag 13 varint, paired with ship_name at tag 14. The two are written independently, so either
	/// may be present without the other.
	/// </summary>
	private uint _ship_uid;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"ship_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(uint))]
	public uint ship_uid
	{
		get { return _ship_uid; }
		set { _ship_uid = value; }
	}
	
	/// <summary>
	/// Tag 14 length-prefixed string, starting empty so an absent name reads as "" rather than
	/// null.
	/// </summary>
	private string _ship_name = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ship_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue("")]
	public string ship_name
	{
		get { return _ship_name; }
		set { _ship_name = value; }
	}

 	/// <summary>
 	/// Tag 15 varint. Zero energy is not sent.
 	/// </summary>
 	private uint _cvc_energy;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"cvc_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(uint))]
	public uint cvc_energy
	{
		get { return _cvc_energy; }
		set { _cvc_energy = value; }
	}
	
	/// <summary>
	/// Unlike last_season_score this is unsigned, so it cannot hold a negative value. It is a
	/// varint under tag 16 and is omitted at 0.
	/// </summary>
	private uint _score;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(uint))]
	public uint score
	{
		get { return _score; }
		set { _score = value; }
	}
	
	/// <summary>
	/// Tag 17 varint. A count of 0 is omitted.
	/// </summary>
	private uint _total_attack_count;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"total_attack_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(uint))]
	public uint total_attack_count
	{
		get { return _total_attack_count; }
		set { _total_attack_count = value; }
	}
		
	/// <summary>
	/// Tag 18 varint holding a ulong. A zero value is not written, so 0 doubles as "no date".
	/// </summary>
	private ulong _battle_start_date;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"battle_start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(ulong))]
	public ulong battle_start_date
	{
		get { return _battle_start_date; }
		set { _battle_start_date = value; }
	}
		
	/// <summary>
	/// Tag 19 varint, with the same zero-means-omitted rule as battle_start_date.
	/// </summary>
	private ulong _reg_date;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"reg_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(ulong))]
	public ulong reg_date
	{
		get { return _reg_date; }
		set { _reg_date = value; }
	}
	
    
    /// <summary>
    /// Starts null. protobuf-net stores here the raw bytes of any tag this class does not declare
    /// while reading, and writes them back on the next serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to Extensible.GetExtensionObject, which creates the store on first use when
    /// createIfMissing is true. Implementing the interface explicitly keeps this method off the
    /// class's public surface.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// One CVC battle record. It holds the attacker and defender profiles as nested messages, plus
    /// the battle id, the user's ship uid, the result, the start time and the score gained.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCVCHistoryItem")]
    public class MsgCVCHistoryItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Used by protobuf-net to create the instance before reading. Both profile properties stay
        /// null until their tags arrive.
        /// </summary>
        public MsgCVCHistoryItem() { }

        /// <summary>
        /// Nested message written length-prefixed under tag 1. When null, nothing is written, and a
        /// reader that does not see tag 1 leaves it null, so callers must allow for a missing
        /// profile.
        /// </summary>
        private MsgUserProfileData _attack_user_profile_data = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"attack_user_profile_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(MsgUserProfileData))]
        public MsgUserProfileData attack_user_profile_data
        {
            get { return _attack_user_profile_data; }
            set { _attack_user_profile_data = value; }
        }
        
        /// <summary>
        /// Same handling as attack_user_profile_data under tag 2. A MsgUserProfileData is created
        /// on read only when tag 2 is present.
        /// </summary>
        private MsgUserProfileData _defence_user_profile_data = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"defence_user_profile_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(MsgUserProfileData))]
        public MsgUserProfileData defence_user_profile_data
        {
            get { return _defence_user_profile_data; }
            set { _defence_user_profile_data = value; }
        }            

        /// <summary>
        /// Tag 3 varint. An id of 0 is not written.
        /// </summary>
        private ulong _battle_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"battle_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }
    
        /// <summary>
        /// Tag 4 varint. A uid of 0 is omitted.
        /// </summary>
        private uint _user_ship_uid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_ship_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint user_ship_uid
        {
            get { return _user_ship_uid; }
            set { _user_ship_uid = value; }
        }

        /// <summary>
        /// Written as the varint of the enum's number under tag 5. A value equal to BERT_None is
        /// not written.
        /// </summary>
        private BattleEndResultType _result;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(BattleEndResultType.BERT_None)]
        public BattleEndResultType result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// A signed long, unlike the ulong date fields elsewhere in this namespace. A negative time
        /// still encodes, but as a ten-byte varint because the format is TwosComplement, not
        /// ZigZag.
        /// </summary>
        private long _battle_start_time;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"battle_start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long battle_start_time
        {
            get { return _battle_start_time; }
            set { _battle_start_time = value; }
        }
    
        /// <summary>
        /// Tag 7 varint. A gain of 0 is omitted.
        /// </summary>
        private uint _gain_score;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"gain_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gain_score
        {
            get { return _gain_score; }
            set { _gain_score = value; }
        }        

        /// <summary>
        /// Holds unknown-tag data for this message, with the same lazy creation as in
        /// MsgUserCVCMember.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Clan festival counters tied to a gacha event id. It holds summons, a hero essence uid with
    /// its count, gifts sent and rewards.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgClanFestivalData")]
    public class MsgClanFestivalData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Instances start with every counter at 0, matching each DefaultValue, so a freshly built
        /// message serializes to zero bytes.
        /// </summary>
        public MsgClanFestivalData() {}

        /// <summary>
        /// Tag 1 varint holding a ulong. An id of 0 is not written.
        /// </summary>
        private ulong _gacha_event_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gacha_event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong gacha_event_id
        {
            get { return _gacha_event_id; }
            set { _gacha_event_id = value; }
        }
    
        /// <summary>
        /// Tag 2 varint. A count of 0 is omitted.
        /// </summary>
        private uint _summon_count;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"summon_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint summon_count
        {
            get { return _summon_count; }
            set { _summon_count = value; }
        }

        /// <summary>
        /// FixedSize makes this a fixed32 field, so every nonzero uid costs exactly four data
        /// bytes. That is smaller than a varint only from 2^28 (268,435,456) up. Switching the
        /// format changes the wire type (5 instead of 0) for tag 3, so both ends must agree.
        /// </summary>
        private uint _hero_essence_uid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hero_essence_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hero_essence_uid
        {
            get { return _hero_essence_uid; }
            set { _hero_essence_uid = value; }
        }
    
        /// <summary>
        /// Tag 4 varint. A count of 0 is omitted.
        /// </summary>
        private uint _hero_essence_count;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hero_essence_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hero_essence_count
        {
            get { return _hero_essence_count; }
            set { _hero_essence_count = value; }
        }
            
        /// <summary>
        /// Tag 5 varint. A count of 0 is omitted.
        /// </summary>
        private uint _send_gift_count;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"send_gift_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint send_gift_count
        {
            get { return _send_gift_count; }
            set { _send_gift_count = value; }
        }
    
        /// <summary>
        /// Tag 6 varint. A count of 0 is omitted.
        /// </summary>
        private uint _reward_count;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reward_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint reward_count
        {
            get { return _reward_count; }
            set { _reward_count = value; }
        }
        
        /// <summary>
        /// Holds unknown-tag data for this message, created on demand through the method below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One clan festival gift: its own id, the gacha event id, the gift uid, the sender's name and
    /// level, and a creation date value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgClanFestivalGift")]
    public class MsgClanFestivalGift : global::ProtoBuf.IExtensible
    {
        public MsgClanFestivalGift() {}

        /// <summary>
        /// Tag 1 varint holding a ulong, omitted when 0.
        /// </summary>
        private ulong _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// Tag 2 here, whereas the same-named field is tag 1 in MsgClanFestivalData. Tags are
        /// scoped to each message, so the two do not clash.
        /// </summary>
        private ulong _gacha_event_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gacha_event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong gacha_event_id
        {
            get { return _gacha_event_id; }
            set { _gacha_event_id = value; }
        }

        /// <summary>
        /// fixed32 like hero_essence_uid: four data bytes per nonzero uid, with wire type 5 under
        /// tag 3.
        /// </summary>
        private uint _clan_festival_gift_uid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clan_festival_gift_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint clan_festival_gift_uid
        {
            get { return _clan_festival_gift_uid; }
            set { _clan_festival_gift_uid = value; }
        }

        /// <summary>
        /// Tag 4 length-prefixed UTF-8, starting empty so an absent sender name reads as "" rather
        /// than null.
        /// </summary>
        private string _sender_name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sender_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sender_name
        {
            get { return _sender_name; }
            set { _sender_name = value; }
        }

        /// <summary>
        /// Tag 5 varint. A level of 0 is omitted.
        /// </summary>
        private uint _sender_lev;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sender_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sender_lev
        {
            get { return _sender_lev; }
            set { _sender_lev = value; }
        }
    
        /// <summary>
        /// Tag 6 varint holding a ulong. A zero value is not written.
        /// </summary>
        private ulong _create_date;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"create_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong create_date
        {
            get { return _create_date; }
            set { _create_date = value; }
        }
        
        /// <summary>
        /// Holds unknown-tag data for this message, created on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One gift sender's entry for a gacha event. name, char_type, skin_type and
    /// user_profile_icon_uid use the same tags 3–6, formats and defaults as in MsgUserCVCMember,
    /// while tags 1–2 carry user_id and gacha_event_id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgClanFestivalGiftSendData")]
    public class MsgClanFestivalGiftSendData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Used by protobuf-net before reading. The initializers give appearance fields of UC_Male
        /// and UCS_Skin1 when tags 4 and 5 are absent.
        /// </summary>
        public MsgClanFestivalGiftSendData() { }
        
        /// <summary>
        /// Tag 1 varint holding a ulong. An id of 0 is not written.
        /// </summary>
        private ulong _user_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
                
        /// <summary>
        /// Tag 2 varint holding a ulong, omitted when 0.
        /// </summary>
        private ulong _gacha_event_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gacha_event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong gacha_event_id
        {
            get { return _gacha_event_id; }
            set { _gacha_event_id = value; }
        }
	
        /// <summary>
        /// Tag 3 length-prefixed string, starting empty rather than null.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Initializer and DefaultValue are both UC_Male, so that value is never written and is
        /// restored by the initializer on read.
        /// </summary>
        private UserCharType _char_type = UserCharType.UC_Male;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"char_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(UserCharType.UC_Male)]
        public UserCharType char_type
        {
            get { return _char_type; }
            set { _char_type = value; }
        }

        /// <summary>
        /// Initializer and DefaultValue are both UCS_Skin1, following the same round-trip rule as
        /// char_type.
        /// </summary>
        private UserCharSkinType _skin_type = UserCharSkinType.UCS_Skin1;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skin_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(UserCharSkinType.UCS_Skin1)]
        public UserCharSkinType skin_type
        {
            get { return _skin_type; }
            set { _skin_type = value; }
        }

        /// <summary>
        /// Tag 6 varint. An icon uid of 0 is omitted.
        /// </summary>
        private uint _user_profile_icon_uid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_profile_icon_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint user_profile_icon_uid
        {
            get { return _user_profile_icon_uid; }
            set { _user_profile_icon_uid = value; }
        }

        /// <summary>
        /// A bool with DataFormat.Default goes out as a one-byte varint. false matches both the
        /// initializer and the DefaultValue, so only true is written, costing two bytes: tag 7 (56)
        /// and 1.
        /// </summary>
        private bool _is_master = false;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_master", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_master
        {
            get { return _is_master; }
            set { _is_master = value; }
        }
    
        /// <summary>
        /// Tag 8 varint. A count of 0 is omitted.
        /// </summary>
        private uint _send_gift_count;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"send_gift_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint send_gift_count
        {
            get { return _send_gift_count; }
            set { _send_gift_count = value; }
        }		

        /// <summary>
        /// Holds unknown-tag data for this message, created on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }    
    
    /// <summary>
    /// One capture festival season. It holds an id, a festival uid, an image string, a list of
    /// share link strings and four date values named eve, capture start, finale start and end.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCaptureFestivalSeasonData")]
    public class MsgCaptureFestivalSeasonData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Used by protobuf-net before reading. share_link_urls is already an empty list at this
        /// point, so it is never null.
        /// </summary>
        public MsgCaptureFestivalSeasonData() { }
        
        /// <summary>
        /// Tag 1 varint holding a ulong. An id of 0 is not written.
        /// </summary>
        private ulong _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// fixed32 under tag 2: four data bytes for any nonzero uid, wire type 5.
        /// </summary>
        private uint _capture_festival_uid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"capture_festival_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint capture_festival_uid
        {
            get { return _capture_festival_uid; }
            set { _capture_festival_uid = value; }
        }

        /// <summary>
        /// Tag 3 length-prefixed UTF-8, starting empty. An empty string is not written.
        /// </summary>
        private string _img_url = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"img_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string img_url
        {
            get { return _img_url; }
            set { _img_url = value; }
        }

        /// <summary>
        /// Repeated string under tag 4, written as one length-prefixed entry per item in list
        /// order. An empty list writes nothing. Because there is no setter and the field is
        /// readonly, protobuf-net adds decoded items to this existing list, so deserializing into
        /// an instance that already has items appends to them.
        /// </summary>
        private readonly List<string> _share_link_urls = new List<string>();
        [global::ProtoBuf.ProtoMember(4, Name=@"share_link_urls")]
        public List<string> share_link_urls
        {
            get { return _share_link_urls; }
        }

  
        /// <summary>
        /// Tag 5 varint holding a ulong. A zero value is omitted.
        /// </summary>
        private ulong _eve_date;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"eve_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong eve_date
        {
            get { return _eve_date; }
            set { _eve_date = value; }
        }        
      
        /// <summary>
        /// Tag 6 varint. A zero value is not written.
        /// </summary>
        private ulong _capture_start_date;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"capture_start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong capture_start_date
        {
            get { return _capture_start_date; }
            set { _capture_start_date = value; }
        }

        /// <summary>
        /// Tag 7 varint. A zero value is not written.
        /// </summary>
        private ulong _finale_start_date;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"finale_start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong finale_start_date
        {
            get { return _finale_start_date; }
            set { _finale_start_date = value; }
        }   

        /// <summary>
        /// Tag 8 varint. A zero value is not written.
        /// </summary>
        private ulong _end_date;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }        
        
        /// <summary>
        /// Holds unknown-tag data for this message, created on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Capture festival summary: a nested MsgCaptureFestivalSeasonData plus the season's capture
    /// score, share count and event message count. The three counters also appear in
    /// MsgUserCaptureFestival, but under tags 3–5 rather than 2–4 here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCaptureFestival")]
    public class MsgCaptureFestival : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Used by protobuf-net before reading. season_data stays null unless tag 1 arrives.
        /// </summary>
        public MsgCaptureFestival() {}

        /// <summary>
        /// Nested message written length-prefixed under tag 1. Null writes nothing and reads back
        /// as null, so callers must check it before reaching its dates or share links.
        /// </summary>
        private MsgCaptureFestivalSeasonData _season_data = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"season_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(MsgCaptureFestivalSeasonData))]
        public MsgCaptureFestivalSeasonData season_data
        {
            get { return _season_data; }
            set { _season_data = value; }
        }
        
        /// <summary>
        /// Tag 2 here but tag 3 in MsgUserCaptureFestival. Copying between the two by tag number
        /// instead of by property would mix up fields.
        /// </summary>
        private uint _season_capture_score;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"season_capture_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint season_capture_score
        {
            get { return _season_capture_score; }
            set { _season_capture_score = value; }
        }

        /// <summary>
        /// Tag 3 varint. A count of 0 is omitted.
        /// </summary>
        private uint _season_share_count;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"season_share_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint season_share_count
        {
            get { return _season_share_count; }
            set { _season_share_count = value; }
        }
    
        /// <summary>
        /// Tag 4 varint. A count of 0 is omitted.
        /// </summary>
        private uint _season_event_message_count;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"season_event_message_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint season_event_message_count
        {
            get { return _season_event_message_count; }
            set { _season_event_message_count = value; }
        }
    
        /// <summary>
        /// Holds unknown-tag data for this message, created on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A capture festival event message: two length-prefixed strings, name under tag 1 and message
    /// under tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCaptureFestivalEventMessage")]
    public class MsgCaptureFestivalEventMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Used by protobuf-net before reading. Both strings start empty, so absent tags read back
        /// as "" rather than null.
        /// </summary>
        public MsgCaptureFestivalEventMessage() { }

        /// <summary>
        /// Tag 1 UTF-8 string. An empty name is not written.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Tag 2 UTF-8 string. An empty message is not written, so a message with both fields empty
        /// serializes to zero bytes.
        /// </summary>
        private string _message = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        
        /// <summary>
        /// Holds unknown-tag data for this message, created on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Per-user capture festival state. It holds the festival id, lucky tickets, the user's season
    /// score, share and event message counts, and the two last-bonus date values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUserCaptureFestival")]
    public class MsgUserCaptureFestival : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Used by protobuf-net before reading. Every field starts at 0, matching its DefaultValue.
        /// </summary>
        public MsgUserCaptureFestival() {}

        /// <summary>
        /// Tag 1 varint holding a ulong. An id of 0 is not written.
        /// </summary>
        private ulong _capture_festival_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"capture_festival_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong capture_festival_id
        {
            get { return _capture_festival_id; }
            set { _capture_festival_id = value; }
        }

        /// <summary>
        /// Tag 2 varint. Zero tickets are omitted and read back as 0.
        /// </summary>
        private uint _lucky_ticket;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lucky_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint lucky_ticket
        {
            get { return _lucky_ticket; }
            set { _lucky_ticket = value; }
        }

        /// <summary>
        /// Tag 3 here, one higher than the same-named field in MsgCaptureFestival, because tag 2 is
        /// taken by lucky_ticket.
        /// </summary>
        private uint _season_capture_score;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"season_capture_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint season_capture_score
        {
            get { return _season_capture_score; }
            set { _season_capture_score = value; }
        }

        /// <summary>
        /// Tag 4 varint. A count of 0 is omitted.
        /// </summary>
        private uint _season_share_count;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"season_share_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint season_share_count
        {
            get { return _season_share_count; }
            set { _season_share_count = value; }
        }
    
        /// <summary>
        /// Tag 5 varint. A count of 0 is omitted.
        /// </summary>
        private uint _season_event_message_count;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"season_event_message_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint season_event_message_count
        {
            get { return _season_event_message_count; }
            set { _season_event_message_count = value; }
        }
        
        /// <summary>
        /// Tag 6 varint holding a ulong. A zero value is not written, so 0 doubles as "never".
        /// </summary>
        private ulong _last_bonus_ticket_date;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_bonus_ticket_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong last_bonus_ticket_date
        {
            get { return _last_bonus_ticket_date; }
            set { _last_bonus_ticket_date = value; }
        }

        /// <summary>
        /// Tag 7 varint, with the same zero-means-omitted rule as last_bonus_ticket_date.
        /// </summary>
        private ulong _last_bonus_chip_date;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"last_bonus_chip_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong last_bonus_chip_date
        {
            get { return _last_bonus_chip_date; }
            set { _last_bonus_chip_date = value; }
        }
        
        /// <summary>
        /// Holds unknown-tag data for this message, created on demand through
        /// Extensible.GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
