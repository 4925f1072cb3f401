/*
 * Drives the screen where the player sets up an exploration for one continent and later watches
 * and finishes it. setData must run before the dialog is shown, because OnDialogShow and Refresh
 * read mData and the lucky-item and period tables that setData fills. Refresh loads the player's
 * current exploration record into state, switches between the setup layout and the in-progress
 * layout, and recomputes reward odds. SlotInit then copies that record's monsters into the five
 * slots. Button handlers change the chosen period, lucky item and slot lineup, and the server
 * replies for start and end store the new record before refreshing again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DlgReadyToExploration : Dialog, IMaxCurrentValue
{
    public static string Path = "UI/SelectStage/DlgReadyToExploration";

    Transform          trPeriod;               // 탐험 시간 선택
    Transform          trItem;                 // 탐험 운좋음 아이템 선택
    Transform          trReadyUserMonsters;    // 탐험 몬 선택
    Transform          trBeing;                // 탐험 상황
    Transform          trBtnExplorationEnd;    // 탐험완료 버튼

    Transform          trExplorationTicket;    //탐험 티켓
    PanelTopControl    mPanelTopControl;
    UITexture          mTexContinentBg;
    UILabel            mLblExplorationDesc;
    UILabel            mLblExplorationStart;
    UILabel            mLblExplorationing;
    UILabel            mLblExplorationTicketTxt;

    /// <summary>
    /// mData is the continent's exploration definition given to setData. state is the player's run
    /// for it, re-read on every Refresh and possibly null. Code paths check it for null before
    /// isExploring dereferences it.
    /// </summary>
    Protocol.MsgExplorationSubData mData;
    Protocol.MsgUserExploration    state;

    [GetComponentInChildren(true, "RemainTime")]
    public UILabel m_LbRemainTime;
    [GetComponentInChildren(true, "Progress")]
    public UISprite m_spProgessBar;
    [GetComponentInChildren(true, null)]
    public DescExplorationRecomendMonsters m_descRecomendMons;
    [GetComponentInChildren(true, null)]
    public DescExploringMonsters m_descExploringMons;
    [GetComponentInChildren(true, null)]
    public DescExplorationRewards m_descRewards;

    public Protocol.MsgExplorationSubData Data
    {
        get { return mData; }
    }

    public DescExplorationRewards Prob
    {
        get
        {
            return m_descRewards;
        }
    }

    protected override void OnDialogInit()
    {
        // The width is taken only while sp_max_size is still zero, so a later init keeps the first
        // measured full width that is handed to StartUpdateSpriteFillAmount.
        if (sp_max_size == 0)
        {
            sp_max_size = m_spProgessBar.width;
        }

        mPanelTopControl = GetDialogChild("Top/PanelTopControl")?.GetComponent<PanelTopControl>();

        trReadyUserMonsters = GetDialogChild("Content/ReadyUserMonsters");
        mTexContinentBg = GetDialogChild("Content/ContinentBg")?.GetComponent<UITexture>();

        trBeing = GetDialogChild("Being");

        trBtnExplorationEnd = trBeing.Find("CommandDark/BtnExplorationEnd");

        trExplorationTicket = GetDialogChild("Bottom/Command/BtnExploration/Ticket");
        mLblExplorationTicketTxt = trExplorationTicket.Find("TxtNum")?.GetComponent<UILabel>();

        mLblExplorationDesc    = GetDialogChild("Top/Title/TxtTitle"                  )?.GetComponent<UILabel>();
        mLblExplorationStart   = GetDialogChild("Bottom/Command/BtnExploration/TxtLabel")?.GetComponent<UILabel>();
        mLblExplorationing     = GetDialogChild("Bottom/Command/BtnExploration/TxtBeing")?.GetComponent<UILabel>();

        // The period and lucky-item markers are stored by position 0 to 2. CheckPeriod, CheckItem,
        // InitItemCheck and the item_kv and times lookups all rely on this order (two, four, eight
        // hours; Item1 to Item3).
        trPeriod = GetDialogChild("Content/Period");
        time_check[0] = trPeriod.Find("TwoHour/Check");
        time_check[1] = trPeriod.Find("FourHour/Check");
        time_check[2] = trPeriod.Find("EightHour/Check");

        trItem = GetDialogChild("Content/LuckyItem");
        item_check[0] = trItem.Find("Item1/Deactive");
        item_check[1] = trItem.Find("Item2/Deactive");
        item_check[2] = trItem.Find("Item3/Deactive");

        mLblLuckyItemCnt[0] = trItem.Find("Item1/TxtNum")?.GetComponent<UILabel>();
        mLblLuckyItemCnt[1] = trItem.Find("Item2/TxtNum")?.GetComponent<UILabel>();
        mLblLuckyItemCnt[2] = trItem.Find("Item3/TxtNum")?.GetComponent<UILabel>();

        mUserMonsterSlot.mDlgReadyToExploration = this;

        SetDialogBtnHandler ("Top/BtnBack", "OnBtnClose");
        SetDialogBtnHandler ("Bottom/Command/BtnExploration", "OnBtnExploration");
        SetDialogBtnHandler ("Bottom/BtnAutoArrange", "OnBtnAutoArrange");
        SetDialogBtnHandler ("Bottom/BtnInitSlot", "OnBtnInitSlot");
        // Handlers are bound by method name. The three period buttons share OnBtnPeriod and the
        // three items share OnBtnLuckyItem, and each handler tells its buttons apart by GameObject
        // name.
        SetDialogBtnHandler("Being/CommandDark/BtnExplorationEnd", "OnBtnExplorationEnd");
        SetDialogBtnHandler("Content/Period/TwoHour", "OnBtnPeriod");
        SetDialogBtnHandler("Content/Period/FourHour", "OnBtnPeriod");
        SetDialogBtnHandler("Content/Period/EightHour", "OnBtnPeriod");
        SetDialogBtnHandler("Content/LuckyItem/Item1", "OnBtnLuckyItem");
        SetDialogBtnHandler("Content/LuckyItem/Item2", "OnBtnLuckyItem");
        SetDialogBtnHandler("Content/LuckyItem/Item3", "OnBtnLuckyItem");
    }

    UILabel[] mLblLuckyItemCnt = new UILabel[3];

    protected override void OnDialogShow()
    {
        // mData is dereferenced here without a check, so setData must already have run. The ticket
        // label shows the energy cost that CheckWing later compares against.
        mLblExplorationDesc.text = TelnezoRpg.StringTable.Get(mData.continent_title_name_str);
        mLblExplorationTicketTxt.text = mData.use_energy.ToString();
        // The background loads asynchronously, so the continent image appears only when the
        // callback fires. The null-conditional skips it if the texture child was not found.
        StartCoroutine(TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.LoadAsync("UI/SelectStage/StageBg/" + mData.continent_title_image, typeof(Texture), result =>
        {
            mTexContinentBg?.IfDo(a => a.mainTexture = result as Texture);

        }, null));

        Transform trBottom = GetDialogChild("Content");
        if (trBottom != null)
        {
            Transform userMonsterView = trBottom.Find("ReadyUserMonsters");
            if (userMonsterView != null && mUserMonsterSlot != null)
            {
                mUserMonsterSlot.Init(userMonsterView, mUserMonsterList, m_descRewards, mData);
            }
        }

        Transform bottomTr = GetDialogChild("Bottom");
        if(bottomTr!=null)
        {
            Transform userMonsterListViewTr = bottomTr.Find("UserMonsterList/ScrollView");
            if (userMonsterListViewTr != null)
            {
                userMonsterListView = userMonsterListViewTr.GetComponent<UIInfiniteTableView>();
            }
        }

        // Refresh comes before SlotInit because SlotInit fills the slots from the state that
        // Refresh has just reloaded.
        Refresh();
        SlotInit();

        // The polling coroutine starts after state is loaded. It exits at once when no run is
        // active.
        StartCoroutine(IsAbleToReceive());
    }

    UIInfiniteTableView userMonsterListView;          // 보유 Monster List
    UIInfiniteTableView mMonsterListView;

    DlgReadyToExploration_UserMonsterList mUserMonsterList = new DlgReadyToExploration_UserMonsterList();
    DlgReadyToExploration_UserMonsterSlot mUserMonsterSlot = new DlgReadyToExploration_UserMonsterSlot();

    /// <summary>
    /// item is the chosen lucky item's id, or 0 when none is chosen, and it is sent with the start
    /// request. item_add_prob is that item's bonus from item_kv and is fed only to the reward-odds
    /// panel.
    /// </summary>
    uint item;          // 어떤 행운 아이템?
    uint item_add_prob; // 행운 아이템 확률?...
    /// <summary>
    /// times holds the continent's selectable durations, indexed like time_check. time is the
    /// chosen one, stays 0 while no period is ticked, and is sent unchanged with the start request.
    /// </summary>
    List<uint> times;
    uint time;

    /// <summary>
    /// item_kv copies ExplorationLuckyItems as (item id, bonus) pairs. Entries 0 to 2 are read
    /// directly, so it must hold at least three.
    /// </summary>
    List<uint> item_cnt = new List<uint>(new uint[] { 0, 0, 0 });
    List<KeyValuePair<uint, uint>> item_kv = new List<KeyValuePair<uint, uint>>();
    Transform[] time_check = new Transform[3];
    Transform[] item_check = new Transform[3];

    float sp_max_size;

    /// <summary>
    /// Checks once per real-time second, unaffected by Time.timeScale, whether the running
    /// exploration can be collected. When it can, it reveals the end button and stops. It also ends
    /// as soon as state is null or no run is active, and it is started only from OnDialogShow.
    /// </summary>
    private IEnumerator IsAbleToReceive()
    {
        while(true)
        {
            if (state == null || !isExploring()) break;

            if (state != null && state.IsAbleToRecieve())
            {
                NGUITools.SetActive(trBtnExplorationEnd.gameObject, true);
                break;
            }


            yield return new WaitForSecondsRealtime(1.0f);
        }
    }

    /// <summary>
    /// Stores the definition and derives per-continent data from it: the list helper's data, the
    /// recommended monsters, a snapshot of the lucky-item table and the selectable times.
    /// </summary>
    public void setData(Protocol.MsgExplorationSubData data)
    {
        mData = data;

        mUserMonsterList.Data = mData;

        m_descRecomendMons?.IfDo(a => a.SetRecomendMonster(mData));

        // The list is cleared first so that repeated calls do not append a second copy of the
        // table.
        item_kv.Clear();
        foreach (var e in TelnezoRpg.GameDataManager.instance.ExplorationLuckyItems)
        {
            item_kv.Add(new KeyValuePair<uint, uint>(e.Key, e.Value));
        }
        times = mData.GetExplorationTimes();
    }

    /// <summary>
    /// Rebuilds the view from stored data in this order: item counts, list binding, the current run
    /// from UserDataManager, reward odds, then the layout switch. The countdown and progress bar
    /// start only when the in-progress panel ended up active and a run exists.
    /// </summary>
    public void Refresh()
    {
        GetLuckyItemCnt();

        if(userMonsterListView != null)
        {
            mUserMonsterList.SetScrollView(userMonsterListView, mUserMonsterSlot);
        }

        // state is re-read from UserDataManager each time, so callers must update the stored
        // exploration first, as both response handlers do.
        state = TelnezoRpg.UserDataManager.instance.GetUserExploration(mData.uid);

        Refresh_Rewards();

        UpdateState();
        // UpdateState has just set trBeing's active flag, so this branch runs only for a run that
        // is still going or waiting to be collected.
        if (this.trBeing.gameObject.activeSelf && state != null)
        {
            m_descExploringMons?.IfDo(a => a.SetExploringMonster(state, mData));
            ExplorationExtension.StartUpdateRefreshRemainTime(m_LbRemainTime, state.end_date, null);

            if (m_spProgessBar != null)
            {
                m_spProgessBar.gameObject.SetActive(false);
                m_spProgessBar.gameObject.SetActive(true);
                // This dialog is passed as the IMaxCurrentValue source, backed by GetMaxValue and
                // GetCurrentValue, together with the cached full width.
                ExplorationExtension.StartUpdateSpriteFillAmount(this, m_spProgessBar, 1, sp_max_size);
            }
        }

        if(state != null)
        {
            InitItemCheck();
        }
    }

    /// <summary>
    /// While a run is active, only the marker of the lucky item whose id matches the run's recorded
    /// item is shown. Otherwise every marker is cleared, which also removes any unsent selection
    /// from view.
    /// </summary>
    private void InitItemCheck()
    {
        for (int i = 0; i < item_check.Length; i++)
        {
            if (isExploring())
            {
                NGUITools.SetActive(item_check[i].gameObject, (item_kv[i].Key == state.item));
            }
            else
            {
                NGUITools.SetActive(item_check[i].gameObject, false);
            }
        }
    }

    /// <summary>
    /// 탐험 보상 확률 표기
    /// </summary>
    public void Refresh_Rewards()
    {
        // 탐험보상
        m_descRewards?.IfDo(a=>a.SetRewards(mData, GetRecommendMonsterNum, SelectedTime, item_add_prob));
    }

    /// <summary>
    /// Switches between the two layouts. true hides the recommendation panel, slots, period picker
    /// and ticket cost, and shows the in-progress panel and the exploring label. false does the
    /// reverse. The lucky-item row stays visible in both.
    /// </summary>
    private void BeingExploring(bool being)
    {
        NGUITools.SetActive(m_descRecomendMons.gameObject, !being);
        NGUITools.SetActive(trReadyUserMonsters.gameObject, !being);
        NGUITools.SetActive(trPeriod.gameObject, !being);
        NGUITools.SetActive(trBeing.gameObject, being);

        NGUITools.SetActive(mLblExplorationStart.gameObject, !being);
        NGUITools.SetActive(mLblExplorationing.gameObject, being);

        NGUITools.SetActive(trExplorationTicket.gameObject, !being);
    }

    /// <summary>
    /// A missing record counts as not exploring.
    /// </summary>
    private void UpdateState()
    {
        if(state!=null)
        {
            BeingExploring(isExploring());
        }
        else
        {
            BeingExploring(false);
        }
    }

    /// <summary>
    /// Compares each int position with the double index, so only an exact integer match is ticked.
    /// An index outside 0 to 2 clears all three markers.
    /// </summary>
    public void CheckItem(double index)
    {
        for (int i = 0; i < item_check.Length; i++)
        {
            NGUITools.SetActive(item_check[i].gameObject, i == index);
        }
    }

    /// <summary>
    /// Energy gate for starting. If the player's energy is below use_energy, it shows the
    /// NEED_ENERGY error and returns false. For example, a cost of 5 blocks a player with 3 energy
    /// and passes a player with 5.
    /// </summary>
    private bool CheckWing()
    {
        uint wing = mData.use_energy;
        if (TelnezoRpg.UserDataManager.instance.User.Energy < wing)
        {
            Utils.ShowCommonErrorDialog(Protocol.Result.NEED_ENERGY);
            return false;
        }
        return true;
    }

    public void CheckPeriod(uint index)
    {
        for (int i = 0; i < time_check.Length; i++)
        {
            NGUITools.SetActive(time_check[i].gameObject, i == index);
        }
    }

    /// <summary>
    /// Reads the owned count of each of the three lucky-item ids and writes it into item_cnt and
    /// the matching label.
    /// </summary>
    private void GetLuckyItemCnt()
    {
        for (int i = 0; i < 3; i++)
        {
            item_cnt[i] = TelnezoRpg.UserDataManager.instance.GetItemCount(item_kv[i].Key);
            mLblLuckyItemCnt[i].text = item_cnt[i].ToString();
        }
    }

    /// <summary>
    /// Toggles a lucky item, using the Deactive child as the selected marker. If the marker is
    /// active, the click clears the choice and sets item and bonus back to 0. If it is inactive,
    /// the item needs a count above zero, the label drops by one to preview the use, and CheckItem
    /// moves the marker here and away from the others.
    /// </summary>
    public void OnBtnLuckyItem(GameObject go)
    {
        UILabel lbItem = trItem.Find(go.name + "/TxtNum").GetComponent<UILabel>();
        Transform trDeactive = trItem.Find(go.name + "/Deactive");
        // Counts are reloaded first so the label read below holds the stored count, not the
        // decremented preview left by an earlier click.
        GetLuckyItemCnt();
        bool isOn = trDeactive.gameObject.activeSelf;

        if (!isOn)
        {
            if (Convert.ToInt32(lbItem.text) <= 0)
            {
                Toast.Show(TelnezoRpg.StringTable.Get("ustr.mapsearch.luckyitem.short"), Toast.ToastTimeType.Normal, false);
                return;
            }
            lbItem.text = (Convert.ToInt32(lbItem.text) - 1) + "";
        }
        // The fifth character of the button name is the item number. For example, "Item2" gives 2,
        // which maps to item_kv index 1.
        var luckyItem = item_kv[(int)Char.GetNumericValue(go.name[4]) - 1];
        item = isOn ? 0 : luckyItem.Key;
        item_add_prob = isOn ? 0 : luckyItem.Value;

        if (isOn)
        {
            NGUITools.SetActive(trDeactive.gameObject, !isOn);
        }
        else
        {
            CheckItem((int)Char.GetNumericValue(go.name[4]) - 1);
        }

        m_descRewards?.IfDo(a=>a.SetRewards(mData, GetRecommendMonsterNum, SelectedTime, item_add_prob));
    }

    /// <summary>
    /// While a run exists and its reward is not yet collected, the odds use that run's how_min.
    /// Otherwise they use the period picked here, so how_min and time are treated as the same unit.
    /// </summary>
    private int SelectedTime
    {
        get
        {
            var ua = mData.GetUserExplorationData();
            return ua != null && ua.receive_reward == false ? (int)ua.how_min : (int)time;

        }
    }

    /// <summary>
    /// The monster count for the odds comes from the exploration data while a run is going or
    /// waiting to be collected, and from the lineup currently in the slots otherwise.
    /// </summary>
    private int GetRecommendMonsterNum
    {
        get
        {
            switch (mData.GetExplorationState())
            {
                default:
                    return mUserMonsterSlot.GetRecomandMonsterNum();

                case Protocol.ExplorationState.STILL_EXPLORING:
                    return mData.GetRecomandMonsterNum();

                case Protocol.ExplorationState.AVAIABLE_TO_RECEIVE:
                    return mData.GetRecomandMonsterNum();
            }
        }
    }

    /// <summary>
    /// Toggles a period. Clicking the ticked one clears it and sets time to 0. Clicking another
    /// ticks only that one and takes the matching entry of times; for example, FourHour gives
    /// times[1]. The odds are then recomputed with the slot lineup's count.
    /// </summary>
    public void OnBtnPeriod(GameObject go)
    {
        Transform trCheck = trPeriod.Find(go.name + "/Check");
        bool isOn = trCheck.gameObject.activeSelf;

        if (isOn)
        {
            NGUITools.SetActive(trCheck.gameObject, !isOn);
            time = 0;

            m_descRewards?.IfDo(a=> a.SetRewards(mData,mUserMonsterSlot.GetRecomandMonsterNum(), SelectedTime,item_add_prob));
            return;
        }

        switch(go.name)
        {
            case "TwoHour":
                CheckPeriod(0);
                time = times[0];
                break;
            case "FourHour":
                CheckPeriod(1);
                time = times[1];
                break;
            case "EightHour":
                CheckPeriod(2);
                time = times[2];
                break;
        }

        m_descRewards?.IfDo(a=> a.SetRewards(mData,mUserMonsterSlot.GetRecomandMonsterNum(), SelectedTime , item_add_prob));
    }
    
    /// <summary>
    /// Refills all five slots, but only while no run is active. The first pass places recommended
    /// monsters and the second pass fills the rest with any other monster, skipping monsters
    /// already slotted. AddToIdx returns the slot it used or -1, and idx moves one past that slot.
    /// For example, a monster placed at 2 makes the next attempt start at 3, and reaching 5 stops
    /// the fill.
    /// </summary>
    private void OnBtnAutoArrange()
    {
        if (state != null && isExploring()) return;

        for (int cnt = 0; cnt < 5; cnt++)
        {
            mUserMonsterSlot.Remove(cnt);
        }

        // The slots are already cleared before this check, so a missing owned list leaves all five
        // slots empty.
        if (mUserMonsterList.userMonsterList == null) return;

        var mlist = mUserMonsterList.userMonsterList;
        int idx = 0;

        foreach(var m in mlist)
        {
            if (!mData.IsMonRecomd(m)) continue;

            bool used = mUserMonsterSlot.IsUsedInSlot(m.monster_uid);

            if (used) continue;

            var i = mUserMonsterSlot.AddToIdx(m, idx);

            if (i != -1)
            {
                ++i;
                idx = i;
            }
            if (idx >= 5) return;
        }

        foreach (var m in mlist)
        {

            bool used = mUserMonsterSlot.IsUsedInSlot(m.monster_uid);

            if (used) continue;

            var i = mUserMonsterSlot.AddToIdx(m, idx);
            
            if(i != -1)
            {
                ++i;
                idx = i;
            }
            if (idx >= 5) return;
        }
    }

    /// <summary>
    /// Copies the recorded run's monsters into the slots in order, then re-renders the owned list's
    /// cells. Without a record it returns before clearing anything, so the current slots stay as
    /// they are.
    /// </summary>
    private void SlotInit()
    {
        if (this.state == null) return;

        for(int cnt = 0; cnt < 5; cnt++)
        {
            mUserMonsterSlot.Remove(cnt);
        }
        if (mUserMonsterList.userMonsterList == null) return;

        int idx = 0;
        
        foreach(var uid in this.state.uids_used_monster)
        {
            var m = TelnezoRpg.UserDataManager.instance.GetUserMonsterById(uid, false);
            // Each recorded uid takes the next slot position in order, starting at 0.
            mUserMonsterSlot.AddToIdx(m, idx++);
        }

        userMonsterListView.RefreshAllCells();
    }

    private void OnBtnInitSlot()
    {
        for(int cnt = 0; cnt < 5; cnt++)
        {
            mUserMonsterSlot.Remove(cnt);
        }
    }

    /// <summary>
    /// True while the run is going or when it has finished but is not yet collected. It
    /// dereferences state, so callers check for null first.
    /// </summary>
    private bool isExploring()
    {
        return state.IsStillExploring() || state.IsAbleToRecieve();
    }

    private void OnBtnExploration()
    {
        if (CheckWing())
        {
            SendExplorationStart();
        }
    }

    private void OnBtnExplorationEnd()
    {
        // This only sends the request. The UI changes happen in OnPacketRspExplorationEnd.
        TelnezoRpg.Client.instance.RequestExplorationEnd(mData.uid);
    }

    private void SetEnableBtnBattle(bool enable)
    {
        Transform t = GetDialogChild("Bottom/Command/BtnBattle");

        if (t != null)
        {
            UIButton b = t.GetComponent<UIButton>();
            if (b != null)
            {
                b.isTouchEnabled = enable;
            }
        }
    }

    private void SendExplorationStart()
    {
        // Sends the slot lineup, the chosen item (0 when none) and time (0 when no period is
        // ticked). The reply arrives in OnPacketRspExplorationStart.
        TelnezoRpg.Client.instance.RequestExplorationStart(mData.uid, mUserMonsterSlot.SlotData, item,time);
    }

    /// <summary>
    /// On success, the returned record is stored before Refresh and SlotInit re-read it, and then
    /// the top panel refreshes. Each listed failure code shows its own toast, and any other failure
    /// shows nothing.
    /// </summary>
    public void OnPacketRspExplorationStart(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspExplorationStart rsp)    // 탐험 시작
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            TelnezoRpg.UserDataManager.instance.UpdateUserExploration(mData.uid, rsp.exploration);

            Refresh();
            SlotInit();

            mPanelTopControl.RefreshAll();
        }
        else if (resCode == Protocol.Result.NOT_OPENED_EXPLOARTION)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.mapsearch.start.fail.not.open"), Toast.ToastTimeType.Normal, false);
        }
        else if (resCode == Protocol.Result.ALREADY_EXPLORATION_EXIST)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.mapsearch.fail.not.end"), Toast.ToastTimeType.Normal, false);
        }
        else if (resCode == Protocol.Result.EXPLORATION_NO_RECEIVE_REWARD)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.mapsearch.start.fail.not.reward"), Toast.ToastTimeType.Normal, false);
        }
        else if (resCode == Protocol.Result.EXPLORATION_USED_MONSTER)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.mapsearch.start.fail.starmon"), Toast.ToastTimeType.Normal, false);
        }
        else if (resCode == Protocol.Result.EXPLORATION_NO_TIME)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.mapsearch.start.fail.no.time"), Toast.ToastTimeType.Normal, false);
        }
        else if (resCode == Protocol.Result.EXPLORATION_NO_ITEM)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.mapsearch.fail.invalid.item"), Toast.ToastTimeType.Normal, false);
        }
        else if (resCode == Protocol.Result.EXPLORATION_INVALID_DATA)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.mapsearch.fail.invalid.data"), Toast.ToastTimeType.Normal, false);
        }
    }

    /// <summary>
    /// On success it hides the end button, stores the record, opens the reward dialog, adds a toast
    /// when over_good is set, and then runs the same refresh sequence. Both handled failure codes
    /// show the same not-ended message.
    /// </summary>
    public void OnPacketRspExplorationEnd(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspExplorationEnd rsp)      // 탐험 종료
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            NGUITools.SetActive(this.trBtnExplorationEnd.gameObject, false);
            TelnezoRpg.UserDataManager.instance.UpdateUserExploration(mData.uid, rsp.exploration);

            DlgRandomRewards rewards = Dialog.Create<DlgRandomRewards>(false, null);
            rewards.SetRewards(rsp.rewards);
            if (rsp.over_good)
                Toast.Show(TelnezoRpg.StringTable.Get("ustr.temporary.store.complete"), Toast.ToastTimeType.Normal, false);

            Refresh();
            SlotInit();

            mPanelTopControl.RefreshAll();
        }
        else if (resCode == Protocol.Result.ALREADY_EXPLORATION_EXIST)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.mapsearch.fail.not.end"), Toast.ToastTimeType.Normal, false);
        }
        else if (resCode == Protocol.Result.ALREADY_GET_EXPLORATION_REWARD)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.mapsearch.fail.not.end"), Toast.ToastTimeType.Normal, false);
        }
    }

    /// <summary>
    /// The progress maximum is the run's how_min, or float.MaxValue when no run record exists.
    /// </summary>
    public float GetMaxValue
    {
        get
        {
            Protocol.MsgUserExploration ue = this.mData != null ? mData.GetUserExplorationData() : null;
            if (ue == null)
                return float.MaxValue;

            return ue.how_min;
        }
    }

    /// <summary>
    /// Returns the minutes left until end_date on the server UTC clock. For example, 600 seconds
    /// left gives 10, and a time already past clamps to 0.01 instead of zero or a negative value.
    /// It returns float.MaxValue when there is no record, no exploration, or the reward has already
    /// been taken.
    /// </summary>
    public float GetCurrentValue
    {
        get
        {
            Protocol.MsgUserExploration ue = this.mData != null ? mData.GetUserExplorationData() : null;
            Protocol.ExplorationState es = this.mData.GetExplorationState();

            if (ue == null || es == Protocol.ExplorationState.NOT_EXPLORATION || es == Protocol.ExplorationState.ALREADY_EXPLORATION_REWARD)
                return float.MaxValue;

            long sec = (long)ue.end_date - GameTime.ServerUtcNow;
            float min = sec / 60f;
            if (min < 0)
                return 0.01f;
            else
                return min;
        }
    }
}
