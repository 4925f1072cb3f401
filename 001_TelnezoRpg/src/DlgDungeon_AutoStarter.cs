/*
 * Shows one checkbox button per auto-battle option plus a battle button. Each checkbox's position
 * in the grid picks the AutoBattleOption it toggles in BattleAutoStarter.instance. The battle
 * button sends DlgMsgOk to the dialog's listener and closes the dialog.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgDungeon_AutoStarter : Dialog
{
	private UILabel mlbTtitle;
	private UIButton mBtnBattle;
	private UIGrid mGridBtns;

	public static string Path = "UI/SelectStage/DlgDungeon_AutoStarter";

	protected override void OnDialogInit()
	{
		base.OnDialogInit();
		mlbTtitle = transform.Find("Dialog/Title/auto_code:mlbTtitle").GetComponent<UILabel>();
		mBtnBattle = transform.Find("Dialog/Content/auto_code:mBtnBattle").GetComponent<UIButton>();
		mGridBtns = transform.Find("Dialog/Content/Desc3/auto_code:mGridBtns").GetComponent<UIGrid>();
		// Init reads the three fields found above, so it must run after they are assigned.
		Init();
	}

	private void Init()
    {
        // Each checkbox mark is set from the stored option state before its click handler is
        // added, so the dialog opens showing the current settings.
        UIButton[] btns = mGridBtns.GetComponentsInChildren<UIButton>();
        foreach(UIButton btn in btns)
        {
            SetCheckDefault(btn.gameObject);
            Transform trans = btn.transform;
            this.SetBtnHandler(trans, "OnClickChecker");
        }

        Transform transBattle = mBtnBattle.transform;
        this.SetBtnHandler(transBattle, "OnClickBattle");

        mlbTtitle.text = BattleAutoStarter.instance.BtnTxt;
    }

    public void OnClickChecker(GameObject go)
    {
        // The sibling index of the button's parent in the grid is cast straight to
        // AutoBattleOption, so grid child order must follow enum order; e.g. the third cell
        // toggles the option with value 2.
        int index = go.transform.parent.GetSiblingIndex();
        GameObject goCheck = go.transform.GetChild(0).gameObject;
        // The first child's visibility is the checkbox state; both the stored trigger and the mark
        // are set to its opposite.
        bool bCheck = goCheck.activeInHierarchy;
        BattleAutoStarter.instance.SetTrigger((AutoBattleOption)index, !bCheck);
        NGUITools.SetActive(goCheck, !bCheck);
    }

    public void SetCheckDefault(GameObject go)
    {
        int index = go.transform.parent.GetSiblingIndex();
        GameObject goCheck = go.transform.GetChild(0).gameObject;
        bool bCheck = BattleAutoStarter.instance.IsTriggerOn((AutoBattleOption)index);
        NGUITools.SetActive(goCheck, bCheck);
    }

    public void OnClickBattle()
    {
        SendDialogMsg(DlgMsgOk);
        CloseDialog();
    }

}
