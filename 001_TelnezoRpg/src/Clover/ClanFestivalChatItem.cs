/*
 * Chat entry flagged as clan content that stores a user id and name, and returns the stored name
 * directly through an overridden UserName.
 */
using System;


namespace Clover
{
    public class ClanFestivalChatItem : ChatItem
    {
        public override string UserName { get { return mUserName; } }

        public void SetData(string userId, string name)
        {
            mUserID = userId;
            mUserName = name;
            mIsClan  = true;

            Type = ChatItemType.ClanFestivalChatItem;
        }
    }
}
