namespace TelnezoRpg
{
	/// <summary>
	/// Settings of the Chinese release. This build is not it: the Chinese licence-number screen is off.
	/// </summary>
	public class ChinaManager
	{
		public static bool IsAlvaRaBanhao
		{
			get { return false; }
		}
	}
}
