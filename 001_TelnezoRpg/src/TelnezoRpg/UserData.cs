/*
 * Gives read-only access to one MsgUser message. Each property reads the current field of the
 * wrapped message, so changes to that message show here. UserDataManager builds a new UserData
 * whenever an answer carries the user.
 */
using Protocol;

namespace TelnezoRpg
{
    /// <summary>
    /// The player's own record (MsgUser) as the screens read it.
    /// </summary>
    public class UserData
    {
        private readonly MsgUser mMsg;

        public UserData(MsgUser msg)
        {
            mMsg = msg;
        }

        public MsgUser Msg { get { return mMsg; } }

        public ulong UserId { get { return mMsg.user_id; } }
        public string Name { get { return mMsg.name; } }
        public uint Lev { get { return mMsg.lev; } }
        public uint Exp { get { return mMsg.exp; } }
        public uint Gold { get { return mMsg.gold; } }
        /// <summary>
        /// Paid and free gems are added; uint addition is unchecked by default, so only a sum
        /// beyond the uint range would wrap.
        /// </summary>
        public uint Gem { get { return mMsg.paid_gem + mMsg.free_gem; } }
        public uint Energy { get { return mMsg.energy; } }
        public uint ArenaPoint { get { return mMsg.arena_point; } }
        public uint ArenaTicket { get { return mMsg.arena_ticket; } }
        public uint DungeonTicket { get { return mMsg.dungeon_ticket; } }
        public uint CostumeTicket { get { return mMsg.costume_ticket; } }
        public uint MonsterInvenCnt { get { return mMsg.monster_inven_cnt; } }
        public ulong RepresentativeMonsterId { get { return mMsg.representative_monster_id; } }
        public uint UserProfileIconUid { get { return mMsg.user_profile_icon_uid; } }
        public UserCharType CharType { get { return mMsg.char_type; } }
        public UserCharSkinType SkinType { get { return mMsg.skin_type; } }
        public uint TutorialStep { get { return mMsg.tutorial_step; } }
        /// <summary>
        /// An offset in seconds that UserDataManager adds to UTC times; UserClanTimezone divides it
        /// by 3600 to get hours.
        /// </summary>
        public int TimeZone { get { return mMsg.time_zone; } }
        public string CVCMessage { get { return mMsg.cvc_message; } }
    }
}
