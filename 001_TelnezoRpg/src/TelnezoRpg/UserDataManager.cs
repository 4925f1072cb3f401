/*
 * Keeps the client's copy of the player's state for the screens. Apply receives each server
 * answer: a login empties the stores, clan and friend actions are applied, then reflection hands
 * every value of every Rsp to Take. Take routes each value by runtime type, and by member name
 * where types repeat. It fills lists kept by key, lists rebuilt from an answer, or mSingles, which
 * Single reads for most getters. Some values go on to the SEF, server event and clan managers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Protocol;

namespace TelnezoRpg
{
    /// <summary>
    /// The player's state as the server last sent it: filled from the login answer and kept
    /// current from every answer that carries changed user data (Apply, called by Client).
    /// </summary>
    public class UserDataManager
    {
        /// <summary>
        /// Created on first access by the instance getter and never replaced; the getter takes no
        /// lock.
        /// </summary>
        private static UserDataManager sInstance;

        public static UserDataManager instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new UserDataManager();
                }
                return sInstance;
            }
        }

        /// <summary>Sort orders of the cached monster lists.</summary>
        public class CachedUserMonsterList
        {
            public enum SortRule
            {
                Grade,
            }
        }

        /// <summary>Kinds of things whose first sight is remembered (the "new" mark).</summary>
        public enum NewCheckerDataType
        {
            Equip,
        }

        /// <summary>
        /// Null before the first login answer and after Clear, so every getter that reads it checks
        /// for null first.
        /// </summary>
        private UserData mUser;
        /// <summary>
        /// These lists are changed in place, never replaced. Getters such as UserRunes or
        /// GetFriends return the same list objects, so holders see later changes made by Apply.
        /// </summary>
        private readonly List<MsgUserMonster> mMonsters = new List<MsgUserMonster>();
        private readonly List<MsgUserItem> mItems = new List<MsgUserItem>();
        private readonly List<MsgUserRune> mRunes = new List<MsgUserRune>();
        private readonly List<MsgUserEquip> mEquips = new List<MsgUserEquip>();
        private readonly List<MsgUserGift> mGifts = new List<MsgUserGift>();
        private readonly List<MsgUserQuest> mQuests = new List<MsgUserQuest>();
        private readonly List<MsgUserMonsterSkillBook> mSkillBooks = new List<MsgUserMonsterSkillBook>();
        private readonly List<MsgUserMonsterDictData> mMonsterDict = new List<MsgUserMonsterDictData>();
        private readonly List<MsgUserMonsterCostume> mCostumes = new List<MsgUserMonsterCostume>();
        private readonly List<MsgUserShip> mShips = new List<MsgUserShip>();
        private readonly List<MsgUserShipModuleUpgrade> mShipModules = new List<MsgUserShipModuleUpgrade>();
        private readonly List<MsgUserShopMeta> mShopMetas = new List<MsgUserShopMeta>();
        private readonly List<PackageItemData> mPackageItems = new List<PackageItemData>();
        private readonly List<MsgUserShopItemBundle> mShopItemBundles = new List<MsgUserShopItemBundle>();
        private readonly List<MsgUserSummonMonster> mSummonMonsters = new List<MsgUserSummonMonster>();
        private readonly List<MsgUserMeta> mMetas = new List<MsgUserMeta>();
        private readonly List<MsgFriend> mFriends = new List<MsgFriend>();
        private readonly List<MsgFriend> mFriendRequests = new List<MsgFriend>();
        private readonly List<MsgFriend> mRecommendedFriends = new List<MsgFriend>();
        private readonly List<MsgMonsterSlotData> mMonsterSlots = new List<MsgMonsterSlotData>();
        private readonly List<MsgRecommendMonsterParty> mRecommendParties = new List<MsgRecommendMonsterParty>();
        private readonly List<MsgUserBooster> mBoosters = new List<MsgUserBooster>();
        private readonly List<MsgUserMonsterSlot> mColossusMonsterSlots = new List<MsgUserMonsterSlot>();
        private readonly List<MsgUserClanMember> mClanMembers = new List<MsgUserClanMember>();
        private readonly List<MsgUserCVCMember> mClanCVCMembers = new List<MsgUserCVCMember>();
        private readonly List<MsgUserCVCMember> mEnemyClanCVCMembers = new List<MsgUserCVCMember>();
        private readonly List<MsgCaptureFestivalEventMessage> mCaptureFestivalEventMessages = new List<MsgCaptureFestivalEventMessage>();
        private readonly List<MsgSuperEvolutionFestival> mSuperEvolutionFestivals = new List<MsgSuperEvolutionFestival>();
        private readonly List<MsgRunningServerEvent> mRunningServerEvents = new List<MsgRunningServerEvent>();
        /// <summary>
        /// One quest per monster_uid; the table is cleared when a list answer's first quest
        /// arrives.
        /// </summary>
        private readonly Dictionary<uint, MsgUserMonthlyMonsterQuest> mUserMonthlyMonsterQuests = new Dictionary<uint, MsgUserMonthlyMonsterQuest>();
        /// <summary>
        /// Both history kinds exist from the start, so indexing either key never throws; their
        /// lists are cleared, not replaced.
        /// </summary>
        private readonly Dictionary<CVCHistoryType, List<MsgCVCHistoryItem>> mCVCBattleHistories = new Dictionary<CVCHistoryType, List<MsgCVCHistoryItem>>
        {
            { CVCHistoryType.Attack, new List<MsgCVCHistoryItem>() },
            { CVCHistoryType.Defence, new List<MsgCVCHistoryItem>() },
        };
        /// <summary>
        /// Holds one-off values under different kinds of key: a member name such as "clan", a type
        /// name such as "MsgUserBingoData", a named list, or "exploration:" plus a region uid. A
        /// later value under the same key replaces the earlier one.
        /// </summary>
        private readonly Dictionary<string, object> mSingles = new Dictionary<string, object>();
        /// <summary>
        /// Marks seen during this run as "type:id"; Clear does not touch it, so a new login keeps
        /// them.
        /// </summary>
        private readonly HashSet<string> mSeen = new HashSet<string>();
        /// <summary>
        /// Reset by each login answer; ElapsedLoginTimeForBingo measures from it.
        /// </summary>
        private DateTime mLoginTime = DateTime.UtcNow;

        // ---- filling ----

        /// <summary>
        /// Takes the user data out of an answer: every Rsp in it is walked and each member that
        /// carries user data (the user, monsters, items, runes, equipment, gifts, quests, clan, …)
        /// replaces or updates what is kept here. A login answer first clears everything.
        /// </summary>
        public void Apply(Response response)
        {
            // A null answer changes nothing.
            if (response == null)
            {
                return;
            }
            // Clear runs before anything else in the same answer is taken, so the login answer's
            // own user, monsters and other data land in empty stores.
            if (response.userLoginRsp != null)
            {
                Clear();
                mLoginTime = DateTime.UtcNow;
                GetClanBattleSeasonState = response.userLoginRsp.clan_battle_season_state;
            }
            // These two steps run before the reflection walk and change only entries already kept,
            // for example by removing a kicked member from the current list.
            ApplyClanMemberChanges(response);
            ApplyFriendChanges(response);
            // Every Response property whose type name starts with "Rsp" is treated as one answer;
            // other properties are skipped, as are answers that are null.
            foreach (PropertyInfo slot in typeof(Response).GetProperties())
            {
                if (!slot.PropertyType.Name.StartsWith("Rsp"))
                {
                    continue;
                }
                object rsp = slot.GetValue(response);
                if (rsp == null)
                {
                    continue;
                }
                foreach (PropertyInfo p in rsp.GetType().GetProperties())
                {
                    // Indexers take parameters and cannot be read with GetValue(obj), so they are
                    // skipped.
                    if (p.GetIndexParameters().Length > 0)
                    {
                        continue;
                    }
                    object value = p.GetValue(rsp);
                    if (value == null)
                    {
                        continue;
                    }
                    IList list = value as IList;
                    if (list != null)
                    {
                        // Only the first element is passed with first true, which tells list-style
                        // stores to drop their old content. An empty list never calls Take, so the
                        // content already kept stays as it was.
                        bool replace = true;
                        foreach (object item in list)
                        {
                            Take(p.Name, item, replace);
                            replace = false;
                        }
                        continue;
                    }
                    // A lone value is passed with first false, so it adds to or updates a store
                    // without clearing it.
                    Take(p.Name, value, false);
                }
            }
        }

        /// <summary>
        /// Empties what a login answer refills and sets the lobby ship back to its default. The CVC
        /// member and history lists, package items, festival, event and monthly quest stores,
        /// friend monsters and seen marks are left as they are.
        /// </summary>
        private void Clear()
        {
            mUser = null;
            mMonsters.Clear(); mItems.Clear(); mRunes.Clear(); mEquips.Clear(); mGifts.Clear(); mQuests.Clear();
            mSkillBooks.Clear(); mMonsterDict.Clear(); mCostumes.Clear(); mShips.Clear(); mShipModules.Clear();
            mShopMetas.Clear(); mShopItemBundles.Clear(); mSummonMonsters.Clear(); mMetas.Clear();
            mFriends.Clear(); mFriendRequests.Clear(); mRecommendedFriends.Clear(); mMonsterSlots.Clear(); mRecommendParties.Clear();
            mBoosters.Clear(); mColossusMonsterSlots.Clear(); mClanMembers.Clear(); mSingles.Clear();
            // The login names no ship in use: the user's lobby ship is the default one until a change is made.
            SelectedUserShip = ShipLobbyType.DEFAULT;
        }

        /// <summary>Stores one value of an answer's member by its type (and, where types repeat, its name).</summary>
        private void Take(string name, object value, bool first)
        {
            // Only a MsgUser under the member name "user" replaces the player's record; one under
            // any other name is ignored.
            if (value is MsgUser) { if (name == "user") SetUser((MsgUser)value); return; }
            if (value is MsgSuperEvolutionFestival)
            {
                // A festival under any other member name is a single one handed straight to
                // SEFManager. Only "super_evolution_festivals" builds the kept list, and the whole
                // list is sent again after each added element.
                if (name != "super_evolution_festivals") { SEFManager.instance.SetSuperEvolutionFestival((MsgSuperEvolutionFestival)value); return; }
                if (first) mSuperEvolutionFestivals.Clear();
                mSuperEvolutionFestivals.Add((MsgSuperEvolutionFestival)value);
                SEFManager.instance.SetSuperEvolutionFestivals(mSuperEvolutionFestivals);
                return;
            }
            if (value is MsgRunningServerEvent)
            {
                // The list restarts on an answer's first element, and after each addition the
                // whole list goes to ServerEventManager, so it receives one element, then two, and
                // so on.
                if (first) mRunningServerEvents.Clear();
                mRunningServerEvents.Add((MsgRunningServerEvent)value);
                ServerEventManager.instance.SetRunningEvents(mRunningServerEvents);
                return;
            }
            if (value is MsgUserMonthlyMonsterQuest)
            {
                if (first) mUserMonthlyMonsterQuests.Clear();
                // The indexer assigns, so a second quest with the same monster_uid replaces the
                // first.
                mUserMonthlyMonsterQuests[((MsgUserMonthlyMonsterQuest)value).monster_uid] = (MsgUserMonthlyMonsterQuest)value;
                return;
            }
            if (value is MsgUserSuperEvolutionFestival) { SEFManager.instance.SetUserSuperEvolutionFestival((MsgUserSuperEvolutionFestival)value); return; }
            if (value is MsgUserMonster)
            {
                MsgUserMonster monster = (MsgUserMonster)value;
                // A monster whose user_id is set and differs from the player's goes to the friend
                // monster store. A user_id of 0, or a monster taken while no user is known yet,
                // goes to the player's own list.
                if (monster.user_id != 0 && mUser != null && monster.user_id != mUser.UserId)
                    Upsert(mFriendMonsters, monster, x => x.id);
                else
                    Upsert(mMonsters, monster, x => x.id);
                return;
            }
            // Each keyed store keeps one entry per key; items use item_uid, so a newer record for
            // item 12 replaces the old one instead of adding a second.
            if (value is MsgUserItem) { Upsert(mItems, (MsgUserItem)value, x => x.item_uid); return; }
            if (value is MsgUserRune) { Upsert(mRunes, (MsgUserRune)value, x => x.id); return; }
            if (value is MsgUserEquip) { Upsert(mEquips, (MsgUserEquip)value, x => x.id); return; }
            // Gifts under the member names "gift" and "gifts" are skipped; under any other name a
            // gift is added, or replaced by its id.
            if (value is MsgUserGift) { if (name != "gift" && name != "gifts") AddUserGift((MsgUserGift)value); return; }
            if (value is MsgUserQuest)
            {
                // The mission flag is raised with |=, so it stays true once any taken quest is a
                // rewardable mission, until something sets MissionComplete to false.
                Upsert(mQuests, (MsgUserQuest)value, x => x.quest_uid);
                // A mission reached and not yet rewarded waits to be told (DlgMission_Complete).
                MissionComplete |= IsMission((MsgUserQuest)value) && GameDataManager.instance.CheckQuestRewardable((MsgUserQuest)value);
                return;
            }
            if (value is MsgUserMonsterSkillBook) { Upsert(mSkillBooks, (MsgUserMonsterSkillBook)value, x => x.root_monster_uid); return; }
            if (value is MsgUserMonsterDictData) { Upsert(mMonsterDict, (MsgUserMonsterDictData)value, x => x.monster_uid); return; }
            if (value is MsgUserMonsterCostume) { Upsert(mCostumes, (MsgUserMonsterCostume)value, x => x.uid); return; }
            if (value is MsgUserShip) { Upsert(mShips, (MsgUserShip)value, x => x.shop_item_uid); return; }
            // The module type enum is cast to ulong to serve as the key, so there is one entry per
            // module type.
            if (value is MsgUserShipModuleUpgrade) { Upsert(mShipModules, (MsgUserShipModuleUpgrade)value, x => (ulong)x.module_type); return; }
            if (value is PackageItemData) { Upsert(mPackageItems, (PackageItemData)value, x => x.shop_item_uid); return; }
            if (value is MsgUserShopMeta) { Upsert(mShopMetas, (MsgUserShopMeta)value, x => x.shop_item_uid); return; }
            if (value is MsgUserShopItemBundle) { Upsert(mShopItemBundles, (MsgUserShopItemBundle)value, x => x.shop_item_uid); return; }
            if (value is MsgUserSummonMonster) { Upsert(mSummonMonsters, (MsgUserSummonMonster)value, x => x.summon_uid); return; }
            if (value is MsgUserMeta) { SetOrUpdateUserMeta((MsgUserMeta)value); return; }
            // Boosters have no key: an answer's list replaces the old list, and a lone booster is
            // appended.
            if (value is MsgUserBooster) { if (first) mBoosters.Clear(); mBoosters.Add((MsgUserBooster)value); return; }
            // Cleared on a list's first element, then kept by id, so duplicates within one answer
            // collapse into one entry.
            if (value is MsgRecommendMonsterParty) { if (first) mRecommendParties.Clear(); Upsert(mRecommendParties, (MsgRecommendMonsterParty)value, x => x.id); return; }
            // Under "monster_slots" the list is rebuilt by appending each slot; under
            // "monster_slot" one slot replaces the slot with the same index. Under other member
            // names nothing is stored.
            if (value is MsgMonsterSlotData) { if (first) mMonsterSlots.Clear(); if (name == "monster_slots") mMonsterSlots.Add((MsgMonsterSlotData)value); else if (name == "monster_slot") Upsert(mMonsterSlots, (MsgMonsterSlotData)value, x => x.index); return; }
            if (value is MsgFriend)
            {
                // Each of the three friend lists is rebuilt from its own named list; a MsgFriend
                // under any other name is ignored.
                if (name == "friends") { if (first) mFriends.Clear(); mFriends.Add((MsgFriend)value); }
                else if (name == "friend_requests") { if (first) mFriendRequests.Clear(); mFriendRequests.Add((MsgFriend)value); }
                else if (name == "recommended_friends") { if (first) mRecommendedFriends.Clear(); mRecommendedFriends.Add((MsgFriend)value); }
                return;
            }
            if (value is MsgUserMonsterSlot)
            {
                // Only "colossus_monster_slots" is a list; any other slot member is kept whole
                // under its own name, such as the Lupin slot that UserLupinMonsterSlot reads.
                if (name == "colossus_monster_slots") { if (first) mColossusMonsterSlots.Clear(); mColossusMonsterSlots.Add((MsgUserMonsterSlot)value); }
                else mSingles[name] = value;
                return;
            }
            // Only ulong values match. For "gift_ids" each id in the list arrives here on its own
            // and removes its gift.
            if ((name == "gift_id" || name == "gift_ids") && value is ulong)
            {
                mGifts.RemoveAll(x => x.id == (ulong)value);
                return;
            }
            if (value is MsgClan) { if (name == "clan") mSingles["clan"] = value; return; }
            // Emblems are kept as a list under their member name; IsPurchasedClanEmblem reads the
            // one under "clanEmblems".
            if (value is MsgClanEmblem) { AddToNamedList(name, (MsgClanEmblem)value, first); return; }
            if (value is MsgClanSeasonHistory) { mSingles["clan_season_history"] = value; return; }
            if (value is MsgCVCPhaseHistory || value is MsgCVCMemberSlotInfo) { mSingles[name] = value; return; }
            if (value is MsgUserCVCMember)
            {
                // The enemy member of a battle info answer is one of the enemy clan's members, as they are now.
                List<MsgUserCVCMember> members = name.StartsWith("enemy_") ? mEnemyClanCVCMembers : mClanCVCMembers;
                // A member name starting with "enemy_" selects the enemy list. The list is cleared
                // on a first element, then kept by user_id.
                if (first) members.Clear();
                Upsert(members, (MsgUserCVCMember)value, x => x.user_id);
                return;
            }
            if (value is MsgCVCCandidateMember)
            {
                // This candidate list belongs to ClanDataManager and is changed in place here.
                List<MsgCVCCandidateMember> candidates = ClanDataManager.instance.CVCCandidateMembers;
                if (first) candidates.Clear();
                candidates.Add((MsgCVCCandidateMember)value);
                return;
            }
            if (value is MsgCVCHistoryItem)
            {
                // Only "defence_histories" goes to Defence; every other member name of this type
                // counts as Attack.
                List<MsgCVCHistoryItem> histories = mCVCBattleHistories[name == "defence_histories" ? CVCHistoryType.Defence : CVCHistoryType.Attack];
                if (first) histories.Clear();
                histories.Add((MsgCVCHistoryItem)value);
                return;
            }
            if (value is MsgUserClanMember)
            {
                // "clan_member_data" is the player's own member record, read by ClanMyMember; the
                // two list names rebuild the member list.
                if (name == "clan_member_data") mSingles["clan_member_data"] = value;
                else if (name == "clan_member_list" || name == "clan_members") { if (first) mClanMembers.Clear(); mClanMembers.Add((MsgUserClanMember)value); }
                return;
            }
            if (value is MsgScenarioBattleClearHistory) { AddToNamedList(name, (MsgScenarioBattleClearHistory)value, first); return; }
            if (value is MsgUserExplorationData)
            {
                // Each exploration in the data is stored under "exploration:" plus its target
                // region uid, replacing that region's earlier entry.
                foreach (MsgUserExploration exploration in ((MsgUserExplorationData)value).datas_exploration)
                {
                    UpdateUserExploration(exploration.uid_target_region, exploration);
                }
                return;
            }
            // Kept only under "special_guardian_dungeons"; under any other member name this type
            // is dropped.
            if (value is MsgFriendDungeonFindHistory && name == "special_guardian_dungeons") { AddToNamedList(name, (MsgFriendDungeonFindHistory)value, first); return; }
            // Several members share these types, such as "contract", "light_contract" and
            // "dark_contract", so they are kept by member name.
            if (value is MsgContract || value is MsgReviveMonsterData || value is MsgCaptureFestival || value is MsgSpecialGuardianDungeonDate || value is MsgGachaShopEvent)
            {
                mSingles[name] = value;
                return;
            }
            // As a last resort, any other type whose name starts with MsgUser, and MsgAccount, is
            // kept under its type name, the key that Single<T>() looks up; all other values are
            // dropped.
            string typeName = value.GetType().Name;
            if (typeName.StartsWith("MsgUser") || value is MsgAccount)
            {
                mSingles[typeName] = value;
            }
        }

        /// <summary>What the clan's master or vice master changed, once the server agreed to it.</summary>
        private void ApplyClanMemberChanges(Response response)
        {
            // Finds the kicked member in the current list by user id.
            if (response.kickClanMemberRsp != null)
            {
                // A kicked apprentice leaves the clan's apprentices too.
                MsgUserClanMember kicked = mClanMembers.Find(x => x.user_data.user_id == response.kickClanMemberRsp.user_id);
                // When the kicked member was an apprentice, the clan's apprentice_count is
                // lowered. A kicked id that is not in the list gives null, and removing null
                // leaves the list unchanged.
                if (kicked != null && kicked.member_grade == ClanMemberGrade.CMG_Apprentice && Clan != null)
                {
                    Clan.apprentice_count--;
                }
                mClanMembers.Remove(kicked);
            }
            // The kept clan is replaced whole by the clan as the change left it.
            if (response.changeClanDataRsp != null && response.changeClanDataRsp.clan_data != null)
            {
                // The clan as the change left it (its emblem, texts).
                mSingles["clan"] = response.changeClanDataRsp.clan_data;
            }
            if (response.changeClanMemberGradeRsp != null)
            {
                MsgUserClanMember member = mClanMembers.Find(x => x.user_data.user_id == response.changeClanMemberGradeRsp.user_id);
                ChangeClanMemberGradeType type = response.changeClanMemberGradeRsp.change_type;
                if (member != null)
                {
                    // The two appointment types make the member a vice master; every other change
                    // type sets a plain member.
                    member.member_grade = (type == ChangeClanMemberGradeType.AppointViceMaster || type == ChangeClanMemberGradeType.BY_MASTER_TO_VICE_MASTER)
                        ? ClanMemberGrade.CMG_VICE_MASTER : ClanMemberGrade.CMG_MEMBER;
                }
            }
            if (response.changeClanMasterRsp != null)
            {
                // Only one master remains: the named user becomes master and any other master
                // becomes a member.
                foreach (MsgUserClanMember member in mClanMembers)
                {
                    if (member.user_data.user_id == response.changeClanMasterRsp.user_id)
                        member.member_grade = ClanMemberGrade.CMG_MASTER;
                    else if (member.member_grade == ClanMemberGrade.CMG_MASTER)
                        member.member_grade = ClanMemberGrade.CMG_MEMBER;
                }
                // The player's own record is kept under "clan_member_data" apart from the list, so
                // it is updated here as well. If it was master and the role went to someone else,
                // it becomes a member.
                MsgUserClanMember me = ClanMyMember;
                if (me != null && me.user_data.user_id != response.changeClanMasterRsp.user_id && me.member_grade == ClanMemberGrade.CMG_MASTER)
                {
                    me.member_grade = ClanMemberGrade.CMG_MEMBER;
                }
            }
        }

        /// <summary>
        /// What the user did to a friend or a request, once the server agreed to it: an accepted request
        /// becomes a friend, a rejected one and a friend broken up with go, and a recommended user asked
        /// to be a friend waits for an answer among the requests.
        /// </summary>
        private void ApplyFriendChanges(Response response)
        {
            // An accepted request moves from the requests to the friends with state FS_MakeFriend.
            if (response.acceptMakeFriendRsp != null)
            {
                MoveFriend(mFriendRequests, mFriends, response.acceptMakeFriendRsp.friend_user_id, FriendState.FS_MakeFriend);
            }
            if (response.rejectMakeFriendRsp != null)
            {
                mFriendRequests.RemoveAll(x => x.user_id == response.rejectMakeFriendRsp.friend_user_id);
            }
            if (response.breakupFriendRsp != null)
            {
                mFriends.RemoveAll(x => x.user_id == response.breakupFriendRsp.friend_user_id);
            }
            if (response.makeFriendRsp != null)
            {
                // The request the player sent moves from the recommended list to the requests with
                // state FS_WaitToResponse, the state GetFriendWaitings filters on.
                MoveFriend(mRecommendedFriends, mFriendRequests, response.makeFriendRsp.friend_user_id, FriendState.FS_WaitToResponse);
            }
        }

        private static void MoveFriend(List<MsgFriend> from, List<MsgFriend> to, ulong userId, FriendState state)
        {
            // An id not found in the source list leaves both lists unchanged. The same object
            // moves, so anyone holding it sees the new state.
            MsgFriend friend = from.Find(x => x.user_id == userId);
            if (friend != null)
            {
                from.Remove(friend);
                friend.state = state;
                to.Add(friend);
            }
        }

        /// <summary>Adds the value to the list kept under the answer's member name, begun anew by that member's first value.</summary>
        private void AddToNamedList<T>(string name, T value, bool first)
        {
            // A value of another type under the same name reads as null through the as cast and is
            // replaced by a new list.
            List<T> list = Single<List<T>>(name);
            if (list == null || first) { list = new List<T>(); mSingles[name] = list; }
            list.Add(value);
        }

        private static void Upsert<T>(List<T> list, T value, Func<T, ulong> key)
        {
            // A linear search by key: the first match is replaced at its position, otherwise the
            // value is appended. With ids 3 and 5 kept, a new 5 replaces index 1.
            ulong k = key(value);
            int i = list.FindIndex(x => key(x) == k);
            if (i >= 0)
            {
                list[i] = value;
            }
            else
            {
                list.Add(value);
            }
        }

        private T Single<T>(string name) where T : class
        {
            object value;
            // Returns null both when the key is missing and when the value kept under it has
            // another type.
            return mSingles.TryGetValue(name, out value) ? value as T : null;
        }

        private T Single<T>() where T : class
        {
            // Uses the bare type name, so Single<MsgUserBingoData>() reads the key
            // "MsgUserBingoData" that Take's last-resort branch writes.
            return Single<T>(typeof(T).Name);
        }

        // ---- the user ----

        public UserData User { get { return mUser; } }

        public MsgAccount Account { get { return Single<MsgAccount>(); } }

        public bool IsExistUser()
        {
            return mUser != null;
        }

        public void SetUser(MsgUser user)
        {
            // A null user is ignored, and the previous record stays.
            if (user != null)
            {
                mUser = new UserData(user);
            }
        }

        public long ConvertUtcToUserLocalTime(long utc)
        {
            // UTC seconds plus the user's offset in seconds: 1000 with 32400 gives 33400. Without
            // a user the value is returned unchanged.
            return utc + (mUser != null ? mUser.TimeZone : 0);
        }

        public DateTime ConvertUtcToUserLocalTime(DateTime utc)
        {
            return utc.AddSeconds(mUser != null ? mUser.TimeZone : 0);
        }

        public MsgUserMeta GetUserMeta(UserMetaType type)
        {
            return mMetas.Find(x => x.type == type);
        }

        public void SetOrUpdateUserMeta(MsgUserMeta meta)
        {
            if (meta != null)
            {
                Upsert(mMetas, meta, x => (ulong)x.type);
            }
        }

        /// <summary>Keeps a yes/no meta value here and on the server.</summary>
        public void SaveUserMeta(UserMetaType type, bool value)
        {
            MsgUserMeta meta = new MsgUserMeta();
            meta.type = type;
            meta.v_bool = value;
            // Stored locally first so readers see the value at once, then sent to the server.
            SetOrUpdateUserMeta(meta);
            Client.instance.RequestSetOrUpdateUserMeta(meta);
        }

        public bool NewChecker(NewCheckerDataType type, ulong id)
        {
            // True only the first time a type and id pair is asked in this run: (Equip, 9) gives
            // true, then false.
            return mSeen.Add(type + ":" + id);
        }

        public bool IsAvailableToBuy(MsgPrice price)
        {
            if (price == null || mUser == null)
            {
                return false;
            }
            // The price type is matched by substrings of its upper-case name, in order. CLAN is
            // tested before POINT, so a type named with both is paid from clan_point, not arena
            // points. Any type matching none of them is paid in gems.
            string type = price.type.ToString().ToUpperInvariant();
            uint have;
            if (type.Contains("GOLD")) have = mUser.Gold;
            else if (type.Contains("ENERGY") || type.Contains("STAMINA")) have = mUser.Energy;
            else if (type.Contains("CLAN")) have = mUser.Msg.clan_point;
            else if (type.Contains("POINT")) have = mUser.ArenaPoint;
            else have = mUser.Gem;
            return have >= price.price;
        }

        public float ElapsedLoginTimeForBingo
        {
            // Seconds since the last login answer, or since this object was created if no login
            // has been taken yet.
            get { return (float)(DateTime.UtcNow - mLoginTime).TotalSeconds; }
        }

        // ---- monsters ----

        public long UserMonsterCount { get { return mMonsters.Count; } }

        public MsgUserMonster GetUserMonsterById(ulong id, bool includeFriend = false)
        {
            return mMonsters.Find(x => x.id == id);
        }

        /// <summary>
        /// One round's deck of a clan versus clan slot (five places a round, the fifth hidden): the
        /// monster in each place, from the user's own monsters when isMine, else from monsters; an
        /// empty place or an id that neither holds is null. Added to result when one is given.
        /// </summary>
        public List<MsgArenaMonster> GetArenaMonsterListFromCVCMonsterSlot(bool isMine, int round, MsgUserCVCMonsterSlot slot, List<MsgUserMonster> monsters, List<MsgArenaMonster> result)
        {
            const int perRound = 5;
            List<MsgArenaMonster> list = result ?? new List<MsgArenaMonster>();
            // Round r covers indexes (r-1)*5 up to r*5-1, capped at the slot's count; round 2
            // reads indexes 5 to 9, and a round past the end adds nothing.
            for (int i = (round - 1) * perRound; i < round * perRound && i < slot.monster_ids.Count; i++)
            {
                ulong id = slot.monster_ids[i];
                // Id 0 is an empty place; an id found in neither source is also null. The result
                // therefore keeps one entry per place, in order.
                MsgUserMonster monster = id == 0 ? null : isMine ? GetUserMonsterById(id) : monsters.Find(x => x.id == id);
                list.Add(monster == null ? null : new MsgArenaMonster { monster = monster });
            }
            return list;
        }

        public List<MsgUserMonster> GetUserMonsterList(bool includeLocked, bool includeExploring = true)
        {
            return new List<MsgUserMonster>(mMonsters);
        }

        public List<MsgUserMonster> GetCachedUserMonsterList(CachedUserMonsterList.SortRule rule)
        {
            List<MsgUserMonster> list = new List<MsgUserMonster>(mMonsters);
            // Higher grade first, then higher level within a grade; List.Sort is not stable, so
            // monsters equal in both may come in any order.
            list.Sort((a, b) => b.grade != a.grade ? ((int)b.grade).CompareTo((int)a.grade) : b.lev.CompareTo(a.lev));
            return list;
        }

        public List<MsgUserMonster> GetCachedUserMonsterList_WithOutExploration(CachedUserMonsterList.SortRule rule)
        {
            return GetCachedUserMonsterList_WithOutExploration(rule, 0);
        }

        /// <summary>The user's monsters less those out on another exploration than that one (its own team stays in).</summary>
        public List<MsgUserMonster> GetCachedUserMonsterList_WithOutExploration(CachedUserMonsterList.SortRule rule, uint explorationUid)
        {
            // Scans the exploration entries kept in mSingles; an exploration whose reward was
            // received no longer holds its monsters.
            HashSet<ulong> away = new HashSet<ulong>();
            foreach (KeyValuePair<string, object> single in mSingles)
            {
                MsgUserExploration exploration = single.Value as MsgUserExploration;
                // The exploration under the given uid is skipped, so its own team stays listed.
                // With uid 4, monsters sent to an unrewarded area 7 are removed, while those on
                // area 4 stay.
                if (exploration != null && single.Key != "exploration:" + explorationUid && !exploration.receive_reward)
                {
                    away.UnionWith(exploration.uids_used_monster.ConvertAll(x => (ulong)x));
                }
            }
            return GetCachedUserMonsterList(rule).FindAll(m => !away.Contains(m.id));
        }

        public bool IsRepresentUserMonster(MsgUserMonster userMonster)
        {
            // False for a null monster or when no user is known.
            return userMonster != null && mUser != null && userMonster.id == mUser.RepresentativeMonsterId;
        }

        public bool IsMonsterInvenAvailable(int adding)
        {
            // Counts the monsters to be added. With 98 monsters, 100 slots and 3 to add, the
            // answer is false; without a user it is always false.
            return mUser != null && mMonsters.Count + adding <= mUser.MonsterInvenCnt;
        }

        /// <summary>The user's monsters that super evolve (the game data's super evolution monsters).</summary>
        public List<MsgUserMonster> GetSuperEvolutionCandidateMonsters()
        {
            return mMonsters.FindAll(m => GameDataManager.instance.IsSuperEvolutionCandidateMonster(GameDataManager.instance.GetMonster(m.monster_uid, true)));
        }

        public MsgUserMonsterCostume GetUserMonsterCostume(uint costumeUid)
        {
            return mCostumes.Find(x => x.uid == costumeUid);
        }

        public List<MsgUserMonsterDictData> GetSoulstoneList()
        {
            return mMonsterDict.FindAll(x => x.soulstone > 0);
        }

        public MsgUserSummonMonster GetUserSummonMonster(uint summonUid)
        {
            return mSummonMonsters.Find(x => x.summon_uid == summonUid);
        }

        public List<MsgUserMonsterSkillBook> GetUserMonsterSkillBooks()
        {
            return new List<MsgUserMonsterSkillBook>(mSkillBooks);
        }

        public MsgMonsterSlotData SelectedMonsterSlot { get; set; }

        public List<MsgUserMonsterSlot> UserColossusMonsterSlots { get { return mColossusMonsterSlots; } }

        public MsgUserMonsterSlot UserColossusMonsterSlot { get; set; }

        public MsgUserMonsterSlot UserLupinMonsterSlot { get { return Single<MsgUserMonsterSlot>("user_lupin_dungeon_monster_slot"); } }

        public void UpdateRecommendMonsterParty(MsgRecommendMonsterParty party)
        {
            if (party != null)
            {
                Upsert(mRecommendParties, party, x => x.id);
            }
        }

        public MsgReviveMonsterData GetReviveMonsterData() { return Single<MsgReviveMonsterData>("revive_monster_data"); }
        public MsgReviveMonsterData GetSpecialReviveMonsterData() { return Single<MsgReviveMonsterData>("special_revive_monster_data"); }
        public MsgReviveMonsterData GetLegendReviveMonsterData() { return Single<MsgReviveMonsterData>("legend_revive_monster_data"); }

        public List<MsgUserMonster> GetCachedReviveMonsterList(MsgReviveMonster revive) { return new List<MsgUserMonster>(mMonsters); }
        public List<MsgUserMonster> GetCachedSpecialReviveMonsterList(MsgReviveMonster revive) { return new List<MsgUserMonster>(mMonsters); }
        public List<MsgUserMonster> GetCachedLegendReviveMonsterList(MsgReviveMonster revive) { return new List<MsgUserMonster>(mMonsters); }

        // ---- items, runes, equipment ----

        /// <summary>The user's item kept encrypted in memory; null when the user holds none.</summary>
        public EncProto<MsgUserItem> GetEncUserItemByUid(uint uid)
        {
            MsgUserItem item = GetUserItemByUid(uid, false);
            // Looks up without orEmpty, so no blank item is ever wrapped.
            return item != null ? new EncProto<MsgUserItem>(item) : null;
        }

        public MsgUserItem GetUserItemByUid(uint uid, bool orEmpty = true)
        {
            MsgUserItem item = mItems.Find(x => x.item_uid == uid);
            // The blank item made for orEmpty carries only the uid and is not added to the store.
            if (item == null && orEmpty)
            {
                item = new MsgUserItem();
                item.item_uid = uid;
            }
            return item;
        }

        public uint GetItemCount(uint uid)
        {
            MsgUserItem item = mItems.Find(x => x.item_uid == uid);
            return item != null ? item.item_count : 0;
        }

        public List<MsgUserRune> UserRunes { get { return mRunes; } }

        public MsgUserRune GetUserRune(ulong id, bool isFriend = false, bool includeAll = false)
        {
            // Id 0 returns null without a search.
            return id == 0 ? null : mRunes.Find(x => x.id == id);
        }

        public MsgUserRune GetFriendUserRune(ulong id, bool includeAll = false)
        {
            return GetUserRune(id);
        }

        public MsgUserEquip GetUserEquip(ulong id, bool isFriend = false, bool includeAll = false)
        {
            return id == 0 ? null : mEquips.Find(x => x.id == id);
        }

        public MsgUserEquip GetFriendUserEquip(ulong id)
        {
            return GetUserEquip(id);
        }

        public List<MsgUserEquip> AvailableUserEquips
        {
            get { return mEquips.FindAll(x => !x.locked); }
        }

        public bool IsExceedUserEquipCnt
        {
            // An inventory size of 0 never counts as exceeded; otherwise the count must be
            // strictly above it.
            get { return mUser != null && mUser.Msg.equip_inven_cnt > 0 && mEquips.Count > mUser.Msg.equip_inven_cnt; }
        }

        public bool IsExceedUserRuneCnt
        {
            get { return mUser != null && mUser.Msg.rune_inven_cnt > 0 && mRunes.Count > mUser.Msg.rune_inven_cnt; }
        }

        // ---- gifts, quests, friends ----

        public void AddUserGift(MsgUserGift gift)
        {
            if (gift != null)
            {
                Upsert(mGifts, gift, x => x.id);
            }
        }

        public List<MsgUserGift> GetUserGift(MsgUserGift.GiftSenderType senderType)
        {
            // instant monsters are listed in the gift box's monster tab
            return mGifts.FindAll(x => x.sender_type == senderType && x.gift_type != MsgUserGift.GiftType.INSTANT_MONSTER);
        }

        public List<MsgUserGift> GetUserGiftInstantMonster()
        {
            return mGifts.FindAll(x => x.gift_type == MsgUserGift.GiftType.INSTANT_MONSTER);
        }

        /// <summary>Asks the server for the gift box again.</summary>
        public void UpdateGifts(bool force)
        {
            // The answer arrives later and Apply fills the gift store from it; force does not
            // change the request.
            Client.instance.Send(new Request { getGiftAllReq = new ReqGetGiftAll() });
        }

        public MsgUserQuest GetUserQuest(uint questUid)
        {
            return mQuests.Find(x => x.quest_uid == questUid);
        }

        public MsgUserQuest GetUserQuest(MsgQuest quest)
        {
            return quest == null ? null : GetUserQuest(quest.uid);
        }

        public bool MissionComplete { get; set; }

        public List<MsgFriend> GetFriends()
        {
            return mFriends;
        }

        /// <summary>The requests that the user sent, waiting for an answer.</summary>
        public List<MsgFriend> GetFriendWaitings()
        {
            // Requests sent and received share one list and are told apart by their state.
            return mFriendRequests.FindAll(x => x.state == FriendState.FS_WaitToResponse);
        }

        /// <summary>The requests that the user received.</summary>
        public List<MsgFriend> GetFriendRequests()
        {
            return mFriendRequests.FindAll(x => x.state == FriendState.FS_Requested);
        }

        public int GetFriendRequestsCount()
        {
            return GetFriendRequests().Count;
        }

        public List<MsgFriend> GetRecommendedFriends()
        {
            return mRecommendedFriends;
        }

        public string GetFriendBadgeText()
        {
            return string.Empty;
        }

        public string GetFriendRequestBadgeText()
        {
            int count = GetFriendRequestsCount();
            // Empty text when there is no request, so no badge number shows.
            return count > 0 ? count.ToString() : string.Empty;
        }

        /// <summary>Asks the server for the friend list again.</summary>
        public void UpdateFriends(bool force)
        {
            Client.instance.RequestGetFriends();
        }

        // ---- shop, ships ----

        public PackageItemData GetUserPackageItemByItemUid(uint shopItemUid)
        {
            return mPackageItems.Find(x => x.shop_item_uid == shopItemUid);
        }

        public MsgUserShopMeta GetUserShopMetaByItemUid(uint shopItemUid)
        {
            return mShopMetas.Find(x => x.shop_item_uid == shopItemUid);
        }

        public MsgUserShopItemBundle GetUserShopItemBundleByUid(uint shopItemUid, bool orEmpty)
        {
            // The blank bundle made for orEmpty carries only the shop item uid and is not stored.
            MsgUserShopItemBundle bundle = mShopItemBundles.Find(x => x.shop_item_uid == shopItemUid);
            if (bundle == null && orEmpty)
            {
                bundle = new MsgUserShopItemBundle();
                bundle.shop_item_uid = shopItemUid;
            }
            return bundle;
        }

        public MsgUserShip GetUserShipByShopUid(uint shopItemUid)
        {
            return mShips.Find(x => x.shop_item_uid == shopItemUid);
        }

        public bool IsExpiredShip(MsgUserShip ship)
        {
            // A null ship counts as expired, and an expire_date of 0 never expires; otherwise the
            // date is compared with the current Unix seconds.
            return ship == null || (ship.expire_date != 0 && (long)ship.expire_date < DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        }

        public MsgUserShipModuleUpgrade GetUserShipModule(ShipModuleType type)
        {
            return mShipModules.Find(x => x.module_type == type);
        }

        public List<MsgUserShipModuleUpgrade> GetUserShipModules()
        {
            return mShipModules;
        }

        public List<MsgUserBooster> UserBoosters { get { return mBoosters; } }

        public bool ShowPackageBanner { get; set; } = true;

        // ---- clan ----

        public MsgClan Clan { get { return Single<MsgClan>("clan"); } }

        public MsgUserClanMember ClanMyMember { get { return Single<MsgUserClanMember>("clan_member_data"); } }

        public bool IsExistClan()
        {
            return Clan != null;
        }

        public bool IsClanManager()
        {
            MsgUserClanMember me = ClanMyMember;
            // Master and vice master both count as managers; no member record means false.
            return me != null && (me.member_grade == ClanMemberGrade.CMG_MASTER || me.member_grade == ClanMemberGrade.CMG_VICE_MASTER);
        }

        public List<MsgUserClanMember> ClanMemberList { get { return mClanMembers; } }

        public bool IsDirtyClanMemberList { get; set; }

        public List<MsgUserClanMember> GetSortedClanMemberList(bool includeMe = true)
        {
            List<MsgUserClanMember> list = new List<MsgUserClanMember>(mClanMembers);
            // Sorted ascending by the grade enum's numeric value into a new list; the stored list
            // keeps its order.
            list.Sort((a, b) => ((int)a.member_grade).CompareTo((int)b.member_grade));
            return list;
        }

        public List<MsgUserCVCMember> UserClanCVCMemberList { get { return mClanCVCMembers; } }

        public List<MsgUserCVCMember> EnemyClanCVCMemberList { get { return mEnemyClanCVCMembers; } }

        public MsgUserCVCMember UserClanMyCVCMember
        {
            get { return mUser == null ? null : mClanCVCMembers.Find(x => x.user_id == mUser.UserId); }
        }

        public Dictionary<CVCHistoryType, List<MsgCVCHistoryItem>> CVCBattleHistories { get { return mCVCBattleHistories; } }

        /// <summary>
        /// The enum's default value when no clan is kept.
        /// </summary>
        public CVCSeasonState ClanCVCSeasonState { get { MsgClan clan = Clan; return clan != null ? clan.cvc_season_state : default(CVCSeasonState); } }

        public MsgCVCPhaseHistory UserClanCVCPhaseHistory { get { return Single<MsgCVCPhaseHistory>("user_clan_cvc_phase_history"); } }
        /// <summary>The gacha shop's running festival (its kind and the reward a summon gives).</summary>
        public MsgGachaShopEvent CurrGachaShopEvent { get { return Single<MsgGachaShopEvent>("curr_gacha_shop_event"); } }
        /// <summary>The two clans' histories of the phase that ended last, for its result.</summary>
        public MsgCVCPhaseHistory UserClanCVCPrevPhaseHistory { get { return Single<MsgCVCPhaseHistory>("user_clan_cvc_prev_phase_history"); } }
        public MsgCVCPhaseHistory EnemyClanCVCPrevPhaseHistory { get { return Single<MsgCVCPhaseHistory>("enemy_clan_cvc_prev_phase_history"); } }

        /// <summary>
        /// Set from the login answer in Apply, and otherwise only through this setter.
        /// </summary>
        public ClanBattleSeasonState GetClanBattleSeasonState { get; set; }

        public DateTime ClanTime
        {
            // The current UTC time shifted by the user's offset in seconds.
            get { return DateTime.UtcNow.AddSeconds(mUser != null ? mUser.TimeZone : 0); }
        }

        public long ConvertUtcToUserClanTime(long utc)
        {
            return ConvertUtcToUserLocalTime(utc);
        }

        /// <summary>The user's clan's record of the running clan battle season, from the last answer that carried one.</summary>
        public MsgClanSeasonHistory CurrentClanSeasonHistory { get { return Single<MsgClanSeasonHistory>("clan_season_history"); } }

        /// <summary>
        /// Start and end (in the same clan time as the argument, seconds) of the current season's battle
        /// window that holds that moment, or null when none holds it.
        /// </summary>
        public long[] GetClanSeasonBattleTimeByUnixTime(long clanTime)
        {
            MsgClanSeason season = GameDataManager.instance.GetCurrentClanSeason();
            if (season == null)
            {
                return null;
            }
            // The clan-time seconds are read as a UTC date only to get their weekday and time of
            // day.
            DateTime local = DateTimeOffset.FromUnixTimeSeconds(clanTime).UtcDateTime;
            // Steps back to 00:00 of the Sunday that starts the week, since DayOfWeek counts
            // Sunday as 0. Wednesday 10:00 goes back 3 days and 36000 seconds.
            long weekStart = clanTime - ((int)local.DayOfWeek * 86400L + (long)local.TimeOfDay.TotalSeconds);
            foreach (MsgClanSeasonBattle battle in season.battles)
            {
                // battle_day counts days from that Sunday, and the open and close times are added
                // as hours, minutes and seconds.
                long open = weekStart + battle.battle_day * 86400L + battle.open_time.h * 3600L + battle.open_time.m * 60L + battle.open_time.s;
                long close = weekStart + battle.battle_day * 86400L + battle.close_time.h * 3600L + battle.close_time.m * 60L + battle.close_time.s;
                // The window includes its open second and excludes its close second; the first
                // battle that holds the moment is returned.
                if (open <= clanTime && clanTime < close)
                {
                    return new long[] { open, close };
                }
            }
            return null;
        }

        /// <summary>The clan met in the running clan-versus-clan phase (its name and emblem), from the answer's enemy_clan_cvc_phase_history.</summary>
        public MsgCVCPhaseHistory EnemyClanCVCPhaseHistory { get { return Single<MsgCVCPhaseHistory>("enemy_clan_cvc_phase_history"); } }

        /// <summary>The defence deck of the enemy member asked for last (the enemy member battle info's), which the ready dialog shows.</summary>
        public MsgCVCMemberSlotInfo EnemyCVCMemberSlotInfo { get { return Single<MsgCVCMemberSlotInfo>("enemy_member_slot_info"); } }

        public uint ClanFestivalGiftCount { get; set; }

        public bool HasClanRejoinReward()
        {
            return false;
        }

        public MsgUserCVCMonsterSlot GetUserCVCMonsterSlotByType(CVCMonsterSlotType type)
        {
            MsgUserCVCMonsterSlotList list = Single<MsgUserCVCMonsterSlotList>();
            // Reads the slot list kept under its type name; null when none is kept or no slot has
            // that type.
            return list == null ? null : list.slots.Find(x => x.slot_type == type);
        }

        public List<ulong> GetCVCUsedMonsterList()
        {
            return new List<ulong>();
        }

        // ---- events, contracts, dungeons ----

        public MsgContract Contract { get { return Single<MsgContract>("contract"); } }
        public MsgContract LightContract { get { return Single<MsgContract>("light_contract"); } }
        public MsgContract DarkContract { get { return Single<MsgContract>("dark_contract"); } }

        public MsgUserBingoData UserBingoData { get { return Single<MsgUserBingoData>(); } }
        public MsgUserBingoEventData UserBingoEventData { get { return Single<MsgUserBingoEventData>(); } }
        public bool IsBingoNewDayOnGame { get; set; }

        public bool IsBingoEventActive
        {
            get { return UserBingoEventData != null; }
        }

        public bool IsBingoEventRewardReceivableByIndex(uint index)
        {
            // With rewardable_idx 2 and 3 lines complete, only index 2 is receivable; with 2 lines
            // complete, none is.
            MsgUserBingoEventData data = UserBingoEventData;
            // Only the next unclaimed tier can be taken, and only once that many lines are complete.
            return data != null && index == data.rewardable_idx && data.rewardable_idx < data.complete_bingo_count;
        }

        public MsgCaptureFestival CaptureFestival { get { return Single<MsgCaptureFestival>("capture_festival"); } }
        public MsgCaptureFestival CaptureFestivalSeasonData { get { return CaptureFestival; } }
        public MsgUserCaptureFestival UserCaptureFestival { get { return Single<MsgUserCaptureFestival>(); } }

        /// <summary>The festival's stage now, by its season's dates (NONE before the eve or without a festival).</summary>
        public CaptureFestivalType CaptureFestivalType
        {
            get
            {
                MsgCaptureFestival festival = CaptureFestival;
                if (festival == null || festival.season_data == null) return CaptureFestivalType.NONE;
                MsgCaptureFestivalSeasonData season = festival.season_data;
                // Dates are tested in rising order. A time after capture_start_date and before
                // finale_start_date gives BOXES, and one at or after end_date gives FINALE_END.
                long now = GameTime.ServerUtcNow;
                if (now < (long)season.eve_date) return CaptureFestivalType.NONE;
                if (now < (long)season.capture_start_date) return CaptureFestivalType.EVE;
                if (now < (long)season.finale_start_date) return CaptureFestivalType.BOXES;
                if (now < (long)season.end_date) return CaptureFestivalType.FINALE;
                return CaptureFestivalType.FINALE_END;
            }
        }
        public List<MsgCaptureFestivalEventMessage> CaptureFestivalEventMessages { get { return mCaptureFestivalEventMessages; } }

        /// <summary>A bonus ticket is to be had once a day while the festival's capture stage runs.</summary>
        public bool IsAvailableBonusTicket
        {
            get
            {
                MsgUserCaptureFestival user = UserCaptureFestival;
                // Rounds server time down to a multiple of 86400, the start of the UTC day: 90000
                // becomes 86400. A last bonus date before that means no ticket was taken today.
                long today = GameTime.ServerUtcNow / 86400 * 86400;
                return CaptureFestivalType == CaptureFestivalType.BOXES && user != null && (long)user.last_bonus_ticket_date < today;
            }
        }

        public MsgUserEventFestival UserEventFestival { get { return Single<MsgUserEventFestival>(); } }
        /// <summary>A quest of the running event festival reached its goal and its reward waits.</summary>
        public bool IsEventQuestRewardable
        {
            get
            {
                MsgUserEventFestival festival = GameDataManager.instance.GetCurrEventFestival();
                // True when any quest of the running event festival, as the player holds it, can
                // be rewarded.
                return festival != null && GameDataManager.instance.GetCurrEventFestivalQuestUids(festival.festival_uid)
                    .Exists(uid => { MsgUserQuest quest = GetUserQuest(uid); return quest != null && GameDataManager.instance.CheckQuestRewardable(quest); });
            }
        }

        public MsgUserLupinDungeon UserLupinDungeon { get { return Single<MsgUserLupinDungeon>(); } }
        public MsgSpecialGuardianDungeonDate GetSpecialDungeonDate() { return Single<MsgSpecialGuardianDungeonDate>("special_guardian_dungeon_date"); }

        /// <summary>A copy of the special guardian dungeons of that date (none for another date).</summary>
        public List<MsgFriendDungeonFindHistory> GetSpecialGuardianDungeon(uint dateId)
        {
            MsgSpecialGuardianDungeonDate date = GetSpecialDungeonDate();
            List<MsgFriendDungeonFindHistory> dungeons = Single<List<MsgFriendDungeonFindHistory>>("special_guardian_dungeons");
            // Returns a copy, so changes to the result leave the store alone; the list is empty
            // unless the kept date has that id.
            return date != null && date.id == dateId && dungeons != null ? new List<MsgFriendDungeonFindHistory>(dungeons) : new List<MsgFriendDungeonFindHistory>();
        }
        public MsgUserColossusDungeonStageHistory UserColossusDungeonStageHistory { get { return Single<MsgUserColossusDungeonStageHistory>(); } }
        public DayOfWeek SavedColossusDayOfWeek { get; set; }

        public MsgUserPayBackData UserPayBackData { get { return Single<MsgUserPayBackData>(); } }
        public MsgUserPaymentData UserPaymentData { get { return Single<MsgUserPaymentData>(); } }

        public MsgUserExploration GetUserExploration(uint uid)
        {
            // Uses the same key form that Take and the exploration filter use.
            return Single<MsgUserExploration>("exploration:" + uid);
        }

        public void UpdateUserExploration(uint uid, MsgUserExploration exploration)
        {
            mSingles["exploration:" + uid] = exploration;
        }


        // ---- read by screens, kept simple until their data is served ----

        private readonly List<MsgUserMonster> mFriendMonsters = new List<MsgUserMonster>();

        public MsgFriend GetFriend(ulong userId)
        {
            return mFriends.Find(x => x.user_id == userId);
        }

        /// <summary>A monster of another player that an answer showed (e.g. a friend's representative).</summary>
        public MsgUserMonster GetFriendUserMonster(ulong userId, ulong userMonsterId = 0)
        {
            // A userMonsterId of 0 matches the first kept monster of that user.
            return mFriendMonsters.Find(x => x.user_id == userId && (userMonsterId == 0 || x.id == userMonsterId));
        }

        /// <summary>Whether the team slot of that index takes a friend's monster: its slot data names a friend.</summary>
        public bool CanUseMonsterSlotFriendMonster(MonsterSlotIndex slotIndex)
        {
            MsgMonsterSlotData slot = GetMonsterSlotByIndex((int)slotIndex);
            // A slot takes a friend's monster only when it names a friend user (nonzero) and a
            // friend slot index of 0 or more.
            return slot != null && slot.friend_user_id != 0 && slot.friend_slot_idx >= 0;
        }

        public MsgMonsterSlotData GetMonsterSlotByIndex(int index)
        {
            // The int index is cast to uint for the comparison.
            return mMonsterSlots.Find(x => x.index == (uint)index);
        }

        public MsgScenarioBattleClearHistory GetScenarioBattleClearHistory(uint stageUid, StageDifficultyType difficulty)
        {
            List<MsgScenarioBattleClearHistory> list = Single<List<MsgScenarioBattleClearHistory>>("scenario_clear_history");
            // Reads the list that AddToNamedList keeps under "scenario_clear_history" and returns
            // the first entry for the stage uid.
            return list == null ? null : list.Find(x => x.stage_uid == stageUid);
        }

        public bool IsClearStage(uint stageUid, StageDifficultyType difficulty)
        {
            MsgScenarioBattleClearHistory history = GetScenarioBattleClearHistory(stageUid, difficulty);
            // A stage counts as cleared once its clear_count is above 0.
            return history != null && history.clear_count > 0;
        }

        /// <summary>
        /// A stage is played at a difficulty that it has, once the stage before it (the next lower
        /// stage_idx of its battle type) is cleared; the first stage is open from the start.
        /// </summary>
        public bool IsPlayableStage(uint stageUid, StageDifficultyType difficulty)
        {
            GameDataManager.StageLinkItem link = GameDataManager.instance.GetStageLinkItem(stageUid, difficulty);
            if (link == null || link.stage == null)
            {
                return false;
            }
            MsgStage before = null;
            // Looks for the highest stage_idx below this stage's among stages of the same battle
            // type: with indexes 1, 2 and 4 and this stage at 4, the stage at 2 is the one before.
            foreach (uint uid in GameDataManager.instance.GetStageUids(link.stage.battle_type, true))
            {
                MsgStage stage = GameDataManager.instance.GetStage(uid);
                if (stage.stage_idx < link.stage.stage_idx && (before == null || stage.stage_idx > before.stage_idx))
                {
                    before = stage;
                }
            }
            // No earlier stage means this is the first stage, which is open.
            return before == null || IsClearStage(before.uid, difficulty);
        }

        /// <summary>A dungeon opens once the sub stage of its unlock condition is cleared; one without a condition is open.</summary>
        public bool IsUnlockedDungeonStage(uint stageUid)
        {
            MsgDungeonStage stage = GameDataManager.instance.GetDungeonStage(stageUid);
            // The unlock condition comes from the general dungeon info; a stage without that info
            // has no condition.
            MsgUnlockConditionClearSubStage condition = stage != null && stage.generalDungeonStageInfo != null ? stage.generalDungeonStageInfo.unlockConditionClearSubStage : null;
            MsgSubStage subStage = condition == null ? null : GameDataManager.instance.GetSubStage(condition.substage_uid);
            // An unknown stage is locked; with a condition, its sub stage must exist and be
            // cleared at the sub stage's own difficulty.
            return stage != null && (condition == null || subStage != null && IsClearStage(subStage.stage, subStage.difficulty));
        }
        public bool IsUnlockedFriendDungeonStage() { return true; }
        public bool IsUnlockedGMFriendDungeonStage() { return true; }
        public bool IsArenaSeasonOpen() { return true; }
        public bool IsAvailableMultipleSummon() { return true; }
        public bool IsPlayableClan() { return IsExistClan(); }
        public bool IsPurchasableClanEmblem() { return IsExistClan(); }
        /// <summary>The clan has that emblem: it wears it, or the emblem buy's answer lists it among the clan's emblems.</summary>
        public bool IsPurchasedClanEmblem(uint emblemUid)
        {
            List<MsgClanEmblem> emblems = Single<List<MsgClanEmblem>>("clanEmblems");
            // The emblem the clan wears counts as bought, and so does any emblem in the list kept
            // under "clanEmblems"; without a clan the answer is false.
            return Clan != null && (Clan.emblem_id == emblemUid || (emblems != null && emblems.Exists(x => x.emblem_uid == emblemUid)));
        }
        /// <summary>True when every quest of the promise had its reward taken (or is no longer the user's).</summary>
        public bool IsPromiseOver(uint promiseUid)
        {
            MsgPromise promise = GameDataManager.instance.GetPromise(promiseUid);
            // A promise missing from the game data counts as over; each quest counts as done when
            // the player does not hold it or it was rewarded.
            return promise == null || promise.quest_uids.TrueForAll(uid => { MsgUserQuest quest = GetUserQuest(uid); return quest == null || quest.rewarded; });
        }
        /// <summary>A super stone is being crafted: the meta names the stone and its start, and no finished_date yet.</summary>
        public bool IsCombiningAnyStone()
        {
            JSONObject json = SuperStoneCraft();
            // A craft with no finished_date field is still in progress.
            return json != null && !json.HasField("finished_date");
        }

        /// <summary>The user's super stone craft (the meta's json) when it names its stone and its start, else null.</summary>
        private JSONObject SuperStoneCraft()
        {
            MsgUserMeta meta = GetUserMeta(UserMetaType.CONTENTS_SUPER_STONE);
            // The meta's v_json is parsed again on every call.
            JSONObject json = meta == null ? null : new JSONObject(meta.v_json);
            // Both fields must be present; otherwise there is no craft.
            return json != null && json.HasField("utc_start_date") && json.HasField("super_stone_uid") ? json : null;
        }

        /// <summary>When the super stone being crafted is done (unix seconds): its start (the meta's utc_start_date) plus its recipe's cool time; 0 with no craft.</summary>
        public long GetEndDateTimeSuperStoneCombining()
        {
            JSONObject json = SuperStoneCraft();
            if (json == null)
            {
                return 0;
            }
            // The start text is parsed with the exact format yyyyMMddHHmmss and labelled UTC; text
            // in another format throws.
            DateTime start = DateTime.SpecifyKind(DateTime.ParseExact(json.GetField("utc_start_date").str, "yyyyMMddHHmmss", null), DateTimeKind.Utc);
            // The stone uid is kept as text in the JSON and parsed to a uint.
            MsgSuperStoneRecipe recipe = GameDataManager.instance.GetSuperStoneRecipes(uint.Parse(json.GetField("super_stone_uid").str));
            // Seconds from GameTime.EpochDate to the start, plus the recipe's cool_time; without a
            // recipe the start alone is returned.
            return (long)(start - GameTime.EpochDate).TotalSeconds + (recipe != null ? recipe.cool_time : 0);
        }
        /// <summary>The monster inventory reached the game's most slots (the max.monster setting).</summary>
        public bool IsMonsterInvenMaxUpgraded { get { return mUser != null && mUser.MonsterInvenCnt >= GameDataManager.GetSetting("max.monster").v_int; } }
        /// <summary>
        /// False when the player holds no mission, true only when every mission was rewarded.
        /// </summary>
        public bool IsUserMissionAllClear { get { List<MsgUserQuest> missions = mQuests.FindAll(IsMission); return missions.Count > 0 && missions.TrueForAll(x => x.rewarded); } }
        public MsgUserQuest UserMission { get { return mQuests.Find(x => IsMission(x) && !x.rewarded); } }

        private static bool IsMission(MsgUserQuest userQuest)
        {
            // A quest missing from the game data is not a mission.
            MsgQuest quest = GameDataManager.instance.GetQuest(userQuest.quest_uid);
            return quest != null && quest.type == MsgQuest.QuestType.MISSION;
        }
        /// <summary>The promise that the server marks on one of the user's monsters and that is not over yet.</summary>
        public MsgPromise GetCurrentPromise()
        {
            MsgUserMonster monster = GetCurrentPromiseMonster();
            return monster != null ? GameDataManager.instance.GetPromise(monster.promise_uid) : null;
        }

        public MsgUserMonster GetCurrentPromiseMonster()
        {
            // The first monster with a promise uid that is not over yet.
            return mMonsters.Find(x => x.promise_uid > 0 && !IsPromiseOver(x.promise_uid));
        }
        public MsgUserMonthlyMonster UserMonthlyMonster { get { return Single<MsgUserMonthlyMonster>(); } }
        /// <summary>The user's monthly monster quests by their monster.</summary>
        public Dictionary<uint, MsgUserMonthlyMonsterQuest> UserMonthlyMonsterQuests { get { return mUserMonthlyMonsterQuests; } }

        /// <summary>The user's monthly monster quests of the user's current season.</summary>
        public List<MsgUserMonthlyMonsterQuest> GetValidUserMonthlyMonsterQuests()
        {
            List<MsgUserMonthlyMonsterQuest> quests = new List<MsgUserMonthlyMonsterQuest>();
            MsgUserMonthlyMonster user = UserMonthlyMonster;
            if (user != null)
            {
                foreach (MsgUserMonthlyMonsterQuest quest in mUserMonthlyMonsterQuests.Values)
                {
                    // Only quests of the player's current monthly monster season are returned;
                    // without user data the list is empty.
                    if (quest.monthly_monster_season_idx == user.monthly_monster_season_idx)
                    {
                        quests.Add(quest);
                    }
                }
            }
            return quests;
        }

        /// <summary>How many open summons of that kind the user holds both materials of (the representative monster aside), to compound.</summary>
        public string GetSummonBadgeText(MsgSummon.SummonType type)
        {
            // Counts summons that have a material on each side other than the representative
            // monster, returned as text.
            return GameDataManager.instance.GetSummonableMonsterList(type).FindAll(x =>
                x.LeftResourceMonster.MonsterList.Exists(m => !IsRepresentUserMonster(m))
                && x.RightResourceMonster.MonsterList.Exists(m => !IsRepresentUserMonster(m))).Count.ToString();
        }
        /// <summary>How many eggs the user holds, to hatch.</summary>
        public string GetSummonByEggBadgeText()
        {
            // Summed as long, so the egg counts of several items add up without uint overflow.
            long count = 0;
            foreach (MsgUserItem egg in GetUserItemByType(MsgItem.ItemType.ItemTypeMonsterEgg))
            {
                count += egg.item_count;
            }
            return count.ToString();
        }

        /// <summary>How many monsters the user holds the soul stones of, to summon.</summary>
        public string GetSummonBySoulStoneBadgeText()
        {
            return GetSoulstoneList().FindAll(x =>
            {
                MsgMonster monster = GameDataManager.instance.GetMonster(x.monster_uid);
                // A monster whose soul stones reach the monster's required_soulstone counts as
                // summonable.
                return monster != null && x.soulstone >= monster.required_soulstone;
            }).Count.ToString();
        }
        /// <summary>How many hatches the user's star essence makes, at the essence that one hatch takes.</summary>
        public string GetSummonByStarEssenceBadgeText()
        {
            MsgItem essence = GameDataManager.instance.GetItem(GameDataManager.instance.GetUidByString("item.star.essence.common"));
            // Integer division: 25 essence at 10 per summon gives "2". A missing item or a
            // per-summon value of 0 gives "0", so there is no division by zero.
            return essence == null || essence.star_essence_data == null || essence.star_essence_data.val_per_summon == 0
                ? "0" : (GetItemCount(essence.uid) / essence.star_essence_data.val_per_summon).ToString();
        }

        /// <summary>An event multiplies the gold dungeon's daily gold by more than one.</summary>
        public bool IsGoldDungeonEvent { get { return GetGoldDungeonEventMultipleValue > 1; } }
        /// <summary>
        /// A multiple of 1 or less, or no gold dungeon data, gives 1.
        /// </summary>
        public int GetGoldDungeonEventMultipleValue { get { MsgUserGoldDungeon gd = Single<MsgUserGoldDungeon>(); return gd != null && gd.event_multiple > 1 ? gd.event_multiple : 1; } }
        public uint GetGoldDungeonRemainTicket { get { return mUser != null ? mUser.DungeonTicket : 0; } }
        public double GetGoldDungeonRemainBossHp { get { MsgUserGoldDungeon gd = Single<MsgUserGoldDungeon>(); return gd != null ? gd.remain_boss_hp : 0; } }
        /// <summary>Next refresh of the gold dungeon as yyyyMMddHHmmss (the server's, else the next midnight, UTC).</summary>
        public ulong GetGoldDungeonRefreshDate
        {
            get
            {
                MsgUserGoldDungeon gd = Single<MsgUserGoldDungeon>();
                // The server's date when it is nonzero; otherwise tomorrow's 00:00 UTC, formatted
                // as yyyyMMddHHmmss digits and parsed as a number.
                return gd != null && gd.refresh_date != 0 ? gd.refresh_date : ulong.Parse(DateTime.UtcNow.Date.AddDays(1).ToString("yyyyMMddHHmmss"));
            }
        }

        /// <summary>The index-th (from 1) recommended party of that battle type.</summary>
        public MsgRecommendMonsterParty GetRecommendMonsterParty(int battleType, int index)
        {
            List<MsgRecommendMonsterParty> parties = mRecommendParties.FindAll(x => x.battle_type == battleType);
            // The index counts from 1; 0, or a value past the count, gives null.
            return index >= 1 && index <= parties.Count ? parties[index - 1] : null;
        }

        public List<MsgUserClanMember> GetClanViceMasterList()
        {
            // Vice masters are picked by the grade enum's name containing "VICE".
            return mClanMembers.FindAll(x => x.member_grade.ToString().ToUpperInvariant().Contains("VICE"));
        }

        /// <summary>How many members each clan entered in the phase that ended last, from its history.</summary>
        public uint PrevPhaseCVCMemberCount { get { MsgCVCPhaseHistory h = UserClanCVCPrevPhaseHistory; return h != null ? h.cvc_member_count : 0; } }
        public uint PrevEnemyPhaseCVCMemberCount { get { MsgCVCPhaseHistory h = EnemyClanCVCPrevPhaseHistory; return h != null ? h.cvc_member_count : 0; } }
        /// <summary>
        /// The offset in seconds turned into hours: 19800 gives 5.5.
        /// </summary>
        public double UserClanTimezone { get { return mUser != null ? mUser.TimeZone / 3600.0 : 0; } }

        public ShipLobbyType SelectedUserShip { get; set; }

        public bool HasBoughtShip(ShipLobbyType type)
        {
            // Each kept ship is mapped to its lobby type through the game data.
            return mShips.Exists(x => GameDataManager.instance.GetUserShipTypeByUid(x.shop_item_uid, false) == type);
        }

        public bool IsExpiredShip(ShipLobbyType type)
        {
            // A type the player does not own finds no ship and counts as expired.
            return IsExpiredShip(mShips.Find(x => GameDataManager.instance.GetUserShipTypeByUid(x.shop_item_uid, false) == type));
        }

        public List<MsgUserItem> GetUserItemByType(MsgItem.ItemType type)
        {
            return mItems.FindAll(x =>
            {
                MsgItem item = GameDataManager.instance.GetItem(x.item_uid);
                return item != null && item.type == type;
            });
        }

        private Dictionary<uint, MsgUserItem> ItemsByType(params MsgItem.ItemType[] types)
        {
            // Keyed by item uid; a uid that appears under two of the given types keeps the entry
            // found last.
            Dictionary<uint, MsgUserItem> dic = new Dictionary<uint, MsgUserItem>();
            foreach (MsgItem.ItemType type in types)
            {
                foreach (MsgUserItem item in GetUserItemByType(type))
                {
                    dic[item.item_uid] = item;
                }
            }
            return dic;
        }

        public Dictionary<uint, MsgUserItem> GetAllUserBeyondStoneCount()
        {
            return ItemsByType(MsgItem.ItemType.BEYOND_STONE, MsgItem.ItemType.ITEM_TYPE_BEYOND_STONE);
        }

        public Dictionary<uint, MsgUserItem> GetUserEquipGradeStones()
        {
            return ItemsByType(MsgItem.ItemType.STONE);
        }

        public Dictionary<uint, MsgUserItem> GetUserEquipMaterials()
        {
            return ItemsByType(MsgItem.ItemType.MATERIAL);
        }

        public void GetUserEquipMaterialsAll(ref Dictionary<uint, MsgUserItem> materials)
        {
            // The owned items replace their entries; the other entries stay as they were.
            foreach (KeyValuePair<uint, MsgUserItem> owned in ItemsByType(MsgItem.ItemType.MATERIAL, MsgItem.ItemType.STONE, MsgItem.ItemType.EQUIP_EXP))
            {
                // Changes the caller's dictionary in place: owned entries are overwritten and
                // other keys stay.
                materials[owned.Key] = owned.Value;
            }
        }

        public Dictionary<uint, MsgUserItem> GetUserSuperStoneStuff()
        {
            Dictionary<uint, MsgUserItem> stuffs = new Dictionary<uint, MsgUserItem>();
            foreach (MsgUserItem item in GetUserItemByType(MsgItem.ItemType.SUPER_STUFF))
            {
                stuffs[item.item_uid] = item;
            }
            return stuffs;
        }

        public List<MsgUserEquip> GetUserEquipsByPartType(EquipPartType part)
        {
            return mEquips.FindAll(x =>
            {
                MsgEquip equip = GameDataManager.instance.GetEquip(x.equip_uid);
                return equip != null && equip.part == part;
            });
        }

        public List<MsgUserMonsterSkillBook> GetUserMonsterSkillBooksByGrade(int grade)
        {
            return mSkillBooks.FindAll(x =>
            {
                MsgMonster monster = GameDataManager.instance.GetMonster(x.root_monster_uid);
                return monster != null && (int)monster.born_grade == grade;
            });
        }

        /// <summary>The saved skill book selection of a grade (slots are kept in grade order); never null.</summary>
        public MsgUserSkillBookSelectionSlot GetUserSkillBookSelectionSlotByGrade(int grade)
        {
            MsgUserSkillBookSelectionSlotList list = Single<MsgUserSkillBookSelectionSlotList>();
            if (list != null && grade >= 0 && grade < list.selection_slots.Count)
            {
                // The grade is used as the index. No saved list, or a grade outside it, gives a
                // new empty slot that is not stored.
                return list.selection_slots[grade];
            }
            return new MsgUserSkillBookSelectionSlot();
        }

        /// <summary>The bonus row of the running phase for one side: by the count of members it entered and its season.</summary>
        public MsgCVCPhaseBonusPoint GetPhaseBonusPointByCondition(bool enemy)
        {
            MsgCVCPhaseHistory history = enemy ? EnemyClanCVCPhaseHistory : UserClanCVCPhaseHistory;
            MsgClanSeason season = GameDataManager.instance.GetCurrentClanSeason();
            // The season comes from the side's phase history, else from the current season, else
            // 0.
            uint seasonIdx = history != null ? history.cvc_season_idx : season != null ? season.idx : 0;
            // The member count is that side's kept CVC member list.
            return GetPhaseBonusPointByMemberCount((enemy ? mEnemyClanCVCMembers : mClanCVCMembers).Count, seasonIdx);
        }

        /// <summary>
        /// The bonus row for that member count: one made for the season first, else one for every
        /// season (max_cvc_season_idx 9999); null when the table has none.
        /// </summary>
        public MsgCVCPhaseBonusPoint GetPhaseBonusPointByMemberCount(int memberCount, uint seasonIdx)
        {
            MsgCVCPhaseBonusPoint found = null;
            foreach (MsgCVCPhaseBonusPoint p in GameDataManager.instance.CVCPhaseBonusPoint)
            {
                // Rows must match the member count exactly and be made either for this season or
                // for every season (9999 or more). The smallest max_cvc_season_idx wins, so for
                // season 3 a row at 3 beats one at 9999.
                if (p.member_count == memberCount && (p.max_cvc_season_idx == seasonIdx || p.max_cvc_season_idx >= 9999)
                    && (found == null || p.max_cvc_season_idx < found.max_cvc_season_idx))
                {
                    found = p;
                }
            }
            return found;
        }

        public SocketType SelectedSocketType { get; set; }
        public ChannelType SelectedChannelType { get; set; }
    }
}
