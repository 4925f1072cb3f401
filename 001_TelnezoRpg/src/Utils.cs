using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;

using TelnezoRpg;

public class Utils
{
	/// <summary>
	/// The steps of an equipment's effect slot that its tier has reached: a slot opens every 5 tiers
	/// (Main at tier 1, Sub1 at tier 6, …) and each tier after it raises it one step, so these are the
	/// indices 0 to 4 into the slot's optional effect values.
	/// </summary>
	public static List<uint> GetEquipAdditionalEffects(Protocol.MsgUserEquip ue, Protocol.EquipEffectType eet)
	{
		List<uint> steps = new List<uint>();
		uint first = (uint)eet * 5 + 1;
		for (uint tier = first; tier <= ue.tier && tier < first + 5; tier++)
		{
			steps.Add(tier - first);
		}
		return steps;
	}

	/// <summary>The effect slot at an index (0 is Main).</summary>
	public static Protocol.EquipEffectType ConvertIntToEquipEffectType(int index)
	{
		return (Protocol.EquipEffectType)index;
	}

	/// <summary>Unlocked equipment before locked.</summary>
	public static int CompareUserEquipByUnLocked(Protocol.MsgUserEquip x, Protocol.MsgUserEquip y)
	{
		return x.locked.CompareTo(y.locked);
	}

	/// <summary>True when two floats differ by less than a ten-thousandth.</summary>
	public static bool IsEqual(float a, float b)
	{
		return Math.Abs(a - b) < 0.0001f;
	}

	/// <summary>The root that 3D effects shown over the UI are put under.</summary>
	public static Transform UIEffectRoot()
	{
		return GlobalGOHolder.ThreeDRoot.transform;
	}

	static Dialog.deleDialogMsg instantShopListener;
	static Dialog.deleDialogMsg extendInvenListener;
		
	private delegate int CaclUserQuestOrderDelegate(Protocol.MsgUserQuest Q);
	private delegate int CaclQuestOrderDelegate(Protocol.MsgQuest Q);
	
	static CaclUserQuestOrderDelegate calcuUserQuestOrder;
	static CaclQuestOrderDelegate calcQuestOrder;

	
	/// <summary>
	/// The "#,###" pattern prints nothing for zero, so a uint 0 is mapped to "0" here. Only uint is
	/// checked; a zero of any other numeric type still goes through the pattern.
	/// </summary>
	public static string ToCurrency(object val)
	{
		if(typeof(uint) == val.GetType() && (uint)val == 0)
			return "0";
		
		return string.Format("{0:#,###}", val);
	}
	// 숫자 포멧에 맞게 문자열을 출력
	public static string ToCashCurrency(CloverLib.CloverIAP.ProductInfo pi) {
		string price = pi.readablePrice;

		// Only KRW prices are rebuilt from the numeric value and scaled by 1.1, e.g. "1000"
		// becomes "1,100". Every other currency keeps the store's readable text, and so does a KRW
		// value that fails to parse.
		if (pi.currencyCode.Equals("KRW")) {
			double val;
			if (Double.TryParse(pi.valuePrice, out val)) {
				val *= 1.1;
				// "#,##0.##" keeps at least one digit and at most two decimals, so 1100.0 prints
				// as "1,100".
				price = string.Format("{0:#,##0.##}", val);
			}
		}

		return price;
	}

	// DB 에 적혀있는 weight값에 따른 랜덤 index.
	public static int GetWeightedRandomIdx(List<float> l)
	{
		float totalWeight = 0;

		l.ForEach(v => totalWeight += v);

		float rnd = UnityEngine.Random.Range(0, totalWeight);

		for (int i = 0; i < l.Count; i++) 
		{
			// The "<=" makes a draw exactly on a boundary go to the lower index.
			if(rnd <= l[i])
			{
				return i;
			}

			rnd -= l[i];
		}

		// Reached only if float rounding leaves a remainder above the last weight; the last index
		// absorbs it.
		return l.Count - 1;
	}

	// 시작값과 끝값 사이에서의 랜덤값 반환

	/// <summary>Whether the flag's bits are all set in the value.</summary>
	public static bool IsMask<T>(T flag, T value) where T : System.Enum
	{
		return value.HasFlag(flag);
	}

	/// <summary>Whether the uid is one of the gem uids (bought, rewarded by a clan or free).</summary>
	public static bool IsGem(Protocol.SpecialUid uid)
	{
		return uid == Protocol.SpecialUid.Gem || uid == Protocol.SpecialUid.Clan_Reward_Gem || uid == Protocol.SpecialUid.Clan_Reward_Free_Gem;
	}

	public static bool IsRandomBetween(float start, float end, float val)
	{
		float rnd = UnityEngine.Random.Range(start, end);

		if(rnd <= val)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Integer division truncates toward zero, so the result takes the sign of x: Modulus(-7, 3) is
	/// -7 - (-2 * 3) = -1. A y of zero throws DivideByZeroException.
	/// </summary>
	public static int Modulus (int x, int y)
	{
		return x - (x / y) * y;
	}

	public static long Modulus (long x, long y)
	{
		return x - (x / y) * y;
	}
	
	/// <summary>
	/// The font is loaded from the "common" asset bundle. Until that bundle is loaded the label is
	/// left untouched and false is returned.
	/// </summary>
	public static bool ChangeFontToGameFont(UILabel label)
	{
		if (!MonoBehaviourSingleton<Clover.DownloadManager>.instance.IsLoadedAssetBundle("common")) {
			return false;
		}

		Font newFont = (Font)MonoBehaviourSingleton<ResourceManager> .instance.Load(SettingDataManager.instance.FontName, typeof(Font));
		
		if(newFont != null) {
			label.trueTypeFont = newFont;

			return true;
		}
		
		return false;
	}
	
	public static string ReplaceNewLine(string s, string strReplace = " ")
	{
		return s.Replace("\n", strReplace);
	}

	/// <summary>The camera that draws the UI.</summary>
	public static Camera FindUICam()
	{
		return GlobalGOHolder.UICamera.GetComponent<Camera>();
	}

	/// <summary>
	/// Places a 3D effect where a UI position shows on the UI camera (plus offset), after a frame so
	/// the UI has been laid out; keepFollowing keeps it there every frame while it lives.
	/// </summary>
	public static System.Collections.IEnumerator CorrectPosition(GameObject go, Camera uiCam, Vector3 uiPosition, Vector3 offset = default(Vector3), bool keepFollowing = true)
	{
		do
		{
			yield return null;
			if (go == null || uiCam == null)
			{
				yield break;
			}
			Camera main = GlobalGOHolder.MainCamera.GetComponent<Camera>();
			Vector3 screen = uiCam.WorldToScreenPoint(uiPosition);
			go.transform.position = main.ScreenToWorldPoint(screen) + offset;
		} while (keepFollowing);
	}

	public static bool IsRandomBetweenZeroAndOne(float val)
	{
		return IsRandomBetween(0, 1, val);
	}

	//Result코드에 따른 공통 처리
	public static void ShowCommonErrorDialog(Protocol.Result resCode)
	{		
		if (resCode == Protocol.Result.ERROR_USER_GEM_INSUFFICIENT)
		{
			GoGemShopWithConfirmDialog();
		}
		else if (resCode == Protocol.Result.ERROR_USER_GOLD_INSUFFICIENT)
		{
			// Test servers show a raw message with no shop, so a gold shortage there does not open
			// a purchase flow.
			if (Production.selectedServerType == LoginManager.ServerType.Test) {
				DlgMessageBox.Create ("Result.ErrorUserGoldInsufficient. Please say current step to jdoe", DlgMessageBox.MsgBoxType.Confirm);
			}
			else {
				GoGoldShopWithConfirmDialog();				
			}
		}
		else if (resCode == Protocol.Result.BONUS_USER_MONSTER_INVEN_FULL)
		{
			if (UserDataManager.instance.IsMonsterInvenMaxUpgraded) {
				DlgMessageBox box = DlgMessageBox.Create(StringTable.Get("ustr.dlg.monster.need.manage.monster.inven"), DlgMessageBox.MsgBoxType.Confirm);
			}
			else {
				ShowExtendMonsterInvenDialog();
			}
		}
		else if (resCode == Protocol.Result.ERROR_USER_ENERGY_SHORT)
		{
			GoEnergyShopWithConfirmDialog(StringTable.Get("ustr.dlg.instant.shop.no.energy.want.to.buy"));
		}
		else if (resCode == Protocol.Result.ERROR_USER_ARENA_TICKET_SHORT)
		{
			GoArenaTicketShopWithConfirmDialog(StringTable.Get("ustr.dlg.instant.shop.no.league.ticket.want.to.buy"));
		}
		else if (resCode == Protocol.Result.ERROR_USER_ITEM_EXCEED)
		{
			DlgMessageBox.Create(StringTable.Get("ustr.dlg.shop.rune.slot.exceed"), DlgMessageBox.MsgBoxType.Confirm);			
		}
		else if (resCode == Protocol.Result.ERROR_USER_RETAIN_ITEM_EXCEED)
		{
			DlgMessageBox.Create(StringTable.Get("ustr.err.item.retain.exceed"), DlgMessageBox.MsgBoxType.Confirm);			
		}
		else if (resCode == Protocol.Result.ERROR_USER_OREGINSOURCE_EXCEED)
		{
			DlgMessageBox.Create(StringTable.Get("ustr.dlg.shop.beyond.stone.slot.exceed"), DlgMessageBox.MsgBoxType.Confirm);			
		}
		else if (resCode == Protocol.Result.ERROR_USER_MONSTER_UID_NOT_EXIST)
		{
			DlgMessageBox.Create(StringTable.Get("ustr.err.user.monster.not.exist"), DlgMessageBox.MsgBoxType.Confirm);						
		}
		else if (resCode == Protocol.Result.ERROR_USER_ARENA_POINT_SHORT)
		{
			DlgMessageBox.Create(StringTable.Get("ustr.dlg.shop.no.arena.point.want.to.move"), DlgMessageBox.MsgBoxType.Confirm);						
		}		
		else if (resCode == Protocol.Result.ERROR_DUNGEON_TICKET_SHORT)
		{
			DlgMessageBox.Create(StringTable.Get("ustr.err.dungeon.ticket.insufficient"), DlgMessageBox.MsgBoxType.Confirm);						
		}		
		else if (resCode == Protocol.Result.ERROR_INET_USER_ENOTHER_PLACE_EXIST) 
		{
			// The client is marked unavailable before the dialog appears, and logout runs only
			// once the player confirms it.
			Client.instance.SetAvailable(false);
			
			Dialog box = DlgMessageBox.Create(StringTable.Get("str.err.logged.in.another.device"), DlgMessageBox.MsgBoxType.Confirm);
			box.SetOnDialogMsg = (dlgMsg) => {
				MonoBehaviourSingleton<LoginManager>.instance.Logout(false); 
			};
		}			
		else
		{
			Client.instance.SetAvailable(false);
			
			// The numeric result code is appended so that an unknown failure can be identified
			// from a screenshot.
			Dialog box = DlgMessageBox.Create(StringTable.Get("ustr.err.network.error.restart") + string.Format("Err Code:{0}",(uint)resCode ), DlgMessageBox.MsgBoxType.Confirm);
			box.SetOnDialogMsg = (dlgMsg) => { MonoBehaviourSingleton<LoginManager>.instance.Logout(false); };
		}		
	}
		
	/// <summary>
	/// Shows the instant gold purchase when the deficit can be covered by at most the configured
	/// gem count, and otherwise falls back to the gold shop.
	/// </summary>
	public static void GoldInstantBuyOrShop(string title, uint deficiency, string msg = null, bool useCustomMsgForInstantGoldPopup = false)
	{
		List<uint> instant_gold_buy_lists = GameDataManager.instance.GetShopItemByCategoryType (Protocol.MsgShopItem.CategoryType.INSTANT_BUY, Protocol.MsgShopItem.WhereType.GLOBAL_SHOP);
		// Uses the first instant-buy item in the global shop; this list must not be empty.
		Protocol.MsgShopItem shopInfo = GameDataManager.instance.GetShopItem (instant_gold_buy_lists[0]);
		
		int gold_per_cash = shopInfo.value_data;
		// Gems needed are rounded up, e.g. a deficit of 250 at 100 gold per gem needs 3 gems.
		// value_data must not be zero.
		int needToBuyGemCount = Mathf.CeilToInt((float)deficiency / gold_per_cash);
		int maxGemInstantBuyCount = GameDataManager.GetSetting("max.gem.instant.buy").v_int;
		
		if (needToBuyGemCount > maxGemInstantBuyCount) {
			// With a custom message the shop receives an empty string, so it shows its default
			// gold text instead of the custom one.
			GoGoldShopWithConfirmDialog(!useCustomMsgForInstantGoldPopup ? msg : string.Empty);
		}
		else
		{	
			// Unless the caller asks for a custom message, the title and message passed in are
			// replaced by the stock instant-gold strings.
			if( false == useCustomMsgForInstantGoldPopup)
			{
				title = StringTable.Get("ustr.common.ui.instant.gold.buy.title");
				msg = StringTable.Get("ustr.common.ui.instant.gold.buy.desc");
			}	
			
			DlgInstantGoldPopup.Create (shopInfo, needToBuyGemCount, deficiency, title, msg);
		}
	}

	/// <summary>
	/// For a price the server refused for want of gold: the instant gold purchase for what the
	/// user's gold lacks of it, or the gold shop when the client's gold still covers it.
	/// </summary>
	public static void GoldInstantBuyOrShopForPrice(string title, uint price, string msg = null)
	{
		uint ownedGold = UserDataManager.instance.User.Gold;
		if (ownedGold < price)
		{
			GoldInstantBuyOrShop(title, price - ownedGold, msg);
		}
		else
		{
			GoGoldShopWithConfirmDialog(msg);
		}
	}
	
	#region Sort Functions
	/// <summary>Clan versus clan candidates, the best last season's score first.</summary>
	public static int CompareCVCCandidateMemberByLastSeasonScore(Protocol.MsgCVCCandidateMember m1, Protocol.MsgCVCCandidateMember m2)
	{
		return m2.last_season_score.CompareTo(m1.last_season_score);
	}

	/// <summary>Clan versus clan members, the best last season's score first.</summary>
	public static int CompareUserCVCMemberByLastSeasonScore(Protocol.MsgUserCVCMember m1, Protocol.MsgUserCVCMember m2)
	{
		return m2.last_season_score.CompareTo(m1.last_season_score);
	}

	// Function Desc: 몬스터 목록 '최강 순' 비교 함수
	// 비교 조건:  최강 순
	//  1. 몬스터 ATK (내림차순)
	//  2. 등급 (내림차순)
	//  3. 스탯 타입 ( HP-ATK-DEF 순)
	//  4. 레벨 (내림차순)
	//  5. 속성 (ㅁㅋㅆ 순)
	//  6. 몬스터 획득 시간 (내림차순)
	public static int CompareMonsterAtk(Protocol.MsgUserMonster umon1, Protocol.MsgUserMonster umon2)
	{		
		// Rune bonuses are recomputed on every comparison, so sorting a large list repeats this
		// work for each pair.
		RuneHelper.ApplyRuneEffect rune1ApplyEffect = RuneHelper.ApplyRuneToMonster(umon1);
		RuneHelper.ApplyRuneEffect rune2ApplyEffect = RuneHelper.ApplyRuneToMonster(umon2);
		
		float mon1Attack = umon1.AttackValue() + rune1ApplyEffect.attack.Value;
		float mon2Attack = umon2.AttackValue() + rune2ApplyEffect.attack.Value;
		
		//1. 전투력
		if (mon1Attack > mon2Attack) {
			return -1;
		}
		else if (mon1Attack < mon2Attack) {
			return 1;
		}
		
		//2. 등급 (높>낮)
		if (umon1.grade > umon2.grade) {
			return -1;
		}
		else if (umon1.grade < umon2.grade) {
			return 1;
		}
		
		//3. 스텟 타입
		if (umon1.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_ATTACK && umon2.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_HEALTH) {
			return -1;
		}
		else if (umon1.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_HEALTH && umon2.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_ATTACK) {
			return 1;
		}
		
		//4. 레벨(높>낮)
		if (umon1.lev > umon2.lev) {
			return -1;
		}
		else if (umon1.lev < umon2.lev) {
			return 1;
		}
		
		//5. 속성(ㅁㅋㅆ 순)
		Protocol.MsgMonster monInfo1 = GameDataManager.instance.GetMonster(umon1.monster_uid);
		Protocol.MsgMonster monInfo2 = GameDataManager.instance.GetMonster(umon2.monster_uid);
		
		// Element sorts ascending by its enum value, unlike the other keys, which sort descending.
		if (monInfo1.element < monInfo2.element) {
			return -1;
		}
		else if (monInfo1.element > monInfo2.element) {
			return 1;
		}		
					
		//6. 몬스터 획득 시간(최근이 우선, 높>낮)
		if (umon1.create_date > umon2.create_date) {
			return -1;
		}
		else if (umon1.create_date < umon2.create_date) {
			return 1;
		}
		
		return 0;		
	}
	
	// Function Desc: 몬스터 목록 '속성 순' 비교 함수
	// 비교 조건:  속성 순
	//  1. 속성(ㅁㅋㅆ 순)
	//  2. 등급 (내림차순)
	//  3. 스탯 타입 ( HP-ATK-DEF 순)
	//  4. 레벨 (내림차순)
	//  5. 진화 (내림차순)
	//  6. 복제 (내림차순)
	//  7. 몬스터 전투력 (내림차순)
	//  8. 몬스터 획득 시간 (내림차순)
	public static int CompareMonsterElement(Protocol.MsgUserMonster umon1, Protocol.MsgUserMonster umon2)
	{
		Protocol.MsgMonster monInfo1 = GameDataManager.instance.GetMonster(umon1.monster_uid);
		Protocol.MsgMonster monInfo2 = GameDataManager.instance.GetMonster(umon2.monster_uid);
		
		//1. 속성(ㅁㅋㅆ 순)
		if (monInfo1.element < monInfo2.element) {
			return -1;
		}
		else if (monInfo1.element > monInfo2.element) {
			return 1;
		}		
		
		//2. 등급
		if (umon1.grade > umon2.grade) {
			return -1;
		}
		else if (umon1.grade < umon2.grade) {
			return 1;
		}
		

		//3. 스탯 타입
		if (umon1.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_ATTACK && umon2.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_HEALTH) {
			return -1;
		}
		else if (umon1.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_HEALTH && umon2.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_ATTACK) {
			return 1;
		}
		
		//4. 레벨
		if (umon1.lev > umon2.lev) {
			return -1;
		}
		else if (umon1.lev < umon2.lev) {
			return 1;
		}
		
		//5. 진화
		if (monInfo1.evolution > monInfo2.evolution) {
			return -1;
		}
		else if (monInfo1.evolution < monInfo2.evolution) {
			return 1;
		}	
		
		//6. 복제
		if (umon1.pasted_count > umon2.pasted_count) {
			return -1;
		}
		else if (umon1.pasted_count < umon2.pasted_count) {
			return 1;
		}			
		
		//7. 몬스터 전투력		
		RuneHelper.ApplyRuneEffect rune1ApplyEffect = RuneHelper.ApplyRuneToMonster(umon1);
		RuneHelper.ApplyRuneEffect rune2ApplyEffect = RuneHelper.ApplyRuneToMonster(umon2);
		
		float mon1Attack = umon1.AttackValue() + rune1ApplyEffect.attack.Value;
		float mon2Attack = umon2.AttackValue() + rune2ApplyEffect.attack.Value;
		
		if (mon1Attack > mon2Attack) {
			return -1;
		}
		else if (mon1Attack < mon2Attack) {
			return 1;
		}
		
		//8. 몬스터 획득 시간(최근이 우선, 높>낮)
		if (umon1.create_date > umon2.create_date) {
			return -1;
		}
		else if (umon1.create_date < umon2.create_date) {
			return 1;
		}
		
		return 0;
	}
	
	// Function Desc: 몬스터 목록 '최근 확인 순' 비교 함수
	// 비교 조건:  최근 확인 순
	//  1. 몬스터 획득 시간 (내림차순)
	//  2. 등급 (내림차순)
	//  3. 스탯 타입 ( HP-ATK-DEF 순)
	//  4. 레벨 (내림차순)
	public static int CompareMonsterRecently(Protocol.MsgUserMonster umon1, Protocol.MsgUserMonster umon2)
	{
		//1. 몬스터 확인 시간
		if (umon1.create_date > umon2.create_date) {
			return -1;
		}
		else if (umon1.create_date < umon2.create_date) {
			return 1;
		}	
	
		// Equal dates fall back to the full grade ordering.
		return CompareMonsterGrade(umon1, umon2);
	}
	
	// Function Desc: 몬스터 목록 '출전 몬스터 순' 비교 함수
	// 비교 조건:  최강 순
	//  1. 몬스터 출전 시간 (내림차순)
	//  2. 등급 (내림차순)
	//  3. 스탯 타입 ( HP-ATK-DEF 순)
	//  4. 레벨 (내림차순)
	public static int CompareMonsterParty(Protocol.MsgUserMonster umon1, Protocol.MsgUserMonster umon2)
	{
		//1. 몬스터 출전 시간
		if (umon1.last_battle_date > umon2.last_battle_date) {
			return -1;
		}
		else if (umon1.last_battle_date < umon2.last_battle_date) {
			return 1;
		}			
		
		// Equal last-battle dates fall back to the full grade ordering.
		return CompareMonsterGrade(umon1, umon2);		
	}	
	
	// Function Desc: 몬스터 목록 '등급 순' 비교 함수
	// 비교 조건:  최강 순
	//  1. 등급 (내림차순)
	//  2. 스탯 타입 ( HP-ATK-DEF 순)
	//  3. 레벨 (내림차순)
	//  4. 속성 (ㅁㅋㅆ 순)
	//  5. 진화 (내림차순)
	//  6. 복제 (내림차순)
	//  7. 몬스터 전투력 (내림차순)
	//  8. 몬스터 획득 시간 (내림차순)		
	public static int CompareMonsterGrade(Protocol.MsgUserMonster umon1, Protocol.MsgUserMonster umon2)
	{
		Protocol.MsgMonster monInfo1 = GameDataManager.instance.GetMonster(umon1.monster_uid);
		Protocol.MsgMonster monInfo2 = GameDataManager.instance.GetMonster(umon2.monster_uid);
		
		//1. 등급
		if (umon1.grade > umon2.grade) {
			return -1;
		}
		else if (umon1.grade < umon2.grade) {
			return 1;
		}
			
		//2. 스탯 타입
		if (umon1.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_ATTACK && umon2.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_HEALTH) {
			return -1;
		}
		else if (umon1.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_HEALTH && umon2.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_ATTACK) {
			return 1;
		}
		
		//3. 레벨
		if (umon1.lev > umon2.lev) {
			return -1;
		}
		else if (umon1.lev < umon2.lev) {
			return 1;
		}
		
		//4. 속성
		if (monInfo1.element < monInfo2.element) {
			return -1;
		}
		else if (monInfo1.element > monInfo2.element) {
			return 1;
		}		
		
		//5. 진화		
		if (monInfo1.evolution > monInfo2.evolution) {
			return -1;
		}
		else if (monInfo1.evolution < monInfo2.evolution) {
			return 1;
		}		
		
		//6. 복제
		if (umon1.pasted_count > umon2.pasted_count) {
			return -1;
		}
		else if (umon1.pasted_count < umon2.pasted_count) {
			return 1;
		}		
		
		//7. 몬스터 전투력		
		RuneHelper.ApplyRuneEffect rune1ApplyEffect = RuneHelper.ApplyRuneToMonster(umon1);
		RuneHelper.ApplyRuneEffect rune2ApplyEffect = RuneHelper.ApplyRuneToMonster(umon2);
		
		float mon1Attack = umon1.AttackValue() + rune1ApplyEffect.attack.Value;
		float mon2Attack = umon2.AttackValue() + rune2ApplyEffect.attack.Value;
		
		if (mon1Attack > mon2Attack) {
			return -1;
		}
		else if (mon1Attack < mon2Attack) {
			return 1;
		}
		
		//8. 몬스터 획득 시간(최근이 우선, 높>낮)
		if (umon1.create_date > umon2.create_date) {
			return -1;
		}
		else if (umon1.create_date < umon2.create_date) {
			return 1;
		}
		
		return 0;				
	}
	
	// Function Desc: 몬스터 목록 '낮은 순' 비교 함수
	// 비교 조건:  최강 순
	//  1. 등급 (오름차순)
	//  2. 스탯 타입 ( HP-ATK-DEF 순)
	//  3. 레벨 (내림차순)
	//  4. 속성 (ㅁㅋㅆ 순)
	//  5. 진화 (내림차순)
	//  6. 복제 (내림차순)
	//  7. 몬스터 전투력 (오름차순)
	//  8. 몬스터 획득 시간 (내림차순)		
	public static int CompareMonsterGradeAsc(Protocol.MsgUserMonster umon1, Protocol.MsgUserMonster umon2)
	{
		Protocol.MsgMonster monInfo1 = GameDataManager.instance.GetMonster(umon1.monster_uid);
		Protocol.MsgMonster monInfo2 = GameDataManager.instance.GetMonster(umon2.monster_uid);
		
		//1. 등급(오름차순)
		if (umon1.grade < umon2.grade) {
			return -1;
		}
		else if (umon1.grade > umon2.grade) {
			return 1;
		}
			
		//2. 스탯 타입
		if (umon1.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_ATTACK && umon2.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_HEALTH) {
			return -1;
		}
		else if (umon1.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_HEALTH && umon2.stat_weight_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_ATTACK) {
			return 1;
		}
		
		//3. 레벨
		if (umon1.lev > umon2.lev) {
			return -1;
		}
		else if (umon1.lev < umon2.lev) {
			return 1;
		}
		
		//4. 속성
		if (monInfo1.element < monInfo2.element) {
			return -1;
		}
		else if (monInfo1.element > monInfo2.element) {
			return 1;
		}		
		
		//5. 진화		
		if (monInfo1.evolution > monInfo2.evolution) {
			return -1;
		}
		else if (monInfo1.evolution < monInfo2.evolution) {
			return 1;
		}		
		
		//6. 복제
		if (umon1.pasted_count > umon2.pasted_count) {
			return -1;
		}
		else if (umon1.pasted_count < umon2.pasted_count) {
			return 1;
		}		
		
		//7. 몬스터 전투력		
		RuneHelper.ApplyRuneEffect rune1ApplyEffect = RuneHelper.ApplyRuneToMonster(umon1);
		RuneHelper.ApplyRuneEffect rune2ApplyEffect = RuneHelper.ApplyRuneToMonster(umon2);
		
		float mon1Attack = umon1.AttackValue() + rune1ApplyEffect.attack.Value;
		float mon2Attack = umon2.AttackValue() + rune2ApplyEffect.attack.Value;
		
		if (mon1Attack < mon2Attack) {
			return -1;
		}
		else if (mon1Attack > mon2Attack) {
			return 1;
		}
		
		//8. 몬스터 획득 시간(최근이 우선, 높>낮)
		if (umon1.create_date > umon2.create_date) {
			return -1;
		}
		else if (umon1.create_date < umon2.create_date) {
			return 1;
		}
		
		return 0;		
	}	

	// Function Desc: 친구 몬스터 목록 비교 함수
	// 비교 조건:  최강 순
	//  1. 등급 (내림차순)
	//  2. 스탯 타입 ( HP-ATK-DEF 순)
	//  3. 레벨 (내림차순)
	//  4. 복제 (내림차순)	
	public static int CompareFriendMonster(Protocol.MsgFriend f1, Protocol.MsgFriend f2)
	{
		//1. 등급
		if (f1.repr_monster_grade > f2.repr_monster_grade) {
			return -1;
		}
		else if (f1.repr_monster_grade < f2.repr_monster_grade) {
			return 1;
		}			
		
		//2. 스탯 타입
		if (f1.repr_monster_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_ATTACK && f2.repr_monster_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_HEALTH) {
			return -1;
		}
		else if (f1.repr_monster_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_HEALTH && f2.repr_monster_type == Protocol.MonsterStatWeightType.STAT_WEIGHT_ATTACK) {
			return 1;
		}		
		
		//3. 레벨
		if (f1.repr_monster_lev > f2.repr_monster_lev) {
			return -1;
		}
		else if (f1.repr_monster_lev < f2.repr_monster_lev) {
			return 1;
		}		
		
		//4. 복제
		if (f1.repr_monster_pasted_count > f2.repr_monster_pasted_count) {
			return -1;
		}
		else if (f1.repr_monster_pasted_count < f2.repr_monster_pasted_count) {
			return 1;
		}		
		
		return 0;		
	}
	
	// Function Desc: 도우미 몬스터 목록 비교 함수
	// 비교 조건:  최강 순
	//  1. 등급 (내림차순)
	//  2. 스탯 타입 ( HP-ATK-DEF 순)
	//  3. 레벨 (내림차순)	
	public static int CompareHelperMonster(Helper h1, Helper h2)
	{
		// A friend helper reads the friend's representative monster, and any other helper reads
		// its support monster. The object on the unused side is never touched.
		Protocol.MonsterGrade m1Grade = (h1.HelperType == Protocol.SUPPORTED_TYPE.FRIEND) ? h1.Friend.repr_monster_grade : h1.SupportMonster.monster_grade;
		Protocol.MonsterGrade m2Grade = (h2.HelperType == Protocol.SUPPORTED_TYPE.FRIEND) ? h2.Friend.repr_monster_grade : h2.SupportMonster.monster_grade;
		
		//1. 등급
		if (m1Grade > m2Grade) {
			return -1;
		}
		else if (m1Grade < m2Grade) {
			return 1;
		}	

		Protocol.MonsterStatWeightType m1MonsterStatType = (h1.HelperType == Protocol.SUPPORTED_TYPE.FRIEND) 
															? h1.Friend.repr_monster_type : h1.SupportMonster.monster_weight_type;
		
		Protocol.MonsterStatWeightType m2MonsterStatType = (h2.HelperType == Protocol.SUPPORTED_TYPE.FRIEND) 
															? h2.Friend.repr_monster_type : h2.SupportMonster.monster_weight_type;

		//2. 스탯 타입
		if (m1MonsterStatType == Protocol.MonsterStatWeightType.STAT_WEIGHT_ATTACK && m2MonsterStatType == Protocol.MonsterStatWeightType.STAT_WEIGHT_HEALTH) {
			return -1;
		}
		else if (m1MonsterStatType == Protocol.MonsterStatWeightType.STAT_WEIGHT_HEALTH && m2MonsterStatType == Protocol.MonsterStatWeightType.STAT_WEIGHT_ATTACK) {
			return 1;
		}		

		uint m1MonsterLev = (h1.HelperType == Protocol.SUPPORTED_TYPE.FRIEND) ? h1.Friend.repr_monster_lev : h1.SupportMonster.monster_lev;
		uint m2MonsterLev = (h2.HelperType == Protocol.SUPPORTED_TYPE.FRIEND) ? h2.Friend.repr_monster_lev : h2.SupportMonster.monster_lev;

		//3. 레벨
		if (m1MonsterLev > m2MonsterLev) {
			return -1;
		}
		else if (m1MonsterLev < m2MonsterLev) {
			return 1;
		}		
		return 0;
	}
	
	// Function Desc: 룬 목록 '등급순' 비교 함수
	// 비교 조건:  등급순
	//	1. 등급 (내림차순)
	//	2. 속성 (ㅍㅌㅁㅋㄷ 순)
	//  3. 룬 강화도 (내림차순)
	public static int CompareUserRuneByGrade(Protocol.MsgUserRune rune1, Protocol.MsgUserRune rune2)
	{
		//1.룬 등급(내림차순)
		if (rune1.rare > rune2.rare) {
			return -1;
		}		
		else if (rune1.rare < rune2.rare) {
			return 1;
		}
		
		Protocol.MsgRune rune1Attr = GameDataManager.instance.GetRune(rune1.rune_uid);
		Protocol.MsgRune rune2Attr = GameDataManager.instance.GetRune(rune2.rune_uid);
			
		//2. 룬 속성 (ㅍㅌㄷㅁㅋㄷ 순)
		if (rune1Attr.color > rune2Attr.color) {
			return -1;
		}		
		else if (rune1Attr.color < rune2Attr.color) {
			return 1;
		}		
		
		
		//3. 룬 강화도 (내림차순)
		if (rune1.tier > rune2.tier) {
			return -1;
		}
		else if (rune1.tier < rune2.tier) {
			return 1;
		}
	
		return 0;
	}
	

	// Function Desc: 룬 목록 '속성순' 비교 함수
	// 비교 조건:  속성순
	//  0. 속성 (ㅍㅌㄷㅋㅁ 순)
	//	1. 룬 등급 (내림차순)
	//	2. 룬 강화도 (내림차순)
	public static int CompareUserRuneByColor(Protocol.MsgUserRune rune1, Protocol.MsgUserRune rune2)
	{
		Protocol.MsgRune rune1Attr = GameDataManager.instance.GetRune(rune1.rune_uid);
		Protocol.MsgRune rune2Attr = GameDataManager.instance.GetRune(rune2.rune_uid);		
		
		// 0. 속성
		if (rune1Attr.color > rune2Attr.color) {
			return -1;
		}		
		else if (rune1Attr.color < rune2Attr.color) {
			return 1;
		}
		
		//1.각인 등급 (높>낮)
		if (rune1.rare > rune2.rare) {
			return -1;
		}
		else if (rune1.rare < rune2.rare) {
			return 1;
		}		

		//2.각인 강화도 (높>낮)
		if (rune1.tier > rune2.tier) {
			return -1;
		}
		else if (rune1.tier < rune2.tier) {
			return 1;
		}
		
		return 0;		
	}
	
	// Function Desc: 진화재료 비교 함수
	// 비교 조건:  최저 레벨, 최강자 제외
	//  1. 등급 (오름차순)
	//  2. 스탯 타입 (HP-ATK-DEF 순)
	//  3. 레벨 (오름차순)
	public static int ComparEvolutionMaterial(ulong uid1, ulong uid2)
	{	
		Protocol.MsgUserMonster um1 = UserDataManager.instance.GetUserMonsterById(uid1);
		Protocol.MsgUserMonster um2 = UserDataManager.instance.GetUserMonsterById(uid2);
				
		// Grade
		if (um1.grade < um2.grade) {
			return -1;
		}		
		else if (um1.grade > um2.grade) {
			return 1;
		}

		// Statistic
		if (um1.stat_weight_type < um2.stat_weight_type) {
			return -1;
		}		
		else if (um1.stat_weight_type > um2.stat_weight_type) {
			return 1;
		}			
		
		//Lev
		if (um1.lev < um2.lev) {
			return -1;
		}
		else if (um1.lev > um2.lev) {
			return 1;
		}		
		return 0;
	}
	
	/// <summary>
	/// Same ordering as the uid overload, applied directly to monster records.
	/// </summary>
	public static int ComparEvolutionMaterial(Protocol.MsgUserMonster um1, Protocol.MsgUserMonster um2)
	{				
		// Grade
		if (um1.grade < um2.grade) {
			return -1;
		}		
		else if (um1.grade > um2.grade) {
			return 1;
		}
		
		// Statistic
		if (um1.stat_weight_type < um2.stat_weight_type) {
			return -1;
		}		
		else if (um1.stat_weight_type > um2.stat_weight_type) {
			return 1;
		}			
		
		//Lev
		if (um1.lev < um2.lev) {
			return -1;
		}
		else if (um1.lev > um2.lev) {
			return 1;
		}		
		return 0;
	}

	
	
	// 유저 퀘스트 기본 비교 함수
	// 비교 조건: 
	// + 받지 않은 보상
	// ++ 받을 수 있는 보상
	public static int CompareQuestDefault(Protocol.MsgUserQuest q1, Protocol.MsgUserQuest q2)
	{
		// Calculater userQuest order
		CaclUserQuestOrderDelegate calcuUserQuestOrder = (Protocol.MsgUserQuest q) => {
			return (q.rewarded ? 100000 : 200000) + (GameDataManager.instance.CheckQuestRewardable(q) ? 10000 : 10);
		};
		
		int q1UserQuestOrder = calcuUserQuestOrder(q1);
		
		int q2UserQuestOrder = calcuUserQuestOrder(q2);
		
		if(q2UserQuestOrder < q1UserQuestOrder) {
			return -1;
		}
		else if(q2UserQuestOrder > q1UserQuestOrder) {
			return 1;
		}	

		return 0;
	}

	// 유저 퀘스트 진행 순 비교 함수
	// 비교 조건: 
	// + 퀘스트 진행도 높은 순
	public static int CompareQuestProgress(Protocol.MsgUserQuest q1, Protocol.MsgUserQuest q2)
	{
		int defaultOrderResult = CompareQuestDefault(q1, q2);		
		if(0 != defaultOrderResult) {
			return defaultOrderResult;
		}

		Protocol.MsgQuest q1QuestInfo = GameDataManager.instance.GetQuest(q1.quest_uid);
		Protocol.MsgQuest q2QuestInfo = GameDataManager.instance.GetQuest(q2.quest_uid);

		// cal quest progress percent
		float q1Progress = (float)q1.count / (float)q1QuestInfo.goal_count;
		float q2Progress = (float)q2.count / (float)q2QuestInfo.goal_count;
		
		if(q1Progress > q2Progress) {
			return -1;
		}
		else if(q1Progress < q2Progress) {
			return 1;
		}

		// extra condition index
		if(q1QuestInfo.index < q2QuestInfo.index) {
			return -1;
		}
		else if(q1QuestInfo.index > q2QuestInfo.index) {
			return 1;
		}
		
		return 0;
	}

	// 유저 퀘스트 보상 순 비교함수
	// 비교 조건: 
	// + 보상 타입이 높은 순
	// + 보상의 종류가 높은 순 (보석/포션/몬스터/각인/도감_등급==별로/골드/기적의 도장/숫돌/룬슬롯/플러팅듄스톤/도감_등급==물로/획득_골드/아레나_승리/아레나_패배)
	public static int CompareQuestReward(Protocol.MsgUserQuest q1, Protocol.MsgUserQuest q2)
	{
		int defaultOrderResult = CompareQuestDefault(q1, q2);		
		if(0 != defaultOrderResult) {
			return defaultOrderResult;
		}		
	
		// Calculater quest
		CaclQuestOrderDelegate calcQuestOrder = (Protocol.MsgQuest qi) => {

			if(qi.reward_type == Protocol.MsgQuest.RewardType.GEM) {
				return 99;
			}
			else if(qi.reward_type == Protocol.MsgQuest.RewardType.GOLD) {
				return 88;
			}
			else if(qi.reward_type == Protocol.MsgQuest.RewardType.INC_CUMUL_GAME_GOLD) {
				return 85;
			}	
			else if(qi.reward_type == Protocol.MsgQuest.RewardType.ITEM) {

				// An ITEM reward requires the item uid to exist in the item table.
				Protocol.MsgItem item = GameDataManager.instance.GetItem(qi.reward_val_uid);
				if(item.type == Protocol.MsgItem.ItemType.EVOLUTION) {
					return 77;
				}
				else if(item.type == Protocol.MsgItem.ItemType.POTION) {
					return 76;
				}
				else if(item.type == Protocol.MsgItem.ItemType.RUNE_SLOT) {
					return 75;
				}
				else if(item.type == Protocol.MsgItem.ItemType.STONE) {
					return 74;
				}

				return 73;
			}
			else if(qi.reward_type == Protocol.MsgQuest.RewardType.MONSTER) {
				return 66;
			}
			else if(qi.reward_type == Protocol.MsgQuest.RewardType.INC_CUMUL_POLISH) {
				return 55;
			}
			else if(qi.reward_type == Protocol.MsgQuest.RewardType.INC_CUMUL_POLISHING_DUSTSTONE) {
				return 44;
			}
			else if(qi.reward_type == Protocol.MsgQuest.RewardType.INC_CUMUL_GAME_GOLD_DUMMY) {
				return 33;
			}
			else if(qi.reward_type == Protocol.MsgQuest.RewardType.INC_CUMUL_DAILYMISSION_COUNT) {
				return 22;
			}
			
			return 0;		
		};
		
		Protocol.MsgQuest q1QuestInfo = GameDataManager.instance.GetQuest(q1.quest_uid);
		Protocol.MsgQuest q2QuestInfo = GameDataManager.instance.GetQuest(q2.quest_uid);
		
		int q1RewardOrder = calcQuestOrder(q1QuestInfo);
		int q2RewardOrder = calcQuestOrder(q2QuestInfo);
		
		if(q1RewardOrder > q2RewardOrder)
		{
			return -1;
		}
		else if(q1RewardOrder < q2RewardOrder)
		{
			return 1;	
		}

		// cal quest progress percent
		float q1Progress = (float)q1.count / (float)GameDataManager.instance.GetQuest(q1.quest_uid).goal_count;
		float q2Progress = (float)q2.count / (float)GameDataManager.instance.GetQuest(q2.quest_uid).goal_count;
		
		if(q1Progress > q2Progress)
		{
			return -1;
		}
		else if(q1Progress < q2Progress)
		{
			return 1;	
		}
		
		// extra condition: index
		if(q1QuestInfo.index < q2QuestInfo.index)
		{
			return -1;
		}
		else if(q1QuestInfo.index > q2QuestInfo.index)
		{
			return 1;	
		}		

		return 0;
	}

	#endregion
		
	public static void GoEnergyShopWithConfirmDialog(string desc = null)
	{
		DlgInstantShop box = DlgInstantShop.Create(Protocol.MsgShopItem.ItemType.ENERGY);
		if (box != null) {
			box.SetDesc(desc);
		}
	}	

	public static void GoArenaTicketShopWithConfirmDialog(string desc = null)
	{
		DlgInstantShop box = DlgInstantShop.Create(Protocol.MsgShopItem.ItemType.ARENA_TICKET);
		if (box != null) {
			box.SetDesc(desc);
		}
	}
		

	/// <summary>The costume ticket shop, under that title, with the reason to buy (the shop stands for shopType).</summary>
	public static void GoCostumeTicketShopWithConfirmDialog(string title, string desc, Protocol.IngameShopType shopType)
	{
		DlgInstantShop box = DlgInstantShop.Create(Protocol.MsgShopItem.ItemType.IT_CostumeTicket);
		if (box != null) {
			box.SetShopType(shopType);
			box.SetTitle(title);
			box.SetDesc(desc);
		}
	}

	public static void GoGoldShopWithConfirmDialog(string msg = null)
	{
		if (string.IsNullOrEmpty(msg)) {
			msg = StringTable.Get("ustr.dlg.instant.shop.no.gold.want.to.buy");
		}
		
		DlgInstantShop box = DlgInstantShop.Create(Protocol.MsgShopItem.ItemType.GOLD);
		if (box != null) {
			box.SetDesc(msg);
		}
	}

	/// <summary>The gem shop offered from a screen of the game (shopType names which); the instant gem shop serves them all.</summary>
	public static void GoGemShopWithConfirmDialog(string msg, Protocol.IngameShopType shopType)
	{
		GoGemShopWithConfirmDialog(msg);
	}

	public static void GoGemShopWithConfirmDialog(string msg = null)
	{
		if (string.IsNullOrEmpty(msg)) {
			msg = StringTable.Get("ustr.dlg.instant.shop.no.gem.want.to.buy");
		}
		
		DlgInstantShop box = DlgInstantShop.Create(Protocol.MsgShopItem.ItemType.GEM);
		if (box != null) {
			box.SetDesc(msg);
		}
	}

	/// <summary>
	/// A fully upgraded inventory shows only a message asking the player to manage monsters, and
	/// returnDeleDialogMsg is not called in that branch.
	/// </summary>
	public static void ShowMaxOrExtendMonsterInvenDialog(string customMsg = "", Dialog.deleDialogMsg returnDeleDialogMsg = null)
	{
		if (UserDataManager.instance.IsMonsterInvenMaxUpgraded) {
			DlgMessageBox box = DlgMessageBox.Create(StringTable.Get("ustr.dlg.monster.need.manage.monster.inven"), DlgMessageBox.MsgBoxType.Confirm);
		}
		else {
			ShowExtendMonsterInvenDialog(customMsg, returnDeleDialogMsg);
		}
	}

	public static void ShowExtendMonsterInvenDialog(string customMsg = "", Dialog.deleDialogMsg returnDeleDialogMsg = null)
	{
		int monsterInvenMaxSlotSetting = GameDataManager.GetSetting("max.monster").v_int;
		int monsterInvenInitSlotSetting = GameDataManager.GetSetting("init.monster").v_int;
		int monsterInvenExtendSlotCountBySetting = GameDataManager.GetSetting("monster.add.monster.slot").v_int;
		
		int monsterInvenCurrSlotCount = (int)UserDataManager.instance.User.MonsterInvenCnt;
		
		// Picks the next extension step. Example: 60 slots now, 30 initial, 5 per extension gives
		// (60 - 30) / 5 + 1 = 7, so the item "shop.extend.monster.slot.7" is looked up. The
		// per-extension setting must not be zero.
		int currMonsterExtendSlotCountBasedOnSetting = (monsterInvenCurrSlotCount - monsterInvenInitSlotSetting) / monsterInvenExtendSlotCountBySetting + 1;
		Protocol.MsgShopItem shopItem = GameDataManager.instance.GetShopItem(GameDataManager.instance.GetUidByString(string.Format("shop.extend.monster.slot.{0}", currMonsterExtendSlotCountBasedOnSetting.ToString())));
		
		string dlgFormat = StringTable.Get("ustr.dlg.monster.extend.monster.inven.in.shop");
		if(false == string.IsNullOrEmpty(customMsg))
		{
			dlgFormat = customMsg;
		}
		
		// A custom message must take the slot count as its {0} placeholder.
		string msg = string.Format(dlgFormat, monsterInvenExtendSlotCountBySetting.ToString());
		string btnText = StringTable.Get("ustr.extend.monster.inven");		
		
		DlgMessageBox box = DlgMessageBox.CreateBuyBox(msg, string.Empty, btnText, shopItem.price, DlgMessageBox.MsgBoxType.CancelableBuy);
		box.SetOnDialogMsg = (dlgMsg) => {
			
			if(DlgMessageBox.IsPositiveMsg(dlgMsg)) {
			
				// When the player cannot afford the extension, a gem price opens the gem shop and
				// a gold price tries an instant gold purchase for the difference.
				if (UserDataManager.instance.IsAvailableToBuy(shopItem.price)) {
					Client.instance.RequestExtendMonsterInven();
				}
				else if (shopItem.price.type == Protocol.PriceType.GEM || shopItem.price.type == Protocol.PriceType.GEM_EVENT || shopItem.price.type == Protocol.PriceType.GEM_FREE) {
					GoGemShopWithConfirmDialog();
				}		
				else if (shopItem.price.type == Protocol.PriceType.GOLD) {
					GoldInstantBuyOrShop(string.Empty, shopItem.price.price - UserDataManager.instance.User.Gold);
				}	
			}
			
			// The caller's callback runs after any button, including cancel and after a purchase
			// request.
			if (returnDeleDialogMsg != null) {
				returnDeleDialogMsg(dlgMsg);
			}
		};
	}
	
	// Function Desc: 친구 목록 최근 접속 시간 순으로 정렬
	public static int CompareFriendByLastLogin(Protocol.MsgFriend friend1, Protocol.MsgFriend friend2)
	{
		// sort by last login
		if (friend1.last_login > friend2.last_login)
		{
			return -1;
		}
		else if (friend1.last_login < friend2.last_login)
		{
			return 1;
		}
		// Equal login times fall back to name order. Equal names return 1, so 0 is never returned.
		int nameCompareSign = string.Compare(friend1.name, friend2.name);
		if (nameCompareSign < 0)
		{
			return -1;
		}
		else if (nameCompareSign > 0)
		{
			return 1;
		}
		return 1;
	}
	
	// Monsters to choose from: those wearing no costume first, then in grade order.
	public static int CompareMonsterSelectCostume(Protocol.MsgUserMonster umon1, Protocol.MsgUserMonster umon2)
	{
		bool costume1 = umon1.costume_uid != 0;
		bool costume2 = umon2.costume_uid != 0;
		if (costume1 != costume2)
		{
			return costume1 ? 1 : -1;
		}
		return CompareMonsterGrade(umon1, umon2);
	}

	// Skill books oldest first: the lower uid was received earlier. Equal uids return 0.
	public static int CompareMonsterSkillBookByOldly(Protocol.MsgUserMonsterSkillBook book1, Protocol.MsgUserMonsterSkillBook book2)
	{
		return book1.uid.CompareTo(book2.uid);
	}

	// Function Desc: 받은 우편함 비교 함수, 아이디 내림차순 정렬
	public static int CompareUserGiftById(Protocol.MsgUserGift gift1, Protocol.MsgUserGift gift2)
	{
		// Newest id first. Equal ids return 1.
		if (gift1.id > gift2.id)
		{
			return -1;
		}
		else if (gift1.id < gift2.id)
		{
			return 1;
		}
		return 1;
	}

	// Function Desc: 나의 한 줄 평 답글 점수 순, 같으면 작성 시간 순으로 정렬
	public static int CompareBoardMessageByScore(Protocol.MsgBoardMessage msg1, Protocol.MsgBoardMessage msg2)
	{
		// sort by score
		if (msg1.score > msg2.score)
		{
			return -1;
		}
		else if (msg1.score < msg2.score)
		{
			return 1;
		}
		// if same, sort by created
		if (msg1.created < msg2.created)
		{
			return -1;
		}
		else if (msg1.created > msg2.created)
		{
			return 1;
		}
		return 1;
	}	
	
	// Function Desc: 친구의 마계 정보 정렬
	public static int CompareFriendDungeonStage(Protocol.MsgFriendDungeonFindHistory fd1, Protocol.MsgFriendDungeonFindHistory fd2)
	{
		// sort by type
		if (fd1.type > fd2.type)
		{
			return -1;
		}
		else if (fd1.type < fd2.type)
		{
			return 1;
		}
		// same type
		// sort by stage-id
		if (fd1.id > fd2.id)
		{
			return -1;
		}
		else if (fd1.id < fd2.id)
		{
			return 1;
		}
		return 1;
	}
	
	// Function Desc: 아레나 참가자 정렬
	public static int CompareArenaCandidate(Protocol.MsgArenaCandidate ac1, Protocol.MsgArenaCandidate ac2)
	{
		// Ascending by winning point, the reverse of the other comparers here.
		if(ac1.winning_point > ac2.winning_point) {
			return 1;
		} else if(ac1.winning_point < ac2.winning_point) {
			return -1;
		}

		return 0;
	}
	
	public static string getUUID()
	{
		string uuid = string.Empty;	
		uuid = SSUnityGameLib.SSUnityGameWebLog.GetDeviceID();
		return uuid;
	}
	
	/// <summary>
	/// Convert Dictionary To Query String
	/// </summary>
	public static string ConvertDictionaryToQueryString(Dictionary<string, string> dic)
	{
		List<string> list = new List<string>();
		foreach (var item in dic) {
			// Only values are URL-escaped; keys are joined exactly as given.
			list.Add(item.Key + "=" + WWW.EscapeURL(item.Value));
		}
		
		return string.Join("&", list.ToArray());
	}	
	
	/// <summary>
	/// A length of 0 deserializes the whole buffer and ignores index. Otherwise only the bytes from
	/// index for length bytes are read.
	/// </summary>
	public static _DataType ProtocolDeserializer<_DataType>(Byte[] inBuff, int index=0, int length=0)
		where _DataType : ProtoBuf.IExtensible
	{
		Protocol.Serializer serializer = new Protocol.Serializer();
		MemoryStream mstream;
		
		if(0 == length)
		{
		mstream = new MemoryStream(inBuff);
		}
		else
		{
		mstream = new MemoryStream(inBuff, index, length);
		}
		_DataType tmpResult = (_DataType)serializer .Deserialize(mstream, null, typeof(_DataType));
		// The stream is disposed only when deserialization returns normally.
		mstream.Dispose();
		
		return tmpResult;
	}

	/// <summary>
	/// Lets an effect play for its length in seconds, then ends it (the effect object goes).
	/// </summary>
	public static void SkipAnimOrEffect(GameObject goEffect, float playTime)
	{
		UnityEngine.Object.Destroy(goEffect, playTime);
	}

	/// <summary>
	/// Waits until the effect object has ended: destroyed or switched off.
	/// </summary>
	public static System.Collections.IEnumerator WaitFinishGoEffect(GameObject goEffect)
	{
		while (goEffect != null && goEffect.activeSelf)
		{
			yield return null;
		}
	}

	/// <summary>
	/// Waits until the dialog has been closed (destroyed).
	/// </summary>
	public static System.Collections.IEnumerator WaitCloseDialog(Dialog dlg)
	{
		while (dlg != null)
		{
			yield return null;
		}
	}

	/// <summary>
	/// Waits until the animator's current state has played to its end.
	/// </summary>
	public static System.Collections.IEnumerator WaitFinishAnimation(Animator anim)
	{
		// The animator enters its state on the next frame.
		yield return null;
		while (anim != null && anim.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f)
		{
			yield return null;
		}
	}

	/// <summary>
	/// Reads a text file kept under the persistent data path and hands its text to the callback, or null
	/// when there is no such file.
	/// </summary>
	public static System.Collections.IEnumerator LoadPersistentText(string fileName, Action<string> callback)
	{
		string path = Path.Combine(Application.persistentDataPath, fileName);
		string text = File.Exists(path) ? File.ReadAllText(path) : null;
		yield return null;
		if (callback != null)
		{
			callback(text);
		}
	}
}
