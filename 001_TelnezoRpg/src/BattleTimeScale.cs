/*
 * Sets Time.timeScale each frame from the battle state and, in the Normal state, the chosen speed.
 * The three normal speeds are static EncData values that Awake overwrites from game settings. A
 * property Pause flag skips Update entirely, as does the ControlByExternal state, leaving the last
 * scale in place. SetSpeed writes the scale and notifies SetOnTimeScaleChanged only when the value
 * differs.
 */
using UnityEngine;
using TelnezoRpg;

public class BattleTimeScale : MonoBehaviour
{

    public enum BattleState
    {
        /// <summary>
        /// In this state Update leaves Time.timeScale to other code.
        /// </summary>
        ControlByExternal = 0,
        Normal,
        Start,
        Result,
        MonsterCutScene,
        Pause,
        Capture,
    }

    public enum BattleSpeed
    {
        One = 0,
        Two,
        Three,
    }

    public delegate void deleOnTimeScaleChanged(float currentTimeScale);

    public deleOnTimeScaleChanged SetOnTimeScaleChanged;

    /// <summary>
    /// Defaults stay in use until an instance's Awake loads settings; being static, every instance
    /// shares them.
    /// </summary>
    public static TelnezoRpg.EncData<float> SpeedNormalOne = new TelnezoRpg.EncData<float>(1.0f);
    public static TelnezoRpg.EncData<float> SpeedNormalTwo = new TelnezoRpg.EncData<float>(1.5f);
    public static TelnezoRpg.EncData<float> SpeedNormalThree = new TelnezoRpg.EncData<float>(2.0f);

    public static float SpeedStart = 1.0f;
    public static float SpeedResult = 1.0f;
    public static float SpeedMonsterCutScene = 1.2f;
    /// <summary>
    /// Zero stops time-scaled updates and animation.
    /// </summary>
    public static float SpeedPause = 0.0f;

    public static float SpeedCapture = 1.0f;

    private BattleState mCurrBattleState = BattleState.Normal;
    private BattleSpeed mCurrBattleSpeed;
    /// <summary>
    /// Unlike BattleState.Pause, which sets a scale of 0, this flag freezes whatever scale was last
    /// set.
    /// </summary>
    private bool mPause = false;

    public bool Pause
    {
        get { return mPause; }
        set { mPause = value; }
    }

    public BattleState CurrBattleState
    {
        get { return mCurrBattleState; }
        set { mCurrBattleState = value; }
    }

    public BattleSpeed CurrBattleSpeed
    {
        get { return mCurrBattleSpeed; }
        set { mCurrBattleSpeed = value; }
    }

    // Use this for initialization
    void Start()
    {
    }

	void Awake()
	{
		// Each Awake reloads the shared values, so the last instance to wake decides them.
		SpeedNormalOne.Value = TelnezoRpg.GameDataManager.GetSetting("battle.play.speed.1x").v_float;
		SpeedNormalTwo.Value = TelnezoRpg.GameDataManager.GetSetting("battle.play.speed.2x").v_float;
		SpeedNormalThree.Value = TelnezoRpg.GameDataManager.GetSetting("battle.play.speed.3x").v_float;
	}

    public void SetSpeed(float speed)
    {
        float prevSpeed = Time.timeScale;
        // Without this check the callback would fire every frame.
        if (prevSpeed != speed)
        {
            Time.timeScale = speed;
            if (SetOnTimeScaleChanged != null)
            {
                SetOnTimeScaleChanged(speed);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Pause)
        {
            return;
        }

		bool execute = true;

        // In the Normal state, a speed outside One, Two or Three keeps this 0, which stops time.
        float speed = 0f;
		switch (CurrBattleState)
        {
			case BattleState.ControlByExternal:
				execute = false;
				break;

			case BattleState.Normal:
                if (CurrBattleSpeed == BattleSpeed.One)
                {
                    speed = SpeedNormalOne.Value;
                }
                else if (CurrBattleSpeed == BattleSpeed.Two)
                {
                    speed = SpeedNormalTwo.Value;
                }
                else if (CurrBattleSpeed == BattleSpeed.Three)
                {
                    speed = SpeedNormalThree.Value;
                }
                break;

            case BattleState.Start:
                speed = SpeedStart;
                break;

            case BattleState.Result:
                speed = SpeedResult;
                break;

            case BattleState.MonsterCutScene:
                speed = SpeedMonsterCutScene;
                break;

            case BattleState.Pause:
                speed = SpeedPause;
                break;

            case BattleState.Capture:
                speed = SpeedCapture;
                break;
        }

		if (execute)
		{
			SetSpeed(speed);
		}
    }
}
