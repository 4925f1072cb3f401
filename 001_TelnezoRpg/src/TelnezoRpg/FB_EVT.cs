/*
 * Named steps for login, resource check and download, information, prologue and tutorial, numbered
 * upward from None as 0.
 */
namespace TelnezoRpg
{
    public enum FB_EVT
    {
        None = 0,
        Login_01,
        Login_02,
        Resource_Check,
        Resource_01,
        Resource_02,
        Resource_DL,
        Resource_Unzip,
        Information,
        Login_03,
        Login_04,
        Prolog01,
        Prolog02,
        Prolog03,
        Prolog04,
        Prolog05,
        TutorialStart,
        TutorialEnd,
    }
}
