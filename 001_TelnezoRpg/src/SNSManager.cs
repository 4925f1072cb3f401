using Protocol;
using TelnezoRpg;

/// <summary>
/// The SNS account (Game Center, Facebook, ...) the player signed in with. The sign-in services are
/// stand-ins here that answer "not signed in": no SNS sign-in is tried or held, the player plays on
/// the device alone (offline from any SNS) and has no SNS user id.
/// </summary>
public class SNSManager : MonoBehaviourSingleton<SNSManager>
{
    /// <summary>The account platform that the login answered with.</summary>
    public static AccountPlatformType LoggedInSNSType { get; set; }

    public static AccountPlatformType TryLoginType
    {
        get { return AccountPlatformType.OFFLINE; }
    }

    public string UserId
    {
        get { return string.Empty; }
    }
}
