/*
 * Chat entry recording a user name, an item uid and an amount, with a Repr that builds the
 * localized log line on each read.
 */
using System;
using TelnezoRpg;
using Protocol;

namespace Clover
{
    public class CaptureFestivalLuckyDrawItemChatItem : ChatItem
    {
        private uint mItemUid;
        private uint mItemAmount;

        public uint ItemUid    { get { return mItemUid; }    }
        public uint ItemAmount { get { return mItemAmount; } }

        public string Repr
        {
            get
            {
                // Template arguments in order: the user name, the item's display name looked up by
                // uid, then the raw amount.
                string res = string.Format(StringTable.Get("ustr.festival.capture.finale.log"),
                                           UserName,
                                           StringHelper.GetItemNameByUID(ItemUid),
                                           ItemAmount);
                return res;
            }
        }

        public void SetData(string name, uint item_uid, uint item_amount)
        {
            mUserName = name;
            mItemUid = item_uid;
            mItemAmount = item_amount;

            Type = ChatItemType.CaptureFestivalLuckyDrawItem;
        }
    }
}
