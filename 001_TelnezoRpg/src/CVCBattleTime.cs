/*
 * Runs the countdown clock of a two-round clan battle. SetState drives a small state machine.
 * Entering a start state stamps the round start time and moves straight on to the running state.
 * Entering an end state stores that round's elapsed time, but only if the previous state was the
 * matching running round. Update redraws the remaining time every half second of unscaled time and
 * checks for a time-over, which it reports once to the battle manager given through
 * SetBattleManager; any overrun at the end of round 1 is carried into round 2's clock.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;
using System;


/// <summary>
/// カウントダウン
/// </summary>
public class CVCBattleTime : MonoBehaviour
{
	/// <summary>
	/// カウントダウンの戦闘ループ部分だけのステートマシン
	/// </summary>
	public enum FSM
	{
		None = 0,
		StartRound1,
		Round1,
		EndRound1,
		StartRound2,
		Round2,
		EndRound2,
		End
	}

	/// <summary>
	/// ステート
	/// </summary>
	private FSM mPrevState = FSM.None;
	private FSM mState = FSM.None;

	// バトルマネージャを内部からも見れるようにしてみる。
	BattleManager mBattleManager = null;

	private UILabel mLbl = null;
	float mElapsedTime = 0.0f;

	// タイムによるタイムオーバー処理がうまく動作した時にtrueになる。（何重にもイベントを起こさないように専用のフラグを用意した）
	bool mTimeOverProcessOngoing = false;

	// 各ラウンドの経過時間
	TelnezoRpg.EncData<float> mRoundStartTime 	= new TelnezoRpg.EncData<float>(0);
	TelnezoRpg.EncData<float> mRound1ElapsedTime = new TelnezoRpg.EncData<float>(0);
	TelnezoRpg.EncData<float> mRound2ElapsedTime = new TelnezoRpg.EncData<float>(0);
	// 次のラウンドにまたがった残り時間
	TelnezoRpg.EncData<int> mMigrateTime			= new TelnezoRpg.EncData<int>(0);

	public int Round1ElapsedTime 
	{
		get{ return (int)mRound1ElapsedTime.Value; }
	}

	public int Round2ElapsedTime 
	{
		get{ return (int)mRound2ElapsedTime.Value; }
	}

	/// <summary>
	/// Seconds since the current round started, truncated to int, plus the carried-over seconds in
	/// round 2. It is 0 in every other state, so no time-over can fire there.
	/// </summary>
	public int ShowBattleElapsedTime{
		get{
			if( mState == FSM.Round1 ){
				return (int)(Time.unscaledTime - mRoundStartTime.Value);
			}else if( mState == FSM.Round2 ){
				return (int)(Time.unscaledTime - mRoundStartTime.Value) + mMigrateTime.Value;
			}
			return 0;
		}
	}

	void Start()
	{
		mLbl = transform.Find("Txt").GetComponent<UILabel>();
	}

	public void SetState(FSM fsm)
	{
		if ( fsm != mState )
		{
			mPrevState = mState;
			mState = fsm;
			switch( mState )
			{
			case FSM.None:
				break;
			case FSM.StartRound1:
				{
					// Round.1 開始
					StartRound(1);
					// 表示のみ（タイムオーバー判定と利敵方向に作用するので、表示だけ更新してください）
					UpdateTimeTxt();

					// 何があっても強制的に進む
					SetState(FSM.Round1);
				}
				break;
			case FSM.Round1:
				break;
			case FSM.EndRound1:
				{
					// Round.1 終了
					// 次へとの状態変数の流れが正しかったら
					if( mPrevState == FSM.Round1 ){
						EndRound(1);
					}
				}
				break;
			case FSM.StartRound2:
				{
					// Re-arms the time-over check, which stays blocked after it fires in round 1.
					mTimeOverProcessOngoing = false;

					// Round.2 開始
					StartRound(2);
					// 表示のみ（タイムオーバー判定と利敵方向に作用するので、表示だけ更新してください）
					UpdateTimeTxt();

					// 何があっても強制的に進む
					SetState(FSM.Round2);
				}
				break;
			case FSM.Round2:
				break;
			case FSM.EndRound2:
				{
					// Round.2 終了
					// 次へとの状態変数の流れが正しかったら
					if( mPrevState == FSM.Round2 ){
						EndRound(2);
					}
				}
				break;
			case FSM.End:
				{
					// バトル終了
					// 次へとの状態変数の流れが正しかったら
					if( mPrevState == FSM.Round1 ){
						EndRound(1);
					}

					if( mPrevState == FSM.Round2 ){
						EndRound(2);
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// S the round.
	/// </summary>
	private void StartRound(int round)
	{
		// Unscaled time is unaffected by Time.timeScale, so the clock keeps running when the game
		// is slowed or paused.
		mRoundStartTime.Value = Time.unscaledTime;
	}

	/// <summary>
	/// Es the round.
	/// </summary>
	private void EndRound(int round)
	{
        if (round == 1)
        {
	        mRound1ElapsedTime.Value = Time.unscaledTime - mRoundStartTime.Value;
        }
        else if (round == 2)
        {
	        mRound2ElapsedTime.Value = Time.unscaledTime - mRoundStartTime.Value;
        }
    }

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () 
	{
		mElapsedTime += Time.unscaledDeltaTime;
		// Throttles the label update and the time-over check to roughly twice a second.
		if( mElapsedTime > 0.5f )
		{
			mElapsedTime = 0.0f;
			UpdateTimeTxt();
			UpdateBattleStateFromTime();
		}
	}

	/// <summary>
	/// 時間の更新 ... タイムオーバー
	/// </summary>
	private void UpdateBattleStateFromTime()
	{
		// タイムによるタイムオーバー処理がうまく動作した時に、何重にもイベントを起こさないように専用のフラグを用意した
		if( mTimeOverProcessOngoing == true ){
			return;
		}

		// まず、残り時間からタイムオーバー判定する
		int gameTime	 = GameDataConstants.ClanVsClanBattleTimeCheck.Value;
		int r1TimeOver	 = gameTime;
		// Round 2 ends at twice the round length, because its clock includes the round 1 overrun.
		int r2TimeOver	 = gameTime * 2;

		int elappTime = ShowBattleElapsedTime;
		if( elappTime >= r2TimeOver ){
			mTimeOverProcessOngoing = true;
			mBattleManager.SetCVCGameEndByTimeOver(false);
			return;
		}else if( elappTime < r2TimeOver && elappTime >= r1TimeOver ){
			// レリックタイムオーバーは R2 に持ち越す
			int margin = elappTime - r1TimeOver;
			mMigrateTime.Value = margin;
			mTimeOverProcessOngoing = true;
			mBattleManager.SetCVCGameEndByTimeOver(true);
			return;
		}
	}

	/// <summary>
	/// 時間表示
	/// </summary>
	private void UpdateTimeTxt()
	{
		if( mLbl != null )
		{
			int battleElappTime = ShowBattleElapsedTime;
			// When the remaining time is negative, the label keeps its last text. With 95 seconds
			// remaining it renders as 01:35.
			int battleRemainTime = GameDataConstants.ClanVsClanBattleTimeCheck.Value - battleElappTime;
			if( battleRemainTime >= 0 )
			{
				int min = battleRemainTime / 60;
				int sec = battleRemainTime % 60;
				mLbl.text = String.Format("{0:D2}:{1:D2}", min, sec);
			}
		}
	}

	/// <summary>
	/// Show the specified b.
	/// </summary>
	public void Show(bool b)
	{
		NGUITools.SetActive(base.gameObject, b);
	}

	/// <summary>
	/// Sets the battle manager.
	/// </summary>
	/// <param name="bm">Bm.</param>
	public void SetBattleManager(BattleManager bm)
	{
		// This must be set before a time-over is reached, because UpdateBattleStateFromTime calls
		// into it.
		mBattleManager = bm;
	}
}
