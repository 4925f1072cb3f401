using Protocol;
using TelnezoRpg;

/// <summary>
/// The SNS account (Game Center, Facebook, ...) the player signed in with. The sign-in services are
/// stand-ins here that answer "not signed in", so no SNS is ever the signed-in one.
/// </summary>
public class SNSManager : MonoBehaviourSingleton<SNSManager>
{
    public static AccountPlatformType LoggedInSNSType
    {
        get { return AccountPlatformType.APT_None; }
    }
}
