/*
 * Lists the user's ship modules in an infinite table view and rebuilds that list whenever the
 * panel is shown or a module upgrade response succeeds.
 */
using UnityEngine;
using System.Collections.Generic;

using Protocol;
using Clover;
using TelnezoRpg;

public class DlgShip_ModulePanel : DlgShip_BasePanel
{
    private UIInfiniteTableView mIftv;

    private void Awake()
    {
        mIftv = this.transform.Find("Main/List/ScrollView").GetComponent<UIInfiniteTableView>();
    }

    protected override void Refresh()
    {
        List<MsgUserShipModuleUpgrade> msgUserShipModuleUpgradeList = UserDataManager.instance.GetUserShipModules();

        // Each cell is bound to the module at its index and gets an enhance callback that opens
        // the engine module dialog for that module's type.
        mIftv.InitOrRefresh(msgUserShipModuleUpgradeList.Count
            , delegate(UIInfiniteTableCellItem item, int index)
        {
            var script = item.Target.GetComponent<DlgShip_ModulePanelItem>();
            MsgUserShipModuleUpgrade smt = msgUserShipModuleUpgradeList[index];
            script.SetData(smt);
            script.SetOnBtnEnHance = delegate()
            {
                var dlgModule = Dialog.Create<DlgShipEngineModule>();
                dlgModule.SetData(smt.module_type);
            };
        });
    }

    public void OnPacketRspShipModuleUpgrade(HttpResponseCode httpCode, Result resCode, RspUserShipModuleUpgrade rsp)
    {
        if (Check.IsRspOk(httpCode, resCode) == true)
        {
            // Reloads the whole module list so that the upgraded level and its rewards appear.
            Refresh();
        }
    }
}
