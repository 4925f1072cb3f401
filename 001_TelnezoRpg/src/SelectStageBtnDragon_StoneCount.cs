/*
 * Badge showing the user's dungeon ticket count. Start hides it, and Refresh shows it only when
 * the count is nonzero, treating missing user data as zero.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class SelectStageBtnDragon_StoneCount : MonoBehaviour
{
	UILabel mLblCount;

	void Awake()
	{
		mLblCount = transform.GetComponent<UILabel>();
	}

	public void Start()
	{
		NGUITools.SetActive(gameObject, false);
	}

	public void Refresh()
	{
		uint cnt = 0;

		if (UserDataManager.instance.User != null)
			cnt = UserDataManager.instance.User.DungeonTicket;

		bool isActive = 0 != cnt;
		if (isActive)
		{
			mLblCount.text =  cnt.ToString();
		}

		NGUITools.SetActive(gameObject, isActive);
	}
}
