/// <summary>
/// The NPC talk dialog that NPCTalkManager opens; a touch on it ends the talk.
/// </summary>
public class DlgNPCTalk : Dialog
{
    public static string Path = "UI/Common/DlgNPCTalk";

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnSkip", "OnBtnClose");
    }
}
