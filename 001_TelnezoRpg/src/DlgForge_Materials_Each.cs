/*
 * Represents one selectable material slot: it shows an owned count, keeps the item it shows, and
 * on click passes itself and that item to the handler its owner sets. The Check child's active
 * state is the selection mark.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgForge_Materials_Each : MonoBehaviour
{
	public delegate void OnDeleClickEquipMaterialItem(DlgForge_Materials_Each btn, MsgUserItem ui);

	/// <summary>
	/// Starts as an empty delegate so a click before the owner sets a handler does nothing rather
	/// than throwing.
	/// </summary>
	public OnDeleClickEquipMaterialItem SetOnClickEquipMaterialItem = delegate
	{
	};

	private MsgUserItem mItem;

	private UILabel mTxt;

	private GameObject mCheck;

	public MsgUserItem Item => mItem;

	private void Awake()
	{
		mTxt = base.transform.Find("Txt").GetComponent<UILabel>();
		mCheck = base.transform.Find("Check").gameObject;
		this.SetBtnHandler(base.transform, "OnClickMaterialEach");
	}

	/// <summary>
	/// The item is stored even when no label was found.
	/// </summary>
	public void SetData(MsgUserItem ui)
	{
		if (mTxt != null)
		{
			mTxt.text = ui.item_count.ToString();
		}
		mItem = ui;
	}

	public void OnClickMaterialEach()
	{
		// Passes null as the item if SetData has not run yet.
		SetOnClickEquipMaterialItem(this, mItem);
	}

	public void SetActiveCheck(bool bActive)
	{
		NGUITools.SetActive(mCheck, bActive);
	}

	public bool GetActiveCheck()
	{
		return NGUITools.GetActive(mCheck);
	}
}
