using TelnezoRpg;

/// <summary>
/// What kind of build this is: the server type the login picked (live, QA, test, local).
/// </summary>
public static class Production
{
	public static LoginManager.ServerType selectedServerType
	{
		get { return MonoBehaviourSingleton<LoginManager>.instance.SelectedServerType; }
	}
}
