/*
 * Chat entry holding a user name, a monster uid and a stat weight type, with a Repr that formats a
 * localized log line from them.
 */
using System;
using TelnezoRpg;
using Protocol;

namespace Clover
{
    public class CaptureFestivalLuckyDrawChatItem : ChatItem
    {
        private uint mMonsterUid;
        /// <summary>
        /// Stays BALANCE until SetData supplies another value.
        /// </summary>
        private MonsterStatWeightType mMonsterStatWeightType = MonsterStatWeightType.BALANCE;

        public uint MonsterUid { get { return mMonsterUid; } }
        public MonsterStatWeightType StatWeightType { get { return mMonsterStatWeightType; } }

        public string Repr
        {
            get
            {
                MsgMonster monster = GameDataManager.instance.GetMonster(MonsterUid, true);
                // Rebuilt on every read: the user name goes into the first template slot and the
                // monster's localized name into the second.
                string res         = string.Format(StringTable.Get("ustr.festival.capture.finale.log.monster"), UserName, StringTable.Get(monster.name));
                return res;
            }
        }

        public void SetData(string name, uint monster_uid, MonsterStatWeightType statWeightType)
        {
            mUserName = name;
            mMonsterUid = monster_uid;
            mMonsterStatWeightType = statWeightType;

            Type = ChatItemType.CaptureFestivalLuckyDraw;
        }
    }
}
