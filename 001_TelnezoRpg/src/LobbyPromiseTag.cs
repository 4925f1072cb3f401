/*
 * Lobby tag that shows the player's current promise for a given monster. SetData stores the
 * monster and refreshes the label at once, so Awake must already have found the label. The promise
 * counts as kept as soon as any one of its quests has a user count at or above that quest's goal.
 * Otherwise the label shows the promise message with the monster's localized name. Touches are
 * forwarded to SetOnTouch.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class LobbyPromiseTag : MonoBehaviour {

    public delegate void OnDeleTouch();
    public OnDeleTouch SetOnTouch = () => { };

    private UILabel mLblPromiseDesc;
    private MsgUserMonster mUserMonster;

    private void Awake() {
        Transform TR = transform;
        mLblPromiseDesc = TR.Find("Desc").GetComponent<UILabel>();
    }

    public void SetData(MsgUserMonster user_monster) {
        mUserMonster = user_monster;
        Refresh();
    }

    #region ## PRIVATE METHODS ##
    /// <summary>
    /// 정보 갱신.
    /// </summary>
    private void Refresh() {
        // Each early exit leaves the label's previous text in place.
        if (null == mLblPromiseDesc) {
            return;
        }

        MsgMonster monster = GameDataManager.instance.GetMonster(mUserMonster.monster_uid, true);
        if(null == monster) {
            return;
        }

        MsgPromise promise = UserDataManager.instance.GetCurrentPromise();
        if (null == promise) {
            return;
        }

        // 완벽하게 약속을 지켰는지 확인
        bool isPromiseKept = false;

        for (int iPromiseQuest = 0; iPromiseQuest < promise.quest_uids.Count; iPromiseQuest++) {
            MsgQuest mesQuest = GameDataManager.instance.GetQuest(promise.quest_uids[iPromiseQuest]);
            MsgUserQuest mesUserQuest = UserDataManager.instance.GetUserQuest(promise.quest_uids[iPromiseQuest]);

            // Quests with no user record count as not reached.
            if (mesUserQuest != null) {
                if (mesUserQuest.count >= mesQuest.goal_count) {
                    isPromiseKept = true;
                    break;
                }
            }
        }

        string desc = string.Empty;
        if (isPromiseKept) {
            desc = StringTable.Get("ustr.promise.kept");
        } else {
            // The monster's localized name fills the placeholder in the promise text.
            desc = string.Format(StringTable.Get("ustr.promise.lobby"), StringTable.Get(monster.name));
        }
        
        mLblPromiseDesc.text = desc;
        mLblPromiseDesc.ShrinkContentWithHeight(50);
    }

    public void OnTouch() {
        if (null != SetOnTouch) {
            SetOnTouch();
        }
    }
    #endregion [END OF "PRIVATE METHODS"]
}
