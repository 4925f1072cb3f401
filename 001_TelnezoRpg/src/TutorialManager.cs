using Protocol;
using TelnezoRpg;

/// <summary>
/// Where the player is in the first-play tutorial; the step is the one the user data holds.
/// </summary>
public class TutorialManager
{
	private static TutorialManager sInstance;

	public static TutorialManager instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new TutorialManager();
			}
			return sInstance;
		}
	}

	/// <summary>The account's tutorial step, from the user data.</summary>
	public TutorialStep CurrTutorialStep
	{
		get { return (TutorialStep)UserDataManager.instance.User.TutorialStep; }
	}

	/// <summary>True once the account's user data says the tutorial reached its end.</summary>
	public bool IsTutorialCompleted
	{
		get { return CurrTutorialStep == TutorialStep.FINISH; }
	}

	/// <summary>True while an extra tutorial after the first one runs; none is started by the code here.</summary>
	public bool IsTutorialExtInProgress { get; private set; }
}
