using System.Collections.Generic;

namespace TelnezoRpg
{
	/// <summary>
	/// What a battle leaves for its result screen: the damage each of our monsters dealt.
	/// </summary>
	public class BattleEndReport
	{
		/// <summary>A monster of ours and the damage it dealt in the battle.</summary>
		public class DamageMeter
		{
			public ulong MonsterId;
			public long Damage;
		}

		public List<DamageMeter> DamageMeters = new List<DamageMeter>();

		/// <summary>Adds damage dealt by the user's monster of that id.</summary>
		public void AddDamage(ulong monsterId, long damage)
		{
			DamageMeter meter = DamageMeters.Find(m => m.MonsterId == monsterId);
			if (meter == null)
			{
				meter = new DamageMeter { MonsterId = monsterId };
				DamageMeters.Add(meter);
			}
			meter.Damage += damage;
		}
	}
}
