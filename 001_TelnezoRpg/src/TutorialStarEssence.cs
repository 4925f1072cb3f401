/// <summary>
/// The star essence tutorial, shown once (SettingDataManager.ShowTutorialStarEssence records it).
/// </summary>
public class TutorialStarEssence : TutorialBase
{
}
