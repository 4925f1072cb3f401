/*
 * Takes a player's text for the selected monster's talk board and posts it through
 * Client.instance.RequestWriteBoard. The send button and the Return key both call OnBtnSend. It
 * sends only if the field has changed since the last send; otherwise it just focuses the field.
 * SendMessage rejects blank or over-long text and filters forbidden words before the request, then
 * clears the field and the change flag.
 */
using UnityEngine;
using System;
using TelnezoRpg;

public class DlgMonsterTalk_InputPanel : DlgMonsterTalk_BasePanel
{
    private UIInput mInput;
    /// <summary>
    /// Every onChange of the input sets this, and only a completed send clears it. A second press
    /// without new typing therefore focuses the field instead of posting again.
    /// </summary>
    private bool mIsModifyInput = false;
    protected override void Awake()
    {
        base.Awake();
        
        this.SetBtnHandler("Input/BtnSend", "OnBtnSend");
        mInput = transform.Find("Input/InputLabel").GetComponent<UIInput>();
        mInput.onReturnKey = UIInput.OnReturnKey.Submit;
        
        EventDelegate del = new EventDelegate(this, "OnBtnSend");
        EventDelegate.Add(mInput.onSubmit, del);
        
        EventDelegate del2 = new EventDelegate(this, "OnInputModify");
        EventDelegate.Add(mInput.onChange, del2);
    }

    void OnInputModify()
    {
        mIsModifyInput = true;
    }
    
    public void OnBtnSend()
    {        
        if (mIsModifyInput)
        {
            string msg = mInput.label.text;
            SendMessage(TelnezoRpg.GameDataManager.instance.GetStrByUid(mParentDlg.SelectedMonster.uid), msg);
        }
        else
        {
            mInput.isSelected = true;
        }
    }

    private void SendMessage(string monster_uid, string msg)
    {
        string value = msg.Trim();
        if (string.IsNullOrEmpty(value))
        {
            return;
        }

        // The limit is checked against the untrimmed text, and the untrimmed text (after
        // filtering) is what gets sent. Trimming only detects a blank entry.
        if (msg.Length > 90)
        {
            Toast.Show(StringTable.Get("ustr.monster_talk.limit.120"),
                Toast.ToastTimeType.Normal, false);
            return;
        }

        msg = StringTable.instance.ReplaceChatForbidden(msg);

        string evoluted_monster_name = mParentDlg.SelectedMonster.first_evolution_resource_name.ToLower();
        Client.instance.RequestWriteBoard( 
            TelnezoRpg.SettingDataManager.instance.UserLanuage,
            evoluted_monster_name,
            msg);

        // Cleared and reset only after a successful request call, so empty or too-long input
        // stays in the field with the flag set for a retry.
        mInput.value = string.Empty;
        mIsModifyInput = false;
    }
}
