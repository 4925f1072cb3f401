using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Base of a row in a dungeon panel's list: one dungeon sub stage, with its battle button.
/// </summary>
public class DlgDungeon_Item_Base : MonoBehaviour
{
    protected int mIndex;
    protected MsgDungeonStage mDungeonStage;
    protected MsgDungeonSubStage mDungeonSubStage;

    protected virtual void Awake()
    {
        this.SetBtnHandler("BtnBattle", "OnBtnBattle");
    }

    /// <summary>The row's sub stage and its place in the list; the stage is the sub stage's.</summary>
    public void SetData(MsgDungeonSubStage subStage, int index)
    {
        mIndex = index;
        mDungeonSubStage = subStage;
        mDungeonStage = subStage != null ? GameDataManager.instance.GetDungeonStage(subStage.stage) : null;
    }

    public virtual void OnBtnBattle()
    {
        var dlg = Dialog.Create<DlgReadyToBattle>();
        dlg.SetOnDialogPreRefresh = () => dlg.SetData(mDungeonSubStage);
    }
}
