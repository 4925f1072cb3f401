/*
 * Shows a board with a random guide message and the progress of a daily distance, bonus or
 * orienteering quest. Show looks the quest up in game and user data, stays hidden when none is
 * found or its count equals its goal, and otherwise fills both labels and activates the board; the
 * fade tween's finish hides it again.
 */
using UnityEngine;
using Protocol;
using System.Collections.Generic;
using TelnezoRpg;

public class DailyQuestStatusBoard : MonoBehaviour {
    UILabel mLblMessage;
    UILabel mLblCount;

    MsgQuest mQuests;
    MsgUserQuest mUserQuests;

    string[] MESSAGE_STR_UIDS = { "ustr.dlg.quest.daily.guide.1", 
                                  "ustr.dlg.quest.daily.guide.2",  
                                  "ustr.dlg.quest.daily.guide.3" };

    void Awake(){
        mLblMessage = transform.Find( "TxtMsg" ).GetComponent<UILabel>();
        mLblCount = transform.Find( "TxtCount" ).GetComponent<UILabel>();

        // The handler is bound by method name, so renaming OnFadeOutFinished breaks this hookup.
        transform.GetComponent<TweenAlpha>().onFinished.Add( new EventDelegate( this, "OnFadeOutFinished" ) );
    }

	// Use this for initialization
	void Start () {
        NGUITools.SetActive( this.gameObject, false );
	}

    public void Show() {
        Refresh();
    }

    void Refresh() {
        GetQuestInfo();

        if( mQuests == null || mUserQuests == null ) {
            return;
        }

        if( mUserQuests.count == mQuests.goal_count ) {
            return;
        }

        UpdateMessage();
        UpdateQuestCount();
        
        NGUITools.SetActive( this.gameObject, true );
    }

    void UpdateMessage() {
        // The int overload of Random.Range excludes the upper bound, giving index 0, 1 or 2.
        int messageIdx = Random.Range(0, MESSAGE_STR_UIDS.Length);
        mLblMessage.text = StringTable.Get(MESSAGE_STR_UIDS[messageIdx]);
    }

    public void UpdateQuestCount() {
        // For example, count 3 and goal 5 read "3/5"; both fields must already be set by a Refresh
        // that found a quest.
        mLblCount.text = string.Format("{0}/{1}", mUserQuests.count, mQuests.goal_count);
    }

    void GetQuestInfo() {
        List<uint> dailyQuests = GameDataManager.instance.GetQuestUids(MsgQuest.QuestType.DAYLIMITE);

        foreach(uint quest in dailyQuests) {
            // Daily quests the user has no record of are skipped.
            MsgUserQuest toUserQuest = UserDataManager.instance.GetUserQuest(quest);
            if(toUserQuest == null) {
                continue;
            }
            MsgQuest toQuest = GameDataManager.instance.GetQuest(toUserQuest.quest_uid);

            // When several daily quests match, the last one in the list wins, since each match
            // overwrites both fields.
            if(toQuest.main_condi == MsgQuest.MainCondi.DISTANCE ||     // 距離もかせぎ
               toQuest.main_condi == MsgQuest.MainCondi.BONUS ||        // ボーナスステージ
               toQuest.main_condi == MsgQuest.MainCondi.ORIENTEERING ) {// オリエンテーリンぐ
                   
                mQuests = toQuest;
                mUserQuests = toUserQuest;
            }
        }
    }

    public void OnFadeOutFinished() {
        NGUITools.SetActive( this.gameObject, false );
    }
}
