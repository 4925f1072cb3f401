using UnityEngine;

/// <summary>
/// A place of a team in a ready-to-battle dialog: the monster card, with a mark for a monster that is
/// used (may not fight) and one for the selected place.
/// </summary>
public class DlgClanReadyToBattle_ReadyMonsterItem : MonsterItem
{
	public void SetUsed(bool used)
	{
		NGUITools.SetActive(transform.Find("Used").gameObject, used);
	}

	public void SetSelect(bool select)
	{
		NGUITools.SetActive(transform.Find("Selected").gameObject, select);
	}
}
