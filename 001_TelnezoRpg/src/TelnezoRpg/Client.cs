/*
 * Each request method builds one ReqX and calls Send, which stamps a sequence number and the
 * session token, serializes on the caller's thread and posts from a pool thread. Answers pass
 * through a concurrent queue that Update drains. Handle applies a good answer to the user data and
 * collects every RspX in it, or a null for each awaited type when none came. It then calls the
 * matching OnPacket methods on the registered handlers and the scene's components, found by
 * reflection and cached per type. Everything except the post runs on the main thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;
using Clover;
using ProtoBuf;
using Protocol;
using UnityEngine;

namespace TelnezoRpg
{
    /// <summary>
    /// The game's connection to its server. Each Request method puts one ReqX into a Request
    /// envelope and posts it (protobuf over HTTP) to the server address; the answer's Response is
    /// read on a worker and handled in a later frame on the main thread: the user's data is updated
    /// from it, then each RspX in it is handed to every handler method
    /// OnPacket...(HttpResponseCode, Result, RspX) and OnPacketRspRecved(HttpResponseCode, Result, object)
    /// of the registered handlers and of the scene's active components. A failed call reaches the
    /// handlers of the awaited RspX with a not-OK code and a null answer.
    /// </summary>
    public class Client : MonoBehaviourSingleton<Client>
    {
        /// <summary>Environment variable holding the server address (host:port); the server reads it too.</summary>
        public const string ServerAddressEnv = "TELNEZO_SERVER";
        /// <summary>PlayerPrefs key holding the server address when the environment variable is unset.</summary>
        public const string ServerAddressKey = "ServerAddress";
        /// <summary>
        /// Used when neither the environment variable nor the PlayerPrefs key gives an address.
        /// </summary>
        public const string DefaultServerAddress = "127.0.0.1:18080";

        /// <summary>
        /// One client serves all requests; a post that takes longer than 15 seconds throws and is
        /// reported as NetworkError.
        /// </summary>
        private static readonly HttpClient sHttp = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };

        /// <summary>
        /// Carries one request's outcome from the pool thread to Update. awaited is fixed at send
        /// time, so a failure can still reach the right handlers.
        /// </summary>
        private class Answer
        {
            public uint seqNo;
            public HttpResponseCode httpCode;
            public Response response;
            public List<Type> awaited;
        }

        /// <summary>
        /// Written by pool threads and read by Update, which is why it is concurrent.
        /// </summary>
        private readonly ConcurrentQueue<Answer> mAnswers = new ConcurrentQueue<Answer>();
        /// <summary>
        /// Kept in registration order; these handlers are called before the scene's components.
        /// </summary>
        private readonly List<object> mHandlers = new List<object>();
        /// <summary>
        /// Incremented before use in Send, so the first request gets 1 and 0 can mean "not sent".
        /// </summary>
        private uint mSeqNo;
        /// <summary>
        /// True from the start; SetAvailable(false) makes Send return 0 at once.
        /// </summary>
        private bool mAvailable = true;
        private string mUserToken = string.Empty;

        /// <summary>Sequence number of the request whose answer was handled last.</summary>
        public uint LatestRspSeqNo { get; private set; }

        /// <summary>Session token from the login answer, sent with every request.</summary>
        public string UserToken
        {
            get { return mUserToken; }
            // Null becomes an empty string, so the token sent is never null.
            set { mUserToken = value ?? string.Empty; }
        }

        public static string ServerAddress
        {
            get
            {
                string address = Environment.GetEnvironmentVariable(ServerAddressEnv);
                // An empty variable counts as unset. The address is read on each call, so a
                // changed PlayerPrefs value is used from the next request.
                if (string.IsNullOrEmpty(address))
                {
                    address = PlayerPrefs.GetString(ServerAddressKey, DefaultServerAddress);
                }
                return address;
            }
        }

        public static string ServerUrl
        {
            get { return "http://" + ServerAddress + "/"; }
        }

        /// <summary>While unavailable (e.g. logged in elsewhere) no request is sent.</summary>
        public void SetAvailable(bool available)
        {
            mAvailable = available;
        }

        /// <summary>Adds a handler object; the key only names what it waits for.</summary>
        public void RegisterPacketHandler(object handler, object key = null)
        {
            // Null handlers and ones already registered are ignored; the key is not stored
            // anywhere.
            if (handler != null && !mHandlers.Contains(handler))
            {
                mHandlers.Add(handler);
            }
        }

        public void UnregisterPacketHandler(object handler)
        {
            // Removing a handler that is not registered does nothing; destroyed Unity handlers are
            // also pruned in Targets.
            mHandlers.Remove(handler);
        }

        /// <summary>Posts the envelope; returns its sequence number (0 when not sent).</summary>
        public uint Send(Request request)
        {
            // Nothing is queued for a request that is not sent, so no handler ever hears of it.
            if (!mAvailable)
            {
                return 0;
            }
            // Stamped onto the caller's own object, so afterwards the caller's Request carries the
            // sequence number and token.
            request.seqNo = ++mSeqNo;
            request.token = mUserToken;
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                // Serialized here, before the task starts, so the bytes posted are fixed now even
                // if the request object changes later.
                ProtoBuf.Serializer.Serialize(ms, request);
                body = ms.ToArray();
            }
            // The awaited types are read from the request now, on the main thread.
            Answer answer = new Answer { seqNo = request.seqNo, awaited = AwaitedTypes(request) };
            // The address is read once here, on the caller's thread; the task posts to it even if
            // the setting changes meanwhile.
            string url = ServerUrl;
            Task.Run(async () =>
            {
                try
                {
                    ByteArrayContent content = new ByteArrayContent(body);
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/x-protobuf");
                    using (HttpResponseMessage rsp = await sHttp.PostAsync(url, content))
                    {
                        // Any status that came back is kept, including failures.
                        answer.httpCode = (HttpResponseCode)(int)rsp.StatusCode;
                        // Only a 2xx body is parsed; for any other status, response stays null and
                        // the status code is all the handlers get.
                        if (rsp.IsSuccessStatusCode)
                        {
                            byte[] data = await rsp.Content.ReadAsByteArrayAsync();
                            answer.response = ProtoBuf.Serializer.Deserialize<Response>(new MemoryStream(data));
                        }
                    }
                }
                catch (Exception)
                {
                    // Any throw, whether a timeout, a connection failure or a bad protobuf body,
                    // ends as NetworkError with no response.
                    answer.httpCode = HttpResponseCode.NetworkError;
                    answer.response = null;
                }
                // Every request that was sent enqueues exactly one answer.
                mAnswers.Enqueue(answer);
            });
            // Returned before the answer arrives; callers can compare it with LatestRspSeqNo.
            return request.seqNo;
        }

        void Update()
        {
            Answer answer;
            // All answers that arrived since the last frame are handled now, in arrival order,
            // which need not match the send order.
            while (mAnswers.TryDequeue(out answer))
            {
                Handle(answer);
            }
        }

        private void Handle(Answer answer)
        {
            // Set even for failed calls; with several requests in flight, it can go back to a
            // smaller number.
            LatestRspSeqNo = answer.seqNo;
            HttpResponseCode httpCode = answer.httpCode;
            // Stays ResultOk when there is no response, so those failures show only through
            // httpCode.
            Result result = Result.ResultOk;
            List<KeyValuePair<Type, object>> rsps = new List<KeyValuePair<Type, object>>();
            if (answer.response != null)
            {
                result = answer.response.result;
                // The user data and the token change only for a good answer, and before any
                // handler runs, so handlers see the updated data.
                if (Check.IsRspOk(httpCode, result))
                {
                    // Only a login answer with a non-empty token replaces the token.
                    if (answer.response.userLoginRsp != null && !string.IsNullOrEmpty(answer.response.userLoginRsp.token))
                    {
                        UserToken = answer.response.userLoginRsp.token;
                    }
                    UserDataManager.instance.Apply(answer.response);
                }
                // Slots are dispatched even for a result that is not OK, so handlers get the
                // server's result code together with whatever answer it sent.
                foreach (PropertyInfo p in ResponseSlots())
                {
                    object rsp = p.GetValue(answer.response);
                    if (rsp != null)
                    {
                        rsps.Add(new KeyValuePair<Type, object>(p.PropertyType, rsp));
                    }
                }
            }
            // When no RspX came back, whether from a network failure, an HTTP error or an empty
            // answer, each awaited type is dispatched with null. For example, a timed-out
            // RequestChangeClanMaster reaches OnPacketRspChangeClanMaster(NetworkError, ResultOk,
            // null).
            if (rsps.Count == 0)
            {
                foreach (Type t in answer.awaited)
                {
                    rsps.Add(new KeyValuePair<Type, object>(t, null));
                }
            }
            // Gathered once per answer, so a handler added while this answer is being handled
            // waits for the next one.
            List<object> targets = Targets();
            foreach (KeyValuePair<Type, object> rsp in rsps)
            {
                foreach (object target in targets)
                {
                    // A handler may destroy another target, so destroyed Unity objects are skipped
                    // here.
                    if (target is UnityEngine.Object && (UnityEngine.Object)target == null)
                    {
                        continue;
                    }
                    foreach (MethodInfo m in HandlerMethods(target.GetType()))
                    {
                        Type p = m.GetParameters()[2].ParameterType;
                        // A method whose third parameter is exactly this RspX type is called,
                        // while OnPacketRspRecved taking object is called once for each RspX in
                        // the answer. A parameter typed as a base type of the RspX does not match.
                        if (p == rsp.Key || (p == typeof(object) && m.Name == "OnPacketRspRecved"))
                        {
                            // Arguments go in the order HttpResponseCode, Result, answer. A
                            // handler that throws comes out wrapped in TargetInvocationException,
                            // which ends the dispatch of this answer.
                            m.Invoke(target, new object[] { httpCode, result, rsp.Value });
                        }
                    }
                }
            }
        }

        /// <summary>Registered handlers first, then the scene's active components.</summary>
        private List<object> Targets()
        {
            List<object> targets = new List<object>();
            // Iterates over a copy, so destroyed Unity handlers can be removed from the list along
            // the way.
            foreach (object h in mHandlers.ToArray())
            {
                if (h is UnityEngine.Object && (UnityEngine.Object)h == null)
                {
                    mHandlers.Remove(h);
                    continue;
                }
                targets.Add(h);
            }
            // Scans the scene's active components for every answer; components without OnPacket
            // methods, and ones already registered, are not added.
            foreach (MonoBehaviour mb in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (!targets.Contains(mb) && HandlerMethods(mb.GetType()).Count > 0)
                {
                    targets.Add(mb);
                }
            }
            return targets;
        }

        /// <summary>
        /// Filled per type on first use and never cleared; it is used only from the main thread.
        /// </summary>
        private static readonly Dictionary<Type, List<MethodInfo>> sHandlerMethods = new Dictionary<Type, List<MethodInfo>>();

        private static List<MethodInfo> HandlerMethods(Type type)
        {
            List<MethodInfo> list;
            if (sHandlerMethods.TryGetValue(type, out list))
            {
                return list;
            }
            list = new List<MethodInfo>();
            // Walks up the base types until MonoBehaviour, so private handlers declared on a base
            // class are found too; a plain object walks up to object.
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only the name prefix and the signature decide; the third parameter may be of
                    // any type.
                    if (!m.Name.StartsWith("OnPacket"))
                    {
                        continue;
                    }
                    ParameterInfo[] ps = m.GetParameters();
                    // Needs three parameters starting with HttpResponseCode and Result. Derived
                    // types are read first and an override shares its base's base definition, so
                    // only the most derived version is kept.
                    if (ps.Length == 3 && ps[0].ParameterType == typeof(HttpResponseCode) && ps[1].ParameterType == typeof(Result)
                        && !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition()))
                    {
                        list.Add(m);
                    }
                }
            }
            sHandlerMethods[type] = list;
            return list;
        }

        private static PropertyInfo[] sResponseSlots;

        /// <summary>The Response properties that hold an RspX.</summary>
        private static PropertyInfo[] ResponseSlots()
        {
            // Built once; a Response property counts when its type name starts with "Rsp".
            if (sResponseSlots == null)
            {
                List<PropertyInfo> slots = new List<PropertyInfo>();
                foreach (PropertyInfo p in typeof(Response).GetProperties())
                {
                    if (p.PropertyType.Name.StartsWith("Rsp"))
                    {
                        slots.Add(p);
                    }
                }
                sResponseSlots = slots.ToArray();
            }
            return sResponseSlots;
        }

        /// <summary>The RspX types answering the ReqX in a request (ReqFoo is answered by RspFoo).</summary>
        private static List<Type> AwaitedTypes(Request request)
        {
            List<Type> types = new List<Type>();
            foreach (PropertyInfo p in typeof(Request).GetProperties())
            {
                // Only Req properties set on this request count, and the name of the Request
                // property plays no part.
                if (p.PropertyType.Name.StartsWith("Req") && p.GetValue(request) != null)
                {
                    // Maps by type name within the Response's assembly: ReqChangeClanMaster gives
                    // Protocol.RspChangeClanMaster, and ReqBattleStart gives
                    // Protocol.RspBattleStart for every battle start method below. A Req with no
                    // such Rsp type adds nothing.
                    Type rsp = typeof(Response).Assembly.GetType("Protocol.Rsp" + p.PropertyType.Name.Substring(3));
                    if (rsp != null)
                    {
                        types.Add(rsp);
                    }
                }
            }
            return types;
        }

        public uint ReqWithdrawClanReservation(bool isReserved)
        {
            ReqWithdrawClanReservation req = new ReqWithdrawClanReservation();
            // Sends the opposite of isReserved: passing true, for a reservation that stands, asks
            // for reserve false.
            req.reserve = !isReserved;
            return Send(new Request { withdrawClanReservation = req });
        }

        public uint ReqestCaptureFestivalRankerReward()
        {
            ReqCaptureFestivalRankReward req = new ReqCaptureFestivalRankReward();
            return Send(new Request { captureFestivalRankRewardReq = req });
        }

        public uint ReqestMonthlyMonsterReward()
        {
            ReqMonthlyMonsterReward req = new ReqMonthlyMonsterReward();
            return Send(new Request { monthlyMonsterRewardReq = req });
        }

        public uint RequestAcceptMakeFriend(ulong friendUserId)
        {
            ReqAcceptMakeFriend req = new ReqAcceptMakeFriend();
            req.friend_user_id = friendUserId;
            return Send(new Request { acceptMakeFriendReq = req });
        }

        public uint RequestApplyCVC(List<ulong> userIds)
        {
            ReqApplyCVC req = new ReqApplyCVC();
            // A null list sends an empty user_ids; the other list-taking methods below do the
            // same.
            if (userIds != null) req.user_ids.AddRange(userIds);
            return Send(new Request { applyCVCReq = req });
        }

        public uint RequestBattleEnd(BattleType battleType, uint stageUid, bool isWin, MsgReqBattleEndCVC cvc = null)
        {
            ReqBattleEnd req = new ReqBattleEnd();
            req.battle_type = battleType;
            req.stage_uid = stageUid;
            req.is_win = isWin;
            req.cvc = cvc;
            return Send(new Request { battleEndReq = req });
        }

        public uint RequestBingoData()
        {
            ReqUserBingoData req = new ReqUserBingoData();
            return Send(new Request { userBingoDataReq = req });
        }

        public uint RequestBreakupFriend(ulong friendUserId)
        {
            ReqBreakupFriend req = new ReqBreakupFriend();
            req.friend_user_id = friendUserId;
            return Send(new Request { breakupFriendReq = req });
        }

        public uint RequestBuyMonsterCostume(uint costumeUid)
        {
            ReqBuyMonsterCostume req = new ReqBuyMonsterCostume();
            req.costume_uid = costumeUid;
            return Send(new Request { buyMonsterCostumeReq = req });
        }

        public uint RequestCVCBattleStart(ulong clanId, uint seasonIdx, uint phase, ulong enemyUserId, MsgUserCVCMonsterSlot monsterSlot)
        {
            ReqBattleStart req = new ReqBattleStart();
            req.battle_type = BattleType.CVC;
            req.cvc = new MsgBattleStartCVC { target_clan_id = clanId, target_season_idx = seasonIdx, target_phase = phase, enemy_user_id = enemyUserId, monster_slot = monsterSlot };
            // The enemy and the slot are stored in BattleDataManager before sending, so they are
            // in place when RspBattleStart arrives; they are stored even when Send returns 0.
            BattleDataManager.instance.SetCVCStage(enemyUserId, monsterSlot);
            return Send(new Request { battleStartReq = req });
        }

        public uint RequestCVCBattleUsedMonsterSlot(ulong battleId)
        {
            ReqCVCBattleUsedMonsterSlot req = new ReqCVCBattleUsedMonsterSlot();
            req.battle_id = battleId;
            return Send(new Request { CVCBattleUsedMonsterSlotReq = req });
        }

        public uint RequestCVCCandidateList()
        {
            ReqCVCCandidateList req = new ReqCVCCandidateList();
            return Send(new Request { CVCCandidateListReq = req });
        }

        public uint RequestCVCDefenceSlotData(ulong userId)
        {
            ReqCVCDefenceSlotData req = new ReqCVCDefenceSlotData();
            req.user_id = userId;
            return Send(new Request { CVCDefenceSlotDataReq = req });
        }

        public uint RequestCVCEnemyMemberBattleInfo(ulong userId)
        {
            ReqCVCEnemyMemberBattleInfo req = new ReqCVCEnemyMemberBattleInfo();
            req.user_id = userId;
            return Send(new Request { CVCEnemyMemberBattleInfoReq = req });
        }

        public uint RequestCaptureFestivalBonusTicket()
        {
            ReqCaptureFestivalBonusTicket req = new ReqCaptureFestivalBonusTicket();
            return Send(new Request { captureFestivalBonusTicket = req });
        }

        public uint RequestCaptureFestivalFinaleReward()
        {
            ReqCaptureFestivalFinaleReward req = new ReqCaptureFestivalFinaleReward();
            return Send(new Request { captureFestivalFinaleRewardReq = req });
        }

        public uint RequestChangeClanData(uint emblemUid, string desc, string message, string notice)
        {
            ReqChangeClanData req = new ReqChangeClanData();
            req.emblem_uid = emblemUid;
            // Null texts are sent as empty strings, as with the name and message arguments of the
            // methods below.
            req.desc = desc ?? string.Empty;
            req.message = message ?? string.Empty;
            req.notice = notice ?? string.Empty;
            return Send(new Request { changeClanDataReq = req });
        }

        public uint RequestChangeClanFestivalMessage(string message)
        {
            ReqChangeClanFestivalMessage req = new ReqChangeClanFestivalMessage();
            req.message = message ?? string.Empty;
            return Send(new Request { changeClanFestivalMessageReq = req });
        }

        public uint RequestChangeClanMaster(ulong userId)
        {
            ReqChangeClanMaster req = new ReqChangeClanMaster();
            req.user_id = userId;
            // Answered by RspChangeClanMaster, which DlgClanManage_MasterHandover handles.
            return Send(new Request { changeClanMasterReq = req });
        }

        public uint RequestChangeClanMemberGrade(ulong userId, ChangeClanMemberGradeType changeType)
        {
            ReqChangeClanMemberGrade req = new ReqChangeClanMemberGrade();
            req.user_id = userId;
            req.change_type = changeType;
            return Send(new Request { changeClanMemberGradeReq = req });
        }

        public uint RequestChangeUserShipInfo(string name, ShipLobbyType shipType)
        {
            ReqChangeUserShipInfo req = new ReqChangeUserShipInfo();
            req.name = name ?? string.Empty;
            req.ship_type = shipType;
            return Send(new Request { changeUserShipInfoReq = req });
        }

        public uint RequestCheckUserName(string name)
        {
            ReqCheckUserName req = new ReqCheckUserName();
            req.name = name ?? string.Empty;
            return Send(new Request { checkUserNameReq = req });
        }

        public uint RequestClanApplyList(ulong clanId)
        {
            ReqClanApplyList req = new ReqClanApplyList();
            req.clan_id = clanId;
            return Send(new Request { clanApplyListReq = req });
        }

        public uint RequestClanDetailData(ulong clanId)
        {
            ReqClanDetailData req = new ReqClanDetailData();
            req.clan_id = clanId;
            return Send(new Request { clanDetailDataReq = req });
        }

        public uint RequestClanScoutList(ulong clanId)
        {
            ReqClanScoutList req = new ReqClanScoutList();
            req.clan_id = clanId;
            return Send(new Request { clanScoutListReq = req });
        }

        public uint RequestCombineBeyondStone(uint itemUid)
        {
            ReqCombineBeyondStone req = new ReqCombineBeyondStone();
            req.item_uid = itemUid;
            return Send(new Request { combineBeyondStoneReq = req });
        }

        public uint RequestCombineSuperStone(uint itemUid)
        {
            ReqCombineSuperStone req = new ReqCombineSuperStone();
            req.item_uid = itemUid;
            return Send(new Request { combineSuperStoneReq = req });
        }

        public uint RequestCompleteCombineSuperStone(bool useGem)
        {
            ReqCompleteCombineSuperStone req = new ReqCompleteCombineSuperStone();
            req.use_gem = useGem;
            return Send(new Request { completeCombineSuperStoneReq = req });
        }

        public uint RequestCoupon(string coupon)
        {
            ReqCoupon req = new ReqCoupon();
            req.coupon = coupon ?? string.Empty;
            return Send(new Request { couponReq = req });
        }

        public uint RequestDarkContract(uint contractUid, uint monsterUid)
        {
            ReqDarkContract req = new ReqDarkContract();
            req.contract_uid = contractUid;
            req.monster_uid = monsterUid;
            return Send(new Request { darkContractReq = req });
        }

        public uint RequestDarkContractBonus()
        {
            ReqDarkContractBonus req = new ReqDarkContractBonus();
            return Send(new Request { darkContractBonusReq = req });
        }

        public uint RequestDestroyClan()
        {
            ReqDestroyClan req = new ReqDestroyClan();
            return Send(new Request { destroyClanReq = req });
        }

        public uint RequestDivideBeyondStone(uint itemUid)
        {
            ReqDivideBeyondStone req = new ReqDivideBeyondStone();
            req.item_uid = itemUid;
            return Send(new Request { divideBeyondStoneReq = req });
        }

        /// <summary>
        /// Every battle start method uses ReqBattleStart, so each RspBattleStart reaches every
        /// handler of that type, whichever battle it was for.
        /// </summary>
        public uint RequestDungeonBattleStart(BattleType battleType, uint stageUid, MsgMonsterSlotData monsterSlot)
        {
            ReqBattleStart req = new ReqBattleStart();
            req.battle_type = battleType;
            req.stage_uid = stageUid;
            req.monster_slot = monsterSlot;
            return Send(new Request { battleStartReq = req });
        }

        public uint RequestEquipEquip(ulong userMonsterId, EquipPartType part, ulong equipId)
        {
            ReqEquipEquip req = new ReqEquipEquip();
            req.user_monster_id = userMonsterId;
            req.part_type = part;
            req.equip_id = equipId;
            return Send(new Request { equipEquipReq = req });
        }

        public uint RequestExplorationEnd(uint uid)
        {
            ReqExplorationEnd req = new ReqExplorationEnd();
            req.uid = uid;
            return Send(new Request { explorationEndReq = req });
        }

        public uint RequestExplorationStart(uint uid, MsgExplorationMonsterSlotData slot, uint luckyItem, uint time)
        {
            ReqExplorationStart req = new ReqExplorationStart();
            req.uid = uid;
            req.slot = slot;
            req.lucky_item = luckyItem;
            req.time = time;
            return Send(new Request { explorationStartReq = req });
        }

        public uint RequestExtendMonsterInven(bool useGem = false, int maxExtendState = 0)
        {
            ReqExtendMonsterInven req = new ReqExtendMonsterInven();
            req.use_gem = useGem;
            req.max_extend_state = maxExtendState;
            // The defaults send use_gem false and max_extend_state 0.
            return Send(new Request { extendMonsterInvenReq = req });
        }

        public uint RequestCancelMakeFriend(ulong friendUserId)
        {
            ReqCancelMakeFriend req = new ReqCancelMakeFriend();
            req.friend_user_id = friendUserId;
            return Send(new Request { cancelMakeFriendReq = req });
        }

        public uint RequestFindFriend(string name)
        {
            ReqFindFriend req = new ReqFindFriend();
            req.name = name ?? string.Empty;
            return Send(new Request { findFriendReq = req });
        }

        public uint RequestFriendBonus(ulong friendUserId)
        {
            ReqFriendBonus req = new ReqFriendBonus();
            req.friend_user_id = friendUserId;
            return Send(new Request { friendBonusReq = req });
        }

        public uint RequestFriendDungeonBattleStart(uint dungeonUid, FriendDungeonType dungeonType, ulong friendUserId, MsgMonsterSlotData monsterSlot)
        {
            ReqBattleStart req = new ReqBattleStart();
            req.battle_type = BattleType.FriendDungeon;
            req.stage_uid = dungeonUid;
            req.friend_dungeon_type = dungeonType;
            req.friend_user_id = friendUserId;
            req.monster_slot = monsterSlot;
            return Send(new Request { battleStartReq = req });
        }

        public uint RequestGetCVCDefenceMonsterSlot(ulong userId)
        {
            ReqGetCVCDefenceMonsterSlot req = new ReqGetCVCDefenceMonsterSlot();
            req.user_id = userId;
            return Send(new Request { getCVCDefenceMonsterSlotReq = req });
        }

        public uint RequestGetCVCHistory(CVCHistoryType historyType)
        {
            ReqGetCVCHistory req = new ReqGetCVCHistory();
            req.history_type = historyType;
            return Send(new Request { GetCVCHistory = req });
        }

        public uint RequestGetCaptureFestivalEventMessages()
        {
            ReqGetCaptureFestivalEventMessages req = new ReqGetCaptureFestivalEventMessages();
            return Send(new Request { getCaptureFestivalEventMessagesReq = req });
        }

        public uint RequestGetFriends()
        {
            ReqGetFriends req = new ReqGetFriends();
            return Send(new Request { getFriendsReq = req });
        }

        public uint RequestGetLastSeasonClanChampion()
        {
            ReqGetLastSeasonClanChampion req = new ReqGetLastSeasonClanChampion();
            return Send(new Request { getLastSeasonClanChampionReq = req });
        }

        public uint RequestGetLogAtlasMapAll()
        {
            ReqGetLogAtlasMapAll req = new ReqGetLogAtlasMapAll();
            return Send(new Request { getLogAtlasMapAll = req });
        }

        /// <summary>Sends the sprite-to-atlas records waiting in AtlasManager's queue, emptying it.</summary>
        public uint RequestLogAtlasMap()
        {
            ReqLogAtlasMap req = new ReqLogAtlasMap();
            // An empty queue still sends a request, with both lists empty.
            while (AtlasManager.AtlasMapDataQueue.Count > 0)
            {
                AtlasManager.stRequestAtlasMapData data = AtlasManager.AtlasMapDataQueue.Dequeue();
                MsgLogAtlasMap msg = new MsgLogAtlasMap();
                msg.sprite_name = data.sprite_name;
                msg.atlas_name = data.atlas_name;
                msg.scene_name = data.scene_name;
                msg.prev_atlas_name = data.prev_atlas_name;
                // UPDATE records go to update_list with the type Update; records with any other
                // flag go to add_list with the type left at its default.
                if (data.flag == AtlasManager.AtlasMapDataFlags.UPDATE)
                {
                    msg.type = MsgLogAtlasMap.LogAtlasMapType.Update;
                    req.update_list.Add(msg);
                }
                else
                {
                    req.add_list.Add(msg);
                }
            }
            return Send(new Request { logAtlasMap = req });
        }

        public uint RequestGetPayBackReward(uint uid, uint number, string currencyCode)
        {
            ReqGetPayBackReward req = new ReqGetPayBackReward();
            req.uid = uid;
            req.number = number;
            req.currencyCode = currencyCode;
            return Send(new Request { getPayBackReward = req });
        }

        public uint RequestGetRejoinClanReward()
        {
            ReqGetRejoinClanReward req = new ReqGetRejoinClanReward();
            return Send(new Request { getRejoinClanRewardReq = req });
        }

        public uint RequestGetSuperEvolutionFestivalBonus()
        {
            ReqGetSuperEvolutionFestivalBonus req = new ReqGetSuperEvolutionFestivalBonus();
            return Send(new Request { getSuperEvolutionFestivalBonusReq = req });
        }

        public uint RequestGetSuperEvolutionFestivalWishMessages()
        {
            ReqGetSuperEvolutionFestivalWishMessages req = new ReqGetSuperEvolutionFestivalWishMessages();
            return Send(new Request { getSuperEvolutionFestivalWishMessagesReq = req });
        }

        public uint RequestKickClanMember(ulong userId)
        {
            ReqKickClanMember req = new ReqKickClanMember();
            req.user_id = userId;
            return Send(new Request { kickClanMemberReq = req });
        }

        public uint RequestLightContract(uint contractUid, uint monsterUid)
        {
            ReqLightContract req = new ReqLightContract();
            req.contract_uid = contractUid;
            req.monster_uid = monsterUid;
            return Send(new Request { lightContractReq = req });
        }

        public uint RequestLightContractBonus()
        {
            ReqLightContractBonus req = new ReqLightContractBonus();
            return Send(new Request { lightContractBonusReq = req });
        }

        public uint RequestLupinDungeonBattleStart(uint seasonUid, MsgUserMonsterSlot monsterSlot)
        {
            ReqBattleStart req = new ReqBattleStart();
            req.battle_type = BattleType.Lupin_Battle;
            req.lupin_dungeon = new MsgBattleStartLupinDungeon { season_uid = seasonUid, monster_slot = monsterSlot };
            // As with CVC, the slot is stored before the send.
            BattleDataManager.instance.SetLupinStage(monsterSlot);
            return Send(new Request { battleStartReq = req });
        }

        public uint RequestMakeFriend(ulong friendUserId)
        {
            ReqMakeFriend req = new ReqMakeFriend();
            req.friend_user_id = friendUserId;
            return Send(new Request { makeFriendReq = req });
        }

        public uint RequestMakeEquip(uint part, uint grade, bool useGradeUp, uint luckyGrade)
        {
            ReqMakeEquip req = new ReqMakeEquip();
            req.part = part;
            req.grade = grade;
            req.use_grade_up = useGradeUp;
            req.lucky_grade = luckyGrade;
            return Send(new Request { makeEquipReq = req });
        }

        public uint RequestMonsterBeyond(ulong userMonsterId)
        {
            ReqMonsterBeyond req = new ReqMonsterBeyond();
            req.user_monster_id = userMonsterId;
            return Send(new Request { monsterBeyondReq = req });
        }

        public uint RequestMonsterSummon(uint summonUid, ulong leftUserMonsterId, ulong rightUserMonsterId)
        {
            ReqMonsterSummon req = new ReqMonsterSummon();
            req.summon_uid = summonUid;
            req.left_user_monster_id = leftUserMonsterId;
            req.right_user_monster_id = rightUserMonsterId;
            return Send(new Request { monsterSummonReq = req });
        }

        public uint RequestMonsterSummonByEgg(uint itemUid, bool multiple)
        {
            ReqMonsterSummonByEgg req = new ReqMonsterSummonByEgg();
            req.item_uid = itemUid;
            req.multiple = multiple;
            return Send(new Request { monsterSummonByEggReq = req });
        }

        public uint RequestMonsterSummonByLegendRevive(uint reviveUid, List<ulong> resourceMonsters)
        {
            ReqMonsterSummonByLegendRevive req = new ReqMonsterSummonByLegendRevive();
            req.revive_uid = reviveUid;
            // A null resource list sends an empty list, as in the other two revive summons.
            if (resourceMonsters != null) req.resource_monsters.AddRange(resourceMonsters);
            return Send(new Request { monsterSummonByLegendReviveReq = req });
        }

        public uint RequestMonsterSummonByRevive(uint reviveUid, List<ulong> resourceMonsters)
        {
            ReqMonsterSummonByRevive req = new ReqMonsterSummonByRevive();
            req.revive_uid = reviveUid;
            if (resourceMonsters != null) req.resource_monsters.AddRange(resourceMonsters);
            return Send(new Request { monsterSummonByReviveReq = req });
        }

        public uint RequestMonsterSummonBySoulstone(uint monsterUid)
        {
            ReqMonsterSummonBySoulstone req = new ReqMonsterSummonBySoulstone();
            req.monster_uid = monsterUid;
            return Send(new Request { monsterSummonBySoulstoneReq = req });
        }

        public uint RequestMonsterSummonBySpecialRevive(uint reviveUid, List<ulong> resourceMonsters)
        {
            ReqMonsterSummonBySpecialRevive req = new ReqMonsterSummonBySpecialRevive();
            req.revive_uid = reviveUid;
            if (resourceMonsters != null) req.resource_monsters.AddRange(resourceMonsters);
            return Send(new Request { monsterSummonBySpecialReviveReq = req });
        }

        public uint RequestMonsterSummonByStarEssence(uint itemUid)
        {
            ReqMonsterSummonByStarEssence req = new ReqMonsterSummonByStarEssence();
            req.item_uid = itemUid;
            return Send(new Request { monsterSummonByStarEssence = req });
        }

        public uint RequestMonsterSuperEvolution(ulong userMonsterId, uint targetMonsterUid)
        {
            ReqMonsterSuperEvolution req = new ReqMonsterSuperEvolution();
            req.user_monster_id = userMonsterId;
            req.target_monster_uid = targetMonsterUid;
            return Send(new Request { monsterSuperEvolutionReq = req });
        }

        public uint RequestOpenClanFestivalGift(ulong giftId)
        {
            ReqOpenClanFestivalGift req = new ReqOpenClanFestivalGift();
            req.gift_id = giftId;
            return Send(new Request { openClanFestivalGiftReq = req });
        }

        public uint RequestPackageQuestReward(uint itemUid, int index)
        {
            // Builds ReqReceivePackageReward, so the answer reaches the
            // OnPacketRspReceivePackageReward handlers, not the quest reward ones.
            ReqReceivePackageReward req = new ReqReceivePackageReward();
            req.item_uid = itemUid;
            req.index = index;
            return Send(new Request { receivePackageReward = req });
        }

        public uint RequestPackageItemData()
        {
            // Its answer, RspPackageItemData, drives DlgPackageShop's panel refill.
            return Send(new Request { packageItemData = new ReqPackageItemData() });
        }

        public uint RequestPromisePackageCheck(uint packageUid)
        {
            ReqPromisePackageCheck req = new ReqPromisePackageCheck();
            req.package_uid = packageUid;
            return Send(new Request { PromisePackageCheckReq = req });
        }

        public uint RequestPurchaseId(uint shopItemUid)
        {
            // RspPurchaseId carries the id that DlgPackageShop makes the store purchase with.
            ReqPurchaseId req = new ReqPurchaseId();
            req.shop_item_uid = shopItemUid;
            return Send(new Request { idPurchaseReq = req });
        }

        public uint RequestReceiveAllUserGift(MsgUserGift.GiftSenderType senderType)
        {
            ReqReceiveAllUserGift req = new ReqReceiveAllUserGift();
            req.sender_type = senderType;
            return Send(new Request { receiveAllUserGiftReq = req });
        }

        public uint RequestReceiveUserGift(ulong giftId, uint monsterUid = 0)
        {
            ReqReceiveUserGift req = new ReqReceiveUserGift();
            req.gift_id = giftId;
            // monsterUid is 0 when the caller gives none.
            req.monster_uid = monsterUid;
            return Send(new Request { receiveUserGiftReq = req });
        }

        public uint RequestRecommendedFriends()
        {
            ReqRecommendedFriends req = new ReqRecommendedFriends();
            return Send(new Request { recommendedFriendsReq = req });
        }

        public uint RequestRefreshCVCInfo()
        {
            ReqRefreshCVCInfo req = new ReqRefreshCVCInfo();
            return Send(new Request { refreshCVCInfoReq = req });
        }

        public uint RequestRefreshDungeonHistory(RefreshDungeonType refreshType)
        {
            ReqRefreshDungeonHistory req = new ReqRefreshDungeonHistory();
            req.refresh_type = refreshType;
            return Send(new Request { refreshDungeonHistoryReq = req });
        }

        public uint RequestRejectMakeFriend(ulong friendUserId)
        {
            ReqRejectMakeFriend req = new ReqRejectMakeFriend();
            req.friend_user_id = friendUserId;
            return Send(new Request { rejectMakeFriendReq = req });
        }

        public uint RequestRenameUserName(string name)
        {
            ReqRenameUserName req = new ReqRenameUserName();
            req.name = name;
            return Send(new Request { renameUserNameReq = req });
        }

        public uint RequestReqGetClanEmblem(uint emblemUid)
        {
            ReqGetClanEmblem req = new ReqGetClanEmblem();
            req.emblem_uid = emblemUid;
            return Send(new Request { getClanEmblem = req });
        }

        public uint RequestResetEntryColossus(uint stageUid)
        {
            ReqResetEntryColossus req = new ReqResetEntryColossus();
            req.stage_uid = stageUid;
            return Send(new Request { resetEntryColossusReq = req });
        }

        public uint RequestRewardColossus()
        {
            ReqRewardColossus req = new ReqRewardColossus();
            return Send(new Request { rewardColossusReq = req });
        }

        public uint RequestSaveSkillBookSelections(List<uint> monsterUids, int grade)
        {
            ReqSaveSkillBookSelections req = new ReqSaveSkillBookSelections();
            if (monsterUids != null) req.monster_uids.AddRange(monsterUids);
            // A negative grade wraps in the cast; for example, -1 is sent as 4294967295.
            req.grade = (uint)grade;
            return Send(new Request { skillBookSelections = req });
        }

        public uint RequestScenarioBattleStart(uint stageUid, StageDifficultyType difficulty, MsgMonsterSlotData monsterSlot)
        {
            ReqBattleStart req = new ReqBattleStart();
            req.battle_type = BattleType.Story;
            req.stage_uid = stageUid;
            req.difficulty = difficulty;
            req.monster_slot = monsterSlot;
            return Send(new Request { battleStartReq = req });
        }

        public uint RequestSellEquip(List<ulong> equipIds)
        {
            ReqSellEquip req = new ReqSellEquip();
            if (equipIds != null) req.equip_ids.AddRange(equipIds);
            return Send(new Request { sellEquipReq = req });
        }

        public uint RequestSellSuperStoneStuff(uint itemUid, uint count)
        {
            ReqSellSuperStoneStuff req = new ReqSellSuperStoneStuff();
            req.item_uid = itemUid;
            req.count = count;
            return Send(new Request { sellSuperStoneStuffReq = req });
        }

        public uint RequestSendCaptureFestivalEventMessage(string name, string message)
        {
            ReqSendCaptureFestivalEventMessage req = new ReqSendCaptureFestivalEventMessage();
            req.event_message = new MsgCaptureFestivalEventMessage { name = name, message = message };
            return Send(new Request { sendCaptureFestivalEventMessageReq = req });
        }

        public uint RequestSendGiftToFriend(ulong friendUserId)
        {
            ReqSendGiftToFriend req = new ReqSendGiftToFriend();
            req.friend_user_id = friendUserId;
            return Send(new Request { sendGiftToFriendReq = req });
        }

        public uint RequestSendGiftToFriends()
        {
            ReqSendGiftToFriends req = new ReqSendGiftToFriends();
            return Send(new Request { sendGiftToFriendsReq = req });
        }

        public uint RequestSendSuperEvolutionFestivalWishMessage(string name, string message)
        {
            ReqSendSuperEvolutionFestivalWishMessage req = new ReqSendSuperEvolutionFestivalWishMessage();
            req.wish_message = new MsgCaptureFestivalEventMessage { name = name, message = message };
            return Send(new Request { sendSuperEvolutionFestivalWishMessageReq = req });
        }

        public uint RequestSetCVCDefenceMonsterSlot(MsgUserCVCMonsterSlot monsterSlot, string message)
        {
            ReqSetCVCDefenceMonsterSlot req = new ReqSetCVCDefenceMonsterSlot();
            req.monster_slot = monsterSlot;
            req.message = message ?? string.Empty;
            return Send(new Request { setCVCDefenceMonsterSlotReq = req });
        }

        public uint RequestVoteRecommendMonsterParty(uint partyId)
        {
            return Send(new Request { voteRecommendMonsterParty = new ReqVoteRecommendMonsterParty { id = partyId } });
        }

        public uint RequestSetLockEquip(ulong equipId, bool locked)
        {
            ReqSetLockEquip req = new ReqSetLockEquip();
            req.equip_id = equipId;
            req.locked = locked;
            return Send(new Request { setLockEquipReq = req });
        }

        public uint RequestSetLockMonster(ulong userMonsterId, bool locked)
        {
            ReqSetLockMonster req = new ReqSetLockMonster();
            req.user_monster_id = userMonsterId;
            req.locked = locked;
            return Send(new Request { setLockMonsterReq = req });
        }

        public uint RequestSetMonsterCostume(List<ulong> userMonsterIds, uint costumeUid)
        {
            ReqSetMonsterCostume req = new ReqSetMonsterCostume();
            if (userMonsterIds != null) req.user_monster_ids.AddRange(userMonsterIds);
            req.costume_uid = costumeUid;
            return Send(new Request { setMonsterCostumeReq = req });
        }

        public uint RequestSetMonsterSlot(MsgMonsterSlotData monsterSlot)
        {
            ReqSetMonsterSlot req = new ReqSetMonsterSlot();
            req.monster_slot = monsterSlot;
            return Send(new Request { setMonsterSlotReq = req });
        }

        public uint RequestSetOrUpdateUserMeta(MsgUserMeta userMeta)
        {
            ReqSetOrUpdateUserMeta req = new ReqSetOrUpdateUserMeta();
            req.user_meta = userMeta;
            return Send(new Request { setOrUpdateUserMetaReq = req });
        }

        public uint RequestShareCaptureFestival()
        {
            ReqShareCaptureFestival req = new ReqShareCaptureFestival();
            return Send(new Request { shareCaptureFestivalReq = req });
        }

        public uint RequestShareSuperEvolutionFestival(uint selectMonster)
        {
            ReqShareSuperEvolutionFestival req = new ReqShareSuperEvolutionFestival();
            req.select_monster = selectMonster;
            // Stored in the shareSuperEvolutionFestivalRes property; the awaited type still comes
            // from the ReqShareSuperEvolutionFestival type name.
            return Send(new Request { shareSuperEvolutionFestivalRes = req });
        }

        /// <summary>
        /// The defaults send no receipt under the normal shop; DlgPackageShop sends count 1,
        /// purchase id 0 and the PACKAGE shop type.
        /// </summary>
        public uint RequestShopPurchase(uint shopItemUid, uint count, ulong purchaseId, ReqShopPurchase.ReceiptInfo receipt = null, IngameShopType shopType = IngameShopType.IST_Normal_Shop)
        {
            ReqShopPurchase req = new ReqShopPurchase();
            req.shop_item_uid = shopItemUid;
            req.count = count;
            req.purchase_id = purchaseId;
            req.receipt = receipt;
            req.shop_type = shopType;
            return Send(new Request { shopPurchaseReq = req });
        }

        public uint RequestSkillBookFusion(MsgUserMonsterSkillBook book1, MsgUserMonsterSkillBook book2)
        {
            ReqSkillBookFusion req = new ReqSkillBookFusion();
            // Both books are dereferenced, so neither may be null; only their uids are sent.
            req.book_uid1 = book1.uid;
            req.book_uid2 = book2.uid;
            return Send(new Request { skillBookFusion = req });
        }

        public uint RequestSuperEvolutionFestivalInfo()
        {
            ReqSuperEvolutionFestivalInfo req = new ReqSuperEvolutionFestivalInfo();
            return Send(new Request { superEvolutionFestivalInfoReq = req });
        }

        public uint RequestUnequipEquip(ulong userMonsterId, EquipPartType part)
        {
            ReqUnequipEquip req = new ReqUnequipEquip();
            req.user_monster_id = userMonsterId;
            req.part_type = part;
            return Send(new Request { unequipEquipReq = req });
        }

        public uint RequestUnregClan()
        {
            ReqUnregClan req = new ReqUnregClan();
            return Send(new Request { unregClanReq = req });
        }

        public uint RequestUpgradeEquip(ulong equipId, List<ulong> materialEquipIds, List<MsgUidAndAmount> materialExpStones)
        {
            ReqUpgradeEquip req = new ReqUpgradeEquip();
            req.equip_id = equipId;
            // Null material lists add nothing, so only the equip id is sent.
            if (materialEquipIds != null) req.material_equip_ids.AddRange(materialEquipIds);
            if (materialExpStones != null) req.material_exp_stones.AddRange(materialExpStones);
            return Send(new Request { upgradeEquipReq = req });
        }

        public uint RequestUserBingoEventReward(uint rewardIndex)
        {
            ReqUserBingoEventReward req = new ReqUserBingoEventReward();
            req.reward_index = rewardIndex;
            return Send(new Request { userBingoEventRewardReq = req });
        }

        public uint RequestUserMonsterDetailInfo(ulong userId, ulong userMonsterId)
        {
            ReqUserMonsterDetailInfo req = new ReqUserMonsterDetailInfo();
            req.user_id = userId;
            req.user_monster_id = userMonsterId;
            return Send(new Request { userMonsterDetailInfoReq = req });
        }

        /// <summary>
        /// Its answer, RspQuestReward, also makes an open DlgPackageShop reload its package data.
        /// </summary>
        public uint RequestQuestReward(uint questUid)
        {
            ReqQuestReward req = new ReqQuestReward();
            req.quest_uid = questUid;
            return Send(new Request { questRewardReq = req });
        }

        public uint RequestUserShipModuleUpgrade(ShipModuleType moduleType, List<MsgUidAndAmount> materials)
        {
            ReqUserShipModuleUpgrade req = new ReqUserShipModuleUpgrade();
            req.type = moduleType;
            if (materials != null) req.materials.AddRange(materials);
            return Send(new Request { userShipModuleUpgradeReq = req });
        }

        public uint RequestUserShopItemBundle()
        {
            ReqUserShopItemBundle req = new ReqUserShopItemBundle();
            return Send(new Request { userShopItemBundle = req });
        }

        public uint RequestVoteBoard(ulong messageId)
        {
            ReqVoteBoard req = new ReqVoteBoard();
            req.message_id = messageId;
            return Send(new Request { voteBoardReq = req });
        }

        public uint RequestWriteBoard(string language, string monsterName, string message)
        {
            ReqWriteBoard req = new ReqWriteBoard();
            req.language = language ?? string.Empty;
            req.monster_name = monsterName ?? string.Empty;
            req.message = message ?? string.Empty;
            return Send(new Request { writeBoardReq = req });
        }

        public uint RequestUserLogin(string publicKey, string privateKey)
        {
            ReqUserLogin req = new ReqUserLogin();
            req.public_key = publicKey ?? string.Empty;
            req.private_key = privateKey ?? string.Empty;
            // Handle keeps the answer's token and sends it with every later request; until then,
            // the token is empty.
            return Send(new Request { userLoginReq = req });
        }

        public uint RequestUserRegister(string name)
        {
            ReqUserRegister req = new ReqUserRegister();
            req.name = name ?? string.Empty;
            return Send(new Request { userRegisterReq = req });
        }

        public uint RequestUserInfoDatas()
        {
            ReqUserInfoDatas req = new ReqUserInfoDatas();
            return Send(new Request { userInfoDatasReq = req });
        }
    }
}
