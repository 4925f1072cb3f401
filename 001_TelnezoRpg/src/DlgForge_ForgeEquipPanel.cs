/*
 * Forge equipment panel that links its two child components (forge slots and material list) to
 * itself and passes their requests up to the parent dialog. Refresh updates the parent's top area
 * first, then the slots, then the materials. Item clicks from the material side are passed to the
 * slots unchanged. The two Move methods set static scene state before leaving.
 */
using UnityEngine;

public class DlgForge_ForgeEquipPanel : DlgForge_BasePanel
{
    public string[] Material_UIDs = new string[] {
        "item.equip.material.artifact",
        "item.equip.material.magicstone",
        "item.equip.material.essence",
        "item.equip.grade.low",
        "item.equip.grade.middle",
        "item.equip.grade.high",
        "item.equip.stargrade.material",
        "item.equip.bigsuccess.material1",
        "item.equip.bigsuccess.material2"
    };

    private DlgForge_ForgeSlots mForgeSlots;
    private DlgForge_Materials mMaterials;

    private void Awake()
    {
        mForgeSlots = transform.Find("ForgeSlots").GetComponent<DlgForge_ForgeSlots>();
        mMaterials = transform.Find("Materials").GetComponent<DlgForge_Materials>();

        // Both children keep this panel as mParent and call it for refreshes, blacksmith
        // expressions and button blocking. Awake must therefore run before any of those calls.
        mForgeSlots.mParent = this;
        mMaterials.mParent = this;
    }

    public override void Refresh()
    {
        base.Refresh();

        if (mParentDlg != null)
            mParentDlg.RefreshTop();

        if (mForgeSlots != null)
            mForgeSlots.Refresh();

        if (mMaterials != null)
            mMaterials.Refresh();
    }

    public void SetBlackSmithNormal()
    {
        mParentDlg.SetBlackSmithNormal();
    }

    public void SetBlackSmithSmile(bool isRare)
    {
        mParentDlg.SetBlackSmithSmile(isRare);
    }

    public void OnClickEquipMaterialItem(Protocol.MsgUserItem ui)
    {
        mForgeSlots.OnClickEquipMaterialItem(ui);
    }

    public void OnClickEquipGradeStoneItem(Protocol.MsgUserItem ui)
    {
        mForgeSlots.OnClickEquipGradeStoneItem(ui);
    }

    public void OnClickEquipGradeUpItem(Protocol.MsgUserItem ui)
    {
        mForgeSlots.OnClickEquipGradeUpItem(ui);
    }
    
    public void OnClickEquipLuckyItem(Protocol.MsgUserItem ui)
    {
        mForgeSlots.OnClickEquipLuckyItem(ui);
    }

    void OnClose()
    {
        SetOnClose();
    }

    public void MoveToShop()
    {
        LobbyScene.ShowPanel = LobbyScene.PanelType.Shop;
        // Closing is delayed by 0.01 seconds through Invoke. Invoke looks OnClose up by its name
        // string, so renaming OnClose breaks this call.
        Invoke("OnClose", 0.01f);
    }

    public void MoveToExplore()
    {
        // The static settings are written before switchScene so they are already set when the new
        // scene loads. The three ids are reset to 0.
        SelectStageScene.ShowPanel = SelectStageScene.PanelType.StarmonLab;
        SelectStageScene.ShowDlgReadyGame_NextStageId = 0;
        SelectStageScene.ShowDlgReadyGame_NextSubStageId = 0;
        SelectStageScene .ShowDlgReadyGame_FriendDungeonFindHistoryId = 0;
        TelnezoRpg.SceneManager.switchScene("SelectStageScene");
    }

    public void BlockButtons(bool isBlock)
    {
        mParentDlg.BlockButtons(isBlock);
    }
}
