/// <summary>
/// A reward shown in a battle result's reward reveal: the random rewards' reward item, placed on the
/// result's reward effect.
/// </summary>
public class DlgClanBattleResult_RewardItem : DlgRandomRewards_Item
{
}
