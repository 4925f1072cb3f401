using Clover;
using UnityEngine;

/// <summary>
/// One row of the public chat: the writer's name ("Name") and the entry's text ("Msg"), which starts
/// after the name. The name's width is asked from the list, which keeps it per name.
/// </summary>
public class DlgChat_Item : MonoBehaviour
{
	public delegate uint GetLengthForUserNameDelegate(UILabel lbName);

	public GetLengthForUserNameDelegate SetOnGetLengthForUserName;

	private UILabel mLblName;
	private UILabel mLblMsg;

	public ChatItem ChatItem { get; private set; }

	public void SetData(ChatItem item)
	{
		ChatItem = item;
		if (mLblName == null)
		{
			mLblName = transform.Find("Name").GetComponent<UILabel>();
			mLblMsg = transform.Find("Msg").GetComponent<UILabel>();
		}
		mLblName.text = item.UserName;
		mLblMsg.text = item.Msg;
		uint nameLength = SetOnGetLengthForUserName != null ? SetOnGetLengthForUserName(mLblName) : 0U;
		Vector3 at = mLblMsg.transform.localPosition;
		mLblMsg.transform.localPosition = new Vector3(mLblName.transform.localPosition.x + nameLength, at.y, at.z);
	}

	/// <summary>The height that the row's text takes.</summary>
	public int GetHeight()
	{
		return (int)mLblMsg.printedSize.y;
	}
}
