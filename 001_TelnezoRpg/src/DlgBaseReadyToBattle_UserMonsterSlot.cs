using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// Base of a ready-to-battle dialog's slot manager: the teams of monsters the user has picked, kept in
/// step with the marks of the user's monster list. Each kind of dialog fills its teams its own way.
/// </summary>
public class DlgBaseReadyToBattle_UserMonsterSlot
{
	public delegate void deleSlotMonsterCntChanged();

	/// <summary>Told whenever a monster joins or leaves a team.</summary>
	public deleSlotMonsterCntChanged SetOnSlotMonsterCntChanged;

	protected List<DlgClanReadyToBattle_ReadyMonsterTeam> mMonsterTeams = new List<DlgClanReadyToBattle_ReadyMonsterTeam>();

	/// <summary>Empties every team and clears the list's marks of their monsters.</summary>
	public void Clear()
	{
		foreach (DlgClanReadyToBattle_ReadyMonsterTeam team in mMonsterTeams)
		{
			team.ClearUserMonsters(true);
		}
	}

	/// <summary>
	/// The user's monster of that id (null for none); one that is not in the accepted ids is marked as
	/// used (it stays in its place but may not fight).
	/// </summary>
	protected MsgUserMonster GetUserMonsterById(ulong id, HashSet<ulong> acceptList, out bool used)
	{
		MsgUserMonster um = id != 0 ? UserDataManager.instance.GetUserMonsterById(id) : null;
		used = um != null && !acceptList.Contains(id);
		return um;
	}

	public virtual void SetUserMonsterSlotByList(List<ulong> l)
	{
	}

	public virtual bool IsContainUserMonster(MsgUserMonster um)
	{
		return false;
	}

	public virtual bool AddUserMonster(MsgUserMonster um)
	{
		return false;
	}

	public virtual bool RemoveUserMonster(MsgUserMonster um)
	{
		return false;
	}

	public virtual void SetCheckMarkToUserMonsterListItem(MsgUserMonster um, bool showCheck)
	{
	}
}
