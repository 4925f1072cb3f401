namespace Clover
{
    /// <summary>
    /// What a chat entry is: a line, a join or system notice, or one of the game's announcements.
    /// </summary>
    public enum ChatItemType
    {
        Chat,
        Join,
        System,
        CVCAttackResult,
        CVCJoinLastWinner,
        CVCPickedMembers,
        CaptureFestivalLuckyDraw,
        CaptureFestivalLuckyDrawItem,
        ClanFestivalChatItem,
        CostumeBuyChatItem,
        MonsterMaxBeyondChatItem,
        SuccSuperEvolution,
    }
}
