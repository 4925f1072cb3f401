/*
 * Shows one season's monthly monster quests one at a time in a two-slot rolling view, with a row
 * of navigation dots and a strip of milestone rewards. SetData loads the season's full quest list,
 * the subset that is valid now, the rewards and the user's progress, builds the reward and dot
 * slots, and then starts Refresh. Refresh draws the UI, plays the season's NPC intro once and
 * sends the reward request. A successful reward response shows each gift in turn, redraws the
 * counts, animates newly earned rewards and starts a five-second auto-scroll. mCurrQuestIdx
 * indexes mMonthlyMonsterDatas and is shared by the navigation, quest item and rolling code.
 */
using Clover;
using Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

public class DlgMonthlyMonster_Quest : Dialog
{
    public static string Path = "UI/Lobby/MonthlyMonster/DlgMonthlyMonster_Quest";

    /// <summary>
    /// Created on first use in Reward and reused for every non-monster gift after that.
    /// </summary>
    RewardUIHelper mRewardUIHelper = null;
    RollingTwoObject mRollingTwoObject = null;
    MsgMonthlyMonsterSeasonData mMonthlyMonsterSeasonData = null;
    /// <summary>
    /// Every quest in the group, in the order that all quest indices (mCurrQuestIdx, dots, rolling)
    /// refer to.
    /// </summary>
    List<MsgMonthlyMonsterData> mMonthlyMonsterDatas = null;
    /// <summary>
    /// Only the quests valid when SetData ran; used solely for uid membership checks in
    /// IsValidMonthlyMonsterData.
    /// </summary>
    List<MsgMonthlyMonsterData> mValidMonthlyMonsterDatas = null;
    List<MsgMonthlyMonsterReward> mMonthlyMonsterRewardDatas = null;
    MsgUserMonthlyMonster mUserMonthlyMonster = null;
    /// <summary>
    /// User quest progress keyed by quest uid; a quest missing here is skipped by UpdateQuestItem
    /// and passed to the item as null progress when rolled to.
    /// </summary>
    Dictionary<uint, MsgUserMonthlyMonsterQuest> mUserMonthlyMonsterDatas = null;
    List<DlgMonthlyMonster_Quest_RewardItem> mRewardItems = null;
    List<UISprite> mNavigations = null;
    /// <summary>
    /// Index into mMonthlyMonsterDatas of the quest shown in the rolling view.
    /// </summary>
    int mCurrQuestIdx;

    #region Dialog base methods

    protected override void OnDialogInit()
    {
        mRollingTwoObject = GetDialogChild("Contents/Quests/RollingTwoObject").GetComponent<RollingTwoObject>();

        // BtnLeft is wired to OnBtnRollingRight, which rolls with a step of -1; BtnRight steps +1.
        SetDialogBtnHandler("Contents/Quests/BtnLeft", "OnBtnRollingRight");
        SetDialogBtnHandler("Contents/Quests/BtnRight", "OnBtnRollingLeft");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    #endregion

    #region interface methods

    /// <summary>
    /// Refresh uses mRollingTwoObject, so OnDialogInit must have set it before this runs. A null
    /// season returns early and leaves the dialog unfilled.
    /// </summary>
    public void SetData(MsgMonthlyMonsterSeasonData monthlyMonsterSeasonData)
    {
        if(monthlyMonsterSeasonData == null)
        {
            return;
        }

        mMonthlyMonsterSeasonData = monthlyMonsterSeasonData;
        mMonthlyMonsterDatas = GameDataManager.instance.GetAllMonthlyMonsterDatas(monthlyMonsterSeasonData.monster_group_uid, false);
        // The valid list uses the current server time converted to user local time, so validity is
        // fixed at the moment SetData runs and is not re-evaluated later.
        mValidMonthlyMonsterDatas = GameDataManager.instance.GetValidMonthlyMonsterDatas(monthlyMonsterSeasonData.monster_group_uid, UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow), false);
        mMonthlyMonsterRewardDatas = GameDataManager.instance.GetMonthlyMonsterRewardData(monthlyMonsterSeasonData.reward_uid);
        mUserMonthlyMonster = UserDataManager.instance.UserMonthlyMonster;
        mUserMonthlyMonsterDatas = UserDataManager.instance.UserMonthlyMonsterQuests;

        // Both Init calls must come before Refresh, because RefreshUI writes into mRewardItems and
        // mNavigations.
        InitRewardItem();
        InitNavigation();
        StartCoroutine(Refresh());
    }

    #endregion

    #region private methods

    /// <summary>
    /// Steps run in order: draw the UI, wait for the intro talk to end, then send the request. The
    /// null check stops it before RefreshUI.
    /// </summary>
    private IEnumerator Refresh()
    {
        if(mMonthlyMonsterSeasonData == null)
        {
            yield break;
        }

        RefreshUI();
        yield return StartCoroutine(Tutorial());
        yield return StartCoroutine(RequestPacket());
    }

    private void RefreshUI()
    {
        // Runs first because the other three updates all read mCurrQuestIdx.
        UpdateCurrIdx();
        UpdateSubTitle();
        UpdateRewardItem();
        UpdateQuestItem();
        UpdateNavigation();
    }

    /// <summary>
    /// Enables one child slot per reward entry, in order. With 5 slots and 3 rewards, slots 0-2 are
    /// shown and collected and slots 3-4 are hidden; rewards beyond the slot count get no item.
    /// Reposition re-centers the visible slots.
    /// </summary>
    private void InitRewardItem()
    {
        mRewardItems = new List<DlgMonthlyMonster_Quest_RewardItem>();

        UIMakeCenter makeCenter = GetDialogChild("Contents/Rewards").GetComponent<UIMakeCenter>();
        List<Transform> children = makeCenter.children;
        for(int i=0; i<children.Count; ++i)
        {
            if(mMonthlyMonsterRewardDatas.Count > i)
            {
                children[i].gameObject.SetActive(true);

                mRewardItems.Add(children[i].GetComponent<DlgMonthlyMonster_Quest_RewardItem>());
            }
            else
            {
                children[i].gameObject.SetActive(false);
            }
        }

        makeCenter.Reposition();
    }

    /// <summary>
    /// Uses the same slot scheme as InitRewardItem, with one dot per quest in mMonthlyMonsterDatas.
    /// </summary>
    private void InitNavigation()
    {
        mNavigations = new List<UISprite>();

        UIMakeCenter makeCenter = GetDialogChild("Contents/Quests/Navigations").GetComponent<UIMakeCenter>();
        List<Transform> children = makeCenter.children;
        for(int i=0; i<children.Count; ++i)
        {
            if (mMonthlyMonsterDatas.Count > i)
            {
                children[i].gameObject.SetActive(true);

                mNavigations.Add(children[i].GetComponent<UISprite>());
            }
            else
            {
                children[i].gameObject.SetActive(false);
            }
        }

        makeCenter.Reposition();
    }

    /// <summary>
    /// Picks the first quest that has user progress and is not completed; quests without progress
    /// are passed over. If none qualifies, for example when all are completed, index 0 is used.
    /// With quests A (completed), B (no progress) and C (open), the result is 2.
    /// </summary>
    private void UpdateCurrIdx()
    {
        int monthlyMonsterIdx = 0;
        for(int i=0; i<mMonthlyMonsterDatas.Count; ++i)
        {
            if(mUserMonthlyMonsterDatas.ContainsKey(mMonthlyMonsterDatas[i].uid))
            {
                MsgUserMonthlyMonsterQuest userMonthlyMonsterQuest = mUserMonthlyMonsterDatas[mMonthlyMonsterDatas[i].uid];
                if(!userMonthlyMonsterQuest.completed)
                {
                    monthlyMonsterIdx = i;
                    break;
                }
            }
        }

        mCurrQuestIdx = monthlyMonsterIdx;
    }

    private void UpdateSubTitle()
    {
        UILabel txtSubTitle = GetDialogChild("TxtSubTitle").GetComponent<UILabel>();
        // The goal is the last reward entry's complete_cnt. With thresholds 3, 6, 10 and 4
        // completed quests, the format receives 4 and 10. With no rewards, the goal is 0.
        uint completedCount = 0;
        if(mMonthlyMonsterRewardDatas.Count > 0)
        {
            completedCount = mMonthlyMonsterRewardDatas[mMonthlyMonsterRewardDatas.Count - 1].complete_cnt;
        }
        
        // A null user record counts as 0 completed.
        uint completeCount = (uint)(mUserMonthlyMonster != null ? mUserMonthlyMonster.completed_quest_count : 0);
        txtSubTitle.text = string.Format(StringTable.Get("ustr.monthly.monster.reward.desc"), completeCount, completedCount);
    }

    private void UpdateRewardItem()
    {
        for (int i = 0; i < mMonthlyMonsterRewardDatas.Count; ++i)
        {
            if (mRewardItems.Count > i)
            {
                // A reward counts as done when its threshold is at most rewarded_quest_count, not
                // completed_quest_count. With rewarded 6 and thresholds 3, 6, 10, the first two
                // are done.
                bool isCompleted = mUserMonthlyMonster != null ? mMonthlyMonsterRewardDatas[i].complete_cnt <= mUserMonthlyMonster.rewarded_quest_count : false;
                mRewardItems[i].SetData(mMonthlyMonsterRewardDatas[i], isCompleted);

                if (isCompleted)
                {
                    // Done rewards get their icon tinted gray.
                    UISprite iconSprite = mRewardItems[i].transform.Find("ItemIcon/Sprite").GetComponent<UISprite>();
                    iconSprite.color = Color.gray;
                }
            }
        }
    }

    private void UpdateNavigation()
    {
        for(int i=0; i<mNavigations.Count; ++i)
        {
            if(mMonthlyMonsterDatas.Count <= i)
            {
                break;
            }

            // The current quest gets "icon_214" and the rest get "icon_213". Non-current quests
            // that are not in the valid list are tinted black; the current dot is never tinted.
            string sprName = "icon_213";
            Color color = Color.white;
            if(i == mCurrQuestIdx)
            {
                sprName = "icon_214";
            }
            else if(!IsValidMonthlyMonsterData(mMonthlyMonsterDatas[i]))
            {
                color = Color.black;
            }

            mNavigations[i].spriteName = sprName;
            mNavigations[i].color = color;
        }
    }

    /// <summary>
    /// Expects mMonthlyMonsterDatas to be non-empty, since mCurrQuestIdx indexes it directly. If
    /// the current quest has no user progress, the shown item is left unchanged. A quest outside
    /// the valid list is passed as null data, which makes the item show its disabled state.
    /// </summary>
    private void UpdateQuestItem()
    {
        if(!mUserMonthlyMonsterDatas.ContainsKey(mMonthlyMonsterDatas[mCurrQuestIdx].uid))
        {
            return;
        }

        MsgUserMonthlyMonsterQuest userMonthlyMonsterQuest = mUserMonthlyMonsterDatas[mMonthlyMonsterDatas[mCurrQuestIdx].uid];
        bool isCompleted = mUserMonthlyMonsterDatas[mMonthlyMonsterDatas[mCurrQuestIdx].uid].completed;

        DlgMonthlyMonster_QuestItem questItem = mRollingTwoObject.GetCurrItem().GetComponent<DlgMonthlyMonster_QuestItem>();
        questItem.SetData(!IsValidMonthlyMonsterData(mMonthlyMonsterDatas[mCurrQuestIdx]) ? null : mMonthlyMonsterDatas[mCurrQuestIdx], userMonthlyMonsterQuest, isCompleted);
    }

    /// <summary>
    /// Unlike UpdateRewardItem, this only touches rewards that are earned now but whose item still
    /// reports Completed as false from its last SetData, playing a sound and the animation for
    /// each. Items are not re-set here, so their Completed value stays as it was.
    /// </summary>
    public void UpdateRewardCompletedAnim()
    {
        for (int i = 0; i < mMonthlyMonsterRewardDatas.Count; ++i)
        {
            if (mRewardItems.Count > i)
            {
                bool isCompleted = (mUserMonthlyMonster != null ? mMonthlyMonsterRewardDatas[i].complete_cnt <= mUserMonthlyMonster.rewarded_quest_count : false);

                if (isCompleted && !mRewardItems[i].Completed)
                {
                    SoundManager.instance.PlaySound(SoundManager.SoundType.capture_success);
                    mRewardItems[i].ShowCompletedAnim();

                    if (isCompleted)
                    {
                        UISprite iconSprite = mRewardItems[i].transform.Find("ItemIcon/Sprite").GetComponent<UISprite>();
                        iconSprite.color = Color.gray;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called by name through InvokeRepeating in OnReward; it steps +1, the same as BtnRight.
    /// </summary>
    private void AutoScroll()
    {
        OnBtnRollingLeft();
    }

    /// <summary>
    /// Plays the intro talk only when the stored last-shown season uid differs from this season.
    /// The uid is saved before the talk starts, so the talk is not replayed even if the dialog
    /// closes mid-talk. The loop then waits frame by frame until the talk callback sets isFinish.
    /// </summary>
    IEnumerator Tutorial()
    {
        bool isFinish = true;
        if (SettingDataManager.instance.LastShowMonthlyMonsterQuest != mMonthlyMonsterSeasonData.uid)
        {
            isFinish = false;
            SettingDataManager.instance.LastShowMonthlyMonsterQuest = mMonthlyMonsterSeasonData.uid;
            NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString("npc.month.present.001"), () =>
            {
                isFinish = true;
            });
        }

        while (!isFinish)
        {
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Sends the request and finishes at once; it does not wait for any response.
    /// </summary>
    private IEnumerator RequestPacket()
    {
        Client.instance.ReqestMonthlyMonsterReward();
        yield break;
    }

    /// <summary>
    /// Stops auto-scroll, shows the gifts strictly one after another, and then updates the count
    /// label and the reward animations. Auto-scroll restarts with a 5 s delay and a 5 s period.
    /// Cancelling first keeps repeated responses from stacking timers.
    /// </summary>
    IEnumerator OnReward(List<MsgUserGift> rewards)
    {
        CancelInvoke("AutoScroll");
        for (int i=0; i<rewards.Count; ++i)
        {
            yield return StartCoroutine(Reward(rewards[i]));
        }

        UpdateSubTitle();

        UpdateRewardCompletedAnim();

        InvokeRepeating("AutoScroll", 5f, 5f);
    }

    /// <summary>
    /// Finishes only after the band dialog reports a message through SetOnDialogMsg; until then it
    /// yields every frame.
    /// </summary>
    IEnumerator Reward(MsgUserGift reward)
    {
        bool isFinish = false;

        DlgMessageBand dlg = Dialog.Create<DlgMessageBand>();
        {
            SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);

            if (reward.gift_type == MsgUserGift.GiftType.MONSTER || reward.gift_type == MsgUserGift.GiftType.INSTANT_MONSTER)
            {
                MsgMonster monster = GameDataManager.instance.GetMonster(reward.gift_uid, true);

                // Special-evolution monsters are shown with platinum grade regardless of their
                // born grade.
                MonsterGrade gradeEffect = monster.born_grade;
                if (monster.evolution == MonsterEvolution.SPECIAL_EVOLUTION)
                {
                    gradeEffect = MonsterGrade.PLATINUM;
                }

                // Builds a level-1 display monster used only for the band.
                MsgUserMonster dummyDisplayMonster = GameDataManager.instance.ConvertToDisplayMonster(monster, 1, gradeEffect, reward.instant_monster_meta.stat_weight_type, 0, 0, 0, 0);

                string uptitle = StringTable.Get("ustr.monthly.monster.reward");
                string desc = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), reward.gift_amount, StringTable.Get(monster.name));
                dlg.SetData(uptitle, desc, dummyDisplayMonster, true, false);
            }
            else
            {
                string textureName = string.Empty;
                string atlasPath = string.Empty;
                string spriteName = string.Empty;
                string title = string.Empty;
                string desc = string.Empty;
                Vector3 iconScale = Vector3.one;
                if (mRewardUIHelper == null)
                {
                    mRewardUIHelper = new RewardUIHelper();
                }
                mRewardUIHelper.Set(reward);
                // Fill supplies the title used below; its desc is then replaced by the formatted
                // gift text.
                mRewardUIHelper.Fill(ref textureName, ref atlasPath, ref spriteName, ref desc, ref iconScale, ref title);

                string uptitle = StringTable.Get("ustr.monthly.monster.reward");
                desc = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), reward.gift_amount, title);
                dlg.SetData(uptitle, desc, atlasPath, spriteName, true, default(Vector3));
            }

            dlg.SetOnDialogMsg = (dlgMsg) =>
            {
                isFinish = true;
            };
        }

        while (!isFinish)
        {
            yield return new WaitForEndOfFrame();
        }
    }

    private void OnBtnRollingRight()
    {
        Rolling(false);
    }

    private void OnBtnRollingLeft()
    {
        Rolling(true);
    }

    /// <summary>
    /// bLeft true steps +1 and false steps -1, wrapping through GetNextQuestIdx. If the step lands
    /// on the current index, as with a single quest, nothing rolls.
    /// </summary>
    private void Rolling(bool bLeft)
    {
        int diff = 1;
        if (!bLeft)
        {
            diff = -1;
        }

        int nextQuestIdx = GetNextQuestIdx(diff);
        if (mCurrQuestIdx == nextQuestIdx)
        {
            return;
        }

        // The callback fills the incoming slot and only then moves mCurrQuestIdx and redraws the
        // dots, so the index changes when the roll begins. Each call captures its own nextQuestIdx
        // and replaces the previous callback.
        mRollingTwoObject.SetOnBegin = () =>
        {
            MsgUserMonthlyMonsterQuest userMonthlyMonsterQuest = null;
            bool isCompleted = false;
            // A quest with no user progress passes null progress, which the item shows as
            // disabled.
            if (mUserMonthlyMonsterDatas.ContainsKey(mMonthlyMonsterDatas[nextQuestIdx].uid))
            {
                userMonthlyMonsterQuest = mUserMonthlyMonsterDatas[mMonthlyMonsterDatas[nextQuestIdx].uid];
                isCompleted = mUserMonthlyMonsterDatas[mMonthlyMonsterDatas[nextQuestIdx].uid].completed;
            }

            DlgMonthlyMonster_QuestItem questItem = mRollingTwoObject.GetNextRollingItem().GetComponent<DlgMonthlyMonster_QuestItem>();
            questItem.SetData(!IsValidMonthlyMonsterData(mMonthlyMonsterDatas[nextQuestIdx]) ? null : mMonthlyMonsterDatas[nextQuestIdx], userMonthlyMonsterQuest, isCompleted);

            mCurrQuestIdx = nextQuestIdx;
            UpdateNavigation();
        };

        mRollingTwoObject.Rolling(bLeft);
    }

    /// <summary>
    /// Wraps at both ends: with 4 quests, 3 + 1 becomes 0 and 0 - 1 becomes 3.
    /// </summary>
    private int GetNextQuestIdx(int diff)
    {
        int idx = mCurrQuestIdx;

        int maxIdx = mMonthlyMonsterDatas.Count - 1;

        idx += diff;
        if (idx > maxIdx)
        {
            idx = 0;
        }
        else if(idx < 0)
        {
            idx = maxIdx;
        }

        return idx;
    }

    /// <summary>
    /// Linear uid match against the valid list taken in SetData.
    /// </summary>
    private bool IsValidMonthlyMonsterData(MsgMonthlyMonsterData data)
    {
        foreach(MsgMonthlyMonsterData validMonthlyMonsterData in mValidMonthlyMonsterDatas)
        {
            if(validMonthlyMonsterData.uid == data.uid)
            {
                return true;
            }
        }

        return false;
    }
    #endregion

    #region Packet methods

    /// <summary>
    /// On success, re-reads the user's monthly monster record before OnReward, so reward states use
    /// the new rewarded count. GAME_LIMIT_COUNT and EXPIRED_EVENT close the dialog; other errors
    /// leave it open.
    /// </summary>
    public void OnPacketRspMonthlyMonsterReward(HttpResponseCode httpCode, Result resCode, RspMonthlyMonsterReward rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            mUserMonthlyMonster = UserDataManager.instance.UserMonthlyMonster;

            StartCoroutine(OnReward(rsp.user_gifts));
        }
        else
        {
            if(resCode == Result.GAME_LIMIT_COUNT)
            {
                OnBtnClose();
            }
            else if(resCode == Result.EXPIRED_EVENT)
            {
                OnBtnClose();
            }
        }
    }

    #endregion
}
