using Protocol;

/// <summary>
/// The user's monster list of a ready-to-battle dialog, shown two monsters a row.
/// </summary>
public class DlgClanReadyToBattle_UserMonsterList
{
	/// <summary>One row of the list: two monsters, each with its check (picked) and used marks.</summary>
	public class UserMonsterPair
	{
		public MsgUserMonster um1;
		public MsgUserMonster um2;
		public bool check1;
		public bool check2;
		public bool used1;
		public bool used2;

		public bool IsFull()
		{
			return um1 != null && um2 != null;
		}

		/// <summary>Fills the first empty place of the row; false when the row is full.</summary>
		public bool AddUserMonster(MsgUserMonster um, bool used = false)
		{
			if (um1 == null)
			{
				um1 = um;
				used1 = used;
				return true;
			}
			if (um2 == null)
			{
				um2 = um;
				used2 = used;
				return true;
			}
			return false;
		}

		public void SetUsed(ulong monsterId, bool used)
		{
			if (um1 != null && um1.id == monsterId)
			{
				used1 = used;
			}
			else if (um2 != null && um2.id == monsterId)
			{
				used2 = used;
			}
		}

		public void SetCheck(MsgUserMonster um, bool check)
		{
			if (um1 != null && um1.id == um.id)
			{
				check1 = check;
			}
			else if (um2 != null && um2.id == um.id)
			{
				check2 = check;
			}
		}
	}
}
