/*
 * Lists the special guardian dungeons in an infinite table view. Awake loads the list for the
 * current special date and builds a delegate that binds each visible row to its entry by index.
 * Refresh drops expired entries and reinitialises the view with the remaining count, resetting the
 * scroll position.
 */
using Protocol;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;


public class DlgDungeon_Panel_SpecialGuardian : DlgDungeon_Panel_Base
{
    private UIInfiniteTableView mITVList;
    private UIInfiniteTableView.ChangeIndexDelegate mDele;
    private List<MsgFriendDungeonFindHistory> mDungeonList;

    protected override void Awake()
    {
        base.Awake();

        mITVList = this.transform.Find("List/ScrollView").GetComponent<UIInfiniteTableView>();

        MsgSpecialGuardianDungeonDate guardianDungeon = UserDataManager.instance.GetSpecialDungeonDate();
        mDungeonList = UserDataManager.instance.GetSpecialGuardianDungeon(guardianDungeon.id);
        mDele = (item, index) =>
        {
            GameObject target = item.Target;
            DlgDungeon_Item_SpecialGuardian dungeonItem = target.GetComponent<DlgDungeon_Item_SpecialGuardian>();
            // index is a list position. It stays valid because the view is initialised with the
            // pruned list's count.
            dungeonItem.SetData(index, mDungeonList[index]);
        };
    }

    public override void Refresh(bool isReset = false)
    {
        base.Refresh(isReset);

        UpdateSpecialGuardianDungeon();
    }

    private void UpdateSpecialGuardianDungeon()
    {
        // Compares expiry with now in user-local time. Removing from the end keeps the lower
        // indexes valid while the loop runs.
        ulong now = (ulong)UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow);
        for (int i = mDungeonList.Count - 1; i >= 0; i--)
        {
            if (mDungeonList[i].expired_date < now)
                mDungeonList.RemoveAt(i);
        }

        mITVList.InitOrRefresh(mDungeonList.Count, mDele);
        mITVList.ResetPosition();
    }
}
