using Protocol;
using TelnezoRpg;

/// <summary>
/// The player's sign-in: the account platform that the login answered with.
/// </summary>
public class SNSManager : MonoBehaviourSingleton<SNSManager>
{
	public static AccountPlatformType LoggedInSNSType { get; set; }
}
