/*
 * Order popup for one costume. SetData stores the costume and fills the costume line, four stat
 * bonus lines and the price on the order button. Each line ends with a dot leader that GetStrSplit
 * sizes to fill the row after its name label. The order button only calls SetOnBuyBtn; the buy
 * itself is left to whoever assigned that handler.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

public class DlgCostumeShop_Popup_Order : Dialog
{
	public delegate void deleOnBuyBtn();
	public deleOnBuyBtn SetOnBuyBtn;

	const int MAX_COSTUME_COUNT_IN_BUNDLE = 3;
	const int MAX_BONUS_COUNT_IN_BUNDLE = 4;

	MsgMonsterCostume mMonsterCostume;

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
		SetDialogBtnHandler("BtnOrder", "OnBtnOrder");
	}

	public static string Path = "UI/Lobby/CostumeShop/DlgCostumeShop_Popup_Order";
	
	public void SetData(MsgMonsterCostume monsterCostume)
	{
		mMonsterCostume = monsterCostume;
		Refresh();
	}

	#region refresh
	private void Refresh()
	{
		// Without a costume nothing is updated, and the labels keep their prefab text.
		if (null == mMonsterCostume)
		{
			return;
		}

		UpdateCostumeDetail();
		UpdateBonusDetail();
		UpdateBtnBuy();
	}

	private void UpdateCostumeDetail()
	{
		{
			UILabel lblTitle = GetDialogChild("Main/Costume/Label").GetComponent<UILabel>();
			lblTitle.text = StringTable.Get(mMonsterCostume.costume_name);
		}

		Transform listTr = GetDialogChild("Main/Costume/Contents");
		{
			Transform itemTr = listTr.Find("Item1");
			if (null == mMonsterCostume)
			{
				return;
			}

			// The costume's base resource name is looked up as a monster. If no monster is found,
			// the item row is left unfilled.
			MsgMonster monster = GameDataManager.instance.GetMonster(mMonsterCostume.base_resource_name, true);
			if (null == monster)
			{
				return;
			}
			
			{
				UILabel itemLblName = itemTr.Find("Name").GetComponent<UILabel>();
				itemLblName.text = StringTable.Get(monster.name);

				UILabel itemLblValue = itemTr.Find("Value").GetComponent<UILabel>();
				itemLblValue.text = "x 1";

				UILabel itemLblLabel = itemTr.Find("Label").GetComponent<UILabel>();
				itemLblLabel.text = GetStrSplit(itemLblName.width);
			}
		}
	}

	private void UpdateBonusDetail()
	{
		if (null == mMonsterCostume)
		{
			return;
		}

		Transform listTr = GetDialogChild("Main/Bonus/Contents");

		// The buffs are added in the order hp, attack, defence, heal, which maps them to rows
		// Item1 through Item4.
		List<uint> buffs = new List<uint>();
		buffs.Add(mMonsterCostume.stat_buff_hp);
		buffs.Add(mMonsterCostume.stat_buff_attack);
		buffs.Add(mMonsterCostume.stat_buff_defence);
		buffs.Add(mMonsterCostume.stat_buff_heal);

		// The loop stops at whichever is smaller, the row count or the buff count; with four buffs
		// every row is filled.
		for (int i = 0; i < MAX_BONUS_COUNT_IN_BUNDLE; i++)
		{
			if (buffs.Count <= i)
			{
				break;
			}

			Transform itemTr = listTr.Find(string.Format("Item{0}", (i + 1).ToString()));
					{
						UILabel lblName = itemTr.Find("Value").GetComponent<UILabel>();
						lblName.text = string.Format("+ {0}", buffs[i].ToString());

						UILabel itemLblName = itemTr.Find("Name").GetComponent<UILabel>();
						{
							UILabel itemLblLabel = itemTr.Find("Label").GetComponent<UILabel>();
							itemLblLabel.text = GetStrSplit(itemLblName.width);
						}
					}
		}
	}

	private void UpdateBtnBuy()
	{
		{
			UILabel lblPrice = GetDialogChild("BtnOrder/Price").GetComponent<UILabel>();
			// A costume with no price shows a dash.
			lblPrice.text = null != mMonsterCostume.price ? mMonsterCostume.price.price.ToString() : "-";
		}
	}
	#endregion

	#region UI callback
	public void OnBtnOrder()
	{
		if (null != SetOnBuyBtn)
		{
			SetOnBuyBtn();
		}
	}

	#endregion

	/// <summary>
	/// Dots fill what remains of a 410 px row after a 20 px margin and the name width, at one dot
	/// per 6 px and at most 45. For example, a 200 px name leaves 190 px, which gives 31 dots.
	/// Names 390 px or wider get no dots.
	/// </summary>
	private string GetStrSplit(float prefixWitdh)
	{
		const float FULL_WIDTH = 410f;
		const float HEIGHT = 20f;
		const float DOT_GAP_WIDTH = 6f;
		const int MAX_LINE_DOT_COUNT = 45;
		const char DOT_CHAR = '.';

		string resultSplit = string.Empty;
		float remainWidth = Mathf.Max(0, FULL_WIDTH - HEIGHT - prefixWitdh);
		int dotCount = (int)(remainWidth / DOT_GAP_WIDTH);
		resultSplit = new string(DOT_CHAR, Mathf.Clamp(dotCount, 0, MAX_LINE_DOT_COUNT));

		return resultSplit;
	}
}
