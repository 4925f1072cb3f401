namespace Clover
{
    /// <summary>
    /// Chat entry written by the chat server itself (e.g. a room change).
    /// </summary>
    public class SystemChatItem : ChatItem
    {
        public SystemChatItem()
        {
            Type = ChatItemType.System;
        }
    }
}
