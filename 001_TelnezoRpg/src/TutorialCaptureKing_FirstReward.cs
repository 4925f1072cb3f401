/// <summary>
/// The first-reward tutorial of the capture king, also shown when the exploration panel first opens
/// (SettingDataManager.ShowTutorialExploration records it).
/// </summary>
public class TutorialCaptureKing_FirstReward : TutorialBase
{
}
