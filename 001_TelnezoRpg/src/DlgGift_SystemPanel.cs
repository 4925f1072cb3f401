using Clover;
using Protocol;
using LitJson;
using System;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// 선물 UI 패널.
/// </summary>
public class DlgGift_SystemPanel : DlgGift_BasePanel
{
	#region Attributes
	/// <summary>
	/// 정렬 function.
	/// </summary>
	private Comparison<MsgUserGift> mComparer = Utils.CompareUserGiftById;
	#endregion // Attributes

    #region Mono Functions
    /// <summary>
    /// Function: Awake
    /// </summary>
    void Awake()
    {
    }

	/// <summary>
	/// 시작시 호출.
	/// </summary>
	protected override void Start()
    {
        base.Start();
	}

    void Update()
    {
	}
	#endregion // Mono Functions

	#region Instance Functions
	/// <summary>
	/// 정보들을 갱신.
	/// </summary>
	public override void Refresh()
	{
		// 메뉴 갱신이 있을경우 뉴티켓을 갱신.
		this.mParentDlg.UpdateMsgCount(DlgGift.PanelType.System);

		// 아이템 배열 리로드.
		this.ReloadItems();
	}

	/// <summary>
	/// 아이템들 리로드
	/// </summary>
	private void ReloadItems()
	{
		// List
		Transform trList		= this.transform.Find("List");
		
		// Cached Datas.
		List<MsgUserGift> userSenderGifts	= UserDataManager.instance.GetUserGift(MsgUserGift.GiftSenderType.SENDER);
		// A null list from GetUserGift would throw here; an empty one gives count 0 and the empty
		// notice.
		int count				= userSenderGifts.Count;

		// Do Sort if needed.
		if (count > 1)
		{
			// Sorts the list returned by GetUserGift in place, so the cell delegate below reads
			// the same ordering by index.
			userSenderGifts.Sort(this.mComparer);
		}

		// Init table.
		UIInfiniteTableView infiniteTableView = trList.GetComponent<UIInfiniteTableView>();
		// The delegate captures this list, so cells keep reading it until the next ReloadItems
		// rebuilds the table.
		infiniteTableView.Init(count, delegate(UIInfiniteTableCellItem item, int index)
		{
			GameObject target = item.Target;
			DlgGift_Item dlgItem = target.GetComponent<DlgGift_Item>();
			dlgItem.SetData(userSenderGifts[index]);
		}, null);
		
		// Scrolls back to the top so a shorter list after a claim does not leave the view past its
		// end.
		infiniteTableView.ResetPosition();
		
		// 선물보관함이 비어있는 경우 아이템에 대한 출력
		bool isEmptyGiftList = (count == 0);
		this.ShowEmptyListMsg(isEmptyGiftList);
	}
	#endregion // Instance Functions

	#region HTTP Response Callback

	/// <summary>
	/// 시스템 선물 받기 응답
	/// </summary>
	/// <param name="httpCode">HTTP code.</param>
	/// <param name="resCode">Res code.</param>
	/// <param name="rsp">Rsp.</param>
	public void OnPacketRspReceiveUserGift(HttpResponseCode httpCode, Result resCode, RspReceiveUserGift rsp)
	{
		// Refresh runs before the toast so the claimed gift is gone from the list even if building
		// the toast throws.
		if (Check.IsRspOk(httpCode, resCode))
		{
			// 새로 갱신
			this.Refresh();

			// 토스트 출력
			MsgUserGift.MsgUserGiftInstantMonsterMeta imMeta = rsp.gift.instant_monster_meta;
			// Instant-monster meta marks a monster gift; the toast names the monster instead of
			// showing an item and amount.
			if (imMeta != null)
			{
				MsgMonster monster = GameDataManager.instance.GetMonster(rsp.gift.gift_uid);
				// monster is not null-checked, so a gift_uid with no monster data throws after the
				// list has already refreshed.
				string monsterName = StringTable.Get(monster.name);
				string toastString = string.Format(StringTable.Get("ustr.toast.receive.gift.system.instant_monster"), monsterName);

				Toast.Show(toastString);
			}
			else
			{
				this.ShowReceivedToast(rsp.gift.gift_uid, rsp.gift.gift_amount);
			}
		}
		else
		{
			// 아이템 정보가 없을때 처리.
			if (resCode == Result.FAIL_NOT_FIND_ITEM)
			{
				// A missing item gets its own message; every other failure code goes through the
				// common error dialog.
				DlgMessageBox.Create(StringTable.Get("ustr.err.item.not.exist"), DlgMessageBox.MsgBoxType.Confirm);
			}
			else
			{
				Utils.ShowCommonErrorDialog(resCode);
			}
		}
	}

	/// <summary>
	/// 시스템 선물 전체받기 응답
	/// </summary>
	/// <param name="httpCode">HTTP code.</param>
	/// <param name="resCode">Res code.</param>
	/// <param name="rsp">Rsp.</param>
	public void OnPacketRspGetGiftAll(HttpResponseCode httpCode, Result resCode, RspGetGiftAll rsp)
	{
		if (Check.IsRspOk(httpCode, resCode))
		{
			// 화면 갱신
			this.Refresh();
		}
		else
		{
			// 아이템 정보가 없을때 처리.
			if (resCode == Result.FAIL_NOT_FIND_ITEM)
			{
				DlgMessageBox.Create(StringTable.Get("ustr.err.item.not.exist"), DlgMessageBox.MsgBoxType.Confirm);
			}
			else
			{
				Utils.ShowCommonErrorDialog(resCode);
			}
		}
	}
	#endregion // HTTP Response Callback
}
