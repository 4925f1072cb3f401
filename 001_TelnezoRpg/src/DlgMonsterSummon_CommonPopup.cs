/*
 * A dialog shell whose init, show and refresh overrides only call the base Dialog versions, so it
 * behaves like its base class.
 */
using UnityEngine;
using TelnezoRpg;

public class DlgMonsterSummon_CommonPopup : Dialog
{
    #region OVERRIDE

    protected override void OnDialogInit()
    {
        base.OnDialogInit();
    }

    protected override void OnDialogShow()
    {
        base.OnDialogShow();
    }

    protected override void OnDialogRefresh()
    {
        base.OnDialogRefresh();
        
    }

    #endregion

    #region INHERITED
    
    #endregion

    #region PUBLIC
    
    #endregion

    #region PRIVATE
    
    #endregion
}
