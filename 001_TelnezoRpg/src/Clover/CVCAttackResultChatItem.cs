/*
 * Chat entry for a clan-versus-clan attack result: SetData marks it as a clan message, stores the
 * user name and battle outcome, and tags its item type.
 */
using Protocol;
using System;

namespace Clover
{
    public class CVCAttackResultChatItem : ChatItem
    {
        private BattleEndResultType mBattleResult;

        public CVCAttackResultChatItem()
        {
        }

        public BattleEndResultType BattleResult
        {
            get { return mBattleResult; }
        }

        public void SetData(string name, BattleEndResultType result)
        {
            mIsClan = true;
            mUserName = name;
            mBattleResult = result;
            Type = ChatItemType.CVCAttackResult;
        }
    }
}
