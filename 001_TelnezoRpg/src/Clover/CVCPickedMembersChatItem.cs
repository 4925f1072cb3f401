/*
 * Clan chat entry; SetData only sets the clan flag and item type.
 */
using Protocol;
using System;

namespace Clover
{
    public class CVCPickedMembersChatItem : ChatItem
    {
        public void SetData()
        {
            mIsClan = true;
            Type = ChatItemType.CVCPickedMembers;
        }
    }
}
