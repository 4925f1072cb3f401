/*
 * Shows the final pledge message. Refresh loads the NPC texture and the success_seq_uid text, then
 * CoIntro reveals the label and starts the typewriter 1.1 s later. When typing finishes,
 * ShowBtnClose shows the close button. UpdateMessage reads mPromise, so SetData has to run before
 * refresh.
 */
using UnityEngine;
using System.Collections;
using TelnezoRpg;
using Clover;
using Protocol;

public class DlgPromise_Script_End : Dialog
{
    public static string Path = "UI/Lobby/DailyBonus/Promise/DlgPromise_Script_End";

    Transform mTrClose; // 닫기버튼
    UITexture mTexCharacter;
    UILabel mLblMessage;
    TypewriterEffect mTEMessage;

    Protocol.MsgPromise mPromise;

    protected override void OnDialogInit()
    {
        mTrClose = GetDialogChild("BtnClose");
        mTEMessage = GetDialogChild("TxtMessage").GetComponent<TypewriterEffect>();
        mTexCharacter = GetDialogChild("Character").GetComponent<UITexture>();
        mLblMessage = GetDialogChild("TxtMessage").GetComponent<UILabel>();

        // The label and typewriter start disabled, so no text shows before CoIntro enables them.
        mLblMessage.enabled = false;
        mTEMessage.enabled = false;
        // Registered once at init, so the close button appears only after the message has finished
        // typing.
        mTEMessage.onFinished.Add(new EventDelegate(this, "ShowBtnClose"));
        
        // 초기 셋팅
        NGUITools.SetActive(mTrClose.gameObject, false);        

        // 버튼 핸들러
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        UpdateCharacter();
        UpdateMessage();

        StartCoroutine(CoIntro());
    }

    public void SetData(uint promise_uid)
    {
        mPromise = GameDataManager.instance.GetPromise(promise_uid);
    }

    void UpdateCharacter()
    {
        if (mPromise == null)
            return;

        string path = string.Format("UI/Npc/Src/{0}", mPromise.img);

        mTexCharacter.mainTexture = ResourceManager.instance.Load(path, typeof(Texture)) as Texture;
    }

    void UpdateMessage()
    {
        mLblMessage.text = StringTable.Get(mPromise.success_seq_uid);
    }

    IEnumerator CoIntro()
    {       
        yield return new WaitForSeconds(1.1f);
        mLblMessage.enabled = true;
        mTEMessage.enabled = true;
    }

    void ShowBtnClose()
    {
        NGUITools.SetActive(mTrClose.gameObject, true);
    }
}
