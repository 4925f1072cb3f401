/*
 * Message box variant whose Create fills in the title, message, sub-message and button type with
 * the celebration effect off. Its init hides the dialog for one frame before running the dialog
 * tween by hand.
 */
using UnityEngine;
using System.Collections;


public class DlgMessageBox_LongMsg : DlgMessageBox 
{
    public static string Path = "UI/Common/DlgMessageBox_LongMsg";

    protected override void OnDialogInit()
    {
        base.OnDialogInit();

        StartCoroutine(WaitAndDraw());
    }

    IEnumerator WaitAndDraw()
    {
        // Turns off the shared tween flag and sets alpha to zero, so the dialog stays invisible
        // until the tween is applied after one frame.
        Dialog.AllowDialogTween = false;
        UIWidget widget = GetComponent<UIWidget>();
        widget.alpha = 0f;

        yield return null;

        Dialog.ApplyDialogTween(this.gameObject);
    }

    public void SetMessageWidth(int width)
    {
        UILabel newLabelWigth = GetDialogChild("Message/Main").GetComponent<UILabel>();
        newLabelWigth.overflowWidth = width;
    }

    public static DlgMessageBox Create(string msg, string subMsg, string title, MsgBoxType bt = MsgBoxType.Confirm)
    {
        DlgMessageBox_LongMsg newBox = Dialog.Create<DlgMessageBox_LongMsg>(false);

        newBox.SetMessage(msg);
        newBox.SetSubMessage(subMsg);
        newBox.SetTitle(title);
        newBox.SetMsgBoxType(bt);
		newBox.setCelebrationEffect(false);
        return newBox;
    }
}
