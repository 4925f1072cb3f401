/// <summary>
/// The info of a reward tapped on a battle result: the random rewards' reward info dialog on the
/// result's prefab.
/// </summary>
public class DlgGameResult_ItemInfo : DlgRandomRewards_ItemInfo
{
	public static new string Path = "UI/Result/DlgGameResult_ItemInfo";
}
