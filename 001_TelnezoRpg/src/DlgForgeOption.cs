/*
 * Dialog for choosing how many times to forge, with a count clamped to 1–100. The count can be set
 * with minus/plus buttons, which step faster the longer they are held, or by typing into an input
 * field. The chosen count is saved as the last forge count and passed to SetOnBtnSelect when the
 * forge button is pressed. Reopening the dialog starts from the saved count when one exists.
 */
using TelnezoRpg;
using System.Text.RegularExpressions;
using UnityEngine;
using UniRx;
using UniRx.Triggers;

public class DlgForgeOption : Dialog
{
	public static string Path = "UI/Lobby/Forge/DlgForgeOption";

	public delegate void OnDeleSelect(int targetCount);
	public OnDeleSelect SetOnBtnSelect;

	[SerializeField]
	UIButton _btnCountMinus;
	[SerializeField]
	UIButton _btnCountPlus;
	[SerializeField]
	UIButton _btnForge;
	[SerializeField]
	UIButton _btnClose;

	[SerializeField]
	UIInput _input;
	[SerializeField]
	UILabel _lblCount;
	[SerializeField]
	UILabel _lblPrice;

	private const int _maxCount = 100;

	/// <summary>
	/// Until the player has submitted input, selecting the field clears it and an empty submit
	/// jumps straight to the maximum.
	/// </summary>
	private bool wasModified;
	private int _targetCount = 10;

	protected override void OnDialogInit()
	{
		_input.defaultText = _maxCount.ToString();
		_input.onReturnKey = UIInput.OnReturnKey.Submit;
		EventDelegate onSubmitDelegate = new EventDelegate(this, "OnBtnSubmit");
		EventDelegate.Add(_input.onSubmit, onSubmitDelegate);

		int subscribeTargetCount = 5;
		int subscribeCount = 0;
		_input.OnSelectAsObservable().Subscribe(x =>
		{
			if (x == false)
			{
				_lblCount.text = _targetCount.ToString();
			}
			else
			{
				if (!wasModified)
				{
					_input.value = string.Empty;
				}
			}
		}
		).AddTo(this);

		// Set once a hold has auto-stepped, so the release does not add another single step.
		bool isOnPress = false;
		_btnCountMinus.OnPressAsObservable().Subscribe(x =>
		{
			if (x == false)
			{
				if (isOnPress == false)
				{
					OnBtnCountMinus();
				}
				subscribeTargetCount = 5;
				isOnPress = false;
			}
		}
		).AddTo(this);

		_btnCountPlus.OnPressAsObservable().Subscribe(x =>
		{
			if (x == false)
			{
				if (isOnPress == false)
				{
					OnBtnCountPlus();
				}
				subscribeTargetCount = 5;
				isOnPress = false;
			}
		}
		).AddTo(this);

		// While either button is pressed, Buffer(3) emits once every three such frames. A step
		// fires when the emission count reaches the target, and the target then drops by one down
		// to 1. Steps therefore come after 5, 4, 3, 2 and then every 1 emission. Minus is chosen
		// when the minus button is pressed, otherwise plus.
		Observable
			.EveryUpdate()
			.Where(_=> _btnCountMinus.state == UIButtonColor.State.Pressed || _btnCountPlus.state == UIButtonColor.State.Pressed)
			.Buffer(3)
			.Select(minusState => _btnCountMinus.state)
			.Subscribe(x =>
				{
					if ( ++subscribeCount >= subscribeTargetCount)
					{
						isOnPress = true;
						subscribeCount = 0;
						subscribeTargetCount = UnityEngine.Mathf.Clamp(subscribeTargetCount - 1, 1, 5);

						if (x == UIButtonColor.State.Pressed)
						{
							OnBtnCountMinus();
						}
						else
						{
							OnBtnCountPlus();
						}
					}
				}
			)
			.AddTo(this);

		this.SetBtnHandler(_btnForge.transform, "OnBtnForge");
		this.SetBtnHandler(_btnClose.transform, "OnBtnClose");
	}

	public void SetData(string price)
	{
		_lblPrice.text = price;
		RefreshUi();
	}

	private void RefreshUi()
	{
		// A stored count of 0 means nothing was saved, so the current count (10 at first) is kept.
		int count = SettingDataManager.instance.LASTFORGECOUNT;
		SetCount(count == 0 ? _targetCount : count);
		UpdateCount();
	}
	
	private void UpdateCount()
	{
		_lblCount.text = _targetCount.ToString();
		_input.value = _targetCount.ToString();
		_input.SaveValue();
	}
	
	private void OnBtnSubmit()
	{
		string inputtedCount = _input.value;
		
		if (!wasModified && inputtedCount.Length == 0)
		{
			wasModified = true;
			SetCount(_maxCount);
			UpdateCount();
			return;
		}
		
		// Any non-digit character rejects the input and restores the displayed count.
		if ((inputtedCount.Length == 0) || Regex.IsMatch(inputtedCount, @"\D"))
		{
			UpdateCount();
			return;
		}
		
		wasModified = true;
		// SetCount clamps the typed value. For example, 250 becomes 100 and 0 becomes 1.
		SetCount(int.Parse(inputtedCount));
		UpdateCount();
	}

	private void OnBtnForge()
	{
		// Saved so RefreshUi restores this count the next time the dialog opens.
		SettingDataManager.instance.LASTFORGECOUNT = _targetCount;
		if (SetOnBtnSelect != null)
		{
			SetOnBtnSelect(_targetCount);
		}

		OnBtnClose();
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
		_targetCount = UnityEngine.Mathf.Clamp(value, 1, _maxCount);
	}

}
