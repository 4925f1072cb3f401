/*
 * Chat entry recording a user name, a monster uid with its stat weight type, and two skill levels;
 * SetData fills them all and tags the entry SuccSuperEvolution.
 */
using System;
using Protocol;

namespace Clover
{
    public class SuccSuperEvolutionChatItem : ChatItem
    {
        private uint mMonsterUid;
        /// <summary>
        /// Defaults to BALANCE, and both skill levels stay zero until SetData runs.
        /// </summary>
        private MonsterStatWeightType mMonsterStatWeightType = MonsterStatWeightType.BALANCE;
        private uint mDefaultSkillLevel;
        private uint mActiveSkillLevel;


        public uint MonsterUid { get { return mMonsterUid; } }
        public MonsterStatWeightType StatWeightType { get { return mMonsterStatWeightType; } }
        public uint DefaultSkillLevel { get { return mDefaultSkillLevel; } }
        public uint ActiveSkillLevel { get { return mActiveSkillLevel; } }

        /// <summary>
        /// The parameters map one to one onto the fields, in order.
        /// </summary>
        public void SetData(string name, uint monster_uid, MonsterStatWeightType statWeightType, uint default_skill_level, uint active_skill_level)
        {
            mUserName = name;
            mMonsterUid = monster_uid;
            mMonsterStatWeightType = statWeightType;
            mDefaultSkillLevel = default_skill_level;
            mActiveSkillLevel = active_skill_level;

            Type = ChatItemType.SuccSuperEvolution;
        }
    }
}
