/*
 * Defines request messages for protobuf-net. Each class only holds data: its public properties map
 * to numbered protocol buffer fields, and the serializer does all reading and writing. A caller
 * creates a request, sets its scalar properties or adds to its getter-only lists, then passes it
 * to protobuf-net, and the receiver decodes the same tag numbers. Each class keeps a private
 * extension object where protobuf-net stores fields it cannot match to a known tag, so they
 * survive a read-then-write round trip. Classes with no properties encode to an empty payload
 * unless extension data is present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
	
	/// <summary>
	/// Has no fields of its own, so the message type alone carries the request; the contract Name
	/// is not written into the encoded bytes, where only tag numbers travel.
	/// </summary>
	[ProtoContract(Name="ReqGetRejoinClanReward")]
	[Serializable]
	public class ReqGetRejoinClanReward : IExtensible
	{
		/// <summary>
		/// Stays null until protobuf-net asks for it with createIfMissing set, which happens when
		/// unknown fields are met during a read.
		/// </summary>
		private IExtension extensionObject;
		public ReqGetRejoinClanReward(){}
		
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through
        /// IExtensible. Extensible.GetExtensionObject creates the store on demand when
        /// createIfMissing is true; otherwise it returns what is already held, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Like the clan reward request, this carries nothing but its type.
	/// </summary>
	[ProtoContract(Name="ReqSuperEvolutionFestivalInfo")]
	[Serializable]
	public class ReqSuperEvolutionFestivalInfo : IExtensible
	{
		private IExtension extensionObject;
		public ReqSuperEvolutionFestivalInfo(){}
		
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqShareSuperEvolutionFestival")]
	[Serializable]
	public class ReqShareSuperEvolutionFestival : IExtensible
	{
		private uint _select_monster;
		private IExtension extensionObject;
		public ReqShareSuperEvolutionFestival(){}
		
		/// <summary>
		/// FixedSize writes the uint as fixed32, always four bytes after the tag, so a value of 300
		/// costs four bytes here where a varint would need two (0xAC 0x02). Because IsRequired is
		/// false and the default is zero, a value of 0 is not written, and an absent field reads
		/// back as 0, so the receiver cannot tell an unset value from zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="select_monster", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(uint))]
		public uint select_monster
		{
			get { return _select_monster; }
			set { _select_monster = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqSendSuperEvolutionFestivalWishMessage")]
	[Serializable]
	public class ReqSendSuperEvolutionFestivalWishMessage : IExtensible
	{
		private MsgCaptureFestivalEventMessage _wish_message;
		private IExtension extensionObject;
		public ReqSendSuperEvolutionFestivalWishMessage(){}
		
		/// <summary>
		/// Written as a length-delimited nested message. A null value is skipped, and if the tag is
		/// absent on read the property stays null, so code reading a decoded request must allow for
		/// a missing message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="wish_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public MsgCaptureFestivalEventMessage wish_message
		{
			get { return _wish_message; }
			set { _wish_message = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Field-less request; an encoded instance is empty apart from any preserved extension data.
	/// </summary>
	[ProtoContract(Name="ReqGetSuperEvolutionFestivalWishMessages")]
	[Serializable]
	public class ReqGetSuperEvolutionFestivalWishMessages : IExtensible
	{
		private IExtension extensionObject;
		public ReqGetSuperEvolutionFestivalWishMessages(){}
		
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqGetSuperEvolutionFestivalBonus")]
	[Serializable]
	public class ReqGetSuperEvolutionFestivalBonus : IExtensible
	{
		private IExtension extensionObject;
		public ReqGetSuperEvolutionFestivalBonus(){}
		
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqUserShipModuleUpgrade")]
	[Serializable]
	public class ReqUserShipModuleUpgrade : IExtensible
	{
		private IExtension extensionObject;
		/// <summary>
		/// The field starts at SMT_ENGINE, the same value the DefaultValue attribute declares. An
		/// untouched request and one explicitly set to the engine therefore both omit field 1, and
		/// a reader built from this class gets SMT_ENGINE either way. Changing the initializer
		/// without the attribute, or the reverse, would make an omitted field decode to a different
		/// module than the sender held.
		/// </summary>
		private ShipModuleType _type = ShipModuleType.SMT_ENGINE;
		/// <summary>
		/// Created once and never replaced. protobuf-net appends decoded items to the existing
		/// list, so deserializing into a reused instance adds to earlier entries rather than
		/// replacing them.
		/// </summary>
		private readonly List<MsgUidAndAmount> _materials = new List<MsgUidAndAmount>();
		public ReqUserShipModuleUpgrade(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(ShipModuleType.SMT_ENGINE)]
		public ShipModuleType type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Each MsgUidAndAmount is written as its own length-delimited field 2 entry, in list
		/// order. An empty list writes nothing, and duplicate entries are sent as they are.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="materials", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MsgUidAndAmount> materials
		{
			// Getter only: callers fill the request by adding to the returned list, never by
			// assigning a new one.
			get { return _materials; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries no parameters; the request type is the whole message.
	/// </summary>
	[ProtoContract(Name="ReqExtendUserRuneInven")]
	[Serializable]
	public class ReqExtendUserRuneInven : IExtensible
	{
		private IExtension extensionObject;
		public ReqExtendUserRuneInven(){}
		
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqExtendUserEquipInven")]
	[Serializable]
	public class ReqExtendUserEquipInven : IExtensible
	{
		private IExtension extensionObject;
		public ReqExtendUserEquipInven(){}
		
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Empty request; only its type is meaningful on the wire.
	/// </summary>
	[ProtoContract(Name="ReqRewardColossus")]
	[Serializable]
	public class ReqRewardColossus : IExtensible
	{
		private IExtension extensionObject;
		public ReqRewardColossus(){}
		
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqResetEntryColossus")]
	[Serializable]
	public class ReqResetEntryColossus : IExtensible
	{
		private uint _stage_uid;
		private IExtension extensionObject;
		public ReqResetEntryColossus(){}
		
		/// <summary>
		/// Uses the same fixed32 encoding as select_monster, so every stage id costs four bytes and
		/// 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="stage_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(uint))]
		public uint stage_uid
		{
			get { return _stage_uid; }
			set { _stage_uid = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqGetClanEmblem")]
	[Serializable]
	public class ReqGetClanEmblem : IExtensible
	{
		private uint _emblem_uid;
		private IExtension extensionObject;
		public ReqGetClanEmblem(){}
		
		/// <summary>
		/// Fixed32 like the other uid fields in this file; an emblem uid of 0 is indistinguishable
		/// from no value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="emblem_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(uint))]
		public uint emblem_uid
		{
			get { return _emblem_uid; }
			set { _emblem_uid = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Three varint fields identify a monster, a part slot and an item. A ulong varint takes one
	/// byte for values below 128 and up to ten bytes for the largest values.
	/// </summary>
	[ProtoContract(Name="ReqEquipEquip")]
	[Serializable]
	public class ReqEquipEquip : IExtensible
	{
		private ulong _user_monster_id;
		private EquipPartType _part_type;
		private ulong _equip_id;
		private IExtension extensionObject;
		public ReqEquipEquip(){}
		
		/// <summary>
		/// TwosComplement on an unsigned type is a plain varint with no zigzag step, so the encoded
		/// size grows with the magnitude of the id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="user_monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong user_monster_id
		{
			get { return _user_monster_id; }
			set { _user_monster_id = value; }
		}
		/// <summary>
		/// The enum is written as a varint of its numeric value. A value equal to EPT_None is not
		/// written, and an absent field leaves the property at its initial value, the enum's zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="part_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(EquipPartType.EPT_None)]
		public EquipPartType part_type
		{
			get { return _part_type; }
			set { _part_type = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong equip_id
		{
			get { return _equip_id; }
			set { _equip_id = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Uses the same tags 1 and 2 as ReqEquipEquip for the monster and part, but has no item field.
	/// </summary>
	[ProtoContract(Name="ReqUnequipEquip")]
	[Serializable]
	public class ReqUnequipEquip : IExtensible
	{
		private ulong _user_monster_id;
		private EquipPartType _part_type;
		private IExtension extensionObject;
		public ReqUnequipEquip(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="user_monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong user_monster_id
		{
			get { return _user_monster_id; }
			set { _user_monster_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="part_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(EquipPartType.EPT_None)]
		public EquipPartType part_type
		{
			get { return _part_type; }
			set { _part_type = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name="ReqSellEquip")]
	[Serializable]
	public class ReqSellEquip : IExtensible
	{
		private IExtension extensionObject;
		/// <summary>
		/// Not packed, so each id gets its own tag byte: ids 5 and 300 encode as 08 05 08 AC 02,
		/// five bytes in all. The list does no de-duplication or ordering.
		/// </summary>
		private readonly List<ulong> _equip_ids = new List<ulong>();
		public ReqSellEquip(){}
		
		[global::ProtoBuf.ProtoMember(1, Name="equip_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<ulong> equip_ids
		{
			get { return _equip_ids; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqSetLockEquip")]
	[Serializable]
	public class ReqSetLockEquip : IExtensible
	{
		private ulong _equip_id;
		private bool _locked;
		private IExtension extensionObject;
		public ReqSetLockEquip(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong equip_id
		{
			get { return _equip_id; }
			set { _equip_id = value; }
		}
		/// <summary>
		/// A bool is a varint 0 or 1. False equals the default and is not written, so an unlock
		/// request sends no field 2 at all and relies on absence reading as false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="locked", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool locked
		{
			get { return _locked; }
			set { _locked = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Four independent scalars. If every one is zero or false, the encoded message is empty,
	/// because each equals its declared default.
	/// </summary>
	[ProtoContract(Name="ReqMakeEquip")]
	[Serializable]
	public class ReqMakeEquip : IExtensible
	{
		private uint _part;
		private uint _grade;
		private bool _use_grade_up;
		private uint _lucky_grade;
		private IExtension extensionObject;
		public ReqMakeEquip(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint part
		{
			get { return _part; }
			set { _part = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint grade
		{
			get { return _grade; }
			set { _grade = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="use_grade_up", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool use_grade_up
		{
			get { return _use_grade_up; }
			set { _use_grade_up = value; }
		}
		/// <summary>
		/// Like part and grade, a lucky_grade of 0 is omitted rather than sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="lucky_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint lucky_grade
		{
			get { return _lucky_grade; }
			set { _lucky_grade = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqUpgradeEquip")]
	[Serializable]
	public class ReqUpgradeEquip : IExtensible
	{
		private ulong _equip_id;
		private IExtension extensionObject;
		/// <summary>
		/// The two material lists use separate tags 2 and 3 and are filled independently. Either or
		/// both may be empty, and nothing here checks that an id does not also appear as equip_id.
		/// </summary>
		private readonly List<ulong> _material_equip_ids = new List<ulong>();
		private readonly List<MsgUidAndAmount> _material_exp_stones = new List<MsgUidAndAmount>();
		public ReqUpgradeEquip(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong equip_id
		{
			get { return _equip_id; }
			set { _equip_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, Name="material_equip_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<ulong> material_equip_ids
		{
			get { return _material_equip_ids; }
		}
		[global::ProtoBuf.ProtoMember(3, Name="material_exp_stones", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MsgUidAndAmount> material_exp_stones
		{
			get { return _material_exp_stones; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqViewRewardedVideo")]
	[Serializable]
	public class ReqViewRewardedVideo : IExtensible
	{
		/// <summary>
		/// Fixed32 encoded, so the ad item uid always takes four bytes when non-zero.
		/// </summary>
		private uint _ad_item_uid;
		private IExtension extensionObject;
		public ReqViewRewardedVideo(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ad_item_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(uint))]
		public uint ad_item_uid
		{
			get { return _ad_item_uid; }
			set { _ad_item_uid = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqViewVideoForGift")]
	[Serializable]
	public class ReqViewVideoForGift : IExtensible
	{
		/// <summary>
		/// A varint ulong, unlike the fixed32 uids above, so small gift ids encode in one or two
		/// bytes.
		/// </summary>
		private ulong _gift_id;
		private IExtension extensionObject;
		public ReqViewVideoForGift(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="gift_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong gift_id
		{
			get { return _gift_id; }
			set { _gift_id = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqLogAtlasMap")]
	[Serializable]
	public class ReqLogAtlasMap : IExtensible
	{
		private IExtension extensionObject;
		/// <summary>
		/// Additions and updates travel under separate tags with the same element type. The
		/// serializer does not check that an entry appears in only one list.
		/// </summary>
		private readonly List<MsgLogAtlasMap> _add_list = new List<MsgLogAtlasMap>();
		private readonly List<MsgLogAtlasMap> _update_list = new List<MsgLogAtlasMap>();
		public ReqLogAtlasMap(){}
		
		[global::ProtoBuf.ProtoMember(1, Name="add_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MsgLogAtlasMap> add_list
		{
			get { return _add_list; }
		}
		[global::ProtoBuf.ProtoMember(2, Name="update_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MsgLogAtlasMap> update_list
		{
			get { return _update_list; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Empty request that carries no filter, only its type.
	/// </summary>
	[ProtoContract(Name="ReqGetLogAtlasMapAll")]
	[Serializable]
	public class ReqGetLogAtlasMapAll : IExtensible
	{
		private IExtension extensionObject;
		public ReqGetLogAtlasMapAll(){}
		
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqGetPayBackReward")]
	[Serializable]
	public class ReqGetPayBackReward : IExtensible
	{
		private uint _uid;
		private uint _number;
		/// <summary>
		/// Initialized to match the declared default, so an untouched code is not written and a
		/// decoded request without field 3 keeps the same initial value.
		/// </summary>
		private string _currencyCode = string.Empty;
		private IExtension extensionObject;
		public ReqGetPayBackReward(){}
		
		/// <summary>
		/// Unlike the fixed32 uids elsewhere, uid and number are varints: values below 128 take one
		/// byte, and 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint number
		{
			get { return _number; }
			set { _number = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="currencyCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string currencyCode
		{
			get { return _currencyCode; }
			set { _currencyCode = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// No fields; the request is identified by type alone.
	/// </summary>
	[ProtoContract(Name="ReqUserPaymentData")]
	[Serializable]
	public class ReqUserPaymentData : IExtensible
	{
		private IExtension extensionObject;
		public ReqUserPaymentData(){}
		
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqSkillBookFusion")]
	[Serializable]
	public class ReqSkillBookFusion : IExtensible
	{
		/// <summary>
		/// The two book uids are separate varint fields with tags 1 and 2. Setting both to the same
		/// value is not prevented here.
		/// </summary>
		private uint _book_uid1;
		private uint _book_uid2;
		private IExtension extensionObject;
		public ReqSkillBookFusion(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="book_uid1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint book_uid1
		{
			get { return _book_uid1; }
			set { _book_uid1 = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="book_uid2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint book_uid2
		{
			get { return _book_uid2; }
			set { _book_uid2 = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[ProtoContract(Name="ReqSaveSkillBookSelections")]
	[Serializable]
	public class ReqSaveSkillBookSelections : IExtensible
	{
		/// <summary>
		/// Declared before the list, but wire order follows tag numbers, not field order:
		/// monster_uids is tag 1 and grade is tag 2.
		/// </summary>
		private uint _grade;
		private IExtension extensionObject;
		private readonly List<uint> _monster_uids = new List<uint>();
		public ReqSaveSkillBookSelections(){}
		
		/// <summary>
		/// Unpacked varint repeats: each uid is written with its own tag, so three uids below 128
		/// take six bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="monster_uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<uint> monster_uids
		{
			get { return _monster_uids; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint grade
		{
			get { return _grade; }
			set { _grade = value; }
		}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
