/*
 * Shows how many of each forge material, grade stone, grade-up item and lucky item the player
 * owns, in nine slots, and passes the player's pick to the parent forge panel. Awake finds the
 * slot components under fixed child paths. Refresh rebuilds a uid-to-item map from the parent's
 * Material_UIDs. Start sets icons and click handlers. Start and Refresh both walk Material_UIDs
 * with one running index in a fixed order, so that array must keep this order and hold at least
 * nine entries. Start only sets up slots whose uid is already in the map, so every slot stays
 * without an icon or handler unless Refresh ran before Start.
 */
using Protocol;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

public class DlgForge_Materials : MonoBehaviour
{
	[HideInInspector]
	public DlgForge_ForgeEquipPanel mParent;

	/// <summary>
	/// The single grade-up slot; its click toggles itself on and off without touching any other
	/// slot.
	/// </summary>
	private DlgForge_Materials_Each mEquipGradeUp;

	private List<DlgForge_Materials_Each> mEquipMaterials = new List<DlgForge_Materials_Each>();

	private List<DlgForge_Materials_Each> mEquipGradeStones = new List<DlgForge_Materials_Each>();

	private List<DlgForge_Materials_Each> mEquipLuckies = new List<DlgForge_Materials_Each>();

	/// <summary>
	/// Keyed by the uid parsed from each Material_UIDs string; values start as placeholders holding
	/// only that uid.
	/// </summary>
	private Dictionary<uint, MsgUserItem> mDicUserMaterials = new Dictionary<uint, MsgUserItem>();

	private void Awake()
	{
		// The field is hidden from the inspector, so when code has not set it, it falls back to
		// the panel on the immediate parent object.
		if (mParent == null)
		{
			mParent = base.transform.parent.gameObject.GetComponent<DlgForge_ForgeEquipPanel>();
		}
		// Children are added in a fixed order, and that order pairs each slot with a Material_UIDs
		// position.
		mEquipMaterials.Add(base.transform.Find("EquipMaterial/Material0").GetComponent<DlgForge_Materials_Each>());
		mEquipMaterials.Add(base.transform.Find("EquipMaterial/Material1").GetComponent<DlgForge_Materials_Each>());
		mEquipMaterials.Add(base.transform.Find("EquipMaterial/Material2").GetComponent<DlgForge_Materials_Each>());
		mEquipGradeStones.Add(base.transform.Find("EquipGradeStone/GradeStone0").GetComponent<DlgForge_Materials_Each>());
		mEquipGradeStones.Add(base.transform.Find("EquipGradeStone/GradeStone1").GetComponent<DlgForge_Materials_Each>());
		mEquipGradeStones.Add(base.transform.Find("EquipGradeStone/GradeStone2").GetComponent<DlgForge_Materials_Each>());
		mEquipGradeUp = base.transform.Find("EquipGradeUp/GradeUp").GetComponent<DlgForge_Materials_Each>();
		mEquipLuckies.Add(base.transform.Find("EquipLucky/Lucky0").GetComponent<DlgForge_Materials_Each>());
		mEquipLuckies.Add(base.transform.Find("EquipLucky/Lucky1").GetComponent<DlgForge_Materials_Each>());
	}

	private void Start()
	{
		// The index runs across all groups: 0 to 2 are materials, 3 to 5 grade stones, 6 the
		// grade-up item, and 7 and 8 the lucky items.
		int num = 0;
		foreach (DlgForge_Materials_Each mEquipMaterial in mEquipMaterials)
		{
			uint uidByString = GameDataManager.instance.GetUidByString(mParent.Material_UIDs[num++]);
			if (mDicUserMaterials.ContainsKey(uidByString))
			{
				MsgItem item = GameDataManager.instance.GetItem(uidByString);
				mEquipMaterial.SetData(mDicUserMaterials[uidByString]);
				mEquipMaterial.transform.GetComponentWithFind<UISprite>("Icon").spriteName = item.icon;
				// Material slots act as radio buttons: the clicked slot is checked and the other
				// two are unchecked. Clicking a checked slot leaves it checked and forwards the
				// item again.
				mEquipMaterial.SetOnClickEquipMaterialItem = delegate(DlgForge_Materials_Each btn, MsgUserItem ui)
				{
					foreach (DlgForge_Materials_Each item2 in mEquipMaterials)
					{
						item2.SetActiveCheck(item2 == btn);
					}
					mParent.OnClickEquipMaterialItem(ui);
				};
			}
		}
		foreach (DlgForge_Materials_Each mEquipGradeStone in mEquipGradeStones)
		{
			uint uidByString2 = GameDataManager.instance.GetUidByString(mParent.Material_UIDs[num++]);
			if (mDicUserMaterials.ContainsKey(uidByString2))
			{
				MsgItem item2 = GameDataManager.instance.GetItem(uidByString2);
				mEquipGradeStone.SetData(mDicUserMaterials[uidByString2]);
				mEquipGradeStone.transform.GetComponentWithFind<UISprite>("Icon").spriteName = item2.icon;
				// Grade stones use the same exclusive selection, forwarded to the grade-stone
				// handler.
				mEquipGradeStone.SetOnClickEquipMaterialItem = delegate(DlgForge_Materials_Each btn, MsgUserItem ui)
				{
					foreach (DlgForge_Materials_Each gradeStone in mEquipGradeStones)
					{
						gradeStone.SetActiveCheck(gradeStone == btn);
					}
					mParent.OnClickEquipGradeStoneItem(ui);
				};
			}
		}
		uint uidByString3 = GameDataManager.instance.GetUidByString(mParent.Material_UIDs[num++]);
		if (mDicUserMaterials.ContainsKey(uidByString3))
		{
			MsgItem item3 = GameDataManager.instance.GetItem(uidByString3);
			mEquipGradeUp.SetData(mDicUserMaterials[uidByString3]);
			mEquipGradeUp.transform.GetComponentWithFind<UISprite>("Icon").spriteName = item3.icon;
			mEquipGradeUp.SetOnClickEquipMaterialItem = delegate(DlgForge_Materials_Each btn, MsgUserItem ui)
			{
				// When none are owned, a prompt offers a move to explore instead, and the check
				// state stays unchanged.
				if (ui.item_count <= 0)
				{
					DlgMessageBox.Create(StringTable.Get("ustr.equipmake.equipmaterial.lackpop"), DlgMessageBox.MsgBoxType.OkCancel).setOkButtonTitle(StringTable.Get("ustr.lobby.mission.direct.linked")).SetOnDialogMsg = delegate(string msg)
					{
						if (DlgMessageBox.IsPositiveMsg(msg))
						{
							MoveToExplore();
						}
					};
				}
				else if (btn.GetActiveCheck())
				{
					// A second click on the checked slot deselects it and clears the parent's
					// choice by passing null.
					btn.SetActiveCheck(false);
					mParent.OnClickEquipGradeUpItem(null);
				}
				else
				{
					btn.SetActiveCheck(true);
					mParent.OnClickEquipGradeUpItem(ui);
				}
			};
		}
		foreach (DlgForge_Materials_Each mEquipLucky in mEquipLuckies)
		{
			uint uidByString4 = GameDataManager.instance.GetUidByString(mParent.Material_UIDs[num++]);
			if (mDicUserMaterials.ContainsKey(uidByString4))
			{
				MsgItem item4 = GameDataManager.instance.GetItem(uidByString4);
				mEquipLucky.SetData(mDicUserMaterials[uidByString4]);
				mEquipLucky.transform.GetComponentWithFind<UISprite>("Icon").spriteName = item4.icon;
				mEquipLucky.SetOnClickEquipMaterialItem = delegate(DlgForge_Materials_Each btn, MsgUserItem ui)
				{
					// A lucky item with a count of zero or less offers a move to the shop instead
					// of selecting it.
					if (ui.item_count <= 0)
					{
						DlgMessageBox.Create(StringTable.Get("ustr.equipmake.equiplucky.lackpop"), DlgMessageBox.MsgBoxType.OkCancel).setOkButtonTitle(StringTable.Get("ustr.equipmake.shop.direct.linkde")).SetOnDialogMsg = delegate(string msg)
						{
							if (DlgMessageBox.IsPositiveMsg(msg))
							{
								MoveToShop();
							}
						};
					}
					else if (btn.GetActiveCheck())
					{
						btn.SetActiveCheck(false);
						mParent.OnClickEquipLuckyItem(null);
					}
					else
					{
						// At most one lucky slot is checked; picking one unchecks the other.
						foreach (DlgForge_Materials_Each mEquipLucky2 in mEquipLuckies)
						{
							mEquipLucky2.SetActiveCheck(mEquipLucky2 == btn);
						}
						mParent.OnClickEquipLuckyItem(ui);
					}
				};
			}
		}
	}

	private void Update()
	{
	}

	public void Refresh()
	{
		// Adding placeholders first gives every configured uid an entry even when the player owns
		// none. Dictionary.Add throws if Material_UIDs holds the same uid twice.
		mDicUserMaterials.Clear();
		string[] material_UIDs = mParent.Material_UIDs;
		foreach (string userItemUid in material_UIDs)
		{
			uint uidByString = GameDataManager.instance.GetUidByString(userItemUid);
			mDicUserMaterials.Add(uidByString, new MsgUserItem
			{
				item_uid = uidByString
			});
		}
		// The map is passed by ref, so this call may replace the map itself; the loops below read
		// whatever it holds afterwards.
		UserDataManager.instance.GetUserEquipMaterialsAll(ref mDicUserMaterials);
		// Uses the same index walk as Start, but only the counts are updated here; icons and
		// handlers are set once in Start.
		int num = 0;
		foreach (DlgForge_Materials_Each mEquipMaterial in mEquipMaterials)
		{
			uint uidByString2 = GameDataManager.instance.GetUidByString(mParent.Material_UIDs[num++]);
			if (mDicUserMaterials.ContainsKey(uidByString2))
			{
				mEquipMaterial.SetData(mDicUserMaterials[uidByString2]);
			}
		}
		foreach (DlgForge_Materials_Each mEquipGradeStone in mEquipGradeStones)
		{
			uint uidByString3 = GameDataManager.instance.GetUidByString(mParent.Material_UIDs[num++]);
			if (mDicUserMaterials.ContainsKey(uidByString3))
			{
				mEquipGradeStone.SetData(mDicUserMaterials[uidByString3]);
			}
		}
		uint uidByString4 = GameDataManager.instance.GetUidByString(mParent.Material_UIDs[num++]);
		if (mDicUserMaterials.ContainsKey(uidByString4))
		{
			mEquipGradeUp.SetData(mDicUserMaterials[uidByString4]);
		}
		foreach (DlgForge_Materials_Each mEquipLucky in mEquipLuckies)
		{
			uint uidByString5 = GameDataManager.instance.GetUidByString(mParent.Material_UIDs[num++]);
			if (mDicUserMaterials.ContainsKey(uidByString5))
			{
				mEquipLucky.SetData(mDicUserMaterials[uidByString5]);
			}
		}
	}

	/// <summary>
	/// Used by the lucky-item prompt and forwards to the parent panel.
	/// </summary>
	public void MoveToShop()
	{
		mParent.MoveToShop();
	}

	private void MoveToExplore()
	{
		mParent.MoveToExplore();
	}
}
