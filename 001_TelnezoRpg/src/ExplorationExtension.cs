/*
 * Extension helpers that link exploration table data to user state and UI. String keys built from
 * an entry's uid select drop tables and start-rate rows. Recommended monsters are matched to user
 * monsters by a shared root monster uid. End dates compared with server time decide whether an
 * exploration is exploring, receivable or ready to explore. The two Start helpers run
 * self-refreshing coroutines on a label or sprite and register them by name in a CoroutineStopper,
 * which is told to stop that name first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Protocol;
using TelnezoRpg;

public static class ExplorationExtension
{
    public static UITexture GetMainTexture(this MsgExplorationSubData data)
    {
        return null;
    }

    /// <summary>
    /// 탐험 중일 때. 추천 스타몬을 유저 스타몬이 참여했는지 판단하는 함수.
    /// </summary>
    public static bool IsMonRecomd(this MsgExplorationSubData data, MsgUserMonster mon)
    {
        MsgMonster data_mon = GameDataManager.instance.GetMonster(mon.monster_uid);

        MsgMonster data_sub = GameDataManager.instance.GetMonster(data.recomd_starmon1);

        if (data_mon.IsSameBaseMonster(data_sub))
            return true;

        data_sub = GameDataManager.instance.GetMonster(data.recomd_starmon2);

        if (data_mon.IsSameBaseMonster(data_sub))
            return true;

        data_sub = GameDataManager.instance.GetMonster(data.recomd_starmon3);

        if (data_mon.IsSameBaseMonster(data_sub))
            return true;

        data_sub = GameDataManager.instance.GetMonster(data.recomd_starmon4);

        if (data_mon.IsSameBaseMonster(data_sub))
            return true;

        data_sub = GameDataManager.instance.GetMonster(data.recomd_starmon5);

        if (data_mon.IsSameBaseMonster(data_sub))
            return true;

        return false;
    }

    public static bool IsSameBaseMonster(this MsgMonster monster1, MsgMonster monster2)
    {
        // Two monsters count as the same base monster whenever their root monster uids are equal.
        return monster1.root_monster_uid == monster2.root_monster_uid;
    }

    /// <summary>
    /// 스타몬이 몇 개 참여했는지 판단하여.
    /// 그 갯수에 따른 테이블의 확률 결과를 얻는다.
    /// </summary>
    public static MsgExplorationRewardTable GetDefaultDropTable(this MsgExplorationSubData data, int num_recomend_mons = 0)
    {
        string str_default = GameDataManager.instance.GetStrByUid(data.uid);
        string str_apply = str_default + "." + num_recomend_mons;

        uint apply_uid = GameDataManager.instance.GetUidByString(str_apply);
        MsgExplorationRewardTable table = null;

        GameDataManager.instance.MsgExplorationRewardTables.TryGetValue(apply_uid, out table);
        return table;
    }

    /// <summary>
    /// 대륙에 해당하는 MsgExplorationStartAddedRate의 time_min 들을 반환한다.
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static List<uint> GetExplorationTimes(this MsgExplorationSubData data)
    {
        // Takes the second dot-separated segment of the entry's string id as the continent, so an
        // id like a.b.c gives b; the id needs at least one dot.
        string continent = GameDataManager.instance.GetStrByUid(data.uid).Split('.')[1];
        List<uint> times = new List<uint>();

        foreach (var item in GameDataManager.instance.MsgExplorationStartAddedRates)
        {
            // Contains is a substring test, so every rate row whose continent text includes the
            // segment adds its time_min, in dictionary order and with duplicates kept.
            if (item.Value.continent.Contains(continent))
                times.Add(item.Value.time_min);
        }

        return times;
    }

    /// <summary>
    /// Adds the table bonus from the start-rate row keyed by the entry id plus .time and min to the
    /// lucky item's rate_value. For example, min 60 gives the key id.time60. If there are zero
    /// recommended monsters or no matching row, the table adds nothing.
    /// </summary>
    public static float GetCalculatedRateForLuckyItem(this MsgExplorationSubData data, MsgUserItem item = null, int cnt_recomend_mons = 0, int min = 0)
    {
        float rate = 0;
        string continent = GameDataManager.instance.GetStrByUid(data.uid);

        continent += ".time" + min;

        uint uid_StartAddedRate = GameDataManager.instance.GetUidByString(continent);
        MsgExplorationStartAddedRate result = null;
        GameDataManager.instance.MsgExplorationStartAddedRates.TryGetValue(uid_StartAddedRate, out result);

        if (result != null)
        {
            // Tiers: 1 to 2 monsters use itemcheck_lucky_1, 3 to 4 use itemcheck_lucky_2, and 5 or
            // more use itemcheck_lucky_3.
            if (cnt_recomend_mons >= 1 && cnt_recomend_mons <= 2)
                rate += result.itemcheck_lucky_1;
            else if (cnt_recomend_mons >= 3 && cnt_recomend_mons <= 4)
                rate += result.itemcheck_lucky_2;
            else if (cnt_recomend_mons >= 5)
                rate += result.itemcheck_lucky_3;
        }

        // Only items of the map-search lucky item type add their rate_value.
        if (item != null && item.GetItem().type == MsgItem.ItemType.MAPSEARCH_LUCKY_ITEM)
        {
            var lucky_itme = item.GetItem();
            if (lucky_itme != null)
            {
                rate += (float)lucky_itme.mapsearch_lucky_item_data.rate_value;
            }
        }
        
        return rate;
    }

    public static MsgUserExploration GetUserExplorationData(this MsgExplorationSubData data)
    {
        return UserDataManager.instance.GetUserExploration(data.uid);
    }

    /// <summary>
    /// 탐험을 완료하여 마무리 할 수 있음.
    /// </summary>
    public static bool IsAbleToRecieve(this MsgUserExploration data)
    {
        var rtime = (long)data.end_date - GameTime.ServerUtcNow;
        return rtime <= 0 && !data.receive_reward;
    }

    /// <summary>
    /// 탐험 중인 상태
    /// </summary>
    public static bool IsStillExploring(this MsgUserExploration exp)
    {
        return (long)exp.end_date > GameTime.ServerUtcNow;
    }

    /// <summary>
    /// 남은 시간 스트링을 반환한다.
    /// </summary>
    public static string GetRemainTimeSec(this MsgUserExploration data)
    {
        return GameDataManager.GetRemainTime((long)data.end_date);
    }

    /// <summary>
    /// 추천 스타몬 몇 마리 참여했는지 리턴
    /// </summary>
    public static int GetRecomandMonsterNum(this MsgExplorationSubData data)
    {
        var user_data = data.GetUserExplorationData();

        if (user_data == null ||
            user_data.receive_reward)
            return 0;

        int ret = 0;
        foreach (var item in user_data.uids_used_monster)
        {
            var user_mon = UserDataManager.instance.GetUserMonsterById(item);
            uint mon_uid = GameDataManager.instance.GetMonster(user_mon.monster_uid).root_monster_uid;

            if (mon_uid == GameDataManager.instance.GetMonster(data.recomd_starmon1).root_monster_uid)
            {
                ret++;
                continue;
            }

            if (mon_uid == GameDataManager.instance.GetMonster(data.recomd_starmon2).root_monster_uid)
            {
                ret++;
                continue;
            }

            if (mon_uid == GameDataManager.instance.GetMonster(data.recomd_starmon3).root_monster_uid)
            {
                ret++;
                continue;
            }

            if (mon_uid == GameDataManager.instance.GetMonster(data.recomd_starmon4).root_monster_uid)
            {
                ret++;
                continue;
            }

            if (mon_uid == GameDataManager.instance.GetMonster(data.recomd_starmon5).root_monster_uid)
            {
                ret++;
                continue;
            }
            
        }

        return ret;
    }

    /// <summary>
    /// 탐험 데이터를 받아서 탐험 풀 리스트에서 표현해줄 탐험 상황을 리턴
    /// 스테이지를 클리어하지 않았다 판단 되면
    /// Not Open 표시용 셀 마킹.
    /// 
    /// 탐험을 시작하지 않았다면. Explore
    /// 탐험 중 이라면. Exploring
    /// 탐험 보상을 받을 수 있는 상태면. Complete Reward
    /// </summary>
    public static ExplorationState GetExplorationState(this MsgExplorationSubData data)
    {
        ExplorationState ret = ExplorationState.EXPLORE;
        var stage_data = UserDataManager.instance.GetScenarioBattleClearHistory(data.open_condition, (StageDifficultyType)data.difficulty);

        if (stage_data == null || stage_data.clear_count == 0)
        {
            ret = ExplorationState.NOT_OPEN;
        }

        var user_data = data.GetUserExplorationData();

        if(user_data == null)
            return ret;

        if (user_data.IsAbleToRecieve())
            ret = ExplorationState.EXPLORATION_COMPLETE_REWARD;
        else if (user_data.IsStillExploring())
            ret = ExplorationState.EXPLORING;
        else
            ret = ExplorationState.EXPLORE;

        return ret;
    }

    public static Coroutine StartUpdateRefreshRemainTime(this UILabel label, ulong end_date, string strformat = null)
    {
        // Stops any coroutine already registered under this name on the label's object, then
        // registers the new one under the same name, so repeated calls take the place of the
        // previous updater.
        var corStopper = label.gameObject.AddMissingComponent<CoroutineStopper>();
        corStopper.Stop("StartUpdateRefreshRemainTime");

        var cor = label.StartCoroutine(RefreshRemainTimeUpdator(label, end_date, strformat));
        corStopper.Add(cor, "StartUpdateRefreshRemainTime");

        return cor;
    }

    /// <summary>
    /// Sets the text at once and then every realtime second, so it keeps updating while
    /// Time.timeScale is 0; the loop has no exit of its own.
    /// </summary>
    public static IEnumerator RefreshRemainTimeUpdator(this UILabel label, ulong end_date, string strformat = null)
    {
        label.text = GameDataManager.GetRemainTime((long)end_date, strformat);
        while (true)
        {
            yield return new WaitForSecondsRealtime(1.0f);
            label.text = GameDataManager.GetRemainTime((long)end_date, strformat);
        }
    }

    public static Coroutine StartUpdateSpriteFillAmount(this IMaxCurrentValue maxCurrentValue, UISprite sprite, float refresh_sec = 1f, float sprite_max = 0)
    {
        var corStopper = sprite.gameObject.AddMissingComponent<CoroutineStopper>();
        corStopper.Stop("StartUpdateSpriteFillAmount");

        var cor = sprite.StartCoroutine(UpdateSpriteFillAmount(maxCurrentValue, sprite, refresh_sec, sprite_max));
        corStopper.Add(cor, "StartUpdateSpriteFillAmount");

        return cor;
    }

    /// <summary>
    /// Filled sprites get current divided by max as their fillAmount. Other sprite types get a
    /// width equal to that ratio, capped at 1, times the base size.
    /// </summary>
    public static IEnumerator UpdateSpriteFillAmount(this IMaxCurrentValue maxCurrentValue, UISprite sprite, float refresh_sec = 1f, float sprite_max = 0)
    {
        UIBasicSprite.Type what_type = sprite.type;
        // The base size is read once before the loop, and sprite_max replaces it when nonzero, so
        // the widths this loop writes never shrink later results.
        float maxSize = sprite.width;
        if (sprite_max != 0)
        {
            maxSize = sprite_max;
        }
        while (true)
        {

            // A max of zero skips that tick, so the division is never by zero.
            if(maxCurrentValue.GetMaxValue != 0)
            {
                switch (what_type)
                {
                    case UIBasicSprite.Type.Filled:
                        sprite.fillAmount = maxCurrentValue.GetCurrentValue / maxCurrentValue.GetMaxValue;
                        break;
                    default:
                        var result = maxCurrentValue.GetCurrentValue / maxCurrentValue.GetMaxValue;
                        if (result >= 1)
                            result = 1;

                        var newWidth = result * maxSize;
						sprite.width = (int)newWidth;
                        break;
                }
            }


            // A refresh_sec of 0 turns this into a single update.
            if (refresh_sec == 0)
                yield break;


            yield return new WaitForSecondsRealtime(refresh_sec);
        }
    }
}
