namespace Clover
{
    /// <summary>
    /// Chat entry telling that someone entered the room.
    /// </summary>
    public class JoinChatItem : ChatItem
    {
        public JoinChatItem()
        {
            Type = ChatItemType.Join;
        }
    }
}
