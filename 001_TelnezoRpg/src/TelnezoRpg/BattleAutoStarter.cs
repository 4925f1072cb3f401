namespace TelnezoRpg
{
	/// <summary>
	/// The dungeon's auto start (battles started again one after another): the texts of its buttons,
	/// the options (AutoBattleOption) the player switched on for it, and whether it runs now.
	/// </summary>
	public class BattleAutoStarter
	{
		private static BattleAutoStarter sInstance;

		private readonly bool[] mTriggers = new bool[(int)AutoBattleOption.End];

		public static BattleAutoStarter instance
		{
			get
			{
				if (sInstance == null)
				{
					sInstance = new BattleAutoStarter();
				}
				return sInstance;
			}
		}

		/// <summary>The auto start's title.</summary>
		public string BtnTxt { get { return StringTable.Get("ustr.dlg.dungeon.auto.starter"); } }

		/// <summary>The infinite auto start's title.</summary>
		public string BtnTxtInfinite { get { return StringTable.Get("ustr.dlg.dungeon.auto.starter.infinite"); } }

		/// <summary>True while battles are being started again automatically.</summary>
		public bool UseNow { get; private set; }

		public bool IsTriggerOn(AutoBattleOption option)
		{
			return mTriggers[(int)option];
		}

		public void SetTrigger(AutoBattleOption option, bool on)
		{
			mTriggers[(int)option] = on;
		}

		/// <summary>Stops the auto start and switches every option off.</summary>
		public void Clear()
		{
			UseNow = false;
			for (int i = 0; i < mTriggers.Length; i++)
			{
				mTriggers[i] = false;
			}
		}
	}
}
