/*
 * Protobuf-net message contracts for rune data: optional effects, set effects with their
 * type/value pairs, a rune's base description with its list of rune effects, per-tier settings
 * with prices, and per-rarity tuning values. Each class only holds fields behind get/set
 * properties, and protobuf-net uses the ProtoMember tag numbers and data formats to turn instances
 * into wire bytes and back. A member whose value equals its DefaultValue is not written, and on
 * read an absent member keeps its field initializer, so the initializer and the DefaultValue must
 * agree for a round trip to return the same value. Each class keeps unrecognised incoming fields
 * in its extension object so they are written out again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Protocol{
    /// <summary>
    /// One optional effect on a rune. Identifiers are sent as fixed32, enums and counts as varints,
    /// and values as 4-byte floats. The float slot and the int slot are both sent, and nothing in
    /// this class ties either one to the effect type.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgRuneOptionalEffect")]
    public class MsgRuneOptionalEffect : IExtensible
    {
        /// <summary>
        /// FixedSize makes this a fixed32 field that always takes four bytes. For example, 7 takes
        /// 4 bytes here but would take 1 as a varint, while any value of 2^28 or more would take 5
        /// as a varint. Changing the format breaks compatibility with peers that still expect
        /// fixed32.
        /// </summary>
        private uint _uid;
        [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// TwosComplement on a uint is a plain varint, so small values take one byte. Because the
        /// default is 0, a rarity of 0 is not sent at all.
        /// </summary>
        private uint _rare;
        [ProtoMember(2, IsRequired = false, Name=@"rare", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint rare
        {
            get { return _rare; }
            set { _rare = value; }
        }
        /// <summary>
        /// Sent as fixed32, the same as uid, so it always costs four bytes no matter how small the
        /// number is.
        /// </summary>
        private uint _name;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.FixedSize)]
        public uint name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// The enum is sent as the varint of its numeric value. A value equal to RET_None matches
        /// the DefaultValue and is not written.
        /// </summary>
        private RuneEffectType _type;
        [ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(RuneEffectType.RET_None)]
        public RuneEffectType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The initializer matches the DefaultValue, so an element that is missing from the wire
        /// reads back as ME_None rather than as whatever enum member has the value 0.
        /// </summary>
        private MonsterElementType _element = MonsterElementType.ME_None;
        [global::System.ComponentModel.DefaultValue(MonsterElementType.ME_None)]
        [ProtoMember(5, IsRequired = false, Name=@"element", DataFormat = DataFormat.TwosComplement)]
        public MonsterElementType element
        {
            get { return _element; }
            set { _element = value; }
        }
        /// <summary>
        /// A FixedSize float is the standard 4-byte encoding. Because 0.0 is the default and is not
        /// written, a reader cannot tell a zero probability from a field that was never sent.
        /// </summary>
        private float _prob;
        [ProtoMember(6, IsRequired = false, Name=@"prob", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float prob
        {
            get { return _prob; }
            set { _prob = value; }
        }
        /// <summary>
        /// The fractional value slot. It travels next to v_int, and both can be set at the same
        /// time.
        /// </summary>
        private float _v_float;
        [global::System.ComponentModel.DefaultValue(default(float))]
        [ProtoMember(7, IsRequired = false, Name=@"v_float", DataFormat = DataFormat.FixedSize)]
        public float v_float
        {
            get { return _v_float; }
            set { _v_float = value; }
        }
        /// <summary>
        /// A signed int as a plain varint is sign-extended to 64 bits on the wire, so any negative
        /// value such as -1 takes ten bytes, while 0 to 127 take one byte.
        /// </summary>
        private int _v_int;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(8, IsRequired = false, Name=@"v_int", DataFormat = DataFormat.TwosComplement)]
        public int v_int
        {
            get { return _v_int; }
            set { _v_int = value; }
        }
        /// <summary>
        /// Null until protobuf-net needs to store a field whose tag this class does not declare. It
        /// then holds those raw fields so they survive a read followed by a write.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false this returns the current store, which may be null. With true
        /// it creates the store and assigns it through the ref, so later calls see the same object.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single type and value pair. MsgRuneSetEffect.effects holds a list of these, so one set
    /// effect can carry several typed values.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgRuneSetEffectTypeAndValue")]
    public class MsgRuneSetEffectTypeAndValue : IExtensible
    {
        /// <summary>
        /// Sent as a varint. RSET_None is the DefaultValue, so that value is left off the wire.
        /// </summary>
        private RuneSetEffectType _type;
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(RuneSetEffectType.RSET_None)]
        public RuneSetEffectType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// A 4-byte float. A value of 0.0 is not written and reads back as 0.0.
        /// </summary>
        private float _value;
        [ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float value
        {
            get { return _value; }
            set { _value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A bonus tied to a set of runes. It is identified by uid, carries a name id and a color, and
    /// holds both a list of type/value pairs and a separate single type/value pair. Condition and
    /// turn fields are carried alongside them.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgRuneSetEffect")]
    public class MsgRuneSetEffect : IExtensible
    {
        private uint _uid;
        [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private uint _name;
        [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint name
        {
            get { return _name; }
            set { _name = value; }
        }
        private MonsterRuneColor _color;
        [ProtoMember(3, IsRequired = false, Name=@"color", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MonsterRuneColor.MRC_None)]
        public MonsterRuneColor color
        {
            get { return _color; }
            set { _color = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter. Deserialization adds decoded items into this
        /// existing instance, so the list is empty rather than null when the field is absent, and
        /// merging into an object that already has items appends to it.
        /// </summary>
        private readonly List<MsgRuneSetEffectTypeAndValue> _effects = new List<MsgRuneSetEffectTypeAndValue>();
        [ProtoMember(4, Name=@"effects", DataFormat = DataFormat.Default)]
        public List<MsgRuneSetEffectTypeAndValue> effects
        {
            get { return _effects; }
        }
    
        /// <summary>
        /// A varint count. A count of 0 is the default and is not written.
        /// </summary>
        private uint _count;
        [ProtoMember(5, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// SetEffectCond has no member with the value 0. The initializer therefore keeps a new
        /// instance on a defined value, and since Always is also the DefaultValue, Always is never
        /// sent and an absent field reads back as Always.
        /// </summary>
        private SetEffectCond _cond = SetEffectCond.Always;
        [ProtoMember(6, IsRequired = false, Name=@"cond", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(SetEffectCond.Always)]
        public SetEffectCond cond
        {
            get { return _cond; }
            set { _cond = value; }
        }
        /// <summary>
        /// A varint. A turn of 0 is not written.
        /// </summary>
        private uint _turn;
        [ProtoMember(7, IsRequired = false, Name=@"turn", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint turn
        {
            get { return _turn; }
            set { _turn = value; }
        }
        /// <summary>
        /// The enum members are matched on the wire by their Value numbers, 1 and 2. Renaming a
        /// member leaves the encoding unchanged, but renumbering one breaks older peers.
        /// </summary>
        [ProtoContract(Name=@"SetEffectCond")]
        public enum SetEffectCond
        {
            
            [ProtoEnum(Name=@"Always", Value=1)]
            Always = 1,
            [ProtoEnum(Name=@"EachRoundStart", Value=2)]
            EachRoundStart = 2
        }
    
        /// <summary>
        /// A single type at tag 8, separate from the effects list at tag 4. A message can carry
        /// both, and this class does not make them agree.
        /// </summary>
        private RuneSetEffectType _type = RuneSetEffectType.RSET_None;
        [ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(RuneSetEffectType.RSET_None)]
        public RuneSetEffectType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The float paired with type at tag 9. Like the other floats, 0.0 is omitted.
        /// </summary>
        private float _value;
        [ProtoMember(9, IsRequired = false, Name=@"value", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float value
        {
            get { return _value; }
            set { _value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Static description of a rune kind: ids, shape and color as plain numbers, an icon string,
    /// tier limits, and the rune effects attached to it.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgRune")]
    public class MsgRune : IExtensible
    {
        private uint _uid;
        [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private uint _name;
        [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Shape and color are raw uint varints here rather than enums, so any number is accepted
        /// and kept without checking.
        /// </summary>
        private uint _shape;
        [ProtoMember(3, IsRequired = false, Name=@"shape", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint shape
        {
            get { return _shape; }
            set { _shape = value; }
        }
        private uint _color;
        [ProtoMember(4, IsRequired = false, Name=@"color", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint color
        {
            get { return _color; }
            set { _color = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null. Because the DefaultValue is the empty
        /// string, an empty icon is not written, and a missing field reads back as empty instead of
        /// null.
        /// </summary>
        private string _icon = System.String.Empty;
        [ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// A varint. This class does not relate it to max_tier in any way.
        /// </summary>
        private uint _add_optional_effect_per_tier;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [ProtoMember(6, IsRequired = false, Name=@"add_optional_effect_per_tier", DataFormat = DataFormat.TwosComplement)]
        public uint add_optional_effect_per_tier
        {
            get { return _add_optional_effect_per_tier; }
            set { _add_optional_effect_per_tier = value; }
        }
        /// <summary>
        /// A varint. When it is 0 it is omitted and reads back as 0.
        /// </summary>
        private uint _max_tier;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [ProtoMember(7, IsRequired = false, Name=@"max_tier", DataFormat = DataFormat.TwosComplement)]
        public uint max_tier
        {
            get { return _max_tier; }
            set { _max_tier = value; }
        }
        /// <summary>
        /// Readonly with no setter, like effects in MsgRuneSetEffect. Decoded MsgRuneEffect items
        /// are appended, so the list is never null, and reading into an instance that already has
        /// items adds to them.
        /// </summary>
        private readonly List<MsgRuneEffect> _rune_effects = new List<MsgRuneEffect>();
        [ProtoMember(8, Name=@"rune_effects", DataFormat = DataFormat.Default)]
        public List<MsgRuneEffect> rune_effects
        {
            get { return _rune_effects; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-tier numbers keyed by uid, tier and rarity: the upgrade cost and chance, and the cost to
    /// unequip.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgRuneSetting")]
    public class MsgRuneSetting : IExtensible
    {
        private uint _uid;
        [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// Tier and rare are both varints. A value of 0 for either is not written.
        /// </summary>
        private uint _tier;
        [ProtoMember(2, IsRequired = false, Name=@"tier", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint tier
        {
            get { return _tier; }
            set { _tier = value; }
        }
        private uint _rare;
        [ProtoMember(3, IsRequired = false, Name=@"rare", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint rare
        {
            get { return _rare; }
            set { _rare = value; }
        }
        /// <summary>
        /// A nested message that is null by default. When the field is absent on read it stays
        /// null, so callers must check it before using it.
        /// </summary>
        private MsgPrice _upgrade_price = null;
        [ProtoMember(4, IsRequired = false, Name=@"upgrade_price", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPrice upgrade_price
        {
            get { return _upgrade_price; }
            set { _upgrade_price = value; }
        }
        /// <summary>
        /// A 4-byte float. A value of 0.0 is not sent.
        /// </summary>
        private float _upgrade_prob;
        [ProtoMember(5, IsRequired = false, Name=@"upgrade_prob", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float upgrade_prob
        {
            get { return _upgrade_prob; }
            set { _upgrade_prob = value; }
        }
        /// <summary>
        /// Also a nested message that stays null when absent, in the same way as upgrade_price.
        /// </summary>
        private MsgPrice _unequip_price = null;
        [ProtoMember(6, IsRequired = false, Name=@"unequip_price", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPrice unequip_price
        {
            get { return _unequip_price; }
            set { _unequip_price = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tuning values for one rarity level: name and description ids, values, probabilities for each
    /// shop source, multipliers for unequip and sell, and stat bonuses with matching _maxupgrade
    /// entries. Its tags run up to 36, so every field from tag 16 onward has a two-byte key.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgRuneRare")]
    public class MsgRuneRare : IExtensible
    {
        private uint _uid;
        [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// A varint rarity. A rarity of 0 is the default and is not sent.
        /// </summary>
        private uint _rare;
        [ProtoMember(2, IsRequired = false, Name=@"rare", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint rare
        {
            get { return _rare; }
            set { _rare = value; }
        }
        private uint _name;
        [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Sent as fixed32, the same as name, so it always takes four bytes.
        /// </summary>
        private uint _desc;
        [ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        /// <summary>
        /// Value and optional_value are separate 4-byte floats at tags 5 and 6.
        /// </summary>
        private float _value;
        [ProtoMember(5, IsRequired = false, Name=@"value", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float value
        {
            get { return _value; }
            set { _value = value; }
        }
        private float _optional_value;
        [ProtoMember(6, IsRequired = false, Name=@"optional_value", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float optional_value
        {
            get { return _optional_value; }
            set { _optional_value = value; }
        }
        /// <summary>
        /// Unlike the float prob fields in the other classes, this one is a uint varint, so it
        /// carries only whole numbers.
        /// </summary>
        private uint _prob;
        [ProtoMember(7, IsRequired = false, Name=@"prob", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint prob
        {
            get { return _prob; }
            set { _prob = value; }
        }
        /// <summary>
        /// The four shop_*_prob fields are independent varints at tags 8 to 11. Nothing in this
        /// class checks how they add up.
        /// </summary>
        private uint _shop_gold_prob;
        [ProtoMember(8, IsRequired = false, Name=@"shop_gold_prob", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint shop_gold_prob
        {
            get { return _shop_gold_prob; }
            set { _shop_gold_prob = value; }
        }
        private uint _shop_gem_prob;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [ProtoMember(9, IsRequired = false, Name=@"shop_gem_prob", DataFormat = DataFormat.TwosComplement)]
        public uint shop_gem_prob
        {
            get { return _shop_gem_prob; }
            set { _shop_gem_prob = value; }
        }
        private uint _shop_social_prob;
        [ProtoMember(10, IsRequired = false, Name=@"shop_social_prob", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint shop_social_prob
        {
            get { return _shop_social_prob; }
            set { _shop_social_prob = value; }
        }
        private uint _shop_reward_prob;
        [ProtoMember(11, IsRequired = false, Name=@"shop_reward_prob", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint shop_reward_prob
        {
            get { return _shop_reward_prob; }
            set { _shop_reward_prob = value; }
        }
        /// <summary>
        /// The two multipliers are 4-byte floats. A multiplier of 0.0 is the default and is not
        /// written, so a zero reads back the same as an absent field.
        /// </summary>
        private float _unequip_mul;
        [ProtoMember(12, IsRequired = false, Name=@"unequip_mul", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float unequip_mul
        {
            get { return _unequip_mul; }
            set { _unequip_mul = value; }
        }
        private float _sell_mul;
        [ProtoMember(13, IsRequired = false, Name=@"sell_mul", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float sell_mul
        {
            get { return _sell_mul; }
            set { _sell_mul = value; }
        }
        /// <summary>
        /// Each of hp, attack, defence and heal has four fields: a flat uint, a percent float, and
        /// the same pair again under _maxupgrade names. This is tag 16, the first that needs a
        /// two-byte key: (16 &lt;&lt; 3) | 0 = 128, which takes two varint bytes.
        /// </summary>
        private uint _add_hp;
        [ProtoMember(14, IsRequired = false, Name=@"add_hp", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint add_hp
        {
            get { return _add_hp; }
            set { _add_hp = value; }
        }
        /// <summary>
        /// Tag 15 with the fixed32 wire type still fits a one-byte key: (15 &lt;&lt; 3) | 5 = 125.
        /// </summary>
        private float _add_hp_percent;
        [ProtoMember(15, IsRequired = false, Name=@"add_hp_percent", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_hp_percent
        {
            get { return _add_hp_percent; }
            set { _add_hp_percent = value; }
        }
        /// <summary>
        /// Flat uint for the _maxupgrade form of hp. Like the other _maxupgrade fields, it is a
        /// separate field with no link to add_hp in this class.
        /// </summary>
        private uint _add_hp_maxupgrade;
        [ProtoMember(16, IsRequired = false, Name=@"add_hp_maxupgrade", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint add_hp_maxupgrade
        {
            get { return _add_hp_maxupgrade; }
            set { _add_hp_maxupgrade = value; }
        }
        private float _add_hp_percent_maxupgrade;
        [ProtoMember(17, IsRequired = false, Name=@"add_hp_percent_maxupgrade", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_hp_percent_maxupgrade
        {
            get { return _add_hp_percent_maxupgrade; }
            set { _add_hp_percent_maxupgrade = value; }
        }
        /// <summary>
        /// Attack follows the same four-field pattern as hp, at tags 18 to 21.
        /// </summary>
        private uint _add_attack;
        [ProtoMember(18, IsRequired = false, Name=@"add_attack", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint add_attack
        {
            get { return _add_attack; }
            set { _add_attack = value; }
        }
        private float _add_attack_percent;
        [ProtoMember(19, IsRequired = false, Name=@"add_attack_percent", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_attack_percent
        {
            get { return _add_attack_percent; }
            set { _add_attack_percent = value; }
        }
        private uint _add_attack_maxupgrade;
        [ProtoMember(20, IsRequired = false, Name=@"add_attack_maxupgrade", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint add_attack_maxupgrade
        {
            get { return _add_attack_maxupgrade; }
            set { _add_attack_maxupgrade = value; }
        }
        private float _add_attack_percent_maxupgrade;
        [ProtoMember(21, IsRequired = false, Name=@"add_attack_percent_maxupgrade", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_attack_percent_maxupgrade
        {
            get { return _add_attack_percent_maxupgrade; }
            set { _add_attack_percent_maxupgrade = value; }
        }
        /// <summary>
        /// Defence follows the same pattern at tags 22 to 25.
        /// </summary>
        private uint _add_defence;
        [ProtoMember(22, IsRequired = false, Name=@"add_defence", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint add_defence
        {
            get { return _add_defence; }
            set { _add_defence = value; }
        }
        private float _add_defence_percent;
        [ProtoMember(23, IsRequired = false, Name=@"add_defence_percent", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_defence_percent
        {
            get { return _add_defence_percent; }
            set { _add_defence_percent = value; }
        }
        private uint _add_defence_maxupgrade;
        [ProtoMember(24, IsRequired = false, Name=@"add_defence_maxupgrade", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint add_defence_maxupgrade
        {
            get { return _add_defence_maxupgrade; }
            set { _add_defence_maxupgrade = value; }
        }
        private float _add_defence_percent_maxupgrade;
        [ProtoMember(25, IsRequired = false, Name=@"add_defence_percent_maxupgrade", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_defence_percent_maxupgrade
        {
            get { return _add_defence_percent_maxupgrade; }
            set { _add_defence_percent_maxupgrade = value; }
        }
        /// <summary>
        /// Heal follows the same pattern at tags 26 to 29.
        /// </summary>
        private uint _add_heal;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [ProtoMember(26, IsRequired = false, Name=@"add_heal", DataFormat = DataFormat.TwosComplement)]
        public uint add_heal
        {
            get { return _add_heal; }
            set { _add_heal = value; }
        }
        private float _add_heal_percent;
        [ProtoMember(27, IsRequired = false, Name=@"add_heal_percent", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_heal_percent
        {
            get { return _add_heal_percent; }
            set { _add_heal_percent = value; }
        }
        private uint _add_heal_maxupgrade;
        [ProtoMember(28, IsRequired = false, Name=@"add_heal_maxupgrade", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint add_heal_maxupgrade
        {
            get { return _add_heal_maxupgrade; }
            set { _add_heal_maxupgrade = value; }
        }
        private float _add_heal_percent_maxupgrade;
        [ProtoMember(29, IsRequired = false, Name=@"add_heal_percent_maxupgrade", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_heal_percent_maxupgrade
        {
            get { return _add_heal_percent_maxupgrade; }
            set { _add_heal_percent_maxupgrade = value; }
        }
        /// <summary>
        /// Critical damage, critical probability and status resistance have only percent floats,
        /// with no flat uint. Their _maxupgrade forms follow at tags 33 to 35.
        /// </summary>
        private float _add_critical_damage_percent;
        [ProtoMember(30, IsRequired = false, Name=@"add_critical_damage_percent", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_critical_damage_percent
        {
            get { return _add_critical_damage_percent; }
            set { _add_critical_damage_percent = value; }
        }
        private float _add_critical_prob_percent;
        [ProtoMember(31, IsRequired = false, Name=@"add_critical_prob_percent", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_critical_prob_percent
        {
            get { return _add_critical_prob_percent; }
            set { _add_critical_prob_percent = value; }
        }
        private float _add_status_effect_resistance_percent;
        [ProtoMember(32, IsRequired = false, Name=@"add_status_effect_resistance_percent", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_status_effect_resistance_percent
        {
            get { return _add_status_effect_resistance_percent; }
            set { _add_status_effect_resistance_percent = value; }
        }
        /// <summary>
        /// This starts the _maxupgrade floats for the three percent-only stats, in the same order
        /// as tags 30 to 32.
        /// </summary>
        private float _add_critical_damage_percent_maxupgrade;
        [ProtoMember(33, IsRequired = false, Name=@"add_critical_damage_percent_maxupgrade", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_critical_damage_percent_maxupgrade
        {
            get { return _add_critical_damage_percent_maxupgrade; }
            set { _add_critical_damage_percent_maxupgrade = value; }
        }
        private float _add_critical_prob_percent_maxupgrade;
        [ProtoMember(34, IsRequired = false, Name=@"add_critical_prob_percent_maxupgrade", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_critical_prob_percent_maxupgrade
        {
            get { return _add_critical_prob_percent_maxupgrade; }
            set { _add_critical_prob_percent_maxupgrade = value; }
        }
        private float _add_status_effect_resistance_percent_maxupgrade;
        [ProtoMember(35, IsRequired = false, Name=@"add_status_effect_resistance_percent_maxupgrade", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float add_status_effect_resistance_percent_maxupgrade
        {
            get { return _add_status_effect_resistance_percent_maxupgrade; }
            set { _add_status_effect_resistance_percent_maxupgrade = value; }
        }
        /// <summary>
        /// Tag 36 with the fixed32 wire type gives the key (36 &lt;&lt; 3) | 5 = 293, which takes
        /// two varint bytes.
        /// </summary>
        private float _failure_correct_prob;
        [ProtoMember(36, IsRequired = false, Name=@"failure_correct_prob", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float failure_correct_prob
        {
            get { return _failure_correct_prob; }
            set { _failure_correct_prob = value; }
        }
        /// <summary>
        /// Holds fields from tags this class does not declare, so a payload with extra fields keeps
        /// them when it is read and written again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
