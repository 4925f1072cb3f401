/*
 * Chat entry recording which user bought which costume uid; SetData fills the id, name and costume
 * and tags the entry CostumeBuyChatItem.
 */
using System;
using TelnezoRpg;
using Protocol;

namespace Clover
{
    public class CostumeBuyChatItem : ChatItem
    {
        private uint _mCostumeUid;
        public uint CostumeUid => _mCostumeUid;

        public CostumeBuyChatItem()
        {
        }

        public void SetData(string userId, string user, uint costumeUid)
        {
            mUserID = userId;
            mUserName = user;
            _mCostumeUid = costumeUid;
            
        
            Type = ChatItemType.CostumeBuyChatItem;
        }
    }
}
