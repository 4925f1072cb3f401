/*
 * Chat entry recording a user, a monster value and its stat weight type, optionally marked as clan
 * content.
 */
using TelnezoRpg;
using Protocol;

namespace Clover
{
    public class MonsterMaxBeyondChatItem : ChatItem
    {
        private uint mMonster;
        private MonsterStatWeightType mMonsterStatWeightType = MonsterStatWeightType.BALANCE;

        public uint Monster { get { return mMonster; } }
        public MonsterStatWeightType StatWeightType { get { return mMonsterStatWeightType; } }

        public void SetData(string userId, string user, uint monster, MonsterStatWeightType weight_type, bool isClan)
        {
            // Sets the type field directly instead of going through the Type property; the stat
            // weight stays BALANCE until this runs.
            mType = ChatItemType.MonsterMaxBeyondChatItem;

            mUserID = userId;
            mUserName   = user;
            mMonster    = monster;
            mMonsterStatWeightType = weight_type;
            mIsClan     = isClan;
        }
    }
}
