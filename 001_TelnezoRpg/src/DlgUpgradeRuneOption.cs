/*
 * Lets the player choose how many times to upgrade a rune (1 to 100) and which tier to stop at,
 * then passes both values to SetOnBtnSelect. OnDialogInit wires the input field, tier check
 * buttons and hold-to-repeat count buttons; after that SetData must be called, which dims tier
 * options the rune's tier already exceeds, restores the last saved count and preselects a tier.
 * Every count change goes through SetCount, which clamps the value, followed by UpdateCount, which
 * copies _targetCount into the label and the input.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using UniRx;
using UniRx.Triggers;
using UnityEngine;

using Protocol;
using TelnezoRpg;

public class DlgUpgradeRuneOption : Dialog
{
    public delegate void OnDeleSelect(int targetCount, int targetTier);

	public static string Path = "UI/Lobby/MonsterInven/DlgUpgradeRuneOption";
	public OnDeleSelect SetOnBtnSelect;

	/// <summary>
	/// Parallel lists: index i of _wdgOpions, _sprChecks, _btnChecks and _tiers all describe the
	/// same tier option, so they need equal length and matching order.
	/// </summary>
	[SerializeField] private List<UIWidget> _wdgOpions;
	[SerializeField] private List<Transform> _sprChecks;

	[SerializeField] private List<UIButton> _btnChecks;
	[SerializeField] private UIButton _btnCountMinus;
	[SerializeField] private UIButton _btnCountPlus;
	[SerializeField] private UIButton _btnUpgrade;
	[SerializeField] private UIButton _btnClose;

	[SerializeField] private UIInput _input;
	[SerializeField] private UILabel _lblCount;
	[SerializeField] private UILabel _lblPrice;

    /// <summary>
    /// Tier value of each check button, in _btnChecks order, parsed from the button names in
    /// OnDialogInit.
    /// </summary>
    private List<int> _tiers;

    private const int _maxCount = 100;

	// 입력 값들
	private MsgUserRune _userRune;
	/// <summary>
	/// Fallback count used when no count has been saved yet; always kept within 1.._maxCount by
	/// SetCount.
	/// </summary>
	private int _targetCount = 10;
	private int _targetTier = 9;

    /// <summary>
    /// Stays false until the first accepted submit; while false, selecting the input clears it and
    /// an empty submit means _maxCount.
    /// </summary>
    private bool wasModified;

    #region INIT
    protected override void OnDialogInit()
    {
        this._tiers = new List<int>();
        foreach (var f in this._btnChecks)
        {
            // Keeps only the digits of the button name, so a name such as "Check12" yields tier
            // 12; a name with no digits makes int.Parse throw.
            this._tiers.Add(int.Parse(Regex.Replace(f.name, @"\D", string.Empty)));
        }

        this._input.defaultText = "100";
        this._input.onReturnKey = UIInput.OnReturnKey.Submit;

        // The handler is found by its name string, so renaming OnBtnSubmit breaks this binding
        // silently.
        var EventDelegateToInput = new EventDelegate(this, "OnBtnSubmit");
        EventDelegate.Add(this._input.onSubmit, EventDelegateToInput);

        foreach (var f in this._btnChecks)
        {
            this.SetBtnHandler(f.transform, "OnBtnCheck");
        }

        var initTargetCount = 5;
        var subscribeCount = 0;
        this._input.OnSelectAsObservable()
            .Subscribe(_ =>
            {
                // The select flag is true on focus and false on blur; on blur the label is
                // resynced in case the edit was abandoned.
                if (_)
                {
                    if (!this.wasModified)
                    {
                        this._input.value = string.Empty;
                    }
                }
                else
                {
                    this._lblCount.text = this._targetCount.ToString();
                }
            })
            .AddTo(this);

        // Set when held-button repeats have fired, so the release handlers skip their single step
        // and the count does not move one extra.
        var isOnPress = false;
        // Groups pressed frames three at a time; each group counts toward initTargetCount, and the
        // emitted value is the minus button's state, so any other state means plus is held.
        Observable.EveryUpdate()
            .Where(_ => this._btnCountMinus.state == UIButtonColor.State.Pressed || this._btnCountPlus.state == UIButtonColor.State.Pressed)
            .Buffer(3)
            .Select(minusState => this._btnCountMinus.state)
            .Subscribe(_ =>
            {
                // The first repeat needs 5 groups (15 pressed frames), then 4, 3, 2, and from then
                // on 1 group (3 frames), so holding speeds up.
                if (++subscribeCount >= initTargetCount)
                {
                    isOnPress = true;
                    subscribeCount = 0;
                    initTargetCount = Mathf.Clamp(initTargetCount - 1, 1, 5);

                    if (_ == UIButtonColor.State.Pressed)
                    {
                        this.OnBtnCountMinus();
                    }
                    else
                    {
                        this.OnBtnCountPlus();
                    }
                }
            })
            .AddTo(this);

        this._btnCountMinus.OnPressAsObservable()
            .Subscribe(_ =>
            {
                // Acts only on release: a short tap steps once, and a release after repeats only
                // resets the acceleration.
                if (_ == false)
                {
                    if (!isOnPress)
                    {
                        this.OnBtnCountMinus();
                    }

                    initTargetCount = 5;
                    isOnPress = false;
                }
            })
            .AddTo(this);

        this._btnCountPlus.OnPressAsObservable()
        .Subscribe(_ =>
        {
            if (_ == false)
            {
                if (!isOnPress)
                {
                    this.OnBtnCountPlus();
                }

                initTargetCount = 5;
                isOnPress = false;
            }
        })
        .AddTo(this);

        this.SetBtnHandler(this._btnUpgrade.transform, "OnBtnUpgrade");
        this.SetBtnHandler(this._btnClose.transform, "OnBtnClose");
    }
    #endregion

	public void SetData(MsgUserRune userRune)
	{
		_userRune = userRune;

		UpdateDefaultUi();

		RefreshUi();
	}

	private void RefreshUi()
	{
		UpdateCount();
		UpdateUpgradeButton();
	}

	private void UpdateDefaultUi()
	{
		// Loop runs from the last option down, so defaultTier ends as the lowest-index enabled
		// tier. With tiers [3,6,9] and rune tier 5, 9 and 6 stay enabled, 3 is dimmed and the
		// default is 6. If none is enabled, the last tier is used.
		var defaultTier = _tiers[_tiers.Count - 1];
		for (int i = _wdgOpions.Count - 1; i >= 0; i--)
		{
            if ((uint)this._userRune.tier < this._tiers[i] +1)
			{
				defaultTier = _tiers[i];
				_wdgOpions[i].alpha = 1f;
				_btnChecks[i].enabled = true;
			}
			else
			{
				_wdgOpions[i].alpha = 0.3f;
				_btnChecks[i].enabled = false;
			}
		}

		// Zero means no count was saved, so the current _targetCount is kept.
		int savedSelectCnt = SettingDataManager.instance.LASTUPGRADECOUNT;
		SetCount(savedSelectCnt != 0 ? savedSelectCnt : _targetCount);

        UpdateCount();

        var number = this._tiers.FindIndex(x => x == defaultTier);
        // OnBtnCheck toggles, so this selects the default unless its check mark is already shown.
        this.OnBtnCheck(this._btnChecks[number].gameObject);
    }

	private void UpdateUpgradeButton()
	{
		var r = GameDataManager.instance.GetRune(_userRune.rune_uid);
		// A rune at or above its max tier shows "0" instead of a computed price.
		_lblPrice.text = _userRune.tier >= r.max_tier ? "0" : RuneHelper.MakeOneRunePrice(_userRune, MonsterRuneUIAction.ACTION_UPGRADE);
    }

	private void UpdateCount()
	{
		_lblCount.text = _targetCount.ToString();
		_input.value = _targetCount.ToString();
		_input.SaveValue();
    }

    private void OnBtnSubmit()
    {
        var tmp = this._input.value;
        // First submit with an empty field takes the "100" placeholder at its word and sets the
        // maximum.
        if (!this.wasModified && tmp.Length == 0)
        {
            this.wasModified = true;
            this.SetCount(_maxCount);
            UpdateCount();

            return;
        }
        else if (tmp.Length == 0 || Regex.IsMatch(tmp, @"\D"))
        {
            UpdateCount();
            return;
        }

        this.wasModified = true;
        // int.Parse gets digits only here; SetCount then clamps, so "250" becomes 100 and "0"
        // becomes 1.
        SetCount(int.Parse(tmp));
        UpdateCount();
    }

	private void OnBtnCheck(GameObject btn)
	{
		bool isActive = true;
		int idx = 0;

		for (int i = 0; i < _btnChecks.Count; i++)
		{
			if (btn.name.Equals(_btnChecks[i].name))
			{
				// Clicking the active option unchecks it; all other check marks are cleared, so at
				// most one stays shown.
				isActive = !_sprChecks[i].gameObject.activeSelf;
				idx = i;
				_sprChecks[i].gameObject.SetActive(isActive);
			}
			else
			{
				_sprChecks[i].gameObject.SetActive(false);
			}
		}

		// With nothing checked, the target falls back to the last tier in the list.
		_targetTier = isActive ? _tiers[idx] : _tiers[_tiers.Count - 1];
	}
        
	private void OnBtnUpgrade()
	{
        // Saved so the next SetData starts from this count.
        SettingDataManager.instance.LASTUPGRADECOUNT = _targetCount;

        if(SetOnBtnSelect != null)
        {
            this.SetOnBtnSelect(this._targetCount, this._targetTier);
        }

		this.OnBtnClose();
	}

	private void OnBtnCountMinus()
	{
		SetCount(_targetCount - 1);
		UpdateCount();
	}

	private void OnBtnCountPlus()
	{
		SetCount(_targetCount + 1);
		UpdateCount();
	}

	private void SetCount(int value)
	{
		// Clamps to 1.._maxCount, so the minus button stops at 1 and plus stops at 100.
		_targetCount = Mathf.Clamp(value, 1, _maxCount);
	}
}
