/*
 * Shows three contractors of a contract season as selectable views, plus the name, grade, three
 * comment lines and character art of the selected one. Selecting a view stores its index, marks
 * only that view as selected and refreshes everything from mContractorSeason. The character art
 * leaves through SetOnDeleUpdateCharacter as a texture name. The contract button asks for
 * confirmation and, on a positive answer, sends the light contract request for the selected
 * contractor. Refresh reads the season, so SetData has to come before any selection.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgLightContract_ContractPanel : MonoBehaviour
{
	#region DeleUpdate Character
	public delegate bool OnDeleUpdateCharacter(string textureName);
	/// <summary>
	/// The default handler does nothing and returns false, so UpdateCharacter can call it before an
	/// owner assigns one.
	/// </summary>
	public OnDeleUpdateCharacter SetOnDeleUpdateCharacter = (string textureName) => { return false; };
	#endregion

	#region member variables

	private const int VIEW_COUNT = 3;
	private const int DESC_COUNT = 3;

	/// <summary>
	/// Index into mContractorSeason.contractors, from 0 to 2. It is kept across SetData calls.
	/// </summary>
	private int mSelectedIndex = 0;

	#region view
	private UISprite mSpGrade;
	private UILabel mLblName;
	private UILabel mLblTitleDesc;
	#endregion
	private UILabel[] mLblDesc = new UILabel[DESC_COUNT];

	#region View
	DlgContract_ContractPanel_View[] mViews = new DlgContract_ContractPanel_View[VIEW_COUNT];
	#endregion

	MsgContractorSeason mContractorSeason;
	#endregion


	#region private function
	void Awake()
	{
		mSpGrade = transform.Find("Name/Grade").GetComponent<UISprite>();
		mLblName = transform.Find("Name/Txt").GetComponent<UILabel>();
		mLblTitleDesc = transform.Find("TxtTitleDesc").GetComponent<UILabel>();

		for (int i = 0; i < VIEW_COUNT; ++i)
		{
			mViews[i] = transform.Find(string.Format("View_{0}", i)).GetComponent<DlgContract_ContractPanel_View>();
			// Each view reports its own index. All views are cleared first, so exactly one stays
			// selected.
			mViews[i].SetOnBtnSelect = (DlgContract_ContractPanel_View self, int index) =>
			{
				mSelectedIndex = index;
				for (int j = 0; j < VIEW_COUNT; ++j)
				{
					mViews[j].SetSelected(false);
				}
				self.SetSelected(true);
				Refresh();

				return true;
			};
		}

		for (int i = 0; i < DESC_COUNT; ++i)
		{
			mLblDesc[i] = transform.Find(string.Format("Desc/Txt_{0}", i)).GetComponent<UILabel>();
		}

		this.SetBtnHandler("BtnContract", "OnBtnContract");
	}

	#endregion

	public void Show(bool show)
	{
		NGUITools.SetActive(transform.gameObject, show);
	}

	public void SetData(MsgContractorSeason cs)
	{
		mContractorSeason = cs;
		Refresh();
	}

	#region refresh

	private void Refresh()
	{
		UpdateViews();
		UpdateName();
		UpdateDesc();
		UpdateCharacter();
	}

	private void UpdateViews()
	{
		MsgMonster mon = null;
		MsgUserMonster userMon = null;

		// Reads the first VIEW_COUNT contractors of the season. Each monster is converted to a
		// display monster at its born grade before it goes to its view.
		for (int i = 0; i < VIEW_COUNT; ++i)
		{
			mon = GameDataManager.instance.GetMonster(mContractorSeason.contractors[i].monster_uid, true);
						userMon = GameDataManager.instance.ConvertToDisplayMonster(mon, 0, mon.born_grade, MonsterStatWeightType.Balance, 0, 0, 0, 0);
			mViews[i].SetData(i, mSelectedIndex == i, userMon);
		}
	}

	private void UpdateName()
	{
		MsgMonster mon = GameDataManager.instance.GetMonster(mContractorSeason.contractors[mSelectedIndex].monster_uid, true);
		mSpGrade.spriteName = StringHelper.MonsterGradeByGrade(mon.born_grade);
		mLblName.text = StringTable.Get(mon.name);
	}

	private void UpdateDesc()
	{
		for (int i = 0; i < DESC_COUNT; ++i)
		{
			// Reads the first DESC_COUNT comment string ids of the selected contractor.
			mLblDesc[i].text = StringTable.Get(mContractorSeason.contractors[mSelectedIndex].mon_comments[i]);
		}
	}

	private void UpdateCharacter()
	{
		SetOnDeleUpdateCharacter(mContractorSeason.contractors[mSelectedIndex].ext_img);
	}

	#endregion

	#region UI callback
	public void OnBtnContract()
	{
		MsgMonster mon = GameDataManager.instance.GetMonster(mContractorSeason.contractors[mSelectedIndex].monster_uid, true);

		DlgMessageBox dlg = DlgMessageBox.Create(string.Format(StringTable.Get("ustr.contract.confirm"), StringTable.Get(mon.name))
			, StringTable.Get("ustr.contract.confirm.sub")
			, StringTable.Get("ustr.contract.light")
			, DlgMessageBox.MsgBoxType.CancelableConfirm);
		dlg.setOkButtonTitle(StringTable.Get("ustr.do.contract"));
		// The request goes out only on a positive answer; cancelling does nothing.
		dlg.SetOnDialogMsg = (string dlgMsg) =>
		{
			if (DlgMessageBox.IsPositiveMsg(dlgMsg))
			{
				Client.instance.RequestLightContract(mContractorSeason.uid, mContractorSeason.contractors[mSelectedIndex].monster_uid);
			}
		};
	}

	#endregion
}
