using UnityEngine;
using TelnezoRpg;

/// <summary>
/// A row of a package's reward list: the quest's text and a button to take its reward, enabled
/// while the row is neither locked (the package not bought) nor rewarded.
/// </summary>
public class DlgPackageShop_ListItem : MonoBehaviour
{
	public delegate void OnDeleClicked(DlgPackageShop_ListItem selectedItem, PackageListItem listItem);

	public OnDeleClicked OnBtnClicked;

	private PackageListItem mItem;

	private void Start()
	{
		this.SetBtnHandler("BtnReward", "OnBtnReward");
	}

	public void RefreshItem(PackageListItem item)
	{
		mItem = item;
		UIHelper.SetLabelText(transform, "Txt", item.name);
		bool rewardable = !item.IsStatOn(PackageBaseItem.ItemStat.Lock | PackageBaseItem.ItemStat.Rewarded);
		transform.Find("BtnReward").GetComponent<UIButton>().isEnabled = rewardable;
	}

	private void OnBtnReward()
	{
		if (OnBtnClicked != null && mItem != null)
		{
			OnBtnClicked(this, mItem);
		}
	}
}
