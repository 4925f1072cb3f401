/*
 * Shows a dictionary of link bonuses split into five tabs by bonus type, with a rolling notice
 * line above the list. On show it fills the list for the selected tab, loads the notice strings
 * and starts their rotation, and puts an "N" badge on tabs that have new entries. Tab clicks go
 * through one handler that maps the clicked object's name to a type, swaps the active tab and
 * rebuilds the list. Each row is a DlgLinkSystem_Dictionary_Item bound to one bonus uid.
 */
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;
using Protocol;

public class DlgLinkSystem_Dictionary : Dialog
{
    public static string Path = "UI/Lobby/LinkSystem/DlgLinkSystem_Dictionary";

    private UILabel mLbTxtNotice;
    private UILabel mLbEmpty;
    private UIInfiniteTableView mItvScrollView;

    /// <summary>
    /// Upper bound of the numbered notice keys tried by UpdateNotice, and the modulus for the
    /// rolling index; it is read once from settings at init.
    /// </summary>
    private int mRollingCount;
    private int mRollIdx;

    /// <summary>
    /// Maps a tab button's GameObject name to its bonus type. OnBtnButton looks up the clicked
    /// object's name here, so the names must match the keys added in OnDialogInit.
    /// </summary>
    private Dictionary<string, MsgLinkBonus.LinkBonusType> mDicButtonType = new Dictionary<string, MsgLinkBonus.LinkBonusType>();
    private Dictionary<MsgLinkBonus.LinkBonusType, Common_Button_Tab> mDicButtonTab = new Dictionary<MsgLinkBonus.LinkBonusType, Common_Button_Tab>();

    private MsgLinkBonus.LinkBonusType mSelectedType = MsgLinkBonus.LinkBonusType.LB_TYPE_ELEMENT;
    private List<string> mRollingItems = new List<string>();

    protected override void OnDialogInit()
    {
        mRollingCount = GameDataManager.GetSetting("link.bonus.notice.count").v_int;

        Transform main = GetDialogChild("Main");

        mLbEmpty = main.Find("TxtEmpty").GetComponent<UILabel>();

        Transform panel = main.Find("Panel");
        mDicButtonTab.Add(MsgLinkBonus.LinkBonusType.LB_TYPE_ELEMENT, panel.Find("BtnElement").GetComponent<Common_Button_Tab>());
        mDicButtonTab.Add(MsgLinkBonus.LinkBonusType.LB_TYPE_GENDER, panel.Find("BtnGender").GetComponent<Common_Button_Tab>());
        mDicButtonTab.Add(MsgLinkBonus.LinkBonusType.LB_TYPE_STAT, panel.Find("BtnStatType").GetComponent<Common_Button_Tab>());
        mDicButtonTab.Add(MsgLinkBonus.LinkBonusType.LB_TYPE_EVOLUTION, panel.Find("BtnEvolution").GetComponent<Common_Button_Tab>());
        mDicButtonTab.Add(MsgLinkBonus.LinkBonusType.LB_TYPE_SECRET, panel.Find("BtnHidden").GetComponent<Common_Button_Tab>());

        mItvScrollView = main.Find("ScrollView/List").GetComponent<UIInfiniteTableView>();

        mLbTxtNotice = GetDialogChild("TxtNotice").GetComponent<UILabel>();

        SetDialogBtnHandler("Main/Panel/BtnElement", "OnBtnButton");
        SetDialogBtnHandler("Main/Panel/BtnGender", "OnBtnButton");
        SetDialogBtnHandler("Main/Panel/BtnStatType", "OnBtnButton");
        SetDialogBtnHandler("Main/Panel/BtnEvolution", "OnBtnButton");
        SetDialogBtnHandler("Main/Panel/BtnHidden", "OnBtnButton");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");

        mDicButtonType.Add("BtnElement", MsgLinkBonus.LinkBonusType.LB_TYPE_ELEMENT);
        mDicButtonType.Add("BtnGender", MsgLinkBonus.LinkBonusType.LB_TYPE_GENDER);
        mDicButtonType.Add("BtnStatType", MsgLinkBonus.LinkBonusType.LB_TYPE_STAT);
        mDicButtonType.Add("BtnEvolution", MsgLinkBonus.LinkBonusType.LB_TYPE_EVOLUTION);
        mDicButtonType.Add("BtnHidden", MsgLinkBonus.LinkBonusType.LB_TYPE_SECRET);

        mDicButtonTab[MsgLinkBonus.LinkBonusType.LB_TYPE_ELEMENT].SetStringTable("ustr.link.bonus.dic.tap.element");
        mDicButtonTab[MsgLinkBonus.LinkBonusType.LB_TYPE_GENDER].SetStringTable("ustr.link.bonus.dic.tap.gender");
        mDicButtonTab[MsgLinkBonus.LinkBonusType.LB_TYPE_STAT].SetStringTable("ustr.link.bonus.dic.tap.type");
        mDicButtonTab[MsgLinkBonus.LinkBonusType.LB_TYPE_EVOLUTION].SetStringTable("ustr.link.bonus.dic.tap.evolution");
        mDicButtonTab[MsgLinkBonus.LinkBonusType.LB_TYPE_SECRET].SetStringTable("ustr.link.bonus.dic.tap.hidden");

        mDicButtonTab[mSelectedType].SetActive(true);
    }

    protected override void OnDialogShow()
    {
        Refresh();
        UpdateNotice();
        UpdateBtn();

        string currScene = TelnezoRpg.SceneManager.CurrScene;
        if (currScene == "LobbyScene")
        {
            NPCTalkManager.instance.PlayNPCTalkIntroduce(MsgNPCTalkTopic.Scene.SYNERGY, null);
        }
    }

    protected override bool IsAutoPendingRender()
    {
        return false;
    }

    private void Refresh()
    {
        // Rebuilds the list from the uids of the selected type. The empty label shows when there
        // are none, and the scroll returns to its start on each call, including after a tab
        // switch.
        List<uint> uids = GameDataManager.instance.GetLinkBonusItemUids(mSelectedType);

        NGUITools.SetActive(mLbEmpty.gameObject, uids.Count == 0);

        mItvScrollView.Init(uids.Count, (cellItem, index) =>
        {
            DlgLinkSystem_Dictionary_Item script = cellItem.Target.GetComponent<DlgLinkSystem_Dictionary_Item>();
            script.SetData(uids[index]);
        });
        mItvScrollView.ResetPosition();
    }

    private void UpdateBtn()
    {
        // Badges are only added here, never cleared. A tab gets "N" when at least one of its
        // bonuses has new_tag set, and the inner scan stops at the first such bonus.
        foreach (var btn in mDicButtonTab)
        {
            List<uint> uids = GameDataManager.instance.GetLinkBonusItemUids(btn.Key);
            bool hasTag = false;

            for (int i = 0; i < uids.Count; i++)
            {
                MsgLinkBonus item = GameDataManager.instance.GetLinkBonusItem(uids[i]);
                if (item.new_tag == true)
                {
                    hasTag = true;
                    break;
                }
            }

            if (hasTag)
                mDicButtonTab[btn.Key].SetBadge("N", true);
        }
    }

    private void UpdateNotice()
    {
        // Collects notice strings from keys numbered 1 to mRollingCount. A lookup that returns the
        // key itself counts as a missing string and is skipped, so gaps shorten the list.
        mRollingItems.Clear();
        for (int i = 1; i <= mRollingCount; i++)
        {
            string uid = "ustr.link.bonus.dic.notice." + i;
            string msg = StringTable.Get(uid);
            if (msg != uid)
                mRollingItems.Add(msg);
        }

        // The first notice appears at once and rotation starts after the tooltip delay; with no
        // notices the label is hidden and nothing is scheduled.
        if (mRollingItems.Count > 0)
        {
            mRollIdx = 0;
            mLbTxtNotice.text = mRollingItems[0];
            NGUITools.SetActive(mLbTxtNotice.gameObject, true);
            Invoke("RollingNoticeItem", DlgClanVersus_DefenseDeck.TOOLTIP_DELAY);
        }
        else
        {
            NGUITools.SetActive(mLbTxtNotice.gameObject, false);
        }
    }

    private void RollingNoticeItem()
    {
        // Example with a count of 3 and three notices: the index runs 0, 1, 2, 0 and repeats. With
        // a count of 3 but only two notices found, the step to index 2 fails the check, so no
        // further call is queued and the last text stays.
        int nextIdx = (mRollIdx + 1) % mRollingCount;
        if (mLbTxtNotice != null && mLbTxtNotice != null && nextIdx < mRollingItems.Count)
        {
            // The label rotates out, its text is swapped on completion, then it is set to the
            // fade-in angle and rotates back to identity; the closure captures nextIdx from this
            // call.
            LeanTween.rotate(mLbTxtNotice.gameObject, DlgClanVersus_DefenseDeck.ROLL_FADE_OUT_TO, DlgClanVersus_DefenseDeck.ROLLING_DURATION).setOnComplete(delegate (object obj) {
                mLbTxtNotice.text = mRollingItems[nextIdx];
                mLbTxtNotice.transform.localRotation = Quaternion.Euler(DlgClanVersus_DefenseDeck.ROLL_FADE_IN_FROM);
                LeanTween.rotate(mLbTxtNotice.gameObject, DlgClanVersus_DefenseDeck.ROLL_IDENTITY, DlgClanVersus_DefenseDeck.ROLLING_DURATION);
            });

            mRollIdx = nextIdx;
            Invoke("RollingNoticeItem", DlgClanVersus_DefenseDeck.TOOLTIP_DELAY);
        }
    }

    private void OnBtnButton(GameObject go)
    {
        // Clicking the current tab does nothing; otherwise the old tab is deactivated, the new one
        // activated and the list rebuilt.
        if (mDicButtonType[go.name] == mSelectedType)
            return;

        mDicButtonTab[mSelectedType].SetActive(false);

        mSelectedType = mDicButtonType[go.name];

        mDicButtonTab[mSelectedType].SetActive(true);

        Refresh();
    }
}
