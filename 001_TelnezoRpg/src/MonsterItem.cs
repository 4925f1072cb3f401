using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A monster card in lists and reward slots: shows the monster's name and level, and passes a touch
/// to SetOnBtnSelect with the monster it shows.
/// </summary>
public class MonsterItem : MonoBehaviour
{
	public delegate bool OnDeleBtnSelect(MonsterItem selectedItem, MsgUserMonster userMonster);

	public delegate bool OnDeleBtnLongTouch(MonsterItem selectedItem, MsgUserMonster userMonster);

	public OnDeleBtnSelect SetOnBtnSelect;

	/// <summary>Told a long touch on the card (the monster's detail in most lists).</summary>
	public OnDeleBtnLongTouch SetOnBtnLongTouch;

	protected MsgUserMonster mUserMonster;
	protected MsgMonster mMonster;
	/// <summary>The card's content and its selection mark, as the prefab holds them.</summary>
	protected Transform mTrContent;
	protected Transform mTrSelect;
	/// <summary>Whether the card shows a monster; an empty card takes no touch in the lists that ask.</summary>
	protected bool mIsVisible;

	private bool mCheck;

	public MsgUserMonster UserMonster
	{
		get { return mUserMonster; }
	}

	/// <summary>Whether the card's check mark is on.</summary>
	public bool Check
	{
		get { return mCheck; }
	}

	/// <summary>
	/// Shows the monster. isSelected marks the card, showLevel shows the level, isEgg shows it as an
	/// egg (name hidden), showElement shows the element.
	/// </summary>
	private void Awake()
	{
		Init();
		MonoBehaviourExtensions.SetLongTouchHandler(gameObject, () =>
		{
			if (SetOnBtnLongTouch != null)
			{
				SetOnBtnLongTouch(this, mUserMonster);
			}
		});
	}

	protected virtual void Init()
	{
		mTrContent = transform.Find("Content");
		mTrSelect = transform.Find("Select");
	}

	public void SetData(MsgUserMonster userMonster, bool isSelected = false, bool showLevel = false, bool isEgg = false, bool showElement = false)
	{
		mUserMonster = userMonster;
		mIsVisible = userMonster != null;
		MsgMonster monster = userMonster == null ? null : GameDataManager.instance.GetMonster(userMonster.monster_uid, true);
		UIHelper.SetLabelText(transform, "Name", (monster == null || isEgg) ? string.Empty : StringTable.Get(monster.name));
		UIHelper.SetLabelText(transform, "Lev", (userMonster != null && showLevel) ? userMonster.lev.ToString() : string.Empty);
		NGUITools.SetActive(transform.Find("Selected").gameObject, isSelected);
		NGUITools.SetActive(transform.Find("Element").gameObject, showElement && monster != null);
	}

	/// <summary>Shows or hides the card.</summary>
	public void SetActive(bool active)
	{
		NGUITools.SetActive(gameObject, active);
	}

	/// <summary>The game data's monster of the card's monster.</summary>
	public MsgMonster Monster
	{
		get { return mUserMonster == null ? null : GameDataManager.instance.GetMonster(mUserMonster.monster_uid, true); }
	}

	/// <summary>Shows or hides the card's status marks ("Status") and grade stars ("Grade").</summary>
	public void ShowMonsterStatus(bool showStatus, bool showGrade)
	{
		NGUITools.SetActive(transform.Find("Status").gameObject, showStatus);
		NGUITools.SetActive(transform.Find("Grade").gameObject, showGrade);
	}

	/// <summary>Marks the card as barred ("Ban"), e.g. a monster whose evolution line is already in the deck.</summary>
	public void SetBan(bool ban)
	{
		NGUITools.SetActive(transform.Find("Ban").gameObject, ban);
	}

	private void OnClick()
	{
		OnBtnClick();
	}

	public virtual void OnBtnClick()
	{
		if (SetOnBtnSelect != null)
		{
			SetOnBtnSelect(this, mUserMonster);
		}
	}

	/// <summary>Marks the card ("Selected"), as SetData's isSelected does.</summary>
	public void SetSelect(bool isSelected)
	{
		NGUITools.SetActive(transform.Find("Selected").gameObject, isSelected);
	}

	/// <summary>Shows the card's monster again (after its data changed).</summary>
	public void Refresh()
	{
		SetData(mUserMonster, false, true);
	}

	/// <summary>Sets the check mark ("Check"); withEffect plays its pop, which is art.</summary>
	public void SetCheck(bool check, bool withEffect = true)
	{
		mCheck = check;
		NGUITools.SetActive(transform.Find("Check").gameObject, check);
	}

	/// <summary>Shows the card's border of a monster still to be drawn ("RandomBorder").</summary>
	public void SetRandomBorder(bool show)
	{
		NGUITools.SetActive(transform.Find("RandomBorder").gameObject, show);
	}

	/// <summary>Puts the check mark's widget in front of the card's other widgets.</summary>
	public void ChangeCheckDepthToFront()
	{
		UIWidget check = transform.Find("Check").GetComponent<UIWidget>();
		foreach (UIWidget widget in GetComponentsInChildren<UIWidget>())
		{
			if (widget != check && widget.depth >= check.depth)
			{
				check.depth = widget.depth + 1;
			}
		}
	}
}
