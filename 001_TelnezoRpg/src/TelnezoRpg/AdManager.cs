/*
 * Wraps the Mobile Ads SDK to load and show rewarded video ads for several in-game placements,
 * keyed by AdUnitType. A show request runs as a coroutine that loads the ad if needed, waits up to
 * a configurable timeout and then shows it. SDK events report back through the handlers at the
 * bottom of the class, which forward results to the public SetOn* delegates. One bit-flag integer,
 * _adStatus, is shared by all of these paths and by the pause and resume hooks. Init must run
 * before anything else, because it resets that state and fills the ad dictionary.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

using GoogleMobileAds.Api;

namespace TelnezoRpg
{
    /// <summary>
    /// Only one instance lives in the scene, and the singleton base supplies the instance used by
    /// OnApplicationPause.
    /// </summary>
    public class AdManager : MonoBehaviourSingleton<AdManager>
    {
        /// <summary>
        /// Values are single bits so that several states can be held at once in _adStatus. PauseApp
        /// shares 0x10 with ErrorOccured, so a pause and a load error set the same bit.
        /// </summary>
        private enum AdState                // 광고 상태
        {
            None = 0x0,

            AdInit = 0x1,           // 광고 설정 초기화
            RequestShow = 0x2,       // 동영상 요청
            VideoOpen = 0x4,         // 동영상 열림
            VideoLoading = 0x8,      // 동영상 로딩중
            ErrorOccured = 0x10,      // 에러 발생
            PauseApp = ErrorOccured,    // 앱 종료, PauseApp 이면 ErrorOccured에서 다 처리됨.
        }

        // 광고 위치별 타입
        public enum AdUnitType
        {
            None = 0,                // 광고 타입 없음.

            ShopArenaTicket = 1,    // 아레나 정찰 상점 이용견적서 광고
            ShopEnergy = 2,         // 통신회사 상점 백트와 회선 광고
            ShopGold = 3,           // 자금줄 상점 자산융자 광고
            ShopWeirdRefresh = 4,   // 이상한 상점 리프레쉬 광고

            MailExp = 5,            // 우편함 경험치 광고
            MailCapture = 6,        // 우편함 몬스터 획득 광고

            MonsterShop = 7,        // 몬스터 상점

            LobbyNezz = 8,          // 로비 넬즈 광고

            TestReward = 9,         // 테스트 리워드 광고
        }

        // 광고 이벤트 델리게이트
        public delegate void OnVideoClosed(AdUnitType adType, bool isError);
        public delegate void OnVideoError();
        public delegate void OnVideoRewarded(AdUnitType adType, string rewardType);

        // 광고 이벤트 델리게이트 핸들러
        public OnVideoRewarded SetOnVideoRewarded = (adType, rewardType) => { };
        /// <summary>
        /// Every call site in this class passes _rewarded as the second argument, which says
        /// whether the reward event fired before the close.
        /// </summary>
        public OnVideoClosed SetOnVideoClosed = (adType, isRewarded) => { };
        public OnVideoError SetOnVideoError = () => { };

        // 광고 아이디
        private const string AD_APP_ID = "YOUR_ADMOB_APP_ID";

        private const string AD_UNIT_SHOP_ARENATICKET = "YOUR_AD_UNIT_ID_SHOP_ARENATICKET";   // 아레나 정찰 상점 이용견적서 광고
        private const string AD_UNIT_SHOP_ENERGY = "YOUR_AD_UNIT_ID_SHOP_ENERGY";        // 통신회사 상점 백트와 회선 광고
        private const string AD_UNIT_SHOP_GOLD = "YOUR_AD_UNIT_ID_SHOP_GOLD";          // 자금줄 상점 자산융자 광고
        private const string AD_UNIT_SHOP_WEIRD_REFRESH = "YOUR_AD_UNIT_ID_SHOP_WEIRD_REFRESH"; // 이상한 상점 리프레쉬 광고

        private const string AD_UNIT_MAIL_EXP = "YOUR_AD_UNIT_ID_MAIL_EXP";           // 우편함 경험치 광고
        private const string AD_UNIT_MAIL_CAPTURE = "YOUR_AD_UNIT_ID_MAIL_CAPTURE";       // 우편함 몬스터 획득 광고

        private const string AD_UNIT_MONSTER_SHOP = "YOUR_AD_UNIT_ID_MONSTER_SHOP";       // 몬스터 상점 광고

        private const string AD_UNIT_LOBBY_NEZZ = "";   // 로비 넬즈 광고

        #region Ad Test Unit Id
        private const string AD_UNIT_TEST_BANNER = "ca-app-pub-3940256099942544/6300978111";
        private const string AD_UNIT_TEST_REWARDVIDEO = "ca-app-pub-3940256099942544/5224354917";

        /// <summary>
        /// Holds an OR of AdState bits, for example AdInit|RequestShow = 0x3.
        /// </summary>
        private int _adStatus;                                 // 광고 상태 비트관리를 위한 변수 

        /// <summary>
        /// The placement of the ad currently being shown; the close and reward events report it,
        /// because the SDK events carry no placement.
        /// </summary>
        private AdUnitType _reqAdType;
        private bool _rewarded;

        /// <summary>
        /// Maps each placement to its latest RewardedAd. A null value means no ad has been
        /// requested for that placement since the last clear.
        /// </summary>
        private Dictionary<AdUnitType, RewardedAd> _assocUnitType2Ad = new Dictionary<AdUnitType, RewardedAd>();

        #endregion

        #region Banner Section
        BannerView bannerView;
        #endregion

        // 종료시 이벤트 해제
        private void OnDestroy() {
            // Cleanup runs only if Init completed, so destroying an uninitialised manager does
            // nothing.
            if (IsStatusOn(AdState.AdInit)) {
                OnDisableManager();
                RemoveAdStatus(AdState.AdInit);
            }
        }

        public override void Init() {
            string appId = AD_APP_ID;
            // The guard keeps the dictionary Adds below from throwing on duplicate keys if Init is
            // called twice. OnEnableManager zeroes _adStatus, and the AdInit bit is set only after
            // that, so the bit survives.
            if (false == IsStatusOn(AdState.AdInit)) {
                CloverLog.Log("####> AdManager. Init Admob");

                // 초기화
                MobileAds.Initialize((InitializationStatus obj) => {
                    CloverLog.Log("####> AdManager. Finished Init Admob");
                });

                _assocUnitType2Ad.Add(AdUnitType.ShopArenaTicket, null);
                _assocUnitType2Ad.Add(AdUnitType.ShopEnergy, null);
                _assocUnitType2Ad.Add(AdUnitType.ShopGold, null);
                _assocUnitType2Ad.Add(AdUnitType.ShopWeirdRefresh, null);

                _assocUnitType2Ad.Add(AdUnitType.MailExp, null);
                _assocUnitType2Ad.Add(AdUnitType.MailCapture, null);

                _assocUnitType2Ad.Add(AdUnitType.MonsterShop, null);

                _assocUnitType2Ad.Add(AdUnitType.LobbyNezz, null);

                _assocUnitType2Ad.Add(AdUnitType.TestReward, null);

                CloverLog.Log("####> AdManager Called Init Admob");

                _reqAdType = AdUnitType.None;

                // 광고 설정
                OnEnableManager();
            }

            // 광고 초기화 상태로 변경
            AddAdStatus(AdState.AdInit);
        }

        #region Cache Reward Ad

        /// <summary>
        /// On the dev server, each Cache/Show pair switches to the TestReward unit. Callbacks then
        /// report TestReward rather than the shop placement.
        /// </summary>
        public void CacheRewardVideoShopArenaTicket() {
            if (LoginManager.instance.IsDevServer) {
                CacheRewardVideoTest();
            } else {
                RequestRewardVideo(AdUnitType.ShopArenaTicket);
            }
        }

        public void CacheRewardVideoShopEnergy() {
            if (LoginManager.instance.IsDevServer) {
                CacheRewardVideoTest();
            } else {
                RequestRewardVideo(AdUnitType.ShopEnergy);
            }
        }

        public void CacheRewardVideoShopGold() {
            if (LoginManager.instance.IsDevServer) {
                CacheRewardVideoTest();
            } else {
                RequestRewardVideo(AdUnitType.ShopGold);
            }
        }

        public void CacheRewardVideoShopWeirdRefresh() {
            if (LoginManager.instance.IsDevServer) {
                CacheRewardVideoTest();
            } else {
                RequestRewardVideo(AdUnitType.ShopWeirdRefresh);
            }
        }

        public void CacheRewardVideoMonsterShop() {
            if (LoginManager.instance.IsDevServer) {
                CacheRewardVideoTest();
            } else {
                RequestRewardVideo(AdUnitType.MonsterShop);
            }
        }

        /// <summary>
        /// Loads the test rewarded unit under the TestReward key.
        /// </summary>
        public void CacheRewardVideoTest() {
            RequestRewardVideo(AdUnitType.TestReward);
        }

        #endregion

        #region Show Reward Ad

        public void ShowRewardVideoShopArenaTicket() {            
            if (LoginManager.instance.IsDevServer) {
                ShowRewardVideoTest();
            }
            else {
                StartCoroutine(coShowRewardVideo(AdUnitType.ShopArenaTicket));
            }
        }

        public void ShowRewardVideoShopEnergy() {
            if (LoginManager.instance.IsDevServer) {
                ShowRewardVideoTest();
            }
            else {
                StartCoroutine(coShowRewardVideo(AdUnitType.ShopEnergy));
            }
        }

        public void ShowRewardVideoShopGold() {
            if (LoginManager.instance.IsDevServer) {
                ShowRewardVideoTest();
            }
            else {
                StartCoroutine(coShowRewardVideo(AdUnitType.ShopGold));
            }
        }

        public void ShowRewardVideoShopWeirdRefresh() {
            if (LoginManager.instance.IsDevServer) {
                ShowRewardVideoTest();
            }
            else {
                StartCoroutine(coShowRewardVideo(AdUnitType.ShopWeirdRefresh));
            }
        }

        public void ShowRewardVideoMonsterShop() {
            if (LoginManager.instance.IsDevServer) {
                ShowRewardVideoTest();
            }
            else {
                StartCoroutine(coShowRewardVideo(AdUnitType.MonsterShop));
            }
        }

        public void ShowRewardVideoTest() {
            StartCoroutine(coShowRewardVideo(AdUnitType.TestReward));
        }

        // 리워드 광고 표시
        private IEnumerator coShowRewardVideo(AdUnitType adType) {
            // Seconds spent waiting for the load, accumulated from frame deltas.
            float delta = 0;

            // The RequestShow bit allows only one show flow at a time; a second call while one is
            // running exits immediately.
            if (IsStatusOn(AdState.RequestShow)) { yield break; }
            AddAdStatus(AdState.RequestShow);

            // The panel is shown only if none is already up, and it is hidden at the end only if
            // one remains, so this flow adds at most one layer.
            if (LoadingPanel.StackCount == 0) {
                LoadingPanel.Show(true);
            }

            CloverLog.Log("####> AdManager. Request Show Video");
            // VideoLoading is a single bit shared by every placement. While any placement is
            // loading, no new request is made here and the loop below only waits.
            if (false == IsStatusOn(AdState.VideoLoading) && false == IsLoadedRewardVideo(adType)) {
                RequestRewardVideo(adType);
            }

            // The timeout comes from the server setting when it exists and otherwise defaults to
            // 10 seconds. At 60 fps, 10 seconds is roughly 600 frames of polling.
            Protocol.MsgSetting setTimeout = GameDataManager.GetSetting("reward.video.load.timeout", false);
            float reqTimeout = (setTimeout == null) ? 10 : setTimeout.v_float;
            // Polls once per frame until the ad reports loaded or the timeout passes.
            while (delta < reqTimeout && !IsLoadedRewardVideo(adType)) {

                delta += Time.deltaTime;
                yield return null;
            }


            // _reqAdType and _rewarded are set before Show because the open, reward and close
            // events read them.
            if (IsLoadedRewardVideo(adType)) {
                CloverLog.Log("####> AdManager. Show Video");
                _reqAdType = adType;
                _rewarded = false;
                _assocUnitType2Ad[adType].Show();
            } else {
                if (SetOnVideoError != null) {
                    SetOnVideoError();
                }

                // If an internal load error or a pause was flagged, every cached ad is dropped.
                // The next request then rebuilds the entry, since RequestRewardVideo re-adds
                // missing keys.
                if (IsStatusOn(AdState.ErrorOccured)) {
                    _assocUnitType2Ad.Clear();
                    RemoveAdStatus(AdState.ErrorOccured);
                }
            }

            if (LoadingPanel.StackCount > 0) {
                LoadingPanel.Hide();
            }

            // Clearing this bit lets the next show request run.
            RemoveAdStatus(AdState.RequestShow);
        }

        // 리워드 광고 생성
        private void RequestRewardVideo(AdUnitType adType) {
            // Keeps the indexer below from throwing for placements that Init did not register.
            if (false == _assocUnitType2Ad.ContainsKey(adType)) {
                _assocUnitType2Ad.Add(adType, null);
            }

            string adUnitId = GetAdUnitId(adType);

            // An already loaded ad is kept as is. Otherwise a fresh RewardedAd replaces the entry,
            // so handlers are attached only to the new object.
            if (!IsLoadedRewardVideo(adType)) {
                _assocUnitType2Ad[adType] = new RewardedAd(adUnitId);
                var curRewarded = _assocUnitType2Ad[adType];

                if (curRewarded != null) {
                    curRewarded.OnAdLoaded += OnRewardedAdLoaded;
                    curRewarded.OnAdFailedToLoad += OnRewardedAdFailedToLoad;
                    curRewarded.OnAdOpening += OnRewardedAdOpening;
                    curRewarded.OnAdFailedToShow += OnRewardedAdFailedToShow;
                    curRewarded.OnAdClosed += OnRewardedAdClosed;
                    curRewarded.OnUserEarnedReward += OnUserEarnedReward;

                    // VideoLoading is cleared again by the loaded, failed-to-load or opening
                    // handler.
                    AdRequest request = new AdRequest.Builder().Build();
                    curRewarded.LoadAd(request);
                    CloverLog.Log("####> AdManager.load video");

                    // 로딩중 상태 추가
                    AddAdStatus(AdState.VideoLoading);
                }
            }
        }

        // 리워드 광고 로드 여부 확인
        private bool IsLoadedRewardVideo(AdUnitType adType) {
            RewardedAd ad = null;
            // Returns false when the key is missing, the entry is null, or the SDK says the ad is
            // not loaded yet.
            return _assocUnitType2Ad.TryGetValue(adType, out ad) && ad != null && ad.IsLoaded();
        }

        #endregion

        #region Ad Status System
        // 광고 상태값 증가
        private void AddAdStatus(AdState adStat) {
            if (AdState.None != adStat) {
                // None is ignored because it has no bits to set. Example: 0x1 | 0x2 gives 0x3.
                _adStatus |= (int)adStat;
            }
        }

        // 광고 상태값 제거
        private void RemoveAdStatus(AdState adStat) {
            if (AdState.None != adStat) {
                // Example: 0x3 & ~0x2 gives 0x1, which clears RequestShow and leaves AdInit set.
                _adStatus &= ~((int)adStat);
            }
        }

        // 광고 상태 여부
        private bool IsStatusOn(AdState adStat) {
            int iAdStat = (int)adStat;
            // True if any bit of adStat is set; for single-bit states that means the state is on.
            return ((_adStatus & iAdStat) != 0);
        }

        #endregion

        // 테스트용 배너 광고 요청
        public void RequestTestBanner() {
            string adUnitId = AD_UNIT_TEST_BANNER;
            this.bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
            AdRequest request = new AdRequest.Builder().AddTestDevice("YOUR_TEST_DEVICE_ID").Build();
            bannerView.LoadAd(request);
        }

        #region Unit ID Control
        private void OnEnableManager() {
            // Wipes every status bit, including any leftover error or loading flags.
            _adStatus = 0;
        }

        private void OnDisableManager() {
            // The delegates become null here, which is why every invocation in this class checks
            // for null first.
            _assocUnitType2Ad.Clear();
            SetOnVideoRewarded = null;
            SetOnVideoClosed = null;
            SetOnVideoError = null;
        }

        private string GetAdUnitId(AdUnitType adType) {
            // Returned unchanged for placements with no case, including None, after the error is
            // logged.
            string adUnitId = "unexpected_id";
            switch (adType) {
                case AdUnitType.ShopArenaTicket: adUnitId = AD_UNIT_SHOP_ARENATICKET; break;
                case AdUnitType.ShopEnergy: adUnitId = AD_UNIT_SHOP_ENERGY; break;
                case AdUnitType.ShopGold: adUnitId = AD_UNIT_SHOP_GOLD; break;
                case AdUnitType.ShopWeirdRefresh: adUnitId = AD_UNIT_SHOP_WEIRD_REFRESH; break;

                case AdUnitType.MailExp: adUnitId = AD_UNIT_MAIL_EXP; break;
                case AdUnitType.MailCapture: adUnitId = AD_UNIT_MAIL_CAPTURE; break;

                case AdUnitType.MonsterShop: adUnitId = AD_UNIT_MONSTER_SHOP; break;

                case AdUnitType.LobbyNezz: adUnitId = string.Empty; break;

                case AdUnitType.TestReward: adUnitId = AD_UNIT_TEST_REWARDVIDEO; break;
                default: CloverLog.LogError("Unit ID error!! : " + adUnitId + " / " + adType.ToString()); break;
            }
            return adUnitId;
        }
        #endregion

        #region Ad Event Handler
        // 백그라운드로 나갔다가 돌아왔을 시 보상 지급 체크
        public void QueryForReward() {
            CloverLog.Log("####> resume game");
            // When the close event arrived while the error/pause bit was set, OnRewardedAdClosed
            // skipped its work. This block finishes it: it reports the close with the stored
            // reward flag, reloads the placement and resets the state.
            if (IsStatusOn(AdState.ErrorOccured)) {
                if (IsStatusOn(AdState.VideoOpen)) {
                    CloverLog.Log("####> Query for reward");
                    if (SetOnVideoClosed != null) {
                        SetOnVideoClosed(_reqAdType, _rewarded);
                    }

                    // Requesting again right after the close prepares the next ad for the same
                    // placement.
                    RequestRewardVideo(_reqAdType);

                    _reqAdType = AdUnitType.None;
                    _rewarded = false;

                    RemoveAdStatus(AdState.VideoOpen);
                }
            }
            // The bit is cleared on every resume, whether or not a video was open.
            RemoveAdStatus(AdState.ErrorOccured);
        }

        // 백그라운드로 나갈 때
        public void PauseReward() {
            CloverLog.Log("####> PauseReward");
            // Sets the shared 0x10 bit, which makes OnRewardedAdClosed defer its handling to
            // QueryForReward.
            AddAdStatus(AdState.ErrorOccured);
        }

        void OnApplicationPause(bool pauseStatus) {
            // True when the app goes to the background and false when it returns; the two calls
            // toggle the ErrorOccured bit around that gap.
            if (pauseStatus) {
                AdManager.instance.PauseReward();
            } else {
                AdManager.instance.QueryForReward();
            }
        }

        // 리워드 광고 로딩 완료
        public void OnRewardedAdLoaded(object sender, System.EventArgs args) {
            // Hides a loading panel left up by a show request.
            CloverLog.Log("####> OnRewardedAdLoaded event received");

            if (LoadingPanel.StackCount > 0) {
                LoadingPanel.Hide();
            }

            // 로딩중 상태 제거
            RemoveAdStatus(AdState.VideoLoading);
        }

        // 리워드 광고 로딩 실패
        public void OnRewardedAdFailedToLoad(object sender, AdErrorEventArgs args) {
            CloverLog.Log("####> OnRewardedAdFailedToLoad event received with message: " + args.Message);

            // admob 내부 오류일경우 오류 발생으로 간주
            if (args.Message.ToLower().Contains("internal error")) {
                AddAdStatus(AdState.ErrorOccured);
            }

            // 로딩중 상태 제거
            RemoveAdStatus(AdState.VideoLoading);
        }

        // 리워드 광고 오픈
        public void OnRewardedAdOpening(object sender, System.EventArgs args) {
            CloverLog.Log("####> OnRewardedAdOpening event received");
            // Reset again at open so that a reward can only come from this showing.
            _rewarded = false;            
            AddAdStatus(AdState.VideoOpen);

            // 로딩중 상태 제거
            RemoveAdStatus(AdState.VideoLoading);
        }

        // 리워드 광고 보여주기 실패
        public void OnRewardedAdFailedToShow(object sender, AdErrorEventArgs args) {
            CloverLog.Log("####> OnRewardedAdFailedToShow event received with message: " + args.Message);

            // Reports the failure as a close with the current reward flag. VideoOpen and
            // _reqAdType are left unchanged here.
            if (SetOnVideoClosed != null) {
                SetOnVideoClosed(_reqAdType, _rewarded);
            }
        }

        // 리워드 광고 닫힘
        public void OnRewardedAdClosed(object sender, System.EventArgs args) {
            CloverLog.Log("####> OnRewardedAdClosed event received");

            // While the error/pause bit is set, nothing is done here; QueryForReward does the
            // close handling on resume.
            if (IsStatusOn(AdState.ErrorOccured)) {
                return;
            } else {
                if (SetOnVideoClosed != null) {
                    SetOnVideoClosed(_reqAdType, _rewarded);
                }

                // This call must run before _reqAdType is reset below, or it would request the
                // None placement.
                RequestRewardVideo(_reqAdType);

                _reqAdType = AdUnitType.None;
                _rewarded = false;

                RemoveAdStatus(AdState.VideoOpen);
            }
        }

        // 리워드 광고 보상
        public void OnUserEarnedReward(object sender, Reward args) {
            string type = args.Type;
            double amount = args.Amount;
            CloverLog.Log("####> OnUserEarnedReward event received for " + amount.ToString() + " " + type);
            // Setting this flag makes the later close callback report the video as rewarded.
            _rewarded = true;

            if (SetOnVideoRewarded != null) {
                // Only the reward type string is forwarded; the amount is logged but not passed
                // on.
                SetOnVideoRewarded(_reqAdType, type);
            }
        }

        #endregion
    }
}
