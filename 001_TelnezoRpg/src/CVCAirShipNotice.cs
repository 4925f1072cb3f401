/*
 * Shows a ship package notice: Awake caches the title label and background texture, then Start
 * runs Refresh before binding the close button and clicks on the notice itself.
 */
using UnityEngine;
using Protocol;

public class CVCAirShipNotice : ShopPackageNotice
{
	void Awake()
	{

		Transform trBase = this.transform;

		mLblTitle = trBase.Find("Title").GetComponent<UILabel>();
		mTexBg = trBase.Find("Bg").GetComponent<UITexture>();

	}

	void Start()
	{
		Refresh();

		this.SetBtnHandler("BtnClose", "OnBtnClose");

		this.SetBtnHandlerForSelf("OnBtnShop");
	}

	void Refresh()
	{
		SetPackageInfo ();

		if(mShopItem == null)
		{
			Hide();
			return;
		}

		// A bought ship hides the notice only while it is unexpired, so an expired ship shows the
		// notice again.
		if(TelnezoRpg.UserDataManager.instance.HasBoughtShip((Protocol.ShipLobbyType)mPackageType))
		{
			if(TelnezoRpg.UserDataManager.instance.IsExpiredShip((Protocol.ShipLobbyType)mPackageType) == false)
			{
				Hide();
				return;
			}
		}

		UpdateIcon();
		UpdateTitle();
	}
}
