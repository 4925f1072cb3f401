/*
 * Draws one super stone slot: the owner stores its data with SetData or UpdateSelected, then calls
 * Refresh to draw the icon, count, selection frame and the crafting and craftable notices. Clicks
 * are forwarded to the SetOnBtnClicked callback.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

// 슈퍼스톤 아이템, 
public class SuperStone_Item : MonoBehaviour
{
	MsgItem mItem;
	uint mItemCount;
	bool mIsSelected;
	bool mIsCombing;
	bool mIsAvail;

	Transform mTrBg;
	UISprite mSpIcon;
	UILabel mLblTxt;
	UIButton mBtn;
	Transform mTrSelection;
	Transform mTrNoticeCombining;
	Transform mTrNoticeAvail;

	public delegate void OnDeleClicked();
	public OnDeleClicked SetOnBtnClicked;

	void Awake()
	{
		Transform root = transform;
		mTrBg = root.Find("Bg");
		mLblTxt = root.Find("Txt").GetComponent<UILabel>();
		mSpIcon = root.Find("Icon").GetComponent<UISprite>();
		mBtn = root.GetComponent<UIButton>();
		mTrSelection = root.Find("Select");
		mTrNoticeCombining = root.Find("NoticeCombining");
		mTrNoticeAvail = root.Find("NoticeAvail");

		this.SetBtnHandlerForSelf("OnBtnClick");
	}

	void SetItemCount(uint count)
	{
		if(mLblTxt != null)
			mLblTxt.text = count.ToString();
	}

	void OnBtnClick()
	{
		if(SetOnBtnClicked != null)
			SetOnBtnClicked();
	}

	void UpdateIcon(string iconName)
	{
		if(mSpIcon != null)
			mSpIcon.spriteName = iconName;
	}

	/// <summary>
	/// Only stores the values; nothing appears until Refresh runs.
	/// </summary>
	public void SetData(MsgItem item, uint itemCount, bool isSelected = false, bool isCombing = false, bool isAvail = false)
	{
		mItem = item;
		mItemCount = itemCount;
		mIsSelected = isSelected;
		mIsCombing = isCombing;
		mIsAvail = isAvail;
	}

	public void UpdateSelected(bool isSelected)
	{
		mIsSelected = isSelected;
	}

	public void Refresh()
	{
		mSpIcon.spriteName = mItem.icon;
		SetItemCount(mItemCount);
		SetSelect(mIsSelected);
		SetNoticeCombining(mIsCombing);
		SetNoticeAvail(mIsAvail);
	}

	/// <summary>
	/// Calls SetActive only when the state changes; the two notice setters work the same way.
	/// </summary>
	public void SetSelect(bool bSelect)
	{
		if(NGUITools.GetActive(mTrSelection.gameObject) != bSelect)
			NGUITools.SetActive(mTrSelection.gameObject, bSelect);
	}

	public void SetNoticeCombining(bool bSelect)
	{
		if(NGUITools.GetActive(mTrNoticeCombining.gameObject) != bSelect)
			NGUITools.SetActive(mTrNoticeCombining.gameObject, bSelect);
	}

	public void SetNoticeAvail(bool bSelect)
	{
		if(NGUITools.GetActive(mTrNoticeAvail.gameObject) != bSelect)
			NGUITools.SetActive(mTrNoticeAvail.gameObject, bSelect);
	}
}
