/*
 * Battle reward dialog that lays out one prefab per reward in fixed slots. Awake gathers fifteen
 * slot entries named RewardItemRoot_0 onward under Rewards/RewardList. SetRewards fills slot i
 * with the prefab for reward i's grade and binds a click handler that opens an item info dialog.
 * ShowRewards is a coroutine that reveals the slots in the same order, and the touch area it shows
 * again leads to OnBtnTouch, which closes the dialog.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;

/// <summary>
/// 游戏战斗获得的物品 -> 有些是消耗道具，有几率系统。暂时叫做【随机奖励】
/// </summary>
public class DlgRandomRewards : Dialog {

    public static string Path = "UI/Common/DlgRandomRewards";
    private	const	float VICTORY_BOX_DURATION = 3;
    /// <summary>
    /// 奖励种类数量
    /// </summary>
    private const int MAX_REWARD_COUNT = 15;
    /// <summary>
    /// Shown again by ShowRewards once every reward slot is active; hidden until then so the
    /// player cannot close the dialog early.
    /// </summary>
    GameObject			mTouch;
    /// <summary>
    /// Holds the list passed to SetRewards itself, not a copy; ShowRewards later walks it by index.
    /// </summary>
    List<Protocol.MsgBattleRewardInfo> mRewards = new List<Protocol.MsgBattleRewardInfo>();
    RewardType		mRewardType;
    enum RewardType
    {
        None,
        Food,
        EvolutionStone,
        SoulStone,
        Rune,
        Gold,
        Gem,
        DungeonTicket,
        ArenaTicket,
        InstantMonster,
        Energy,
        MonsterEgg,
        SuperStone,
        SuperStoneStuff,
        EquipMaterial,
        EquipGradeStone,
        EquipGradeUp,
    }
    UIGrid mGrid;

	List<Transform> mRewardRoot = new List<Transform>();

    /// <summary>
    /// 结算动画协程
    /// </summary>
    IEnumerator coShowGameResult;

    /// <summary>
    /// 物品动画协程
    /// </summary>
    IEnumerator coShowReward;

    void Awake()
    {
		// 奖励道具位置
		var reward_root = transform.Find ("Rewards/RewardList");
        mTouch = this.transform.Find("Bg/Touch").gameObject;
		// Without a RewardList child no slots are collected and SetRewards places nothing.
		if( reward_root != null )
		{
			for( int i = 0; i < MAX_REWARD_COUNT; i++ )
			{
				var num = "RewardItemRoot_" + i;
				// A missing slot still adds a null entry, which keeps slot i aligned with reward
				// i; SetRewards and ShowRewards skip null slots.
				mRewardRoot.Add (reward_root.Find(num) );
			}
		}
        // 返回按钮
        this.SetBtnHandler("Bg/Touch/BtnTouch", "OnBtnTouch");
    }

    void OnBtnTouch()
    {
        base.OnBtnClose();
    }
    /// <summary>
    /// 战斗结算内容
    /// </summary>
    public void StartPanel()
    {
		float time = 1.5f;
    }

    public void SetRewards( List<Protocol.MsgBattleRewardInfo> Data ){
		mRewards = Data;
		for( int i = 0; i < mRewards.Count; i++ )
		{
			var data = mRewards[i];
			string resource_path = string.Empty;
			// Grades other than N, R and SR leave the path empty; a slot is filled only if Load
			// returns a prefab.
			switch (data.reward_grade)
			{
				case Protocol.RewardGrade.RGrade_N:
					resource_path = "UI/Common/DlgRandomRewards_ItemNormal";
					break;
				case Protocol.RewardGrade.RGrade_R:
					resource_path =  "UI/Common/DlgRandomRewards_ItemRare";
					break;
				case Protocol.RewardGrade.RGrade_SR:
					resource_path =  "UI/Common/DlgRandomRewards_ItemSRare";
					break;
			}
			GameObject prefab = (GameObject)MonoBehaviourSingleton<ResourceManager>.instance.Load(resource_path);
			// Rewards at index 15 and above, or beyond the collected slot count, get no item.
			if (prefab != null && i < mRewardRoot.Count )
			{
				if( mRewardRoot[i] != null )
				{
					GameObject	child = NGUITools.AddChild(mRewardRoot[i].gameObject, prefab);
					NGUITools.SetActive(child.gameObject, true);
					if (child != null)
					{
						// 为了无闪烁，赋值和隐藏 第二个参数要是true
						child.transform.Find("Reward").GetComponent<DlgRandomRewards_Item>().SetRewardData(data,true);
						//这样避免多次绑定
						child.transform.Find("Reward").GetComponent<DlgRandomRewards_Item>().SetOnBtnClick =
							(Protocol.MsgBattleRewardInfo reward) => {
							// The handler receives the clicked reward, so each slot's info dialog
							// shows that slot's own data.
							DlgRandomRewards_ItemInfo item_panel = Dialog.Create<DlgRandomRewards_ItemInfo>();
							item_panel.SetData(reward);
							//点击信息板后的层级，必须小于DlgGameResult.SetDepthForEffectCamera（）这时设的（若大于，说明视频会挡住物品信息板，使之无法看到）
							//并且参考被动技能egg把层级调到信息板之下，物品本身之上，（=-1）
							DlgGameResult.SetDepthForEffectCamera(-1);};
						
						
					}
						
				}
			
			
			}		
		
		}

    }

    IEnumerator ShowRewards()
    {
        // The wait runs even for a null slot, so each reward keeps its place in the timing.
        for (int i = 0; i < mRewards.Count; i++)
        {
			if( mRewardRoot[i] != null )
			{
				MonoBehaviourSingleton<SoundManager>.instance.PlayCutSceneSound ("monster_party_on", 0, false);
				mRewardRoot [i].gameObject.SetActive (true);

			}
			// Reveals one slot every 0.2 s, so 5 rewards take 1 s before touch is shown again.
			yield return new WaitForSeconds (0.2f);
        }
        NGUITools.SetActive(mTouch, true);
		yield break;
    }

    void SetActiveRewards( bool b )
    {
		// Toggles every collected slot, whatever the number of rewards that were set.
		for( int i = 0; i < mRewardRoot.Count; i++ )
		{
			mRewardRoot [i].gameObject.SetActive (b);
		}

        if ( b )
        {
        }
    }
}
