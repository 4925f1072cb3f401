namespace Clover
{
    /// <summary>
    /// One entry of the chat list: who wrote it and what.
    /// </summary>
    public class ChatItem
    {
        protected string mUserID = string.Empty;
        protected string mUserName = string.Empty;
        protected bool mIsClan;

        protected ChatItemType mType;

        public ChatItemType Type { get { return mType; } protected set { mType = value; } }

        public string UserID { get { return mUserID; } }
        public virtual string UserName { get { return mUserName; } }
        public bool IsClan { get { return mIsClan; } }

        /// <summary>The text of the entry.</summary>
        public string Msg { get; set; }

        /// <summary>True when the player wrote it.</summary>
        public bool IsMe { get; set; }

        public ChatItem()
        {
            Type = ChatItemType.Chat;
        }

        public void SetData(string userId, string userName, string msg)
        {
            mUserID = userId;
            mUserName = userName;
            Msg = msg;
        }
    }
}
