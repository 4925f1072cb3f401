/*
 * Plays a short intro for a clan-versus phase that shows the player's clan and the enemy clan with
 * their names and emblems, then fades out and destroys itself. OnDialogInit caches the widgets,
 * and OnDialogRefresh fills them from UserDataManager and starts one timed LeanTween sequence that
 * runs to destruction without input.
 */
using TelnezoRpg;
using UnityEngine;

public class DlgClanVersus_PhaseStart : Dialog {
    public static string Path = "UI/Clan/Versus/DlgClanVersus_PhaseStart";

    // Var
    Transform mTrContents;
    UIPanel mPnRoot;
    UISprite mSpBg;
    UISprite mSpMyClanEmeblem;
    UISprite mSpEnemyClanEmeblem;

    UILabel mLbMyClanName;
    UILabel mLbEnemyClanName;

    // Init
    protected override void OnDialogInit() {
        mTrContents = GetDialogChild("Contents");
        mPnRoot = GetDialogRoot().GetComponent<UIPanel>();
        mSpBg = GetDialogChild("Bg").GetComponent<UISprite>();
        mSpMyClanEmeblem = mTrContents.Find("Me/Emblem").GetComponent<UISprite>();
        mSpEnemyClanEmeblem = mTrContents.Find("Enemy/Emblem").GetComponent<UISprite>();

        mLbMyClanName = mTrContents.Find("Me/Label").GetComponent<UILabel>();
        mLbEnemyClanName = mTrContents.Find("Enemy/Label").GetComponent<UILabel>();
    }

    // Refresh
    protected override void OnDialogRefresh() {
        Refresh();
    }

    // Close
    protected override void OnBtnClose() {
    }

    // Function
    void Refresh() {
        UpdateClanInfo();
        DoAnimation();
    }

    void UpdateClanInfo() {
        // my clan
        Protocol.MsgClan lMsgClan = UserDataManager.instance.Clan;
        if (lMsgClan != null) {
            mLbMyClanName.text = lMsgClan.name;
            mSpMyClanEmeblem.spriteName = GameDataManager.instance.GetClanEmblem(lMsgClan.emblem_id).icon;
        }
        // enemy clan
        Protocol.MsgCVCPhaseHistory lMsgEnemyCVCPhaseHistory = UserDataManager.instance.EnemyClanCVCPhaseHistory;
        if (lMsgEnemyCVCPhaseHistory != null) {
            mLbEnemyClanName.text = lMsgEnemyCVCPhaseHistory.name;
            mSpEnemyClanEmeblem.spriteName = GameDataManager.instance.GetClanEmblem(lMsgEnemyCVCPhaseHistory.emblem_id).icon;
        }
    }

    void DoAnimation() {
        // Timeline: hide contents and enlarge emblems, open the background over 0.2 s, wait 0.8 s,
        // show contents and shrink emblems, hold 2.7 s, fade over 0.8 s, wait 1 s, then destroy.
        LTSeq lSeq = LeanTween.sequence(true);
        lSeq.append(() => {
            NGUITools.SetActive(mTrContents.gameObject, false);
            // The emblems start at 6x so that the 0.15 s tween makes them drop down to 1.9x.
            mSpMyClanEmeblem.transform.localScale = new Vector3(6f, 6f, 6f);
            mSpEnemyClanEmeblem.transform.localScale = new Vector3(6f, 6f, 6f);
        });
        lSeq.append(() => {
            LeanTween.scaleY(mSpBg.gameObject, 1f, 0.2f);
        });
        lSeq.append(0.8f);

        lSeq.append(() => {
            NGUITools.SetActive(mTrContents.gameObject, true);
        });
        lSeq.append(() => {
            LeanTween.scale(mSpMyClanEmeblem.gameObject, new Vector3(1.9f, 1.9f, 1.9f), 0.15f);
            LeanTween.scale(mSpEnemyClanEmeblem.gameObject, new Vector3(1.9f, 1.9f, 1.9f), 0.15f);
        });

        lSeq.append(2.7f);
        lSeq.append(() => {
            LeanTween.value(base.gameObject, Fade, 1f, 0f, 0.8f);
        });
        // The 1 s wait covers the 0.8 s fade, so the panel is fully transparent before it is
        // destroyed.
        lSeq.append(1f);
        lSeq.append(() => {
            NGUITools.Destroy(base.gameObject);
        });
    }

    /// <summary>
    /// Drives the whole panel's alpha; DoAnimation tweens it from 1 to 0.
    /// </summary>
    public void Fade(float val) {
        mPnRoot.alpha = val;
    }
}
