/*
 * Drives a monster's overhead status display: HP and MP fill bars, a row of status-effect icons,
 * an element sprite and a row of skill icons. Awake caches the child sprites by name and records
 * the bar's local position. SetHp moves the bar back to that position before each update, so a
 * shake from an earlier hit does not leave it displaced. SetHp either sets both HP fills at once
 * or starts iTween value tweens, whose per-frame callbacks OnUpdateIncHp and OnUpdateDecHp redraw
 * the bars. HP values are written straight into fillAmount, so callers pass fractions of max HP.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;
using System.Collections.Generic;

/// <summary>
/// モンスターのHPバーを表示するコンポーネント.
/// <para>モンスターの頭上に表示されるHPバーを管理.</para>
/// </summary>
public class BattleHPBar : MonoBehaviour
{
	#region Fields

	private UISprite mHpProgress; //!< HPを表示するスプライト
	/// <summary>
	/// Lags behind the main fill on damage, showing the lost portion of the bar.
	/// </summary>
	private UISprite mHpProgressWhite; //!< ダメージ時、HPの減少を表示するスプライト

	private UISprite mMpProgress; //!< MPを表示するスプライト

	/// <summary>
	/// Start and end HP of the current damage tween, read by OnUpdateDecHp to compute the white
	/// bar's fade.
	/// </summary>
	private float mAlphaFrom;
	private float mAlphaTo;

	/// <summary>
	/// アニメーション時間。
	/// </summary>
	private float mAnimationTime = 0.5f;

	/// <summary>
	/// Starts at ME_None, so the element sprite is first assigned when SetData sees any other
	/// element.
	/// </summary>
	private MonsterElementType mElement = MonsterElementType.ME_None;
	private Vector3 mVecOriginPos = Vector3.zero;

	#endregion 

	#region Unity methods

	/// <summary>
	/// Raises the awake event.
	/// </summary>
	private void Awake()
	{
		mHpProgress = base.transform.Find("HpProgress").GetComponent<UISprite>();
		mHpProgressWhite = base.transform.Find("HpProgressWhite").GetComponent<UISprite>();
        mMpProgress = base.transform.Find("MpProgress").GetComponent<UISprite>();
		// Rest position that SetHp restores; initHPBar records it again after the bar has been
		// placed.
		mVecOriginPos = base.transform.localPosition;
    }

	/// <summary>
	/// Start this instance.
	/// </summary>
	private void Start()
	{

	}

	#endregion

	#region Public methods

	/// <summary>
	/// HPバーの初期化処理をする.
	/// </summary>
	public void initHPBar ()
	{
		mVecOriginPos = base.transform.localPosition;
	}

	/// <summary>
	/// モンスターのステータスを表示する（HPMPバーと状態異常アイコン）.
	/// </summary>
	public void Show( bool show )
	{
		gameObject.GetComponent<UIWidget>().alpha = show ? 1.0f : 0.0f;
	}

	/// <summary>
	/// 状態異常アイコンを表示する。
	/// </summary>
	/// <param name="effects">状態異常の一覧。</param>
	public void SetStatusEffect( List<MonsterSettingData.ApplyStatusEffect> effects )
	{
		var container = transform.Find( "StatusEffect" );
		// デプスを一つ手前にしておく
		int order = container.GetComponent<UIWidget>().depth;

		// Unity's Destroy takes effect at the end of the frame, so this loop is not disturbed by
		// removing children while iterating.
		foreach ( Transform child in container.transform )
		{
			Destroy( child.gameObject );
		}

		int count = 0;

		var iconPrefab = ResourceManager.instance.Load( "Battle/BattleStatusEffectIcon" ) as GameObject;
		foreach ( var data in effects )
		{
			GameObject icon = NGUITools.AddChild( container.gameObject, iconPrefab );

			// 位置を配置する
			Vector3 pos = Vector3.zero;
			// The index is used and then incremented, so icons step 36 units right. For example,
			// the third icon has count 2, giving x 72; count then becomes 3, so its depth is
			// order+3, and the first icon sits one depth above the container.
			pos.x = 36 * count++;
			icon.transform.localPosition = pos;
			icon.GetComponent<BattleStatusEffectIcon>().SetData( data, order + count );
		}
	}

	/// <summary>
	/// モンスターのデータを設定する.
	/// </summary>
	public void SetData( MonsterSettingData msd, MonsterBattleActor_Boss bossActor )
	{
		// The element sprite is reassigned only when the element differs from the last call.
		if ( mElement != msd.element )
		{
			// 属性が変化してた場合のみ、UVアトラスの切り替えを行う
			mElement = msd.element;
			string elementName = StringHelper.MonsterElementName( mElement );
			var elementSprite = base.transform.Find( "Element" ).GetComponent<UISprite>();
			elementSprite.spriteName = elementName;
		}

		// スキルの表示
		var skillContainer = base.transform.Find( "Skill" );
		foreach ( Transform child in skillContainer.transform )
		{
			Destroy( child.gameObject );
		}

		// デフォルトスキル or アクティブスキル or 条件付アクティブスキル
		List<object> skillList = new List<object>();

		if ( msd.DefaultSkill != null )
			skillList.Add( msd.DefaultSkill );
		if ( msd.DefaultSkillStatusEffectBeyond != null )
			skillList.Add( msd.DefaultSkillStatusEffectBeyond );
		if ( msd.ActiveSkill != null )
			skillList.Add( msd.ActiveSkill );
		if ( msd.ActiveSkillStatusEffectBeyond != null )
			skillList.Add( msd.ActiveSkillStatusEffectBeyond );
		if ( msd.CondActiveSkill != null )
			skillList.Add( msd.CondActiveSkill );
		if ( msd.CondActiveSkillStatusEffectBeyond != null )
			skillList.Add( msd.CondActiveSkillStatusEffectBeyond );
		
		// The boss actor's status effects are appended after the skills, so they show at the right
		// end of the row.
		if ( bossActor != null )
		{
			var list = bossActor.StatusEffects;
			foreach ( var status in list )
			{
				skillList.Add( status );
			}
		}

		int count = skillList.Count;
		// The row ends at x 0 and extends left. For example, with 3 entries sy is -128 and the
		// icons go to -128, -64 and 0.
		float sy = -( 64 * ( count - 1 ) );

		int index = 0;

		Vector3 scale = new Vector3( 0.7f, 0.7f );

		var iconPrefab = ResourceManager.instance.Load( "UI/Common/DlgMonsterInfo_SkillIcon" ) as GameObject;
		foreach ( var skill in skillList )
		{
			GameObject icon = NGUITools.AddChild( skillContainer.gameObject, iconPrefab );
			icon.transform.localPosition = new Vector3( sy + index * 64, 0 );
			icon.transform.localScale = scale;

			var skillIconScript = icon.GetComponent<DlgMonsterInfo_SkillIcon>();
			if ( skillIconScript != null )
			{
				var type = skill.GetType();
				Vector2 pos = new Vector2( sy + index * 64 - 170, -80 );

                // The match is on the exact runtime type, so an entry of any other type gets an
                // icon without a SetData call.
                if (type == typeof(MsgMonsterSkill))
                {
                    skillIconScript.SetData(SkillLimitFilter.Available, skill as MsgMonsterSkill, pos);
                }
                else if (type == typeof(MsgStatusEffect))
                {
                    skillIconScript.SetData(SkillLimitFilter.Available, skill as MsgStatusEffect, pos);
                }
			}
			index++;
		}
	}

	/// <summary>
	/// MPを設定する.
	/// </summary>
	/// <param name="mp">Mp.</param>
	/// <param name="maxMp">Max mp.</param>
    public void SetMp(float mp, float maxMp)
    {
        // The fill is the ratio of the two values; for example, 30 of 120 gives 0.25.
        mMpProgress.fillAmount = mp / maxMp;
    }

	/// <summary>
	/// HPを設定する.
	/// </summary>
	public void SetHp (float hpTo, float hpFrom = 0, bool tweeening = false)
	{
		// 値を初期化
		base.transform.localPosition = mVecOriginPos ;

		// アニメーションが有効の場合
		if ( tweeening )
		{
			// 位置を初期化
			gameObject.transform.localPosition = mVecOriginPos;

			// HPの値が上昇した場合
			if( hpTo > hpFrom )
			{
				// 時間を２倍にして実行する
				iTween.ValueTo (base.gameObject, iTween.Hash 
					(
						"from", hpFrom,
						"to", hpTo,
						"time", mAnimationTime * 2,
						"looptype", iTween.LoopType.none,
						"easetype", iTween.EaseType.linear,
						"onupdate", "OnUpdateIncHp",
						"onupdatetarget", gameObject
					)
				);
			}
			else
			{
				// ダメージ時のポジション
				iTween.ShakePosition( gameObject, 
					iTween.Hash (
						"x", Random.Range( 0.02f, 0.03f ), 
						"y", Random.Range( 0.02f, 0.03f ),
						"time", mAnimationTime,
						"islocal", false, 
						"looptype", iTween.LoopType.none ,
						"easetype", iTween.EaseType.linear
					)
				);

				// HPを先に変更しておく
                mHpProgress.fillAmount = hpTo;

				// ダメージが入った場合の表現
				iTween.ValueTo (base.gameObject, iTween.Hash 
					(
						"from", hpFrom,
						"to", hpTo,
						"time", mAnimationTime,
						"looptype", iTween.LoopType.none,
						"easetype", iTween.EaseType.easeOutSine,
						"onupdate", "OnUpdateDecHp",
						"onupdatetarget", gameObject
					)
				);

				// On damage the bar shakes, and the main fill drops to hpTo at once. The white
				// fill tweens from hpFrom down to hpTo and fades through these two stored values.
				mAlphaFrom = hpFrom;
				mAlphaTo = hpTo;
			}
		}
		else
		{
            // Without animation both fills match, so no white lag stays visible.
            mHpProgress.fillAmount = hpTo;
            mHpProgressWhite.fillAmount = hpTo;
		}
	}

    /// <summary>
    /// HP増幅更新コールバック.
    /// </summary>
    /// <param name="val"></param>
	private void OnUpdateIncHp( float val )
	{
        mHpProgress.fillAmount = val;
        // During an increase the white bar is hidden while the main fill rises.
        mHpProgressWhite.alpha = 0;
	}

    /// <summary>
    /// HP被ダメージ更新コールバック.
    /// </summary>
    /// <param name="val"></param>
	private void OnUpdateDecHp( float val )
	{
        mHpProgressWhite.fillAmount = val;

        // アルファ値を計算
        float dis = Mathf.Abs( mAlphaFrom - mAlphaTo );
        // For example, from 0.8 to 0.5 the distance is 0.3. At val 0.65, cur is 0.15 and alpha is
        // 0.5, and at 0.5 alpha reaches 0. A zero distance gives alpha 0 instead of dividing.
        float cur = Mathf.Abs( mAlphaTo - val );
        mHpProgressWhite.alpha = dis > 0 ? cur / dis : 0;
	}

	#endregion
}
