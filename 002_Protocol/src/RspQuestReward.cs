/*
 * Returns a quest reward result. It holds the quest number plus optional single records of user,
 * quest, item, monster, monster dictionary data, rune, skill book and festival types. Each record
 * is a nullable reference, so any one the sender leaves out reads back as null. Receivers need a
 * null check per field rather than assuming a fixed set arrives. Because none of these are lists,
 * at most one record of each type travels in one message.
 */
using System;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspQuestReward")]
    public partial class RspQuestReward : global::ProtoBuf.IExtensible
    {
        public RspQuestReward() {}
        
        /// <summary>
        /// Sent as a fixed32. A value of zero matches the default and is omitted, so a sent zero
        /// and a missing field read back the same.
        /// </summary>
        private uint _quest_uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quest_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint quest_uid
        {
            get { return _quest_uid; }
            set { _quest_uid = value; }
        }

        /// <summary>
        /// Fields 2 to 9 are independent optional references. Any subset may arrive, and writing
        /// one does not require the others.
        /// </summary>
        private MsgUser _user;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUser user
        {
            get { return _user; }
            set { _user = value; }
        }

        private MsgUserQuest _user_quest;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserQuest user_quest
        {
            get { return _user_quest; }
            set { _user_quest = value; }
        }

        private MsgUserItem _user_item;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserItem user_item
        {
            get { return _user_item; }
            set { _user_item = value; }
        }

        /// <summary>
        /// Null when not sent. Setting it to null before serializing removes it from the output,
        /// since protobuf-net writes nothing for a null reference.
        /// </summary>
        private MsgUserMonster _user_monster;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserMonster user_monster
        {
            get { return _user_monster; }
            set { _user_monster = value; }
        }

        private MsgUserMonsterDictData _user_monster_dict_data;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_monster_dict_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserMonsterDictData user_monster_dict_data
        {
            get { return _user_monster_dict_data; }
            set { _user_monster_dict_data = value; }
        }

        private MsgUserRune _user_rune;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"user_rune", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserRune user_rune
        {
            get { return _user_rune; }
            set { _user_rune = value; }
        }

        /// <summary>
        /// The skill book arrives as one record, not a list, unlike the shop purchase message,
        /// which carries skill books as a repeated field.
        /// </summary>
        private MsgUserMonsterSkillBook _skill_book;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"skill_book", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserMonsterSkillBook skill_book
        {
            get { return _skill_book; }
            set { _skill_book = value; }
        }

        private MsgUserEventFestival _user_event_festival;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"user_event_festival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgUserEventFestival user_event_festival
        {
            get { return _user_event_festival; }
            set { _user_event_festival = value; }
        }

        /// <summary>
        /// Keeps fields numbered above 9, or any other number this class does not map. Code that
        /// reads and re-writes the message therefore does not lose them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
