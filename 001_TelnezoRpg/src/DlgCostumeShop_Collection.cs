/*
 * Shows the costume collections that can be sold right now in an infinite scrolling list, and
 * hands a chosen collection to the full-screen costume shop. OnDialogInit fetches all collections
 * once. OnDialogShow filters them, binds each cell through the list's Init callback, spawns a 3D
 * selection effect under the 3D root and plays a one-time NPC talk. Picking a cell either
 * refreshes the open costume shop or opens it, then closes this dialog after a short delay.
 * Closing destroys the effect and reports through SetOnBtnClose whether the full scene should be
 * exited.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using System.Collections;

public class DlgCostumeShop_Collection : Dialog
{
	public delegate void OnDeleBtnClose(bool bExitFullScene);
	public OnDeleBtnClose SetOnBtnClose;

	public delegate void OnDeleCostumeScene(bool bShowScene);
	public OnDeleCostumeScene SetOnCostumeScene;
	
	/// <summary>
	/// The glow delay for each cell is START plus index times TERM seconds, so cells light up one
	/// after another; for example, the cell at index 3 starts at 1.5 + 3 * 0.1 = 1.8 s. TERM is
	/// also the delay before the dialog closes after a pick.
	/// </summary>
	const float START_DELAY_EACH_ITEM = 1.5f;
	const float TERM_DELAY_EACH_ITEM = 0.100f;

	#region menber variables

	UIInfiniteTableView mITVList;
	List<MsgMonsterCostumeCollection> mMsgMonsterCostumeCollections;
	GameObject mGoInstantiateEffect;

	/// <summary>
	/// Passed to SetOnBtnClose when closing. It is true by default on each show and set to false
	/// once a collection is picked, so the owner can keep the costume shop open.
	/// </summary>
	bool mExitFullScene;

	#endregion

	#region protected function

	protected override void OnDialogInit()
	{
		mITVList = GetDialogChild("Panel/Main/List/ScrollView").GetComponent<UIInfiniteTableView>();
		SetDialogBtnHandler("Panel/Main/Top/BtnClose", "OnBtnClose");

		// Kept unfiltered: UpdateTitle reads its first entry, while the list shows only the
		// filtered copy built in OnDialogShow.
		mMsgMonsterCostumeCollections = GameDataManager.instance.GetCostumeCollections();
	}

	protected override void OnDialogShow()
	{
		bool mIsInitItems = false;

		// The cell callback captures this filtered copy, so cell indexes point into it and not
		// into mMsgMonsterCostumeCollections.
		List<MsgMonsterCostumeCollection> msgMonsterCostumeCollections = new List<MsgMonsterCostumeCollection>();
		foreach (MsgMonsterCostumeCollection collection in mMsgMonsterCostumeCollections)
		{
			// 보여지는 것은 현재 시점에서 판매 가능한 것만
			if (GameDataManager.instance.CheckAvailableCostumeInCollection(collection))
			{
				msgMonsterCostumeCollections.Add(collection);
			}
		}

		mExitFullScene = true;
		// Binds the cell at index: a banner name of exactly "NPC" selects the NPC layout, and any
		// other name selects the general banner layout.
		mITVList.Init(msgMonsterCostumeCollections.Count, delegate(UIInfiniteTableCellItem item, int index)
		{
			DlgCostumeShop_Collection_Item collectionItem = item.Target.GetComponent<DlgCostumeShop_Collection_Item>();
			MsgMonsterCostumeCollection costumeCollection = msgMonsterCostumeCollections[index];

			collectionItem.SetData(costumeCollection, costumeCollection.collection_banner.Equals("NPC") ? DlgCostumeShop_Collection_Item.Type.Npc : DlgCostumeShop_Collection_Item.Type.General);
			if (null == costumeCollection)
			{
				collectionItem.SetOnBtnSelect = (DlgCostumeShop_Collection_Item selectedItem, MsgMonsterCostumeCollection collection) =>
				{
					Toast.Show(StringTable.Get("ustr.desc.friend.like.done"), Toast.ToastTimeType.Normal, false);
					return true;
				};
			}
			else
			{
				collectionItem.SetOnBtnSelect = (DlgCostumeShop_Collection_Item selectedItem, MsgMonsterCostumeCollection collection) =>
				{
					// If the costume shop is already the current full scene, it is only refreshed
					// with the new collection. Otherwise it is opened, and its hide event is
					// forwarded as SetOnCostumeScene(false) so the owner learns when that scene
					// closes.
					if (FullSceneManager.CurrFullScene == "FSCostumeShop")
					{
						MonoBehaviourSingleton<FullSceneManager>.instance.RefreshCostumeShop(collection);
					}
					else
					{
						MonoBehaviourSingleton<FullSceneManager>.instance.ShowCostumeShop(collection);

						MonoBehaviourSingleton<FullSceneManager>.instance.SetOnShowFullScene = (bool show) => 
						{ 
							if(!show && null != SetOnCostumeScene)
							{
								SetOnCostumeScene(false);
							}
						};

						if(null != SetOnCostumeScene)
						{
							SetOnCostumeScene(true);
						}

						mFullScreenHideList = null;
					}

					// mExitFullScene must be false before the close runs, so the close callback
					// leaves the shop open. Invoke by name runs the close TERM_DELAY_EACH_ITEM
					// seconds later, outside the click handler.
					mExitFullScene = false;
					base.Invoke("OnBtnClose", TERM_DELAY_EACH_ITEM);

					return true;
				};
			}

			// The sound, badge tween and staggered glow apply only while the captured mIsInitItems
			// is still false, that is, to cells bound before it is set after Init.
			if (false == mIsInitItems)
			{
				MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.title_show, 1.2f, false);
				TweenScale badgeTween = collectionItem.transform.Find("Contents/Badge").GetComponent<TweenScale>();
				badgeTween.enabled = true;

				collectionItem.SetEffectDelay((float)(START_DELAY_EACH_ITEM + index * TERM_DELAY_EACH_ITEM));
			}
		}, null);

		mIsInitItems = true;
		mITVList.transform.SetLayerRecursively(GetDialogRoot().gameObject.layer);
		Refresh();

		// The selection effect is created only when a 3D root exists. It is kept in
		// mGoInstantiateEffect so that coOnBtnClose can destroy it.
		GameObject mDungeonBattleStage = GlobalGOHolder.ThreeDRoot;
		if (null != mDungeonBattleStage)
		{
			GameObject mGoEffect = ResourceManager.instance.Load("Effect_Common/UI_CostumeSelect_01A", typeof(GameObject)) as GameObject;
			mGoInstantiateEffect = Instantiate(mGoEffect) as GameObject;
			if (null != mGoInstantiateEffect)
			{
				mGoInstantiateEffect.transform.localPosition = Vector3.zero;
				mGoInstantiateEffect.transform.localRotation = Quaternion.identity;
				mGoInstantiateEffect.transform.localScale = Vector3.one;

				mGoInstantiateEffect.transform.parent = mDungeonBattleStage.transform;
			}
		}

		// The NPC talk plays once per saved setting: the flag is set right after it, so later
		// shows skip the talk.
		if (!SettingDataManager.instance.ShowTutorialCostumeShopCollectionPopUp)
		{
			NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString("npc.costume.info.01"),null,null);
			SettingDataManager.instance.ShowTutorialCostumeShopCollectionPopUp = true;
		}
	}

	#endregion

	public static string Path = "UI/Lobby/CostumeShop/DlgCostumeShop_Collection";

	private void Refresh()
	{
		UpdateTitle();
	}

	private void UpdateTitle()
	{
		// With no collections at all, the title label keeps its current text.
		if (0 < mMsgMonsterCostumeCollections.Count)
		{
			UILabel titleLabel = GetDialogChild("Panel/Main/Top/TxtDesc").GetComponent<UILabel>();
			titleLabel.text = StringTable.Get(mMsgMonsterCostumeCollections[0].desc1);
		}
	}

	protected override void OnBtnClose()
	{
		StartCoroutine(coOnBtnClose());
	}

	/// <summary>
	/// Destroys the effect and fires the close callback, then clears the callback so a second close
	/// cannot repeat it. The base close runs one frame later.
	/// </summary>
	IEnumerator coOnBtnClose() 
	{
		if(null != mGoInstantiateEffect)
		{
			Destroy(mGoInstantiateEffect);
		}

		if(null != SetOnBtnClose)
		{
			SetOnBtnClose(mExitFullScene);
			SetOnBtnClose = null;
		}

		yield return null;
		base.OnBtnClose();
	}
}
