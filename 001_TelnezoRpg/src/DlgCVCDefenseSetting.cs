/*
 * Shows and edits a clan-versus defense setup of two five-monster decks, the owner's profile and a
 * short message. SetData fills the profile fields, the ten slot monsters and the message, and must
 * run before OnDialogRefresh, which builds the deck rows and the owned-monster list from them. In
 * Settings mode, list taps and deck taps go through SlotAdd and SlotRemove. These keep
 * mSetUserMonsters, the set of first-evolution uids in use, in step with the decks. OnBtnSubmit
 * checks both decks and sends the ten slot ids with the message; the server reply arrives in
 * OnPacketRspSetCVCDefenceMonsterSlot.
 */
using System;
using System.Collections.Generic;
using Clover;
using UnityEngine;

/// <summary>
/// Settings is the owner's editable view; the two other Type values show a deck passed to SetData
/// as read-only, and OurTeamDisplay also hides the tooltip area.
/// </summary>
public class DlgClanVersus_DefenseDeck : Dialog
{
	private const int DECK_COUNT = 2; //진영 수	
	private const int TOOLTIP_COUNT = 2; // ENG: Tooltip count       // KOR: 팁 개수
	public static string Path = "UI/Clan/Versus/DlgClanVersus_DefenseDeck";
	public static float TOOLTIP_DELAY = 3f; //ENG: Tooltip Delay (1Sec) - n Sec	// KOR: 팁 표시 딜레이 - 초 단위
	public static float ROLLING_DURATION = 0.5f;
	/// <summary>
	/// Rotations about X used to flip the tooltip panel: it turns to 90 degrees to hide, jumps to
	/// -90, then turns back to 0 to show the next text.
	/// </summary>
	public static readonly Vector3 ROLL_FADE_OUT_TO = new Vector3(90f, 0f, 0f);
	public static readonly Vector3 ROLL_FADE_IN_FROM = new Vector3(-90f, 0f, 0f);
	public static readonly Vector3 ROLL_IDENTITY = new Vector3(0f, 0f, 0f);
	public enum Type
	{
		Settings,
		Display,
		OurTeamDisplay
	}
	
	private string mUserProfileIcon = string.Empty;
	private string mName = string.Empty;
	private string mLevel = string.Empty;
    private string mCVCMessage = string.Empty;

    /// <summary>
    /// Set only by SetData and read by every handler, so SetData has to be called before the dialog
    /// refreshes or takes input.
    /// </summary>
    private Type mType;
    /// <summary>
    /// Set by any text change and cleared after a submit is checked, so the message is validated
    /// only when it was really edited.
    /// </summary>
    private bool mIsModifyCVCMessage;

    private UIWidget mWdgBg;
    private Protocol.MsgUserProfileIcon mUPI;
    private Transform mTrBottom;
    private Transform mTrBtnEdit;
    private UISprite mSpProfile;
    private UILabel mLblLevel;
    private UILabel mLblName;
    private UILabel mLblCVCMessage;
	private UILabel mRollingText;
    private UIInput mInputCVCMessage;
    private Collider mColliderCVCMessage;
    private UIInfiniteTableView mITVMonsters;
    private MonsterItem.OnDeleBtnSelect mDeleBtnClick;
    private MonsterItem.OnDeleBtnLongTouch mDeleBtnLongTouch;
    private DlgClanVersus_DefenseDeck_DeckItem.OnDeleBtnClick mDeleDeckBtnClick;
    /// <summary>
    /// One row component per deck, found by the child names Deck_0 and Deck_1.
    /// </summary>
    private DlgClanVersus_DefenseDeck_DeckItem[] mDeckItems = new DlgClanVersus_DefenseDeck_DeckItem[DECK_COUNT];
    private List<Protocol.MsgUserMonster> mUserMonsterList;
    /// <summary>
    /// Holds the first-evolution uid of each monster placed in a deck, so only one monster per
    /// evolution line can be placed; SlotAdd, SlotRemove and UpdateDeckItems are the only writers.
    /// </summary>
    private HashSet<uint> mSetUserMonsters = new HashSet<uint>();
    /// <summary>
    /// Ten entries, deck i slot j at index i * 5 + j, in the same order as the server's monster_ids
    /// list.
    /// </summary>
    private Protocol.MsgUserMonster[] mSlotMonsters = new Protocol.MsgUserMonster[10];

	//툴팁관련
    private Transform mTrTooltip;
	private UIPanel mRolling;	//엑스레이 팝업형식의 툴팁이 나올곳
	private List<string> mRollingItems;	//ENG: Data of the tooltip is registered	// KOR: 툴팁의 설명들이 등록됨
	/// <summary>
	/// Index into mRollingItems of the tip now shown; RollingItem steps it.
	/// </summary>
	private int mRollIdx = 0;

	/// <summary>
	/// Looks up the child widgets by path and wires the input events and list callbacks; NGUI
	/// EventDelegate, SetDialogBtnHandler and Invoke all find their methods by the name strings
	/// given here, so renaming those methods silently drops the binding.
	/// </summary>
	protected override void OnDialogInit()
    {
        this.mWdgBg = this.GetDialogChild("Bg").GetComponent<UIWidget>();
        this.mTrBottom = this.GetDialogChild("Bottom");
        this.mTrBtnEdit = this.GetDialogChild("CVCMessage/BtnEdit");
        this.mSpProfile = this.GetDialogChild("UserProfile/Thumbnail").GetComponent<UISprite>();
        this.mLblLevel = this.GetDialogChild("UserProfile/TxtLevel").GetComponent<UILabel>();
        this.mLblName = this.GetDialogChild("UserProfile/TxtName").GetComponent<UILabel>();
        this.mITVMonsters = this.GetDialogChild("Bottom/UserMonsterList/ScrollView").GetComponent<UIInfiniteTableView>();
        this.mLblCVCMessage = this.GetDialogChild("CVCMessage/Txt").GetComponent<UILabel>();
        this.mInputCVCMessage = this.GetDialogChild("CVCMessage").GetComponent<UIInput>();
        this.mColliderCVCMessage = this.GetDialogChild("CVCMessage").GetComponent<Collider>();

		// ENG: Add a Tooltip	// KOR: 팁 추가
		this.mTrTooltip = this.GetDialogChild("Contents/Tooltips");
        this.mRolling = this.mTrTooltip.Find("Rolling").GetComponent<UIPanel>();

		this.mRollingText = mTrTooltip.Find("Rolling/Txt").GetComponent<UILabel>();

        //----------
        this.mInputCVCMessage.onReturnKey = UIInput.OnReturnKey.Submit;
        // Submit (the return key) runs validation in OnCVCMessageEdit, and each change only raises
        // the modified flag.
        EventDelegate onSubmit = new EventDelegate(this, "OnCVCMessageEdit");
        EventDelegate.Add(this.mInputCVCMessage.onSubmit, onSubmit);
        EventDelegate onChange = new EventDelegate(this, "OnCVCMessageModify");
        EventDelegate.Add(this.mInputCVCMessage.onChange, onChange);
        this.mInputCVCMessage.defaultText = TelnezoRpg.StringTable.Get("ustr.arena.word.no.set");
        //----------
        this.mDeleBtnClick = delegate(MonsterItem clickedItem, Protocol.MsgUserMonster userMonster)
        {
            if (this.mType != Type.Settings)
            {
                return true;
            }

            // A checked item is already in a deck, so the tap takes it back out.
            if (clickedItem.Check)//현재 선택된 몬스터라면
            {
                this.SlotRemove(userMonster);
            }
            else
            {
                //선택된 몬스터가 아니라면 ,
                //1. MUM 초형태 획득전이라면 ㄱㄱ
                //2. 이미 있는 MUM의 초형태를 획득한 상태라면 선택하지 못함.
                Protocol.MsgMonster monster = TelnezoRpg.GameDataManager.instance.GetMonster(userMonster.monster_uid);
                // Blocks a second monster of the same evolution line: a monster whose
                // first-evolution uid is already in use only gets a toast.
                if (this.mSetUserMonsters.Contains(monster.first_evolution_monster_uid))
                {
                    Toast.Show(TelnezoRpg.StringTable.Get("ustr.summon.already.selected"), Toast.ToastTimeType.Normal);
                }
                else
                {
                    this.SlotAdd(userMonster);
                }

            }

            return true;
        };

        // Long touch opens the 3D info view in Settings and OurTeamDisplay modes; only Display
        // ignores it.
        this.mDeleBtnLongTouch = delegate(MonsterItem selectedItem, Protocol.MsgUserMonster userMonster)
        {
            if (this.mType == Type.Display)
            {
                return true;
            }

            DlgMonster3DInfo monsterInfo = Dialog.Create<DlgMonster3DInfo>();
            monsterInfo.IsUserMonter = true;
            monsterInfo.UserMonster = userMonster;
            monsterInfo.Refresh();
            return true;
        };

        // Tap on a monster inside a deck row removes it, in Settings mode only; empty slots pass
        // null and are ignored.
        this.mDeleDeckBtnClick = delegate (DlgClanVersus_DefenseDeck_DeckItem self, Protocol.MsgUserMonster userMonster)
        {
            if (this.mType != Type.Settings)
            {
                return true;
            }

            if (null == userMonster)
            {
                return true;
            }

            this.SlotRemove(userMonster);

            return true;
        };

        for (int i = 0; i < DECK_COUNT; i++)
        {
            this.mDeckItems[i] = this.GetDialogChild(string.Format("Contents/MiddlePanel/Deck_{0}", i)).GetComponent<DlgClanVersus_DefenseDeck_DeckItem>();
            this.mDeckItems[i].SetOnBtnClick = this.mDeleDeckBtnClick;
        }

	    // The tooltip timer starts here, once per dialog init, and OnBtnClose cancels it.
	    this.InitRollingItem();
		this.SetDialogBtnHandler("CVCMessage/BtnEdit", "OnBtnEdit");
        this.SetDialogBtnHandler("Bottom/BtnSubmit", "OnBtnSubmit");
        this.SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        this.Refresh();
    }

    /// <summary>
    /// Asks each deck in turn to drop the monster; the first deck that holds it frees its evolution
    /// line and redraws the list. If no deck holds it, nothing changes.
    /// </summary>
    private void SlotRemove(Protocol.MsgUserMonster um)
    {
        if (null == um)
        {
            return;
        }

        for (int i = 0; i < DECK_COUNT; i++)
        {
            if (this.mDeckItems[i].SlotRemove(um))
            {
                Protocol.MsgMonster monster = TelnezoRpg.GameDataManager.instance.GetMonster(um.monster_uid);
                this.mSetUserMonsters.Remove(monster.first_evolution_monster_uid);
                this.UpdateUserMonsterList();
                break;
            }
        }
    }

    /// <summary>
    /// Places the monster in the first free slot of deck 0, or of deck 1 once deck 0 has all five
    /// filled. When both decks are full, SlotAdd returns false everywhere and the tap has no effect
    /// and no message.
    /// </summary>
    private void SlotAdd(Protocol.MsgUserMonster um)
    {
        if (null == um)
        {
            return;
        }

        for (int i = 0; i < DECK_COUNT; i++)
        {
            if (this.mDeckItems[i].SlotAdd(um))
            {
                Protocol.MsgMonster monster = TelnezoRpg.GameDataManager.instance.GetMonster(um.monster_uid);
                this.mSetUserMonsters.Add(monster.first_evolution_monster_uid);
                this.UpdateUserMonsterList();
                break;
            }
        }
    }

    /// <summary>
    /// True when either deck holds a monster with the same id; used to draw the check mark in the
    /// list.
    /// </summary>
    private bool SlotExist(Protocol.MsgUserMonster um)
    {
        bool exist = false;
        if (null == um)
        {
            return exist;
        }

        for (int i = 0; i < DECK_COUNT; i++)
        {
            if (this.mDeckItems[i].SlotExist(um))
            {
                exist = true;
                break;
            }
        }
        return exist;
    }

	/// <summary>
	/// Fills the fields read later by Refresh. In Settings mode everything comes from the local
	/// user data. In the other modes upd and slotInfo are dereferenced and must not be null, and
	/// msg becomes the shown message.
	/// </summary>
	public void SetData(Type type, Protocol.MsgUserProfileData upd = null, Protocol.MsgCVCMemberSlotInfo slotInfo = null, string msg = "")
    {
        this.mType = type;

        if (this.mType == Type.Settings)
        {
            this.mUserProfileIcon = StringHelper.GetUserProfileIconName(TelnezoRpg.GameDataManager.instance.GetUserProfileIcon(TelnezoRpg.UserDataManager.instance.User.UserProfileIconUid));
            this.mName = TelnezoRpg.UserDataManager.instance.User.Name;
            this.mLevel = TelnezoRpg.UserDataManager.instance.User.Lev.ToString();
        }
        else
        {
            this.mUserProfileIcon = StringHelper.GetProfileIconName(upd.user_profile_icon_uid, upd.char_type, upd.skin_type);
            this.mName = upd.name;
            this.mLevel = upd.lev.ToString();
        }

        if (this.mType == Type.Settings)
        {
            // With no saved defense slot, all ten entries become null and both decks start empty.
            Protocol.MsgUserCVCMonsterSlot slot = TelnezoRpg.UserDataManager.instance.GetUserCVCMonsterSlotByType(Protocol.CVCMonsterSlotType.SlotTypeCVCDefence);
            for (int i = 0; i < 10; ++i)
            {
                // Reads monster_ids[0] to [9], so the saved slot needs at least ten ids.
                this.mSlotMonsters[i] = null == slot ? null : TelnezoRpg.UserDataManager.instance.GetUserMonsterById(slot.monster_ids[i]);
            }
        }
        else
        {
            // The displayed player's monsters are keyed by id; Dictionary.Add throws if slotInfo
            // lists the same id twice.
            Dictionary<UInt64, Protocol.MsgUserMonster> dic_slotMonsters = new Dictionary<ulong, Protocol.MsgUserMonster>();
            // ENG: Monsters that have been owned (with ID value) is included in the slot	// KOR: 소유하고 있었던 몬스터(아이디 값이 있는것)는 슬롯에 포함되어있음.
            for (int iTemp = 0; iTemp < slotInfo.monsters.Count; iTemp++)
            {
                dic_slotMonsters.Add(slotInfo.monsters[iTemp].id, slotInfo.monsters[iTemp]);
            }

            for (int i = 0; i < 10; ++i)
            {
                // Any slot id without a matching monster, such as an empty slot's 0, becomes an
                // empty slot.
                this.mSlotMonsters[i] = !dic_slotMonsters.ContainsKey(slotInfo.monster_slot.monster_ids[i]) ? null : dic_slotMonsters[slotInfo.monster_slot.monster_ids[i]];
            }
        }

        if (this.mType == Type.Settings)
        {
            this.mCVCMessage = TelnezoRpg.UserDataManager.instance.User.CVCMessage;
        }
        else
        {
            this.mCVCMessage = msg;
        }
    }

    /// <summary>
    /// The order matters: UpdateDeckItems fills mSetUserMonsters, and the list drawn next reads it
    /// to mark banned monsters.
    /// </summary>
    private void Refresh()
    {
        // Owned monsters sorted by grade; UpdateUserMonsterList reads the list in every mode and
        // draws it only in Settings mode.
        this.mUserMonsterList = TelnezoRpg.UserDataManager.instance.GetCachedUserMonsterList(TelnezoRpg.UserDataManager.CachedUserMonsterList.SortRule.Grade);
        this.UpdateUserProfile();
        this.UpdateDeckItems();
        // Passing true scrolls the list back to the start on a full refresh; add and remove redraw
        // without moving it.
        this.UpdateUserMonsterList(true);
        this.UpdateUI();
    }

    /// <summary>
    /// Applies the stored profile strings; the message is copied into the input only when it is not
    /// empty, so the input's default text shows otherwise.
    /// </summary>
    private void UpdateUserProfile()
    {
        this.mSpProfile.spriteName = this.mUserProfileIcon;
        this.mLblName.text = this.mName;
        this.mLblLevel.text = TelnezoRpg.StringTable.Get("ustr.present.level") + this.mLevel;

        if (!string.IsNullOrEmpty(this.mCVCMessage))
        {
            this.mInputCVCMessage.value = this.mCVCMessage;
        }
        // Outside Settings mode the collider is off and the edit button hidden, so the message
        // cannot be selected or edited.
        this.mColliderCVCMessage.enabled = this.mType == Type.Settings;

        NGUITools.SetActive(this.mTrBtnEdit.gameObject, this.mType == Type.Settings);

    }

    private void UpdateDeckItems()
    {
        //슬록 5칸에 대한 몬스터가 존재하는 UM의 SLOT칸
        // ENG: Monster of the UM of the slot
        Protocol.MsgUserMonster[] umSlots = new Protocol.MsgUserMonster[5];
        // Splits mSlotMonsters into two groups of five and hands each to its deck row. A monster
        // whose evolution line was already met earlier in this pass is shown as empty. For
        // example, if slot 2 of deck 0 and slot 1 of deck 1 share a line, deck 1 gets null at slot
        // 1.
        for (int i = 0; i < DECK_COUNT; i++)
        {
            for (int j = 0; j < 5; ++j)
            {
                Protocol.MsgMonster monster = null;
                // umSlots is reused for both decks; this is possible because the deck row's
                // SetData copies the entries into its own array.
                Protocol.MsgUserMonster um = this.mSlotMonsters[i * 5 + j];
                if (null == um)
                {
                    //몬스터 자체가 없으면
                    umSlots[j] = null;
                    continue;
                }

                monster = TelnezoRpg.GameDataManager.instance.GetMonster(um.monster_uid);
                if (!this.mSetUserMonsters.Contains(monster.first_evolution_monster_uid))
                {
                    //초형태에 해당하는 몬스터가 Dictionary에 존재하지않으면
                    umSlots[j] = this.mSlotMonsters[i * 5 + j];
                    this.mSetUserMonsters.Add(monster.first_evolution_monster_uid);
                }
                else
                {
                    //초형태에 해당하는 몬스터가 Dictionary에 존재하면
                    umSlots[j] = null;
                }
            }
            // Also passes the mode, which decides whether the row's slots get the 3D-info long
            // touch.
            this.mDeckItems[i].SetData(i, umSlots, this.mType);
        }
    }

    /// <summary>
    /// Draws the owned-monster list only in Settings mode and hides the bottom area otherwise.
    /// </summary>
    private void UpdateUserMonsterList(bool isForce = false)
    {
        if (this.mType != Type.Settings)
        {
            NGUITools.SetActive(this.mTrBottom.gameObject, false);
            return;
        }
        NGUITools.SetActive(this.mTrBottom.gameObject, true);

        this.mITVMonsters.InitOrRefresh(this.mUserMonsterList.Count, delegate (UIInfiniteTableCellItem cellItem, int index)
        {
            if (index < 0 || index >= this.mUserMonsterList.Count)
            {
                return;
            }
            GameObject go = cellItem.Target.gameObject;
            MonsterItem monsterItem = go.GetComponent<MonsterItem>();
            monsterItem.SetData(this.mUserMonsterList[index], false, showLevel: true, showElement: true);
            // Checked means the monster sits in a deck; banned means it does not, but another
            // monster of its evolution line does, so tapping it would only give the toast.
            monsterItem.SetCheck(this.SlotExist(monsterItem.UserMonster), false);
            monsterItem.SetBan(!this.SlotExist(monsterItem.UserMonster) && this.mSetUserMonsters.Contains(monsterItem.Monster.first_evolution_monster_uid));
            monsterItem.SetOnBtnSelect = this.mDeleBtnClick;
            monsterItem.SetOnBtnLongTouch = this.mDeleBtnLongTouch;
        });

        if (isForce)
        {
            this.mITVMonsters.ResetPosition();
        }
    }

    /// <summary>
    /// Only OurTeamDisplay changes the layout here: the tooltips are hidden and the background
    /// shrinks to a fixed height.
    /// </summary>
    private void UpdateUI()
    {
        if (this.mType == Type.OurTeamDisplay)
        {
            NGUITools.SetActive(this.mTrTooltip.gameObject, false);
            this.mWdgBg.height = 470;
        }
    }

    private void OnCVCMessageModify()
    {
        this.mIsModifyCVCMessage = true;
    }

    /// <summary>
    /// Runs on submit from the input. An edited message is checked for 2 to 40 characters and
    /// forbidden words; a failure clears it with an error toast. When nothing changed, the input is
    /// reselected so it keeps focus.
    /// </summary>
    private void OnCVCMessageEdit()
    {
        if (this.mIsModifyCVCMessage)
        {
            Protocol.Result result;
            // The result code picks the toast text: forbidden word, wrong length, or a general
            // invalid message for any other failure.
            bool isValid = TelnezoRpg.StringTable.instance.IsAvailableHelloMsg(this.mInputCVCMessage.value, 2, 40, out result);
            if (!isValid)
            {
                string errStr = TelnezoRpg.StringTable.Get("ustr.err.selfdesc.invalid");
                if (result == Protocol.Result.RES_SELFDESC_FORBIDDEN_WORD)
                {
                    errStr = TelnezoRpg.StringTable.Get("ustr.err.name.forbidden");
                }
                else if (result == Protocol.Result.E_INVALID_TEXT_LENGTH)
                {
                    errStr = TelnezoRpg.StringTable.Get("ustr.err.selfdesc.restrictlength");
                }
                this.ShowErrorChangeCVCMessage(errStr);
            }
            this.mIsModifyCVCMessage = false;
        }
        else
        {
            this.mInputCVCMessage.isSelected = true;
        }
    }

    /// <summary>
    /// Empties the input and saves that empty value, so the next submit sends the default message.
    /// </summary>
    private void ShowErrorChangeCVCMessage(string msg)
    {
        this.mInputCVCMessage.value = string.Empty;
        this.mInputCVCMessage.SaveValue();
        this.mIsModifyCVCMessage = false;

        Toast.Show(msg, Toast.ToastTimeType.Normal);
    }

    private void OnBtnEdit()
    {
        this.mInputCVCMessage.isSelected = true;
    }

    /// <summary>
    /// Sends the deck only in Settings mode, and only after two checks, each with its own toast:
    /// every deck holds at least one monster, and no deck has a filled hidden slot while one of its
    /// first four slots is empty.
    /// </summary>
    private void OnBtnSubmit()
    {
        if (Type.Settings != this.mType)
        {
            return;
        }

        bool isLimitCount = true;
        for (int i = 0; i < DECK_COUNT; ++i)
        {
            //방어수비덱 아래 아무 몬스터도 없다면 방어 덱 조건에 어긋난다고 토스트메시지를 띄운다
            if (1 > this.mDeckItems[i].SlotCount())
            {
                isLimitCount = false;
                break;
            }
        }

        if (!isLimitCount)
        {
            // 방어수비덱 아래 아무 몬스터도 없다면 방어 덱 조건에 어긋난다고 토스트메시지를 띄운다.
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.vs.defense.condition.1"), Toast.ToastTimeType.Normal);
            return;
        }
        
        isLimitCount = true;
        for (int i = 0; i < DECK_COUNT; ++i)
        {
            //방어수비덱 자리에 몬스터가 비어있는게 판명되면 방어 덱 조건에 어긋난다고 토스트메시지를 띄운다
            if (this.mDeckItems[i].SlotValid() == false)
            {
                isLimitCount = false;
                break;
            }
        }

        if (isLimitCount == false)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("str.arena.defense.condition.2"), Toast.ToastTimeType.Normal);
            return;
        }


        // An empty input is replaced by the default arena message.
        string cvcMessage = StringHelper.GetDefaultArenaMessage();
        if (!String.IsNullOrEmpty(this.mInputCVCMessage.value))
        {
            cvcMessage = this.mInputCVCMessage.value;
        }

        Protocol.MsgUserCVCMonsterSlot um_slot = new Protocol.MsgUserCVCMonsterSlot();
        um_slot.slot_type = Protocol.CVCMonsterSlotType.SlotTypeCVCDefence;

        // Deck 0 then deck 1, five ids each with 0 for an empty slot, giving the same ten-id
        // layout that SetData reads back in Settings mode.
        for (int i = 0; i < DECK_COUNT; ++i)
        {
            foreach (Protocol.MsgUserMonster userMonster in this.mDeckItems[i].SlotUserMonsters)
            {
                um_slot.monster_ids.Add(userMonster != null ? userMonster.id : 0);
            }
        }

        //서버로부터의 콜백은 유저데이터가 갱신됨.
        TelnezoRpg.Client.instance.RequestSetCVCDefenceMonsterSlot(um_slot, cvcMessage);
    }

	#region 툴팁(Tooltip)
	/// <summary>설명 리스트 초기화</summary>
	private void InitRollingItem ()
	{
		// Builds the tip list from up to two string keys, ending in .1 and .2. A lookup that
		// returns the key itself is treated as missing. With at least one tip, the first tip is
		// shown and RollingItem is scheduled; with none, the text label is hidden.
		if (null == this.mRollingItems)
		{
			this.mRollingItems = new List<string>();
		}

		if (null != this.mRolling)
		{
			this.mRollingItems.Clear();

			for (int i = 1; i <= 2; ++i)
			{
				string key = "ustr.clan.defense.party.tip." + i.ToString();
				string txt = TelnezoRpg.StringTable.Get(key);

				if (txt != key)
				{
					this.mRollingItems.Add(txt);
				}
			}

			if (this.mRollingItems.Count > 0)
			{
				this.mRollIdx = 0;
				this.mRollingText.text = mRollingItems[mRollIdx];
				NGUITools.SetActive(this.mRollingText.gameObject, true);
				// Invoke calls the method by name after TOOLTIP_DELAY seconds, so the name must
				// match RollingItem.
				this.Invoke("RollingItem", TOOLTIP_DELAY);
			}
			else
			{
				NGUITools.SetActive(this.mRollingText.gameObject, false);
			}
		}
	}

	/// <summary>
	/// Flips to the next tip with a rotate-out, text swap and rotate-in, then schedules itself
	/// again. The next index is (mRollIdx + 1) % TOOLTIP_COUNT: with two tips it goes 0, 1, 0, 1.
	/// With one tip next is 1, which is not below the count of 1, so nothing happens and the loop
	/// stops.
	/// </summary>
	private void RollingItem ()
	{
		int next = (this.mRollIdx + 1) % TOOLTIP_COUNT;

		// call when data exist
		if(null != mRolling && null != mRollingText && next < mRollingItems.Count)
		{

			// ENG: FadeOut	// KOR: 페이드 아웃
			LeanTween.rotate(mRolling.gameObject, ROLL_FADE_OUT_TO, ROLLING_DURATION).setOnComplete(delegate (object obj)
			{
				// ENG: Tooltip impression Text Change	// KOR: 툴팁 이썸 텍스트 변경
				mRollingText.text = mRollingItems[next];

				// ENG: Create Tooltip (FadeIn start position rotation)	// KOR: 툴팁 생성 (FadeIn 시작 위치 회전전)
				mRolling.transform.localRotation = Quaternion.Euler(ROLL_FADE_IN_FROM);

				// ENG: FadeIn	// KOR: 페이드 인
				LeanTween.rotate(mRolling.gameObject, ROLL_IDENTITY, ROLLING_DURATION);
			});

			// The index and the next call are set right away, while the new text is applied only
			// when the rotate-out tween completes.
			this.mRollIdx = next;
			this.Invoke("RollingItem", TOOLTIP_DELAY);
		}
	}
	#endregion

	/// <summary>
	/// In the non-Settings modes it closes at once and returns before the CancelInvoke at the end.
	/// In Settings mode the close depends on the user meta, and the tooltip timer is cancelled
	/// right away, whatever answer is later given in the box.
	/// </summary>
	protected override void OnBtnClose()
    {
        if (Type.Settings != this.mType)
        {
            base.OnBtnClose();
            return;
        }
        else
        {
            bool isPartyJoined = false;
            Protocol.MsgUserMeta meta = TelnezoRpg.UserDataManager.instance.GetUserMeta(Protocol.UserMetaType.UserMetaTypeIsClanCVCPartyJoined);
            // isPartyJoined is set when the party-joined meta is missing or false, and in that
            // case a Yes/No box asks before closing.
            if(null == meta || !meta.v_bool)
            {
                isPartyJoined = true;
            }

            if(isPartyJoined)
            {
                DlgMessageBox dlg = DlgMessageBox.Create(TelnezoRpg.StringTable.Get("ustr.clan.vs.nogame"), DlgMessageBox.MsgBoxType.YesNo);
                dlg.setOkButtonTitle(TelnezoRpg.StringTable.Get("str.emb.btn.exit"));
                dlg.setCancelButtonTitle(TelnezoRpg.StringTable.Get("ustr.cancel"));
                // Only a positive answer closes the dialog; any other answer leaves it open.
                dlg.SetOnDialogMsg = delegate (string dlgMsg)
                {
                    //예 <- 수락
                    if(DlgMessageBox.IsPositiveMsg(dlgMsg))
                    {
                        base.OnBtnClose();
                    }
                };
            }
            else
            {
                base.OnBtnClose();
            }
        }

        // ENG: Stop of the Tooltip(Rolling)	// KOR: 툴팁(Rolling) 정지
        this.CancelInvoke("RollingItem");
    }

    /// <summary>
    /// Handles the reply to the request sent by OnBtnSubmit. Success shows a toast and sends
    /// DlgMsgConfirm. The two message errors also clear the input, two further codes only show a
    /// toast, and any other code opens the common error dialog.
    /// </summary>
    public void OnPacketRspSetCVCDefenceMonsterSlot(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspSetCVCDefenceMonsterSlot rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            Toast.Show(TelnezoRpg.StringTable.Get("str.arena.defense.deck.submit.done"), Toast.ToastTimeType.Normal);
            this.SendDialogMsg(DlgMsgConfirm, true);
        }
        else if (resCode == Protocol.Result.RES_SELFDESC_FORBIDDEN_WORD)
        {
            string err = TelnezoRpg.StringTable.Get("ustr.err.name.forbidden");
            this.ShowErrorChangeCVCMessage(err);
        }
        else if (resCode == Protocol.Result.E_INVALID_TEXT_LENGTH)
        {
            string err = TelnezoRpg.StringTable.Get("ustr.err.selfdesc.restrictlength");
            this.ShowErrorChangeCVCMessage(err);
        }
        else if (resCode == Protocol.Result.E_ALREADY_IN_DEFFENCE_TEAM)
        {
            string err = TelnezoRpg.StringTable.Get("ustr.clan.vs.tip.defence.set");
            Toast.Show(err, Toast.ToastTimeType.Normal);
        }
        else if (resCode == Protocol.Result.RES_SELFDESC_BANNED_WORD)
        {
            string err = TelnezoRpg.StringTable.Get("ustr.err.selfdesc.invalid");
            Toast.Show(err, Toast.ToastTimeType.Normal);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}

//슬록 상황
// ENG: Circumstance of the slot
public class DlgClanVersus_DefenseDeck_DeckItem : MonoBehaviour
{
    /// <summary>
    /// One deck row: five MonsterItem slots named Slot_0 to Slot_4, slot 0 being the leader and
    /// slot 4 the hidden slot. Its own copy of the slot monsters is what the dialog reads back for
    /// checks and submit.
    /// </summary>
    public delegate bool OnDeleBtnClick(DlgClanVersus_DefenseDeck_DeckItem self, Protocol.MsgUserMonster userMonster);
    /// <summary>
    /// Default handler returns false and does nothing until the dialog assigns its own.
    /// </summary>
    public OnDeleBtnClick SetOnBtnClick = (DlgClanVersus_DefenseDeck_DeckItem self, Protocol.MsgUserMonster userMonster) => { return false; };
    private const int SLOT_COUNT = 5;
    /// <summary>
    /// Slot 4; SlotValid does not accept a monster here while any of slots 0 to 3 is empty.
    /// </summary>
    private const int SLOT_HIDDEN_INDEX = 4;
    public Protocol.MsgUserMonster[] SlotUserMonsters { get { return this.mSlotUserMonsters; } }
    private Protocol.MsgUserMonster[] mSlotUserMonsters = new Protocol.MsgUserMonster[SLOT_COUNT];
    private int mIndex;
    private DlgClanVersus_DefenseDeck.Type mType;
    private List<MonsterItem> mListSlot = new List<MonsterItem>();
    private UILabel mLblLeaderSkillDesc;
    private UILabel mLblRound;

    /// <summary>
    /// Child lookups assume all five Slot_n children and the Leader/TxtSkill and TxtRound labels
    /// exist under this object.
    /// </summary>
    void Awake()
    {
        for (int i = 0; i < SLOT_COUNT; i++)
        {
            mListSlot.Add(transform.Find(string.Format("Slot_{0}", i)).GetComponent<MonsterItem>());
        }
        this.mLblLeaderSkillDesc = transform.Find("Leader/TxtSkill").GetComponent<UILabel>();
        this.mLblRound = transform.Find("TxtRound").GetComponent<UILabel>();
        this.SetBtnHandler("Slot_0", "OnBtnClick");
        this.SetBtnHandler("Slot_1", "OnBtnClick");
        this.SetBtnHandler("Slot_2", "OnBtnClick");
        this.SetBtnHandler("Slot_3", "OnBtnClick");
        this.SetBtnHandler("Slot_4", "OnBtnClick");
    }
    /// <summary>
    /// Compares by id, so um must not be null; the dialog checks for null before calling.
    /// </summary>
    public bool SlotExist(Protocol.MsgUserMonster um)
    {
        bool exist = false;
        for (int i = 0; i < SLOT_COUNT; i++)
        {
            if (null != this.mSlotUserMonsters[i] && this.mSlotUserMonsters[i].id == um.id)
            {
                exist = true;
                break;
            }
        }

        return exist;
    }
    /// <summary>
    /// Fills the lowest empty slot; slot 4 is reached only when slots 0 to 3 are full, but SetData
    /// and SlotRemove can still leave gaps before a filled slot 4.
    /// </summary>
    public bool SlotAdd(Protocol.MsgUserMonster um)
    {
        bool b = false;
        if (null == um)
        {
            return b;
        }
        for (int i = 0; i < SLOT_COUNT; i++)
        {
            if (null == this.mSlotUserMonsters[i])
            {
                this.mSlotUserMonsters[i] = um;
                b = true;
                this.Refresh();
                break;
            }
        }
        return b;
    }
    public bool SlotRemove(Protocol.MsgUserMonster um)
    {
        bool b = false;
        // Id 0 counts as no monster, so nothing is removed for it.
        if (null == um || um.id == 0)
        {
            return b;
        }
        for (int i = 0; i < SLOT_COUNT; i++)
        {
            if (null != this.mSlotUserMonsters[i] && this.mSlotUserMonsters[i].id == um.id)
            {
                this.mSlotUserMonsters[i] = null;
                b = true;
                this.Refresh();
                break;
            }
        }
        return b;
    }
    /// <summary>
    /// Number of non-null slots, 0 to 5; OnBtnSubmit needs at least 1 in each deck.
    /// </summary>
    public uint SlotCount()
    {
        uint count = 0;
        for (int i = 0; i < SLOT_COUNT; i++)
        {
            if (null != this.mSlotUserMonsters[i])
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Invalid only when slot 4 is filled and any of slots 0 to 3 is empty. For example [A, null,
    /// C, D, E] fails, while [A, B, C, D, null] and five empty slots both pass.
    /// </summary>
    public bool SlotValid()
    {
        //몬스터가 모두 들어차있는데 히든자리에 몬스터가 있는지 확인.
        bool valid = true;
        bool isNoneMonster = false;

        for (int i = 0; i < SLOT_COUNT - 1; ++i)
        {
            //히든자리에 몬스터 존재안하는 경우
            if (null == this.mSlotUserMonsters[i])
            {
                isNoneMonster = true;
            }
        }
        if (isNoneMonster && null != this.mSlotUserMonsters[SLOT_HIDDEN_INDEX])
        {
            //하나라도 몬스터가 비어있는데 히든에 몬스터가 존재하는 경우
            valid = false;
        }
        return valid;
    }
    public void SetData(int idx, Protocol.MsgUserMonster[] ums, DlgClanVersus_DefenseDeck.Type viewType)
    {
        this.mIndex = idx;
        this.mType = viewType;
        if (null != ums)
        {
            // CopyTo copies the array entries, so a later change to the caller's array does not
            // alter this row; a source longer than five throws.
            ums.CopyTo(this.mSlotUserMonsters, 0);
        }
        this.Refresh();
    }

    private void Refresh()
    {
        this.UpdateRound();
        this.UpdateSlot();
        this.UpdateLeaderSkill();
    }

    private void UpdateRound()
    {
        // Shows the round label and the deck index plus one, so deck 0 is round 1.
        this.mLblRound.text = string.Format("{0} {1}", TelnezoRpg.StringTable.Get("ustr.dlg.battle.round"), this.mIndex + 1);
    }

    /// <summary>
    /// Redraws all five slots; in OurTeamDisplay mode each slot's long touch opens the 3D info with
    /// the rune button and IsUserMonter set to false.
    /// </summary>
    private void UpdateSlot()
    {
        for (int i = 0; i < SLOT_COUNT; i++)
        {
            this.mListSlot[i].SetData(this.mSlotUserMonsters[i], false, true, false, true);
            if (this.mType == DlgClanVersus_DefenseDeck.Type.OurTeamDisplay)
            {
                this.mListSlot[i].SetOnBtnLongTouch = delegate (MonsterItem monster, Protocol.MsgUserMonster userMonster)
                {
                    DlgMonster3DInfo monsterInfo = Dialog.Create<DlgMonster3DInfo>();
                    monsterInfo.IsUserMonter = false;
                    monsterInfo.SetBtnRune(true);
                    monsterInfo.UserMonster = userMonster;
                    monsterInfo.Refresh();
                    return true;
                };
            }
        }
    }

    /// <summary>
    /// Shows slot 0's leader skill text. If slot 0 is empty or has uid 0, the "no leader skill"
    /// text is shown and the highlight cleared. A missing monster, skill or status effect in game
    /// data returns early and leaves the label as it was.
    /// </summary>
    private void UpdateLeaderSkill()
    {
        //리더몬스터에게 부여된 속성값이 2x인지 3x인지 판단해야함
        string leaderSkill = string.Format(TelnezoRpg.StringTable.Get("ustr.dlg.ready.to.battle.no.leader.skill.name"), new object[0]);

        Protocol.MsgUserMonster de0 = this.mSlotUserMonsters[0];
        MonsterItem mi0 = this.mListSlot[0];
        if (null == de0 || de0.monster_uid == 0)
        {
            this.mLblLeaderSkillDesc.text = leaderSkill;
            mi0.SetSelect(false);
            return;
        }
        Protocol.MsgMonster monster = TelnezoRpg.GameDataManager.instance.GetMonster(de0.monster_uid);
        if (null == monster)
        {
            return;
        }
        Protocol.MsgMonsterSkill monsterSkill = TelnezoRpg.GameDataManager.instance.GetMonsterSkill(monster.leader_skill);
        if (null == monsterSkill)
        {
            return;
        }
        Protocol.MsgStatusEffect statusEffect = TelnezoRpg.GameDataManager.instance.GetStatusEffect(monsterSkill.status_effect);
        if (null == statusEffect)
        {
            return;
        }
        // The leader slot is highlighted only when its stat weight is 3x and the skill's status
        // effect targets ATK_ADD or ENCHANT_ADD.
        bool is3x = false;
        //속성 정보가 적용되어 있음. //선택함에 속성 인장을 선택한 경우
        if (de0.stat_weight_type == Protocol.MonsterStatWeightType.SwtTypeWeight3x)
        {
            //공격,혈기 속성인 경우
            if (statusEffect.where == Protocol.MsgStatusEffect.StatusEffectWhere.STEW_ATK_ADD ||
                statusEffect.where == Protocol.MsgStatusEffect.StatusEffectWhere.STEW_ENCHANT_ADD)
            {
                is3x = true;
            }
        }
        mi0.SetSelect(is3x);

        //<ENG:Monster name/attri/leaderskill> <KOR: 몬스터명칭/속성/리더스킬>
        string s_0 = string.Empty;
        ProtoMsgExtensions.GetLeaderSkillTxtForClan(de0, out s_0);
        // The clan skill text replaces the default only for 3x weight, whatever the effect target.
        if (de0.stat_weight_type == Protocol.MonsterStatWeightType.SwtTypeWeight3x)
        {
            leaderSkill = s_0;
        }
        this.mLblLeaderSkillDesc.text = leaderSkill;
    }

    /// <summary>
    /// Finds the slot by the clicked object's name and passes its monster, null for an empty slot,
    /// to the assigned handler.
    /// </summary>
    void OnBtnClick(GameObject go)
    {
        Protocol.MsgUserMonster userMonster = null;
        for (int i = 0; i < SLOT_COUNT; i++)
        {
            if (go.name.Equals(string.Format("Slot_{0}", i)))
            {
                userMonster = this.mSlotUserMonsters[i];
            }
        }
        this.SetOnBtnClick(this, userMonster);
    }
}
