/// <summary>Names of the scenes that the loaders compare against.</summary>
public static class SceneName
{
    public const string LobbyScene = "LobbyScene";
    public const string SelectStageScene = "SelectStageScene";
    public const string BattleScene = "BattleScene";
}
