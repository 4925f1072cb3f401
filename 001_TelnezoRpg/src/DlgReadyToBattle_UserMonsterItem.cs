/*
 * Finds and caches the MonsterItem component on the child named MonsterItem, either in Awake or on
 * the first GetMonsterItem access if that comes earlier.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgReadyToBattle_UserMonsterItem : MonoBehaviour
{
	private MonsterItem mMonsterItem;

	public MonsterItem GetMonsterItem
	{
		get
		{
			if (mMonsterItem == null)
			{
				Init();
			}

			return mMonsterItem;
		}
	}

	void Awake()
	{
		Init();
	}

	void Init()
	{

		mMonsterItem = transform.Find("MonsterItem").GetComponent<MonsterItem>();
	}
}
