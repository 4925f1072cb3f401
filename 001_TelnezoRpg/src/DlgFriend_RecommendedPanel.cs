/// <summary>
/// The recommended-friends tab of DlgFriend.
/// </summary>
public class DlgFriend_RecommendedPanel : DlgFriend_BasePanel
{
}
