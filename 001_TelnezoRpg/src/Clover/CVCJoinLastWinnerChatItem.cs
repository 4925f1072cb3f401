/*
 * Chat entry marked as clan content that carries a user name and a clan name, and is tagged
 * CVCJoinLastWinner when filled.
 */
using System;


namespace Clover
{
    public class CVCJoinLastWinnerChatItem : ChatItem
    {
        private string mClanName = string.Empty;
        public string ClanName { get { return mClanName; } }

        public void SetData(string name, string clan_name)
        {
            mIsClan = true;
            mUserName        = name;
            mClanName = clan_name;

            Type = ChatItemType.CVCJoinLastWinner;
        }
    }
}
