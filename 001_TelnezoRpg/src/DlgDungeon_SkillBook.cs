/// <summary>
/// The colossus dungeon's skill book info: a dialog whose content is the prefab's art and texts.
/// </summary>
public class DlgDungeon_SkillBook : Dialog
{
	public static string Path = "UI/SelectStage/DlgDungeon_SkillBook";
}
