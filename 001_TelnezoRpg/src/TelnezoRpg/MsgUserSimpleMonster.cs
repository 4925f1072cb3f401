using Protocol;

namespace TelnezoRpg
{
	/// <summary>
	/// A monster known only by its kind, level and grade (a support monster): ProtoObject gives it as a user monster record.
	/// </summary>
	public class MsgUserSimpleMonster
	{
		public uint monster_uid;
		public uint lev;
		public MonsterGrade grade;

		public MsgUserMonster ProtoObject
		{
			get
			{
				return new MsgUserMonster { monster_uid = monster_uid, lev = lev, grade = grade, is_support = true };
			}
		}
	}
}
