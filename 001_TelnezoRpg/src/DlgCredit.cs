/*
 * Builds a scrolling credits list from the game's credit data, placing one label per department
 * and per member under a title logo. Half a second after setup, each fixed update moves the list a
 * small step, unless the user is dragging it.
 */
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgCredit : Dialog
{
	public static string Path = "UI/Lobby/UserInfo/DlgCredit";

	private UIScrollView mScrollView;

	private bool mIsCanAutoScroll;

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnSkip", "OnBtnClose");
		mScrollView = GetDialogChild("ScrollView/List").GetComponent<UIScrollView>();
		MakeCredit();
		// Auto-scrolling stays off until this delayed call sets the flag.
		Invoke("StartAutoScolling", 0.5f);
	}

	private void StartAutoScolling()
	{
		mIsCanAutoScroll = true;
	}

	protected override void OnDialogFixedUpdate()
	{
		if (mScrollView != null && !mScrollView.isDragging && mIsCanAutoScroll)
		{
			mScrollView.MoveAbsolute(new Vector2(0f, 0.002f));
			// Clamping to the bounds on every step makes the scroll stop once the end is reached.
			mScrollView.RestrictWithinBounds(instant: true);
		}
	}

	private void MakeCredit()
	{
		Transform dialogChild = GetDialogChild("ScrollView/List/Title");
		if (dialogChild != null)
		{
			UITexture component = dialogChild.GetComponent<UITexture>();
			if (component != null)
			{
				Texture texture = ResourceManager.instance.Load(StringTable.GetTitleLogoTexture(), typeof(Texture)) as Texture;
				if (texture != null)
				{
					component.mainTexture = texture;
				}
			}
		}
		GameObject target = (GameObject)ResourceManager.instance.Load("UI/Lobby/UserInfo/DlgCredit_Text", null);
		// Labels stack downward: a department sits at y, each member 40 lower, and the next group
		// starts 60 below. Starting at -200 with two members gives -200, -240, -280, then the next
		// department at -340.
		float y = -200f;
		List<MsgCredit> credit = GameDataManager.instance.GetCredit();
		foreach (MsgCredit item in credit)
		{
			AddLabel(target, y, item.department, ColorHelper._6_2);
			foreach (string member in item.members)
			{
				y -= 40f;
				AddLabel(target, y, member, ColorHelper._3);
			}
			y -= 60f;
		}
		// Padding of one screen height plus 60, closed by an empty label, lets the last names
		// scroll fully past before the bounds stop movement.
		y -= (float)GlobalGOHolder.UIRootContainer.GetComponent<UIWidget>().height;
		y -= 60f;
		AddLabel(target, y, string.Empty, ColorHelper._3);
		// Resetting after all labels are added makes the scroll bounds include them.
		mScrollView.ResetPosition();
	}

	private void AddLabel(GameObject target, float y, string txt, Color color)
	{
		GameObject gameObject = NGUITools.AddChild(mScrollView.gameObject, target);
		gameObject.transform.localPosition = new Vector2(0f, y);
		UILabel component = gameObject.GetComponent<UILabel>();
		component.text = txt;
		component.color = color;
	}
}
