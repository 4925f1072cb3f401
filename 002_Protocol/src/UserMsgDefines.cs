/*
 * Declares two protobuf-net message contracts. MsgUser is a flat record of one user's profile,
 * currencies, tickets, arena state and inventory sizes. MsgUserMeta is a single typed setting
 * whose value sits in one of several parallel slots. Both are plain property bags: each property
 * reads or writes its backing field with no checks, and protobuf-net reads and writes them by the
 * ProtoMember numbers. Both keep an extension object, so fields this build does not declare
 * survive a read followed by a rewrite.
 */
namespace Protocol
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Tags run 1, 2, then 4 through 15, then 17 through 44, giving 42 members. Tags 3 and 16 are
    /// not assigned in this class. On the wire a field is identified by its number, not by the
    /// property name or the Name string. Renaming a property therefore leaves the binary format
    /// alone, while renumbering breaks exchange with peers that use the old numbers.
    /// </summary>
    [Serializable]
    [ProtoContract(Name="MsgUser")]
    public class MsgUser : IExtensible
    {
        /// <summary>
        /// These initializers are what a new instance holds, and what a deserialized one keeps for
        /// any member the sender left out. For that reason the four string fields read as empty
        /// rather than null when absent.
        /// </summary>
        private ulong _user_id;
        private ulong _account_idx;
        private string _name = string.Empty;
        private uint _lev;
        private uint _exp;
        private uint _gold;
        private uint _paid_gem;
        private uint _free_gem;
        private uint _energy;
        private uint _arena_point;
        private uint _arena_ticket;
        private uint _dungeon_ticket;
        private uint _energy_charge_time;
        private uint _monster_inven_cnt;
        private ulong _representative_monster_id;
        private uint _capture_bullet;
        private string _hello_message = string.Empty;
        private uint _like_count;
        private uint _like_ticket_count;
        private bool _auto_fill_capture_bullet;
        private uint _max_energy;
        /// <summary>
        /// These start at the same enum members their DefaultValue attributes name. A field that
        /// was omitted and a field sent with its default value therefore read back the same.
        /// </summary>
        private UserCharType _char_type = UserCharType.UC_Male;
        private UserCharSkinType _skin_type = UserCharSkinType.UCS_Skin1;
        private uint _user_profile_icon_uid;
        private uint _tutorial_step;
        private uint _arena_winning_point;
        private string _arena_message = string.Empty;
        private ulong _dungeon_ticket_expired_date;
        private ulong _arena_candidate_list_published_date;
        private uint _arena_ticket_charge_time;
        private uint _arena_reward_date;
        private uint _last_arena_winning_point;
        private uint _arena_season_idx;
        private int _time_zone;
        private uint _crystal;
        private uint _clan_point;
        private ulong _create_date;
        private string _cvc_message = string.Empty;
        private uint _lucky_ticket;
        private uint _costume_ticket;
        private uint _rune_inven_cnt;
        private uint _equip_inven_cnt;
        /// <summary>
        /// Holds wire fields this contract does not declare. protobuf-net fills it while
        /// deserializing and writes it back out when serializing. It stays null until something
        /// asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Explicit IExtensible implementation. Extensible.GetExtensionObject returns the stored
        /// extension, or creates one and stores it through the ref parameter when createIfMissing
        /// is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// With IsRequired=false, protobuf-net leaves the member off the wire when its value
        /// matches the DefaultValue. TwosComplement on a ulong means a plain base-128 varint: an id
        /// below 128 costs one byte and the full 64-bit range costs up to ten.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="user_id", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0f)]
        public ulong user_id
        {
            get
            {
                return this._user_id;
            }
            set
            {
                this._user_id = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="account_idx", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0f)]
        public ulong account_idx
        {
            get
            {
                return this._account_idx;
            }
            set
            {
                this._account_idx = value;
            }
        }

        /// <summary>
        /// Tag 4 follows tag 2 directly. DataFormat.Default writes a string as UTF-8 bytes after a
        /// length prefix.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        /// <summary>
        /// Each uint counter from here on is a varint of at most five bytes. The setter accepts any
        /// uint, so this class enforces no cap such as a maximum level.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="lev", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint lev
        {
            get
            {
                return this._lev;
            }
            set
            {
                this._lev = value;
            }
        }

        [ProtoMember(6, IsRequired=false, Name="exp", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint exp
        {
            get
            {
                return this._exp;
            }
            set
            {
                this._exp = value;
            }
        }

        [ProtoMember(7, IsRequired=false, Name="gold", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint gold
        {
            get
            {
                return this._gold;
            }
            set
            {
                this._gold = value;
            }
        }

        /// <summary>
        /// paid_gem and free_gem are two independent counters. This class never sums them or keeps
        /// any relation between them.
        /// </summary>
        [ProtoMember(8, IsRequired=false, Name="paid_gem", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint paid_gem
        {
            get
            {
                return this._paid_gem;
            }
            set
            {
                this._paid_gem = value;
            }
        }

        [ProtoMember(9, IsRequired=false, Name="free_gem", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint free_gem
        {
            get
            {
                return this._free_gem;
            }
            set
            {
                this._free_gem = value;
            }
        }

        /// <summary>
        /// energy is not tied to max_energy (tag 0x17). Nothing here keeps it at or below that
        /// value, and energy_charge_time is likewise just stored.
        /// </summary>
        [ProtoMember(10, IsRequired=false, Name="energy", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint energy
        {
            get
            {
                return this._energy;
            }
            set
            {
                this._energy = value;
            }
        }

        [ProtoMember(11, IsRequired=false, Name="arena_point", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint arena_point
        {
            get
            {
                return this._arena_point;
            }
            set
            {
                this._arena_point = value;
            }
        }

        [ProtoMember(12, IsRequired=false, Name="arena_ticket", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint arena_ticket
        {
            get
            {
                return this._arena_ticket;
            }
            set
            {
                this._arena_ticket = value;
            }
        }

        /// <summary>
        /// dungeon_ticket is a plain count. Its expiry travels separately as
        /// dungeon_ticket_expired_date, and this class does not link the two.
        /// </summary>
        [ProtoMember(13, IsRequired=false, Name="dungeon_ticket", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint dungeon_ticket
        {
            get
            {
                return this._dungeon_ticket;
            }
            set
            {
                this._dungeon_ticket = value;
            }
        }

        [ProtoMember(14, IsRequired=false, Name="energy_charge_time", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint energy_charge_time
        {
            get
            {
                return this._energy_charge_time;
            }
            set
            {
                this._energy_charge_time = value;
            }
        }

        [ProtoMember(15, IsRequired=false, Name="monster_inven_cnt", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint monster_inven_cnt
        {
            get
            {
                return this._monster_inven_cnt;
            }
            set
            {
                this._monster_inven_cnt = value;
            }
        }

        /// <summary>
        /// 0x11 is tag 17, and tag 16 is unused. The field key is the tag shifted left three bits
        /// plus the wire type. For tags of 16 and above that key exceeds 127 and takes two bytes.
        /// Example: tag 17 as a varint gives 17*8+0 = 136, written as 0x88 0x01.
        /// </summary>
        [ProtoMember(0x11, IsRequired=false, Name="representative_monster_id", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0f)]
        public ulong representative_monster_id
        {
            get
            {
                return this._representative_monster_id;
            }
            set
            {
                this._representative_monster_id = value;
            }
        }

        [ProtoMember(0x12, IsRequired=false, Name="capture_bullet", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint capture_bullet
        {
            get
            {
                return this._capture_bullet;
            }
            set
            {
                this._capture_bullet = value;
            }
        }

        [ProtoMember(0x13, IsRequired=false, Name="hello_message", DataFormat=DataFormat.Default), DefaultValue("")]
        public string hello_message
        {
            get
            {
                return this._hello_message;
            }
            set
            {
                this._hello_message = value;
            }
        }

        /// <summary>
        /// 20 equals 0x14, so the run 0x13, 20, 0x15 is contiguous despite the mix of decimal and
        /// hex.
        /// </summary>
        [ProtoMember(20, IsRequired=false, Name="like_count", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint like_count
        {
            get
            {
                return this._like_count;
            }
            set
            {
                this._like_count = value;
            }
        }

        [ProtoMember(0x15, IsRequired=false, Name="like_ticket_count", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint like_ticket_count
        {
            get
            {
                return this._like_ticket_count;
            }
            set
            {
                this._like_ticket_count = value;
            }
        }

        /// <summary>
        /// A bool is encoded as a varint 0 or 1. Because the default is false, only true is ever
        /// written.
        /// </summary>
        [ProtoMember(0x16, IsRequired=false, Name="auto_fill_capture_bullet", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool auto_fill_capture_bullet
        {
            get
            {
                return this._auto_fill_capture_bullet;
            }
            set
            {
                this._auto_fill_capture_bullet = value;
            }
        }

        [ProtoMember(0x17, IsRequired=false, Name="max_energy", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint max_energy
        {
            get
            {
                return this._max_energy;
            }
            set
            {
                this._max_energy = value;
            }
        }

        /// <summary>
        /// An enum goes on the wire as the varint of its numeric value. Renumbering members of
        /// UserCharType or UserCharSkinType changes what stored or in-flight data means.
        /// </summary>
        [ProtoMember(0x18, IsRequired=false, Name="char_type", DataFormat=DataFormat.TwosComplement), DefaultValue(UserCharType.UC_Male)]
        public UserCharType char_type
        {
            get
            {
                return this._char_type;
            }
            set
            {
                this._char_type = value;
            }
        }

        [ProtoMember(0x19, IsRequired=false, Name="skin_type", DataFormat=DataFormat.TwosComplement), DefaultValue(UserCharSkinType.UCS_Skin1)]
        public UserCharSkinType skin_type
        {
            get
            {
                return this._skin_type;
            }
            set
            {
                this._skin_type = value;
            }
        }

        [ProtoMember(0x1a, IsRequired=false, Name="user_profile_icon_uid", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint user_profile_icon_uid
        {
            get
            {
                return this._user_profile_icon_uid;
            }
            set
            {
                this._user_profile_icon_uid = value;
            }
        }

        /// <summary>
        /// tutorial_step is a bare number. Nothing here orders steps or stops it from moving
        /// backwards.
        /// </summary>
        [ProtoMember(0x1b, IsRequired=false, Name="tutorial_step", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint tutorial_step
        {
            get
            {
                return this._tutorial_step;
            }
            set
            {
                this._tutorial_step = value;
            }
        }

        [ProtoMember(0x1c, IsRequired=false, Name="arena_winning_point", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint arena_winning_point
        {
            get
            {
                return this._arena_winning_point;
            }
            set
            {
                this._arena_winning_point = value;
            }
        }

        [ProtoMember(0x1d, IsRequired=false, Name="arena_message", DataFormat=DataFormat.Default), DefaultValue("")]
        public string arena_message
        {
            get
            {
                return this._arena_message;
            }
            set
            {
                this._arena_message = value;
            }
        }

        /// <summary>
        /// Tag 30 is 0x1e. This and the other date fields are raw unsigned numbers with no
        /// conversion to DateTime, so their unit depends entirely on whoever writes them.
        /// </summary>
        [ProtoMember(30, IsRequired=false, Name="dungeon_ticket_expired_date", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0f)]
        public ulong dungeon_ticket_expired_date
        {
            get
            {
                return this._dungeon_ticket_expired_date;
            }
            set
            {
                this._dungeon_ticket_expired_date = value;
            }
        }

        [ProtoMember(0x1f, IsRequired=false, Name="arena_candidate_list_published_date", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0f)]
        public ulong arena_candidate_list_published_date
        {
            get
            {
                return this._arena_candidate_list_published_date;
            }
            set
            {
                this._arena_candidate_list_published_date = value;
            }
        }

        [ProtoMember(0x20, IsRequired=false, Name="arena_ticket_charge_time", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint arena_ticket_charge_time
        {
            get
            {
                return this._arena_ticket_charge_time;
            }
            set
            {
                this._arena_ticket_charge_time = value;
            }
        }

        /// <summary>
        /// Unlike the ulong date fields beside it, this one is a uint. Its largest value is
        /// 4294967295, and it is at most a five-byte varint.
        /// </summary>
        [ProtoMember(0x21, IsRequired=false, Name="arena_reward_date", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint arena_reward_date
        {
            get
            {
                return this._arena_reward_date;
            }
            set
            {
                this._arena_reward_date = value;
            }
        }

        /// <summary>
        /// last_arena_winning_point sits beside arena_winning_point (tag 0x1c) as a second
        /// independent value. Nothing here copies one into the other.
        /// </summary>
        [ProtoMember(0x22, IsRequired=false, Name="last_arena_winning_point", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint last_arena_winning_point
        {
            get
            {
                return this._last_arena_winning_point;
            }
            set
            {
                this._last_arena_winning_point = value;
            }
        }

        [ProtoMember(0x23, IsRequired=false, Name="arena_season_idx", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint arena_season_idx
        {
            get
            {
                return this._arena_season_idx;
            }
            set
            {
                this._arena_season_idx = value;
            }
        }

        /// <summary>
        /// time_zone is the only signed member of MsgUser. Under TwosComplement a negative int is
        /// sign-extended to 64 bits before varint encoding, so any negative offset costs ten bytes.
        /// A positive offset below 128 costs one, and zero is omitted as the default.
        /// </summary>
        [ProtoMember(0x24, IsRequired=false, Name="time_zone", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int time_zone
        {
            get
            {
                return this._time_zone;
            }
            set
            {
                this._time_zone = value;
            }
        }

        [ProtoMember(0x25, IsRequired=false, Name="crystal", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint crystal
        {
            get
            {
                return this._crystal;
            }
            set
            {
                this._crystal = value;
            }
        }

        [ProtoMember(0x26, IsRequired=false, Name="clan_point", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint clan_point
        {
            get
            {
                return this._clan_point;
            }
            set
            {
                this._clan_point = value;
            }
        }

        [ProtoMember(0x27, IsRequired=false, Name="create_date", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0f)]
        public ulong create_date
        {
            get
            {
                return this._create_date;
            }
            set
            {
                this._create_date = value;
            }
        }

        /// <summary>
        /// Tag 40 is 0x28. Like the other message strings it starts empty, and a value equal to the
        /// empty default is not sent.
        /// </summary>
        [ProtoMember(40, IsRequired=false, Name="cvc_message", DataFormat=DataFormat.Default), DefaultValue("")]
        public string cvc_message
        {
            get
            {
                return this._cvc_message;
            }
            set
            {
                this._cvc_message = value;
            }
        }

        [ProtoMember(0x29, IsRequired=false, Name="lucky_ticket", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint lucky_ticket
        {
            get
            {
                return this._lucky_ticket;
            }
            set
            {
                this._lucky_ticket = value;
            }
        }

        [ProtoMember(0x2a, IsRequired=false, Name="costume_ticket", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint costume_ticket
        {
            get
            {
                return this._costume_ticket;
            }
            set
            {
                this._costume_ticket = value;
            }
        }

        [ProtoMember(0x2b, IsRequired=false, Name="rune_inven_cnt", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint rune_inven_cnt
        {
            get
            {
                return this._rune_inven_cnt;
            }
            set
            {
                this._rune_inven_cnt = value;
            }
        }

        /// <summary>
        /// 0x2c is tag 44, the highest here. A new member needs a number that no peer uses for
        /// another field. 45 continues the sequence, and 3 and 16 are also unassigned in this
        /// class.
        /// </summary>
        [ProtoMember(0x2c, IsRequired=false, Name="equip_inven_cnt", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint equip_inven_cnt
        {
            get
            {
                return this._equip_inven_cnt;
            }
            set
            {
                this._equip_inven_cnt = value;
            }
        }
    }

    /// <summary>
    /// Holds one user setting: type names the setting and value_type sits beside five value slots,
    /// v_bool, v_float, v_int, v_json and v_string. The class stores all five slots side by side
    /// and never checks value_type against them. A sender can fill several slots, and a receiver
    /// sees whatever each one holds.
    /// </summary>
    [Serializable]
    [ProtoContract(Name="MsgUserMeta")]
    public class MsgUserMeta : IExtensible
    {
        /// <summary>
        /// _value_type starts at UMVT_Bool, the same member its DefaultValue names. _type has no
        /// initializer, so it starts at its enum's numeric zero.
        /// </summary>
        private UserMetaType _type;
        private UserMetaValueType _value_type = UserMetaValueType.UMVT_Bool;
        private bool _v_bool;
        private float _v_float;
        private int _v_int;
        private string _v_json = string.Empty;
        private string _v_string = string.Empty;
        private ulong _create_date;
        /// <summary>
        /// Same role as MsgUser's extensionObject: unknown fields read into this instance are kept
        /// here and written back out.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Same hook as in MsgUser, working on this instance's own extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(UserMetaType.UMT_All), ProtoMember(1, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
        public UserMetaType type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="value_type", DataFormat=DataFormat.TwosComplement), DefaultValue(UserMetaValueType.UMVT_Bool)]
        public UserMetaValueType value_type
        {
            get
            {
                return this._value_type;
            }
            set
            {
                this._value_type = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="v_bool", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool v_bool
        {
            get
            {
                return this._v_bool;
            }
            set
            {
                this._v_bool = value;
            }
        }

        /// <summary>
        /// FixedSize writes the float as four little-endian bytes (wire type 5) whatever its value.
        /// A value equal to the 0f default is not written at all.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="v_float", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float v_float
        {
            get
            {
                return this._v_float;
            }
            set
            {
                this._v_float = value;
            }
        }

        /// <summary>
        /// Signed like time_zone, so a negative v_int is also sign-extended and costs ten bytes on
        /// the wire.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="v_int", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int v_int
        {
            get
            {
                return this._v_int;
            }
            set
            {
                this._v_int = value;
            }
        }

        /// <summary>
        /// v_json travels as an ordinary length-prefixed string. Nothing in this class parses or
        /// validates it as JSON.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="v_json", DataFormat=DataFormat.Default), DefaultValue("")]
        public string v_json
        {
            get
            {
                return this._v_json;
            }
            set
            {
                this._v_json = value;
            }
        }

        [ProtoMember(7, IsRequired=false, Name="v_string", DataFormat=DataFormat.Default), DefaultValue("")]
        public string v_string
        {
            get
            {
                return this._v_string;
            }
            set
            {
                this._v_string = value;
            }
        }

        /// <summary>
        /// Tag 8 is the last in MsgUserMeta. Like MsgUser.create_date it is a raw ulong varint with
        /// no DateTime conversion here.
        /// </summary>
        [ProtoMember(8, IsRequired=false, Name="create_date", DataFormat=DataFormat.TwosComplement), DefaultValue((float) 0f)]
        public ulong create_date
        {
            get
            {
                return this._create_date;
            }
            set
            {
                this._create_date = value;
            }
        }
    }
}
