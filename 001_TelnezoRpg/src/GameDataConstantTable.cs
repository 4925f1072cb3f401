/// <summary>The keys of the game's settings (GameDataManager.GetSetting) that the code names.</summary>
public static class GameDataConstantTable
{
	public const string AIRSHIP_MODULE_MAX_LEVEL = "airship.module.max.level";
}
