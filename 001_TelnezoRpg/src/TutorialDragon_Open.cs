/// <summary>
/// The dragon dungeon's opening tutorial, shown once (SettingDataManager.ShowTutorialDragonDungeon records it).
/// </summary>
public class TutorialDragon_Open : TutorialBase
{
}
