/*
 * Fills one module row with its level, name and reward text. The enhance button is enabled only
 * while the module is below the configured maximum module level. The owning list assigns
 * SetOnBtnEnHance, and the button handler only calls it.
 */
using UnityEngine;

using TelnezoRpg;
using Protocol;

public class DlgShip_ModulePanelItem : MonoBehaviour
{
    public delegate void OnDeleBtnEnhance();
    /// <summary>
    /// Defaults to an empty delegate, so a click that comes before the owner assigns a callback
    /// does nothing and does not throw.
    /// </summary>
    public OnDeleBtnEnhance SetOnBtnEnHance = delegate() { };

    private UILabel mLblLev;
    private UILabel mLbName;
    private UILabel mLblEngineUpgrade;
    private UIButton mBtnEnhance;

    private MsgUserShipModuleUpgrade mUserShipModuleUpgrade;

    private void Awake()
    {
        // Title
        mLblLev = this.transform.Find("Title/TxtLev").GetComponent<UILabel>();
        mLbName = this.transform.Find("Title/TxtName").GetComponent<UILabel>();

        // Contents
        mLblEngineUpgrade = this.transform.Find("Contents/TxtEngine").GetComponent<UILabel>();
        mBtnEnhance = this.transform.Find("Contents/BtnEnhance").GetComponent<UIButton>();
        this.SetBtnHandler("Contents/BtnEnhance", "OnBtnEnhance");
    }

    public void SetData(MsgUserShipModuleUpgrade userShipModuleUpgrade)
    {
        mUserShipModuleUpgrade = userShipModuleUpgrade;

        Refresh();
    }

    private void Refresh()
    {
        UpdateTitle();

        UpdateContents();

        UpdateBtnEnhance();
    }

    private void UpdateTitle()
    {
        // The level number is appended directly after the localized prefix text, with no format
        // string.
        mLblLev.text = StringTable.Get("ustr.present.level") + mUserShipModuleUpgrade.level;
        mLbName.text = string.Format(StringHelper.GetStringShipModuleTitle(mUserShipModuleUpgrade.module_type));
    }

    private void UpdateContents()
    {
        mLblEngineUpgrade.text = mUserShipModuleUpgrade.GetRewardsDescribe();
    }

    private void UpdateBtnEnhance()
    {
        // For example, with a maximum of 10, a module at level 9 can still be enhanced and a
        // module at level 10 cannot.
        mBtnEnhance.isEnabled = mUserShipModuleUpgrade.level < GameDataManager.GetSetting(GameDataConstantTable.AIRSHIP_MODULE_MAX_LEVEL, false).v_int;
    }

    private void OnBtnEnhance()
    {
        SetOnBtnEnHance();
    }
}
