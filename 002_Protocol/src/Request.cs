/*
 * Defines the request envelope that protobuf-net converts to and from protocol-buffer bytes. It
 * has a header of version, id, sequence number, token and nested ticket, followed by many optional
 * payload slots, and each slot is bound to a fixed field number. A sender constructs an instance,
 * fills the header and sets the payload properties it needs, then serializes it. A reader gets an
 * instance in which only the members whose numbers appeared in the input are filled. Input fields
 * with numbers not declared here are kept through the IExtensible hook, so they survive a read
 * followed by a write.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace Protocol
{
	/// <summary>
	/// The contract name labels the message only in schema output. The binary encoding carries no
	/// type name, so the receiver must already know to decode these bytes as a Request.
	/// Serializable is a separate .NET marker and has no effect on the protocol-buffer bytes, which
	/// come only from the ProtoMember attributes on each property.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Request")]
	public class Request : IExtensible
	{
		/// <summary>
		/// Field 1 is written as an unsigned varint after the one-byte key 08. Values under 128
		/// take one byte. The value 300 takes two, so the whole field is 08 AC 02: AC carries the
		/// low seven bits of 300 with the continuation bit set, and 02 carries the remaining bits.
		/// </summary>
		private uint _protocolVersion;
		/// <summary>
		/// Because DefaultValue equals the type's own zero, protobuf-net skips the field when it
		/// holds 0. A sender that leaves the version unset and one that sets it to 0 produce
		/// identical bytes, so the reader cannot tell the two apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"protocolVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint protocolVersion
		{
			get { return _protocolVersion; }
			// The setter does no range check, so the full uint range is accepted. The largest
			// value, 4294967295, needs 32 bits and therefore encodes in five varint bytes, since
			// each byte carries seven bits.
			set { _protocolVersion = value; }
		}
		/// <summary>
		/// Field 2 is a signed int encoded as TwosComplement rather than ZigZag. Non-negative
		/// values stay compact, but a negative value is sign-extended to 64 bits before varint
		/// encoding. As a result, -1 always costs ten bytes after the key 10: nine FF bytes
		/// followed by 01.
		/// </summary>
		private int _protocolId;
		/// <summary>
		/// Both ends must use the same format for field 2. A ZigZag decoder would turn the single
		/// byte 01 into -1 instead of 1, and it would also misread the ten-byte form that
		/// TwosComplement produces for a negative value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"protocolId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int protocolId
		{
			get { return _protocolId; }
			set { _protocolId = value; }
		}
		/// <summary>
		/// Field 3 is unsigned with a zero default, like field 1. A value of 1 encodes as 18 01,
		/// and a value of 0 produces no bytes at all. If the input carries field 3 more than once,
		/// the standard protocol-buffer rule for scalars applies and the last occurrence wins.
		/// </summary>
		private uint _seqNo;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"seqNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint seqNo
		{
			get { return _seqNo; }
			set { _seqNo = value; }
		}
		/// <summary>
		/// The initializer gives a new Request an empty token instead of null. protobuf-net creates
		/// instances through the parameterless constructor unless a contract asks it to skip
		/// constructors, and this one does not. So a message read without field 4 also reports the
		/// empty string.
		/// </summary>
		private string _token = string.Empty;
		/// <summary>
		/// Strings are length-delimited UTF-8: key 22 (field 4, wire type 2), then a varint byte
		/// count, then the bytes. A three-character ASCII token therefore takes five bytes in
		/// total. The empty string matches DefaultValue and is not written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string token
		{
			get { return _token; }
			// The setter stores whatever it is given, including null. protobuf-net writes nothing
			// for a null string, so a null token and an empty one both leave field 4 out of the
			// output.
			set { _token = value; }
		}
		/// <summary>
		/// Field 5 is a nested message: key 2A, a varint length, then the Ticket's own encoded
		/// fields. Nothing is written while the reference is null. Under standard protocol-buffer
		/// merging, if field 5 appears twice in the input, the two occurrences are combined into
		/// one object rather than the second replacing the first.
		/// </summary>
		private Ticket _ticket = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Ticket ticket
		{
			// The getter returns the stored reference itself. Code that modifies the returned
			// Ticket therefore changes this request's ticket directly, and there is no separate
			// copy to reconcile.
			get { return _ticket; }
			set { _ticket = value; }
		}
		/// <summary>
		/// This is the first payload slot. Every slot after it has the same shape: a private
		/// reference starting at null, a ProtoMember with a fixed number, DefaultValue(null) and a
		/// pass-through property. A null slot writes nothing, and a non-null one is written as a
		/// length-prefixed nested message. Nothing in this class limits how many slots are non-null
		/// at once.
		/// </summary>
		private ReqUserLogin _userLoginReq = null;
		/// <summary>
		/// Tag 50 with wire type 2 gives the key value 402, which needs two varint bytes, 92 03.
		/// Every tag from 16 to 2047 costs two key bytes. All tags in this class fall in that range
		/// except the five header fields, whose keys fit in one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"userLoginReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserLogin userLoginReq
		{
			// Only the number identifies a slot in binary data, so the property name and the Name
			// string can change without affecting peers. If the number changes, however, a peer
			// that still sends 50 has this payload read as an unknown field and stored in the
			// extension object.
			get { return _userLoginReq; }
			// The setter keeps the reference it receives rather than a copy. A payload object
			// assigned to two requests is therefore shared, and edits made to it after assignment
			// appear in whichever request is serialized afterwards.
			set { _userLoginReq = value; }
		}
		/// <summary>
		/// Tags 50 through 63 form one unbroken run, after which the numbers jump to 66 and then
		/// 70. Input carrying an undeclared number in such a gap, 64 for example, is not rejected.
		/// protobuf-net keeps it in extensionObject instead.
		/// </summary>
		private ReqCheckEnergyChargeTime _checkEnergyChargeTimeReq = null;
		/// <summary>
		/// DataFormat.Default on a class-typed member means the payload is length-prefixed.
		/// DataFormat.Group would instead bracket it with start and end markers. Every slot in this
		/// class uses the length-prefixed form.
		/// </summary>
		[global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"checkEnergyChargeTimeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCheckEnergyChargeTime checkEnergyChargeTimeReq
		{
			// A slot that was absent from the input is left null on read, not replaced with an
			// empty object. Callers must check for null before using any payload property.
			get { return _checkEnergyChargeTimeReq; }
			set { _checkEnergyChargeTimeReq = value; }
		}
		private ReqSetLockMonster _setLockMonsterReq = null;
		[global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"setLockMonsterReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSetLockMonster setLockMonsterReq
		{
			get { return _setLockMonsterReq; }
			set { _setLockMonsterReq = value; }
		}
		private ReqSetRepresentativeMonster _setRepresentativeMonsterReq = null;
		[global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"setRepresentativeMonsterReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSetRepresentativeMonster setRepresentativeMonsterReq
		{
			get { return _setRepresentativeMonsterReq; }
			set { _setRepresentativeMonsterReq = value; }
		}
		private ReqCheckUserName _checkUserNameReq = null;
		[global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"checkUserNameReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCheckUserName checkUserNameReq
		{
			get { return _checkUserNameReq; }
			set { _checkUserNameReq = value; }
		}
		private ReqUserRegister _userRegisterReq = null;
		[global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"userRegisterReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserRegister userRegisterReq
		{
			get { return _userRegisterReq; }
			set { _userRegisterReq = value; }
		}
		private ReqTutorialProgress _tutorialProgressReq = null;
		[global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"tutorialProgressReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqTutorialProgress tutorialProgressReq
		{
			get { return _tutorialProgressReq; }
			set { _tutorialProgressReq = value; }
		}
		private ReqSetUserMeta _setUserMetaReq = null;
		[global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"setUserMetaReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSetUserMeta setUserMetaReq
		{
			get { return _setUserMetaReq; }
			set { _setUserMetaReq = value; }
		}
		private ReqActivateUser _activateUserReq = null;
		[global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"activateUserReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqActivateUser activateUserReq
		{
			get { return _activateUserReq; }
			set { _activateUserReq = value; }
		}
		/// <summary>
		/// Unlike most neighbours, this slot's field, property and Name have no Req suffix. Only
		/// tag 59 appears in binary data, so the spelling matters to C# callers and to schema
		/// output, not to the bytes.
		/// </summary>
		private ReqVoteRecommendMonsterParty _voteRecommendMonsterParty = null;
		[global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"voteRecommendMonsterParty", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqVoteRecommendMonsterParty voteRecommendMonsterParty
		{
			get { return _voteRecommendMonsterParty; }
			set { _voteRecommendMonsterParty = value; }
		}
		private ReqBattleStart _battleStartReq = null;
		[global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"battleStartReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqBattleStart battleStartReq
		{
			get { return _battleStartReq; }
			set { _battleStartReq = value; }
		}
		private ReqBattleEnd _battleEndReq = null;
		[global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"battleEndReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqBattleEnd battleEndReq
		{
			get { return _battleEndReq; }
			set { _battleEndReq = value; }
		}
		private ReqMonsterCapture _monsterCaptureReq = null;
		[global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"monsterCaptureReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMonsterCapture monsterCaptureReq
		{
			get { return _monsterCaptureReq; }
			set { _monsterCaptureReq = value; }
		}
		private ReqBattleContinue _battleContinueReq = null;
		[global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"battleContinueReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqBattleContinue battleContinueReq
		{
			get { return _battleContinueReq; }
			set { _battleContinueReq = value; }
		}
		/// <summary>
		/// Tag 66 stands alone between the 50–63 run and tag 70. Numbers 64, 65 and 67 to 69 are
		/// not declared anywhere in this class.
		/// </summary>
		private ReqRefreshDungeonHistory _refreshDungeonHistoryReq = null;
		[global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"refreshDungeonHistoryReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqRefreshDungeonHistory refreshDungeonHistoryReq
		{
			get { return _refreshDungeonHistoryReq; }
			set { _refreshDungeonHistoryReq = value; }
		}
		/// <summary>
		/// Tag 70 is also isolated: 71 through 79 are undeclared, and the next declared number is
		/// 80.
		/// </summary>
		private ReqSetMonsterSlot _setMonsterSlotReq = null;
		[global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"setMonsterSlotReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSetMonsterSlot setMonsterSlotReq
		{
			get { return _setMonsterSlotReq; }
			set { _setMonsterSlotReq = value; }
		}
		/// <summary>
		/// Tag 80 gives the key 642, written as 82 05. It begins an unbroken run from 80 through
		/// 87.
		/// </summary>
		private ReqShopPurchase _shopPurchaseReq = null;
		/// <summary>
		/// The length prefix grows with the payload. A payload of up to 127 bytes needs one length
		/// byte, and 128 to 16383 bytes need two. For example, a 200-byte payload here is written
		/// as 82 05, then C8 01 for the length, then the 200 body bytes: 204 bytes in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"shopPurchaseReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqShopPurchase shopPurchaseReq
		{
			get { return _shopPurchaseReq; }
			set { _shopPurchaseReq = value; }
		}
		private ReqJojeShopPurchase _jojeShopPurchaseReq = null;
		[global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"jojeShopPurchaseReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqJojeShopPurchase jojeShopPurchaseReq
		{
			get { return _jojeShopPurchaseReq; }
			set { _jojeShopPurchaseReq = value; }
		}
		private ReqJojeShopList _jojeShopListReq = null;
		[global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"jojeShopListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqJojeShopList jojeShopListReq
		{
			get { return _jojeShopListReq; }
			set { _jojeShopListReq = value; }
		}
		/// <summary>
		/// The property name and its type put the same words in different orders. The type decides
		/// the nested layout, and callers use the property name, but neither affects tag 83.
		/// </summary>
		private ReqPurchaseId _idPurchaseReq = null;
		[global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"idPurchaseReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqPurchaseId idPurchaseReq
		{
			get { return _idPurchaseReq; }
			set { _idPurchaseReq = value; }
		}
		/// <summary>
		/// This slot and the next two have no Req suffix in their names. As with every slot, that
		/// has no bearing on the bytes, which are keyed by 84 here.
		/// </summary>
		private ReqReceivePackageReward _receivePackageReward = null;
		[global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"receivePackageReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqReceivePackageReward receivePackageReward
		{
			get { return _receivePackageReward; }
			set { _receivePackageReward = value; }
		}
		private ReqPackageItemData _packageItemData = null;
		[global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"packageItemData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqPackageItemData packageItemData
		{
			get { return _packageItemData; }
			set { _packageItemData = value; }
		}
		private ReqUserShopItemBundle _userShopItemBundle = null;
		[global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"userShopItemBundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserShopItemBundle userShopItemBundle
		{
			get { return _userShopItemBundle; }
			set { _userShopItemBundle = value; }
		}
		private ReqGetGachaShopEvents _getGachaShopEventsReq = null;
		[global::ProtoBuf.ProtoMember(87, IsRequired = false, Name=@"getGachaShopEventsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetGachaShopEvents getGachaShopEventsReq
		{
			get { return _getGachaShopEventsReq; }
			set { _getGachaShopEventsReq = value; }
		}
		/// <summary>
		/// Tag 90 follows a gap at 88 and 89. It is the only declared number between 88 and 91.
		/// </summary>
		private ReqFeedItemToMonster _feedItemToMonsterReq = null;
		[global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"feedItemToMonsterReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqFeedItemToMonster feedItemToMonsterReq
		{
			get { return _feedItemToMonsterReq; }
			set { _feedItemToMonsterReq = value; }
		}
		/// <summary>
		/// Tag 92 sits between undeclared 91 and 93. Data arriving under either of those numbers
		/// goes to the extension object.
		/// </summary>
		private ReqMonsterSummon _monsterSummonReq = null;
		[global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"monsterSummonReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMonsterSummon monsterSummonReq
		{
			get { return _monsterSummonReq; }
			set { _monsterSummonReq = value; }
		}
		/// <summary>
		/// Tag 94 begins an unbroken run that continues through 108.
		/// </summary>
		private ReqMonsterBeyond _monsterBeyondReq = null;
		[global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"monsterBeyondReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMonsterBeyond monsterBeyondReq
		{
			get { return _monsterBeyondReq; }
			set { _monsterBeyondReq = value; }
		}
		private ReqSetFreeMonster _setFreeMonsterReq = null;
		[global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"setFreeMonsterReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSetFreeMonster setFreeMonsterReq
		{
			get { return _setFreeMonsterReq; }
			set { _setFreeMonsterReq = value; }
		}
		private ReqExtendMonsterInven _extendMonsterInvenReq = null;
		[global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"extendMonsterInvenReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqExtendMonsterInven extendMonsterInvenReq
		{
			get { return _extendMonsterInvenReq; }
			set { _extendMonsterInvenReq = value; }
		}
		private ReqSetAutoBuyMonsterCaptureBullet _setAutoBuyMonsterCaptureBulletReq = null;
		[global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"setAutoBuyMonsterCaptureBulletReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSetAutoBuyMonsterCaptureBullet setAutoBuyMonsterCaptureBulletReq
		{
			get { return _setAutoBuyMonsterCaptureBulletReq; }
			set { _setAutoBuyMonsterCaptureBulletReq = value; }
		}
		private ReqBuyMonsterCaptureBullet _buyMonsterCaptureBulletReq = null;
		[global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"buyMonsterCaptureBulletReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqBuyMonsterCaptureBullet buyMonsterCaptureBulletReq
		{
			get { return _buyMonsterCaptureBulletReq; }
			set { _buyMonsterCaptureBulletReq = value; }
		}
		private ReqMonsterSummonByEgg _monsterSummonByEggReq = null;
		[global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"monsterSummonByEggReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMonsterSummonByEgg monsterSummonByEggReq
		{
			get { return _monsterSummonByEggReq; }
			set { _monsterSummonByEggReq = value; }
		}
		/// <summary>
		/// Tag 100 gives the key 802, written as A2 06. It still fits in two bytes like every other
		/// slot tag here.
		/// </summary>
		private ReqMonsterSummonBySoulstone _monsterSummonBySoulstoneReq = null;
		[global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"monsterSummonBySoulstoneReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMonsterSummonBySoulstone monsterSummonBySoulstoneReq
		{
			get { return _monsterSummonBySoulstoneReq; }
			set { _monsterSummonBySoulstoneReq = value; }
		}
		private ReqMonsterSummonByRevive _monsterSummonByReviveReq = null;
		[global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"monsterSummonByReviveReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMonsterSummonByRevive monsterSummonByReviveReq
		{
			get { return _monsterSummonByReviveReq; }
			set { _monsterSummonByReviveReq = value; }
		}
		private ReqMaxMonsterEvolution _maxMonsterEvolutionReq = null;
		[global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"maxMonsterEvolutionReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMaxMonsterEvolution maxMonsterEvolutionReq
		{
			get { return _maxMonsterEvolutionReq; }
			set { _maxMonsterEvolutionReq = value; }
		}
		private ReqReceiveMonsterDictReward _receiveMonsterDictRewardReq = null;
		[global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"receiveMonsterDictRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqReceiveMonsterDictReward receiveMonsterDictRewardReq
		{
			get { return _receiveMonsterDictRewardReq; }
			set { _receiveMonsterDictRewardReq = value; }
		}
		private ReqWarmUpMonsterEvolution _warmUpMonsterEvolutionReq = null;
		[global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"warmUpMonsterEvolutionReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqWarmUpMonsterEvolution warmUpMonsterEvolutionReq
		{
			get { return _warmUpMonsterEvolutionReq; }
			set { _warmUpMonsterEvolutionReq = value; }
		}
		private ReqFinalMonsterEvolution _finalMonsterEvolutionReq = null;
		[global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"finalMonsterEvolutionReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqFinalMonsterEvolution finalMonsterEvolutionReq
		{
			get { return _finalMonsterEvolutionReq; }
			set { _finalMonsterEvolutionReq = value; }
		}
		private ReqReceiveMonsterCaptureDictReward _receiveMonsterCaptureDictRewardReq = null;
		[global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"receiveMonsterCaptureDictRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqReceiveMonsterCaptureDictReward receiveMonsterCaptureDictRewardReq
		{
			get { return _receiveMonsterCaptureDictRewardReq; }
			set { _receiveMonsterCaptureDictRewardReq = value; }
		}
		private ReqMonsterSummonByStarEssence _monsterSummonByStarEssence = null;
		[global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"monsterSummonByStarEssence", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMonsterSummonByStarEssence monsterSummonByStarEssence
		{
			get { return _monsterSummonByStarEssence; }
			set { _monsterSummonByStarEssence = value; }
		}
		/// <summary>
		/// Tag 108 ends the 94–108 run. Numbers 109 and 110 are undeclared, and the next slot uses
		/// 111.
		/// </summary>
		private ReqReceiveMonsterDictRewardAll _receiveMonsterDictRewardAllReq = null;
		[global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"receiveMonsterDictRewardAllReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqReceiveMonsterDictRewardAll receiveMonsterDictRewardAllReq
		{
			get { return _receiveMonsterDictRewardAllReq; }
			set { _receiveMonsterDictRewardAllReq = value; }
		}
		/// <summary>
		/// Tags 111 to 113 form a short run, then 114 is skipped before the run resumes at 115.
		/// </summary>
		private ReqChangeRuneSlotShape _changeRuneSlotShapeReq = null;
		[global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"changeRuneSlotShapeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqChangeRuneSlotShape changeRuneSlotShapeReq
		{
			get { return _changeRuneSlotShapeReq; }
			set { _changeRuneSlotShapeReq = value; }
		}
		private ReqEquipRune _equipRuneReq = null;
		[global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"equipRuneReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqEquipRune equipRuneReq
		{
			get { return _equipRuneReq; }
			set { _equipRuneReq = value; }
		}
		private ReqUnequipRune _unequipRuneReq = null;
		[global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"unequipRuneReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUnequipRune unequipRuneReq
		{
			get { return _unequipRuneReq; }
			set { _unequipRuneReq = value; }
		}
		/// <summary>
		/// Tag 115 follows the undeclared 114. From here the numbers continue unbroken through 120.
		/// </summary>
		private ReqSellRune _sellRuneReq = null;
		[global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"sellRuneReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSellRune sellRuneReq
		{
			get { return _sellRuneReq; }
			set { _sellRuneReq = value; }
		}
		private ReqUpgradeRune _upgradeRuneReq = null;
		[global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"upgradeRuneReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUpgradeRune upgradeRuneReq
		{
			get { return _upgradeRuneReq; }
			set { _upgradeRuneReq = value; }
		}
		/// <summary>
		/// A non-null payload is written even when all of its own fields are at their defaults. For
		/// example, an instance with nothing set produces just the key AA 07 and a zero length
		/// byte, 3 bytes in total. The reader then gets a non-null object, which is how a sender
		/// marks the slot as present without content.
		/// </summary>
		private ReqServerTime _serverTimeReq = null;
		/// <summary>
		/// DefaultValue(null) matches the null initializer. protobuf-net omits null references in
		/// any case, so on every slot this attribute adds nothing to the bytes and mainly documents
		/// the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"serverTimeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqServerTime serverTimeReq
		{
			get { return _serverTimeReq; }
			set { _serverTimeReq = value; }
		}
		private ReqSetLockRune _setLockRuneReq = null;
		[global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"setLockRuneReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSetLockRune setLockRuneReq
		{
			get { return _setLockRuneReq; }
			set { _setLockRuneReq = value; }
		}
		private ReqCombineBeyondStone _combineBeyondStoneReq = null;
		[global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"combineBeyondStoneReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCombineBeyondStone combineBeyondStoneReq
		{
			get { return _combineBeyondStoneReq; }
			set { _combineBeyondStoneReq = value; }
		}
		/// <summary>
		/// Tag 120 ends the 115–120 run. Numbers 121 through 129 are undeclared.
		/// </summary>
		private ReqDivideBeyondStone _divideBeyondStoneReq = null;
		[global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"divideBeyondStoneReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqDivideBeyondStone divideBeyondStoneReq
		{
			get { return _divideBeyondStoneReq; }
			set { _divideBeyondStoneReq = value; }
		}
		/// <summary>
		/// Tag 130 gives the key 1042, written as 92 08. It begins an unbroken run through 145.
		/// </summary>
		private ReqRecommendedFriends _recommendedFriendsReq = null;
		[global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"recommendedFriendsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqRecommendedFriends recommendedFriendsReq
		{
			get { return _recommendedFriendsReq; }
			set { _recommendedFriendsReq = value; }
		}
		private ReqMakeFriend _makeFriendReq = null;
		[global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"makeFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMakeFriend makeFriendReq
		{
			get { return _makeFriendReq; }
			set { _makeFriendReq = value; }
		}
		private ReqAcceptMakeFriend _acceptMakeFriendReq = null;
		[global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"acceptMakeFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqAcceptMakeFriend acceptMakeFriendReq
		{
			get { return _acceptMakeFriendReq; }
			set { _acceptMakeFriendReq = value; }
		}
		private ReqRejectMakeFriend _rejectMakeFriendReq = null;
		[global::ProtoBuf.ProtoMember(133, IsRequired = false, Name=@"rejectMakeFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqRejectMakeFriend rejectMakeFriendReq
		{
			get { return _rejectMakeFriendReq; }
			set { _rejectMakeFriendReq = value; }
		}
		private ReqBreakupFriend _breakupFriendReq = null;
		[global::ProtoBuf.ProtoMember(134, IsRequired = false, Name=@"breakupFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqBreakupFriend breakupFriendReq
		{
			get { return _breakupFriendReq; }
			set { _breakupFriendReq = value; }
		}
		private ReqSendGiftToFriend _sendGiftToFriendReq = null;
		[global::ProtoBuf.ProtoMember(135, IsRequired = false, Name=@"sendGiftToFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSendGiftToFriend sendGiftToFriendReq
		{
			get { return _sendGiftToFriendReq; }
			set { _sendGiftToFriendReq = value; }
		}
		private ReqFriendBonus _friendBonusReq = null;
		[global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"friendBonusReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqFriendBonus friendBonusReq
		{
			get { return _friendBonusReq; }
			set { _friendBonusReq = value; }
		}
		private ReqUserMonsterDetailInfo _userMonsterDetailInfoReq = null;
		[global::ProtoBuf.ProtoMember(137, IsRequired = false, Name=@"userMonsterDetailInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserMonsterDetailInfo userMonsterDetailInfoReq
		{
			get { return _userMonsterDetailInfoReq; }
			set { _userMonsterDetailInfoReq = value; }
		}
		private ReqFriendLike _friendLikeReq = null;
		[global::ProtoBuf.ProtoMember(138, IsRequired = false, Name=@"friendLikeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqFriendLike friendLikeReq
		{
			get { return _friendLikeReq; }
			set { _friendLikeReq = value; }
		}
		private ReqCancelMakeFriend _cancelMakeFriendReq = null;
		[global::ProtoBuf.ProtoMember(139, IsRequired = false, Name=@"cancelMakeFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCancelMakeFriend cancelMakeFriendReq
		{
			get { return _cancelMakeFriendReq; }
			set { _cancelMakeFriendReq = value; }
		}
		private ReqChangeHelloMessage _changeHelloMessageReq = null;
		[global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"changeHelloMessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqChangeHelloMessage changeHelloMessageReq
		{
			get { return _changeHelloMessageReq; }
			set { _changeHelloMessageReq = value; }
		}
		private ReqGetFriends _getFriendsReq = null;
		[global::ProtoBuf.ProtoMember(141, IsRequired = false, Name=@"getFriendsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetFriends getFriendsReq
		{
			get { return _getFriendsReq; }
			set { _getFriendsReq = value; }
		}
		private ReqWriteBoard _writeBoardReq = null;
		[global::ProtoBuf.ProtoMember(142, IsRequired = false, Name=@"writeBoardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqWriteBoard writeBoardReq
		{
			get { return _writeBoardReq; }
			set { _writeBoardReq = value; }
		}
		/// <summary>
		/// The property is named writeChatMessageReq, but its type is ReqChatMessage. Only the type
		/// controls what is encoded inside tag 143.
		/// </summary>
		private ReqChatMessage _writeChatMessageReq = null;
		[global::ProtoBuf.ProtoMember(143, IsRequired = false, Name=@"writeChatMessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqChatMessage writeChatMessageReq
		{
			get { return _writeChatMessageReq; }
			set { _writeChatMessageReq = value; }
		}
		private ReqVoteBoard _voteBoardReq = null;
		[global::ProtoBuf.ProtoMember(144, IsRequired = false, Name=@"voteBoardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqVoteBoard voteBoardReq
		{
			get { return _voteBoardReq; }
			set { _voteBoardReq = value; }
		}
		private ReqFriendArenaDefenseMonsters _friendArenaDefenseMonsters = null;
		[global::ProtoBuf.ProtoMember(145, IsRequired = false, Name=@"friendArenaDefenseMonsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqFriendArenaDefenseMonsters friendArenaDefenseMonsters
		{
			get { return _friendArenaDefenseMonsters; }
			set { _friendArenaDefenseMonsters = value; }
		}
		/// <summary>
		/// Tag 150 gives the key 1202, written as B2 09. Numbers 146 to 149 before it are
		/// undeclared.
		/// </summary>
		private ReqReceiveUserGift _receiveUserGiftReq = null;
		[global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"receiveUserGiftReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqReceiveUserGift receiveUserGiftReq
		{
			get { return _receiveUserGiftReq; }
			set { _receiveUserGiftReq = value; }
		}
		private ReqReceiveAllUserGift _receiveAllUserGiftReq = null;
		[global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"receiveAllUserGiftReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqReceiveAllUserGift receiveAllUserGiftReq
		{
			get { return _receiveAllUserGiftReq; }
			set { _receiveAllUserGiftReq = value; }
		}
		/// <summary>
		/// Tag 153 follows the undeclared 152. After it come 154 and 155, then another gap at 156.
		/// </summary>
		private ReqFindFriend _findFriendReq = null;
		[global::ProtoBuf.ProtoMember(153, IsRequired = false, Name=@"findFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqFindFriend findFriendReq
		{
			get { return _findFriendReq; }
			set { _findFriendReq = value; }
		}
		private ReqGetGiftAll _getGiftAllReq = null;
		[global::ProtoBuf.ProtoMember(154, IsRequired = false, Name=@"getGiftAllReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetGiftAll getGiftAllReq
		{
			get { return _getGiftAllReq; }
			set { _getGiftAllReq = value; }
		}
		private ReqSNSLogin _snsLoginReq = null;
		[global::ProtoBuf.ProtoMember(155, IsRequired = false, Name=@"snsLoginReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSNSLogin snsLoginReq
		{
			get { return _snsLoginReq; }
			set { _snsLoginReq = value; }
		}
		/// <summary>
		/// Tag 157 resumes after the undeclared 156 and runs through 161.
		/// </summary>
		private ReqLobbyReward _lobbyRewardReq = null;
		[global::ProtoBuf.ProtoMember(157, IsRequired = false, Name=@"lobbyRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqLobbyReward lobbyRewardReq
		{
			get { return _lobbyRewardReq; }
			set { _lobbyRewardReq = value; }
		}
		private ReqLobbyFooter _lobbyFooterReq = null;
		[global::ProtoBuf.ProtoMember(158, IsRequired = false, Name=@"lobbyFooterReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqLobbyFooter lobbyFooterReq
		{
			get { return _lobbyFooterReq; }
			set { _lobbyFooterReq = value; }
		}
		private ReqUnregAccount _unregAccount = null;
		[global::ProtoBuf.ProtoMember(159, IsRequired = false, Name=@"unregAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUnregAccount unregAccount
		{
			get { return _unregAccount; }
			set { _unregAccount = value; }
		}
		private ReqQuestReward _questRewardReq = null;
		[global::ProtoBuf.ProtoMember(160, IsRequired = false, Name=@"questRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqQuestReward questRewardReq
		{
			get { return _questRewardReq; }
			set { _questRewardReq = value; }
		}
		private ReqQuestUpdate _questUpdateReq = null;
		[global::ProtoBuf.ProtoMember(161, IsRequired = false, Name=@"questUpdateReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqQuestUpdate questUpdateReq
		{
			get { return _questUpdateReq; }
			set { _questUpdateReq = value; }
		}
		/// <summary>
		/// Tag 163 follows the undeclared 162. It starts the last short run, 163 through 166,
		/// before the numbers jump to 200.
		/// </summary>
		private ReqQuestClientEvent _questClientEventReq = null;
		[global::ProtoBuf.ProtoMember(163, IsRequired = false, Name=@"questClientEventReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqQuestClientEvent questClientEventReq
		{
			get { return _questClientEventReq; }
			set { _questClientEventReq = value; }
		}
		private ReqServerEventList _serverEventListReq = null;
		[global::ProtoBuf.ProtoMember(164, IsRequired = false, Name=@"serverEventListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqServerEventList serverEventListReq
		{
			get { return _serverEventListReq; }
			set { _serverEventListReq = value; }
		}
		private ReqSendGiftToFriends _sendGiftToFriendsReq = null;
		[global::ProtoBuf.ProtoMember(165, IsRequired = false, Name=@"sendGiftToFriendsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSendGiftToFriends sendGiftToFriendsReq
		{
			get { return _sendGiftToFriendsReq; }
			set { _sendGiftToFriendsReq = value; }
		}
		/// <summary>
		/// Tag 166 is the last slot below 200. Numbers 167 through 199 are undeclared.
		/// </summary>
		private ReqWithdrawUnregAccount _withdrawUnregAccountReq = null;
		[global::ProtoBuf.ProtoMember(166, IsRequired = false, Name=@"withdrawUnregAccountReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqWithdrawUnregAccount withdrawUnregAccountReq
		{
			get { return _withdrawUnregAccountReq; }
			set { _withdrawUnregAccountReq = value; }
		}
		/// <summary>
		/// Tag 200 gives the key 1602, written as C2 0C. Tags 200 to 202 form a three-slot run.
		/// </summary>
		private ReqUpdateUserProfileIcon _updateUserProfileIconReq = null;
		[global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"updateUserProfileIconReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUpdateUserProfileIcon updateUserProfileIconReq
		{
			get { return _updateUserProfileIconReq; }
			set { _updateUserProfileIconReq = value; }
		}
		private ReqUserInfoDatas _userInfoDatasReq = null;
		[global::ProtoBuf.ProtoMember(201, IsRequired = false, Name=@"userInfoDatasReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserInfoDatas userInfoDatasReq
		{
			get { return _userInfoDatasReq; }
			set { _userInfoDatasReq = value; }
		}
		private ReqPushSetting _pushSettingReq = null;
		[global::ProtoBuf.ProtoMember(202, IsRequired = false, Name=@"pushSettingReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqPushSetting pushSettingReq
		{
			get { return _pushSettingReq; }
			set { _pushSettingReq = value; }
		}
		/// <summary>
		/// Tag 251 gives the key 2010, written as DA 0F. Number 252 is undeclared, and the next
		/// slot resumes at 253.
		/// </summary>
		private ReqArenaCandidates _arenaCandidatesReq = null;
		[global::ProtoBuf.ProtoMember(251, IsRequired = false, Name=@"arenaCandidatesReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqArenaCandidates arenaCandidatesReq
		{
			get { return _arenaCandidatesReq; }
			set { _arenaCandidatesReq = value; }
		}
		/// <summary>
		/// This slot's names have no Req suffix. Its tag, 253, starts a run that continues through
		/// 259.
		/// </summary>
		private ReqArenaDefenseBattleHistories _arenaDefenseBattleHistories = null;
		[global::ProtoBuf.ProtoMember(253, IsRequired = false, Name=@"arenaDefenseBattleHistories", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqArenaDefenseBattleHistories arenaDefenseBattleHistories
		{
			get { return _arenaDefenseBattleHistories; }
			set { _arenaDefenseBattleHistories = value; }
		}
		private ReqChangeArenaMessage _changeArenaMessageReq = null;
		[global::ProtoBuf.ProtoMember(254, IsRequired = false, Name=@"changeArenaMessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqChangeArenaMessage changeArenaMessageReq
		{
			get { return _changeArenaMessageReq; }
			set { _changeArenaMessageReq = value; }
		}
		private ReqCheckArenaTicketChargeTime _checkArenaTicketChargeTimeReq = null;
		[global::ProtoBuf.ProtoMember(255, IsRequired = false, Name=@"checkArenaTicketChargeTimeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCheckArenaTicketChargeTime checkArenaTicketChargeTimeReq
		{
			get { return _checkArenaTicketChargeTimeReq; }
			set { _checkArenaTicketChargeTimeReq = value; }
		}
		private ReqArenaAttackBattleHistories _arenaAttackBattleHistoriesReq = null;
		[global::ProtoBuf.ProtoMember(256, IsRequired = false, Name=@"arenaAttackBattleHistoriesReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqArenaAttackBattleHistories arenaAttackBattleHistoriesReq
		{
			get { return _arenaAttackBattleHistoriesReq; }
			set { _arenaAttackBattleHistoriesReq = value; }
		}
		private ReqGetArenaReward _getArenaRewardReq = null;
		[global::ProtoBuf.ProtoMember(257, IsRequired = false, Name=@"getArenaRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetArenaReward getArenaRewardReq
		{
			get { return _getArenaRewardReq; }
			set { _getArenaRewardReq = value; }
		}
		private ReqGetCaptureKingReward _getCaptureKingRewardReq = null;
		[global::ProtoBuf.ProtoMember(258, IsRequired = false, Name=@"getCaptureKingRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetCaptureKingReward getCaptureKingRewardReq
		{
			get { return _getCaptureKingRewardReq; }
			set { _getCaptureKingRewardReq = value; }
		}
		private ReqGetCaptureKingEntranceReward _getCaptureKingEntranceRewardReq = null;
		[global::ProtoBuf.ProtoMember(259, IsRequired = false, Name=@"getCaptureKingEntranceRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetCaptureKingEntranceReward getCaptureKingEntranceRewardReq
		{
			get { return _getCaptureKingEntranceRewardReq; }
			set { _getCaptureKingEntranceRewardReq = value; }
		}
		/// <summary>
		/// Tag 300 gives the key 2402, written as E2 12. Tags 300 to 302 form a three-slot run.
		/// </summary>
		private ReqGetUserMeta _getUserMetaReq = null;
		[global::ProtoBuf.ProtoMember(300, IsRequired = false, Name=@"getUserMetaReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetUserMeta getUserMetaReq
		{
			get { return _getUserMetaReq; }
			set { _getUserMetaReq = value; }
		}
		private ReqSetOrUpdateUserMeta _setOrUpdateUserMetaReq = null;
		[global::ProtoBuf.ProtoMember(301, IsRequired = false, Name=@"setOrUpdateUserMetaReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSetOrUpdateUserMeta setOrUpdateUserMetaReq
		{
			get { return _setOrUpdateUserMetaReq; }
			set { _setOrUpdateUserMetaReq = value; }
		}
		private ReqVerifyXignCodeCookie3 _verifyXignCodeCookie3Req = null;
		[global::ProtoBuf.ProtoMember(302, IsRequired = false, Name=@"verifyXignCodeCookie3Req", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqVerifyXignCodeCookie3 verifyXignCodeCookie3Req
		{
			get { return _verifyXignCodeCookie3Req; }
			set { _verifyXignCodeCookie3Req = value; }
		}
		/// <summary>
		/// Tag 400 gives the key 3202, written as 82 19. It starts a run that continues unbroken
		/// through 408.
		/// </summary>
		private ReqDailyBonusList _dailyBonusListReq = null;
		[global::ProtoBuf.ProtoMember(400, IsRequired = false, Name=@"dailyBonusListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqDailyBonusList dailyBonusListReq
		{
			get { return _dailyBonusListReq; }
			set { _dailyBonusListReq = value; }
		}
		private ReqContract _contractReq = null;
		[global::ProtoBuf.ProtoMember(401, IsRequired = false, Name=@"contractReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqContract contractReq
		{
			get { return _contractReq; }
			set { _contractReq = value; }
		}
		private ReqContractDailyBonus _contractDailyBonusReq = null;
		[global::ProtoBuf.ProtoMember(402, IsRequired = false, Name=@"contractDailyBonusReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqContractDailyBonus contractDailyBonusReq
		{
			get { return _contractDailyBonusReq; }
			set { _contractDailyBonusReq = value; }
		}
		private ReqLightContract _lightContractReq = null;
		[global::ProtoBuf.ProtoMember(403, IsRequired = false, Name=@"lightContractReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqLightContract lightContractReq
		{
			get { return _lightContractReq; }
			set { _lightContractReq = value; }
		}
		private ReqLightContractBonus _lightContractBonusReq = null;
		[global::ProtoBuf.ProtoMember(404, IsRequired = false, Name=@"lightContractBonusReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqLightContractBonus lightContractBonusReq
		{
			get { return _lightContractBonusReq; }
			set { _lightContractBonusReq = value; }
		}
		private ReqDarkContract _darkContractReq = null;
		[global::ProtoBuf.ProtoMember(405, IsRequired = false, Name=@"darkContractReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqDarkContract darkContractReq
		{
			get { return _darkContractReq; }
			set { _darkContractReq = value; }
		}
		private ReqDarkContractBonus _darkContractBonusReq = null;
		[global::ProtoBuf.ProtoMember(406, IsRequired = false, Name=@"darkContractBonusReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqDarkContractBonus darkContractBonusReq
		{
			get { return _darkContractBonusReq; }
			set { _darkContractBonusReq = value; }
		}
		private ReqExplorationStart _explorationStartReq = null;
		[global::ProtoBuf.ProtoMember(407, IsRequired = false, Name=@"explorationStartReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqExplorationStart explorationStartReq
		{
			get { return _explorationStartReq; }
			set { _explorationStartReq = value; }
		}
		/// <summary>
		/// Tag 408 ends the 400 run. Numbers 409 through 499 are undeclared.
		/// </summary>
		private ReqExplorationEnd _explorationEndReq = null;
		[global::ProtoBuf.ProtoMember(408, IsRequired = false, Name=@"explorationEndReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqExplorationEnd explorationEndReq
		{
			get { return _explorationEndReq; }
			set { _explorationEndReq = value; }
		}
		/// <summary>
		/// Tag 500 gives the key 4002, written as A2 1F. Tags 500 to 504 form a run.
		/// </summary>
		private ReqCoupon _couponReq = null;
		[global::ProtoBuf.ProtoMember(500, IsRequired = false, Name=@"couponReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCoupon couponReq
		{
			get { return _couponReq; }
			set { _couponReq = value; }
		}
		private ReqUserBingoData _userBingoDataReq = null;
		[global::ProtoBuf.ProtoMember(501, IsRequired = false, Name=@"userBingoDataReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserBingoData userBingoDataReq
		{
			get { return _userBingoDataReq; }
			set { _userBingoDataReq = value; }
		}
		private ReqUserBingoReward _userBingoReward = null;
		[global::ProtoBuf.ProtoMember(502, IsRequired = false, Name=@"userBingoReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserBingoReward userBingoReward
		{
			get { return _userBingoReward; }
			set { _userBingoReward = value; }
		}
		private ReqGetBingoEventData _getBingoEventData = null;
		[global::ProtoBuf.ProtoMember(503, IsRequired = false, Name=@"getBingoEventData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetBingoEventData getBingoEventData
		{
			get { return _getBingoEventData; }
			set { _getBingoEventData = value; }
		}
		private ReqUserBingoEventReward _userBingoEventRewardReq = null;
		[global::ProtoBuf.ProtoMember(504, IsRequired = false, Name=@"userBingoEventRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserBingoEventReward userBingoEventRewardReq
		{
			get { return _userBingoEventRewardReq; }
			set { _userBingoEventRewardReq = value; }
		}
		/// <summary>
		/// Tag 600 gives the key 4802, written as C2 25. It opens the longest band in the class,
		/// which runs to 695 with holes only at 633, 668, 669 and 683 through 689.
		/// </summary>
		private ReqCheckClanName _checkClanNameReq = null;
		[global::ProtoBuf.ProtoMember(600, IsRequired = false, Name=@"checkClanNameReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCheckClanName checkClanNameReq
		{
			get { return _checkClanNameReq; }
			set { _checkClanNameReq = value; }
		}
		private ReqCreateClan _createClanReq = null;
		[global::ProtoBuf.ProtoMember(601, IsRequired = false, Name=@"createClanReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCreateClan createClanReq
		{
			get { return _createClanReq; }
			set { _createClanReq = value; }
		}
		private ReqApplyClan _applyClanReq = null;
		[global::ProtoBuf.ProtoMember(602, IsRequired = false, Name=@"applyClanReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqApplyClan applyClanReq
		{
			get { return _applyClanReq; }
			set { _applyClanReq = value; }
		}
		private ReqClanApplyList _clanApplyListReq = null;
		[global::ProtoBuf.ProtoMember(603, IsRequired = false, Name=@"clanApplyListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqClanApplyList clanApplyListReq
		{
			get { return _clanApplyListReq; }
			set { _clanApplyListReq = value; }
		}
		private ReqUserApplyList _userApplyListReq = null;
		[global::ProtoBuf.ProtoMember(604, IsRequired = false, Name=@"userApplyListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserApplyList userApplyListReq
		{
			get { return _userApplyListReq; }
			set { _userApplyListReq = value; }
		}
		private ReqCancelUserApply _cancelUserApplyReq = null;
		[global::ProtoBuf.ProtoMember(605, IsRequired = false, Name=@"cancelUserApplyReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCancelUserApply cancelUserApplyReq
		{
			get { return _cancelUserApplyReq; }
			set { _cancelUserApplyReq = value; }
		}
		private ReqResponseClanApply _responseClanApplyReq = null;
		[global::ProtoBuf.ProtoMember(606, IsRequired = false, Name=@"responseClanApplyReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqResponseClanApply responseClanApplyReq
		{
			get { return _responseClanApplyReq; }
			set { _responseClanApplyReq = value; }
		}
		private ReqFindClan _findClanReq = null;
		[global::ProtoBuf.ProtoMember(607, IsRequired = false, Name=@"findClanReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqFindClan findClanReq
		{
			get { return _findClanReq; }
			set { _findClanReq = value; }
		}
		private ReqClanDetailData _clanDetailDataReq = null;
		[global::ProtoBuf.ProtoMember(608, IsRequired = false, Name=@"clanDetailDataReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqClanDetailData clanDetailDataReq
		{
			get { return _clanDetailDataReq; }
			set { _clanDetailDataReq = value; }
		}
		private ReqUnregClan _unregClanReq = null;
		[global::ProtoBuf.ProtoMember(609, IsRequired = false, Name=@"unregClanReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUnregClan unregClanReq
		{
			get { return _unregClanReq; }
			set { _unregClanReq = value; }
		}
		private ReqKickClanMember _kickClanMemberReq = null;
		[global::ProtoBuf.ProtoMember(610, IsRequired = false, Name=@"kickClanMemberReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqKickClanMember kickClanMemberReq
		{
			get { return _kickClanMemberReq; }
			set { _kickClanMemberReq = value; }
		}
		private ReqGetRecommendClanList _getRecommendClanListReq = null;
		[global::ProtoBuf.ProtoMember(611, IsRequired = false, Name=@"getRecommendClanListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetRecommendClanList getRecommendClanListReq
		{
			get { return _getRecommendClanListReq; }
			set { _getRecommendClanListReq = value; }
		}
		/// <summary>
		/// When bytes are merged into an existing Request rather than a fresh one, slots absent
		/// from the input keep whatever objects they already held. A reused instance can therefore
		/// still report payloads from an earlier message.
		/// </summary>
		private ReqRefreshMyClanInfo _refreshMyClanInfoReq = null;
		[global::ProtoBuf.ProtoMember(612, IsRequired = false, Name=@"refreshMyClanInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqRefreshMyClanInfo refreshMyClanInfoReq
		{
			get { return _refreshMyClanInfoReq; }
			set { _refreshMyClanInfoReq = value; }
		}
		private ReqApplyClanWar _applyClanWarReq = null;
		[global::ProtoBuf.ProtoMember(613, IsRequired = false, Name=@"applyClanWarReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqApplyClanWar applyClanWarReq
		{
			get { return _applyClanWarReq; }
			set { _applyClanWarReq = value; }
		}
		private ReqChangeClanMemberGrade _changeClanMemberGradeReq = null;
		[global::ProtoBuf.ProtoMember(614, IsRequired = false, Name=@"changeClanMemberGradeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqChangeClanMemberGrade changeClanMemberGradeReq
		{
			get { return _changeClanMemberGradeReq; }
			set { _changeClanMemberGradeReq = value; }
		}
		private ReqDestroyClan _destroyClanReq = null;
		[global::ProtoBuf.ProtoMember(615, IsRequired = false, Name=@"destroyClanReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqDestroyClan destroyClanReq
		{
			get { return _destroyClanReq; }
			set { _destroyClanReq = value; }
		}
		private ReqChangeClanMaster _changeClanMasterReq = null;
		[global::ProtoBuf.ProtoMember(616, IsRequired = false, Name=@"changeClanMasterReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqChangeClanMaster changeClanMasterReq
		{
			get { return _changeClanMasterReq; }
			set { _changeClanMasterReq = value; }
		}
		private ReqChangeClanData _changeClanDataReq = null;
		[global::ProtoBuf.ProtoMember(617, IsRequired = false, Name=@"changeClanDataReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqChangeClanData changeClanDataReq
		{
			get { return _changeClanDataReq; }
			set { _changeClanDataReq = value; }
		}
		private ReqGetClanSeasonHistory _getClanSeasonHistoryReq = null;
		[global::ProtoBuf.ProtoMember(618, IsRequired = false, Name=@"getClanSeasonHistoryReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetClanSeasonHistory getClanSeasonHistoryReq
		{
			get { return _getClanSeasonHistoryReq; }
			set { _getClanSeasonHistoryReq = value; }
		}
		private ReqSelectStageSceneFooter _selectStageSceneFooterReq = null;
		[global::ProtoBuf.ProtoMember(619, IsRequired = false, Name=@"selectStageSceneFooterReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSelectStageSceneFooter selectStageSceneFooterReq
		{
			get { return _selectStageSceneFooterReq; }
			set { _selectStageSceneFooterReq = value; }
		}
		private ReqGetLastSeasonClanChampion _getLastSeasonClanChampionReq = null;
		[global::ProtoBuf.ProtoMember(620, IsRequired = false, Name=@"getLastSeasonClanChampionReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetLastSeasonClanChampion getLastSeasonClanChampionReq
		{
			get { return _getLastSeasonClanChampionReq; }
			set { _getLastSeasonClanChampionReq = value; }
		}
		private ReqGetClanReward _getClanReward = null;
		[global::ProtoBuf.ProtoMember(621, IsRequired = false, Name=@"getClanReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetClanReward getClanReward
		{
			get { return _getClanReward; }
			set { _getClanReward = value; }
		}
		private ReqUpdateClanBattleResult _updateClanBattleResultReq = null;
		[global::ProtoBuf.ProtoMember(622, IsRequired = false, Name=@"updateClanBattleResultReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUpdateClanBattleResult updateClanBattleResultReq
		{
			get { return _updateClanBattleResultReq; }
			set { _updateClanBattleResultReq = value; }
		}
		private ReqSaveUserClanMonsterSlots _saveClanMonsterSlots = null;
		[global::ProtoBuf.ProtoMember(623, IsRequired = false, Name=@"saveClanMonsterSlots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSaveUserClanMonsterSlots saveClanMonsterSlots
		{
			get { return _saveClanMonsterSlots; }
			set { _saveClanMonsterSlots = value; }
		}
		private ReqWithdrawClanReservation _withdrawClanReservation = null;
		[global::ProtoBuf.ProtoMember(624, IsRequired = false, Name=@"withdrawClanReservation", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqWithdrawClanReservation withdrawClanReservation
		{
			get { return _withdrawClanReservation; }
			set { _withdrawClanReservation = value; }
		}
		private ReqWriteClanWallBoard _writeClanWallBoard = null;
		[global::ProtoBuf.ProtoMember(625, IsRequired = false, Name=@"writeClanWallBoard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqWriteClanWallBoard writeClanWallBoard
		{
			get { return _writeClanWallBoard; }
			set { _writeClanWallBoard = value; }
		}
		private ReqDeleteClanWallBoard _deleteClanWallBoard = null;
		[global::ProtoBuf.ProtoMember(626, IsRequired = false, Name=@"deleteClanWallBoard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqDeleteClanWallBoard deleteClanWallBoard
		{
			get { return _deleteClanWallBoard; }
			set { _deleteClanWallBoard = value; }
		}
		private ReqMonsterSummonBySpecialRevive _monsterSummonBySpecialReviveReq = null;
		[global::ProtoBuf.ProtoMember(627, IsRequired = false, Name=@"monsterSummonBySpecialReviveReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMonsterSummonBySpecialRevive monsterSummonBySpecialReviveReq
		{
			get { return _monsterSummonBySpecialReviveReq; }
			set { _monsterSummonBySpecialReviveReq = value; }
		}
		private ReqUserMonsterStore _userMonsterStore = null;
		[global::ProtoBuf.ProtoMember(628, IsRequired = false, Name=@"userMonsterStore", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserMonsterStore userMonsterStore
		{
			get { return _userMonsterStore; }
			set { _userMonsterStore = value; }
		}
		private ReqExpandUserMonsterStorage _expandUserMonsterStorage = null;
		[global::ProtoBuf.ProtoMember(629, IsRequired = false, Name=@"expandUserMonsterStorage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqExpandUserMonsterStorage expandUserMonsterStorage
		{
			get { return _expandUserMonsterStorage; }
			set { _expandUserMonsterStorage = value; }
		}
		private ReqMonsterSummonByLegendRevive _monsterSummonByLegendReviveReq = null;
		[global::ProtoBuf.ProtoMember(630, IsRequired = false, Name=@"monsterSummonByLegendReviveReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMonsterSummonByLegendRevive monsterSummonByLegendReviveReq
		{
			get { return _monsterSummonByLegendReviveReq; }
			set { _monsterSummonByLegendReviveReq = value; }
		}
		private ReqGetUserShip _getUserShipReq = null;
		[global::ProtoBuf.ProtoMember(631, IsRequired = false, Name=@"getUserShipReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetUserShip getUserShipReq
		{
			get { return _getUserShipReq; }
			set { _getUserShipReq = value; }
		}
		/// <summary>
		/// Tag 632 is followed by an undeclared 633. The run resumes at 634 and continues through
		/// 667.
		/// </summary>
		private ReqChangeUserShipInfo _changeUserShipInfoReq = null;
		[global::ProtoBuf.ProtoMember(632, IsRequired = false, Name=@"changeUserShipInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqChangeUserShipInfo changeUserShipInfoReq
		{
			get { return _changeUserShipInfoReq; }
			set { _changeUserShipInfoReq = value; }
		}
		/// <summary>
		/// Tag 634 resumes the band after the undeclared 633.
		/// </summary>
		private ReqUpgradeUserMonsterSkill _upgradeUserMonsterSkillReq = null;
		[global::ProtoBuf.ProtoMember(634, IsRequired = false, Name=@"upgradeUserMonsterSkillReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUpgradeUserMonsterSkill upgradeUserMonsterSkillReq
		{
			get { return _upgradeUserMonsterSkillReq; }
			set { _upgradeUserMonsterSkillReq = value; }
		}
		private ReqClanScoutList _clanScoutListReq = null;
		[global::ProtoBuf.ProtoMember(635, IsRequired = false, Name=@"clanScoutListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqClanScoutList clanScoutListReq
		{
			get { return _clanScoutListReq; }
			set { _clanScoutListReq = value; }
		}
		private ReqUserScoutList _userScoutListReq = null;
		[global::ProtoBuf.ProtoMember(636, IsRequired = false, Name=@"userScoutListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserScoutList userScoutListReq
		{
			get { return _userScoutListReq; }
			set { _userScoutListReq = value; }
		}
		private ReqUserScout _userScoutReq = null;
		[global::ProtoBuf.ProtoMember(637, IsRequired = false, Name=@"userScoutReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserScout userScoutReq
		{
			get { return _userScoutReq; }
			set { _userScoutReq = value; }
		}
		private ReqCancelUserScout _cancelUserScoutReq = null;
		[global::ProtoBuf.ProtoMember(638, IsRequired = false, Name=@"cancelUserScoutReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCancelUserScout cancelUserScoutReq
		{
			get { return _cancelUserScoutReq; }
			set { _cancelUserScoutReq = value; }
		}
		private ReqResponseUserScout _responseUserScoutReq = null;
		[global::ProtoBuf.ProtoMember(639, IsRequired = false, Name=@"responseUserScoutReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqResponseUserScout responseUserScoutReq
		{
			get { return _responseUserScoutReq; }
			set { _responseUserScoutReq = value; }
		}
		private ReqClanAttendance _clanAttendanceReq = null;
		[global::ProtoBuf.ProtoMember(640, IsRequired = false, Name=@"clanAttendanceReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqClanAttendance clanAttendanceReq
		{
			get { return _clanAttendanceReq; }
			set { _clanAttendanceReq = value; }
		}
		private ReqRefreshClanMembers _refreshClanMembersReq = null;
		[global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"refreshClanMembersReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqRefreshClanMembers refreshClanMembersReq
		{
			get { return _refreshClanMembersReq; }
			set { _refreshClanMembersReq = value; }
		}
		private ReqGetClanGraduationReward _getClanGraduationReward = null;
		[global::ProtoBuf.ProtoMember(642, IsRequired = false, Name=@"getClanGraduationReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetClanGraduationReward getClanGraduationReward
		{
			get { return _getClanGraduationReward; }
			set { _getClanGraduationReward = value; }
		}
		private ReqApplyCVC _applyCVCReq = null;
		[global::ProtoBuf.ProtoMember(643, IsRequired = false, Name=@"applyCVCReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqApplyCVC applyCVCReq
		{
			get { return _applyCVCReq; }
			set { _applyCVCReq = value; }
		}
		private ReqSetCVCDefenceMonsterSlot _setCVCDefenceMonsterSlotReq = null;
		[global::ProtoBuf.ProtoMember(644, IsRequired = false, Name=@"setCVCDefenceMonsterSlotReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSetCVCDefenceMonsterSlot setCVCDefenceMonsterSlotReq
		{
			get { return _setCVCDefenceMonsterSlotReq; }
			set { _setCVCDefenceMonsterSlotReq = value; }
		}
		private ReqRefreshCVCInfo _refreshCVCInfoReq = null;
		[global::ProtoBuf.ProtoMember(645, IsRequired = false, Name=@"refreshCVCInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqRefreshCVCInfo refreshCVCInfoReq
		{
			get { return _refreshCVCInfoReq; }
			set { _refreshCVCInfoReq = value; }
		}
		/// <summary>
		/// The property starts with an uppercase letter, unlike most slots. Callers must match that
		/// casing in C#, but the bytes depend only on tag 646.
		/// </summary>
		private ReqCVCCandidateList _CVCCandidateListReq = null;
		[global::ProtoBuf.ProtoMember(646, IsRequired = false, Name=@"CVCCandidateListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCVCCandidateList CVCCandidateListReq
		{
			get { return _CVCCandidateListReq; }
			set { _CVCCandidateListReq = value; }
		}
		private ReqCVCEnemyMemberBattleInfo _CVCEnemyMemberBattleInfoReq = null;
		[global::ProtoBuf.ProtoMember(647, IsRequired = false, Name=@"CVCEnemyMemberBattleInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCVCEnemyMemberBattleInfo CVCEnemyMemberBattleInfoReq
		{
			get { return _CVCEnemyMemberBattleInfoReq; }
			set { _CVCEnemyMemberBattleInfoReq = value; }
		}
		/// <summary>
		/// Despite its verb-like name, this is a plain property like the others, not a method. It
		/// reads or writes the slot for tag 648.
		/// </summary>
		private ReqGetCVCHistory _GetCVCHistory = null;
		[global::ProtoBuf.ProtoMember(648, IsRequired = false, Name=@"GetCVCHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetCVCHistory GetCVCHistory
		{
			get { return _GetCVCHistory; }
			set { _GetCVCHistory = value; }
		}
		private ReqGetCVCDefenceMonsterSlot _getCVCDefenceMonsterSlotReq = null;
		[global::ProtoBuf.ProtoMember(649, IsRequired = false, Name=@"getCVCDefenceMonsterSlotReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetCVCDefenceMonsterSlot getCVCDefenceMonsterSlotReq
		{
			get { return _getCVCDefenceMonsterSlotReq; }
			set { _getCVCDefenceMonsterSlotReq = value; }
		}
		private ReqPromisePackageCheck _PromisePackageCheckReq = null;
		[global::ProtoBuf.ProtoMember(650, IsRequired = false, Name=@"PromisePackageCheckReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqPromisePackageCheck PromisePackageCheckReq
		{
			get { return _PromisePackageCheckReq; }
			set { _PromisePackageCheckReq = value; }
		}
		private ReqCombineSuperStone _combineSuperStoneReq = null;
		[global::ProtoBuf.ProtoMember(651, IsRequired = false, Name=@"combineSuperStoneReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCombineSuperStone combineSuperStoneReq
		{
			get { return _combineSuperStoneReq; }
			set { _combineSuperStoneReq = value; }
		}
		private ReqCompleteCombineSuperStone _completeCombineSuperStoneReq = null;
		[global::ProtoBuf.ProtoMember(652, IsRequired = false, Name=@"completeCombineSuperStoneReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCompleteCombineSuperStone completeCombineSuperStoneReq
		{
			get { return _completeCombineSuperStoneReq; }
			set { _completeCombineSuperStoneReq = value; }
		}
		private ReqMonsterSuperEvolution _monsterSuperEvolutionReq = null;
		[global::ProtoBuf.ProtoMember(653, IsRequired = false, Name=@"monsterSuperEvolutionReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMonsterSuperEvolution monsterSuperEvolutionReq
		{
			get { return _monsterSuperEvolutionReq; }
			set { _monsterSuperEvolutionReq = value; }
		}
		private ReqSellSuperStoneStuff _sellSuperStoneStuffReq = null;
		[global::ProtoBuf.ProtoMember(654, IsRequired = false, Name=@"sellSuperStoneStuffReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSellSuperStoneStuff sellSuperStoneStuffReq
		{
			get { return _sellSuperStoneStuffReq; }
			set { _sellSuperStoneStuffReq = value; }
		}
		private ReqGetClanFestivalData _getClanFestivalDataReq = null;
		[global::ProtoBuf.ProtoMember(655, IsRequired = false, Name=@"getClanFestivalDataReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetClanFestivalData getClanFestivalDataReq
		{
			get { return _getClanFestivalDataReq; }
			set { _getClanFestivalDataReq = value; }
		}
		private ReqChangeClanFestivalMessage _changeClanFestivalMessageReq = null;
		[global::ProtoBuf.ProtoMember(656, IsRequired = false, Name=@"changeClanFestivalMessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqChangeClanFestivalMessage changeClanFestivalMessageReq
		{
			get { return _changeClanFestivalMessageReq; }
			set { _changeClanFestivalMessageReq = value; }
		}
		private ReqOpenClanFestivalGift _openClanFestivalGiftReq = null;
		[global::ProtoBuf.ProtoMember(657, IsRequired = false, Name=@"openClanFestivalGiftReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqOpenClanFestivalGift openClanFestivalGiftReq
		{
			get { return _openClanFestivalGiftReq; }
			set { _openClanFestivalGiftReq = value; }
		}
		private ReqUserBoosterDatas _userBoosterDatasReq = null;
		[global::ProtoBuf.ProtoMember(658, IsRequired = false, Name=@"userBoosterDatasReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserBoosterDatas userBoosterDatasReq
		{
			get { return _userBoosterDatasReq; }
			set { _userBoosterDatasReq = value; }
		}
		private ReqCaptureFestivals _captureFestivalsReq = null;
		[global::ProtoBuf.ProtoMember(659, IsRequired = false, Name=@"captureFestivalsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCaptureFestivals captureFestivalsReq
		{
			get { return _captureFestivalsReq; }
			set { _captureFestivalsReq = value; }
		}
		private ReqCaptureFestivalInfo _captureFestivalInfoReq = null;
		[global::ProtoBuf.ProtoMember(660, IsRequired = false, Name=@"captureFestivalInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCaptureFestivalInfo captureFestivalInfoReq
		{
			get { return _captureFestivalInfoReq; }
			set { _captureFestivalInfoReq = value; }
		}
		private ReqGetCaptureFestivalEventMessages _getCaptureFestivalEventMessagesReq = null;
		[global::ProtoBuf.ProtoMember(661, IsRequired = false, Name=@"getCaptureFestivalEventMessagesReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetCaptureFestivalEventMessages getCaptureFestivalEventMessagesReq
		{
			get { return _getCaptureFestivalEventMessagesReq; }
			set { _getCaptureFestivalEventMessagesReq = value; }
		}
		private ReqSendCaptureFestivalEventMessage _sendCaptureFestivalEventMessageReq = null;
		[global::ProtoBuf.ProtoMember(662, IsRequired = false, Name=@"sendCaptureFestivalEventMessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSendCaptureFestivalEventMessage sendCaptureFestivalEventMessageReq
		{
			get { return _sendCaptureFestivalEventMessageReq; }
			set { _sendCaptureFestivalEventMessageReq = value; }
		}
		private ReqShareCaptureFestival _shareCaptureFestivalReq = null;
		[global::ProtoBuf.ProtoMember(663, IsRequired = false, Name=@"shareCaptureFestivalReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqShareCaptureFestival shareCaptureFestivalReq
		{
			get { return _shareCaptureFestivalReq; }
			set { _shareCaptureFestivalReq = value; }
		}
		private ReqCaptureFestivalFinaleReward _captureFestivalFinaleRewardReq = null;
		[global::ProtoBuf.ProtoMember(664, IsRequired = false, Name=@"captureFestivalFinaleRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCaptureFestivalFinaleReward captureFestivalFinaleRewardReq
		{
			get { return _captureFestivalFinaleRewardReq; }
			set { _captureFestivalFinaleRewardReq = value; }
		}
		private ReqCaptureFestivalRankReward _captureFestivalRankRewardReq = null;
		[global::ProtoBuf.ProtoMember(665, IsRequired = false, Name=@"captureFestivalRankRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCaptureFestivalRankReward captureFestivalRankRewardReq
		{
			get { return _captureFestivalRankRewardReq; }
			set { _captureFestivalRankRewardReq = value; }
		}
		/// <summary>
		/// Tags 666 and 667 are followed by undeclared 668 and 669. Data under those numbers goes
		/// to the extension object.
		/// </summary>
		private ReqCVCDefenceSlotData _CVCDefenceSlotDataReq = null;
		[global::ProtoBuf.ProtoMember(666, IsRequired = false, Name=@"CVCDefenceSlotDataReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCVCDefenceSlotData CVCDefenceSlotDataReq
		{
			get { return _CVCDefenceSlotDataReq; }
			set { _CVCDefenceSlotDataReq = value; }
		}
		private ReqCVCBattleUsedMonsterSlot _CVCBattleUsedMonsterSlotReq = null;
		[global::ProtoBuf.ProtoMember(667, IsRequired = false, Name=@"CVCBattleUsedMonsterSlotReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCVCBattleUsedMonsterSlot CVCBattleUsedMonsterSlotReq
		{
			get { return _CVCBattleUsedMonsterSlotReq; }
			set { _CVCBattleUsedMonsterSlotReq = value; }
		}
		/// <summary>
		/// Tag 670 resumes after the 668–669 gap. The run continues through 682.
		/// </summary>
		private ReqCaptureFestivalBonusTicket _captureFestivalBonusTicket = null;
		[global::ProtoBuf.ProtoMember(670, IsRequired = false, Name=@"captureFestivalBonusTicket", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqCaptureFestivalBonusTicket captureFestivalBonusTicket
		{
			get { return _captureFestivalBonusTicket; }
			set { _captureFestivalBonusTicket = value; }
		}
		private ReqBuyMonsterCostume _buyMonsterCostumeReq = null;
		[global::ProtoBuf.ProtoMember(671, IsRequired = false, Name=@"buyMonsterCostumeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqBuyMonsterCostume buyMonsterCostumeReq
		{
			get { return _buyMonsterCostumeReq; }
			set { _buyMonsterCostumeReq = value; }
		}
		private ReqSetMonsterCostume _setMonsterCostumeReq = null;
		[global::ProtoBuf.ProtoMember(672, IsRequired = false, Name=@"setMonsterCostumeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSetMonsterCostume setMonsterCostumeReq
		{
			get { return _setMonsterCostumeReq; }
			set { _setMonsterCostumeReq = value; }
		}
		private ReqGetRejoinClanReward _getRejoinClanRewardReq = null;
		[global::ProtoBuf.ProtoMember(673, IsRequired = false, Name=@"getRejoinClanRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetRejoinClanReward getRejoinClanRewardReq
		{
			get { return _getRejoinClanRewardReq; }
			set { _getRejoinClanRewardReq = value; }
		}
		private ReqSuperEvolutionFestivalInfo _superEvolutionFestivalInfoReq = null;
		[global::ProtoBuf.ProtoMember(674, IsRequired = false, Name=@"superEvolutionFestivalInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSuperEvolutionFestivalInfo superEvolutionFestivalInfoReq
		{
			get { return _superEvolutionFestivalInfoReq; }
			set { _superEvolutionFestivalInfoReq = value; }
		}
		/// <summary>
		/// The property and Name end in Res, but the type is a Req class. Callers find the slot by
		/// this exact name, and the bytes depend only on tag 675.
		/// </summary>
		private ReqShareSuperEvolutionFestival _shareSuperEvolutionFestivalRes = null;
		[global::ProtoBuf.ProtoMember(675, IsRequired = false, Name=@"shareSuperEvolutionFestivalRes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqShareSuperEvolutionFestival shareSuperEvolutionFestivalRes
		{
			get { return _shareSuperEvolutionFestivalRes; }
			set { _shareSuperEvolutionFestivalRes = value; }
		}
		private ReqSendSuperEvolutionFestivalWishMessage _sendSuperEvolutionFestivalWishMessageReq = null;
		[global::ProtoBuf.ProtoMember(676, IsRequired = false, Name=@"sendSuperEvolutionFestivalWishMessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSendSuperEvolutionFestivalWishMessage sendSuperEvolutionFestivalWishMessageReq
		{
			get { return _sendSuperEvolutionFestivalWishMessageReq; }
			set { _sendSuperEvolutionFestivalWishMessageReq = value; }
		}
		private ReqGetSuperEvolutionFestivalWishMessages _getSuperEvolutionFestivalWishMessagesReq = null;
		[global::ProtoBuf.ProtoMember(677, IsRequired = false, Name=@"getSuperEvolutionFestivalWishMessagesReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetSuperEvolutionFestivalWishMessages getSuperEvolutionFestivalWishMessagesReq
		{
			get { return _getSuperEvolutionFestivalWishMessagesReq; }
			set { _getSuperEvolutionFestivalWishMessagesReq = value; }
		}
		private ReqGetSuperEvolutionFestivalBonus _getSuperEvolutionFestivalBonusReq = null;
		[global::ProtoBuf.ProtoMember(678, IsRequired = false, Name=@"getSuperEvolutionFestivalBonusReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetSuperEvolutionFestivalBonus getSuperEvolutionFestivalBonusReq
		{
			get { return _getSuperEvolutionFestivalBonusReq; }
			set { _getSuperEvolutionFestivalBonusReq = value; }
		}
		private ReqRenameUserName _renameUserNameReq = null;
		[global::ProtoBuf.ProtoMember(679, IsRequired = false, Name=@"renameUserNameReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqRenameUserName renameUserNameReq
		{
			get { return _renameUserNameReq; }
			set { _renameUserNameReq = value; }
		}
		private ReqUserShipModuleUpgrade _userShipModuleUpgradeReq = null;
		[global::ProtoBuf.ProtoMember(680, IsRequired = false, Name=@"userShipModuleUpgradeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserShipModuleUpgrade userShipModuleUpgradeReq
		{
			get { return _userShipModuleUpgradeReq; }
			set { _userShipModuleUpgradeReq = value; }
		}
		private ReqExtendUserRuneInven _extendUserRuneInvenReq = null;
		[global::ProtoBuf.ProtoMember(681, IsRequired = false, Name=@"extendUserRuneInvenReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqExtendUserRuneInven extendUserRuneInvenReq
		{
			get { return _extendUserRuneInvenReq; }
			set { _extendUserRuneInvenReq = value; }
		}
		private ReqExtendUserEquipInven _extendUserEquipInvenReq = null;
		[global::ProtoBuf.ProtoMember(682, IsRequired = false, Name=@"extendUserEquipInvenReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqExtendUserEquipInven extendUserEquipInvenReq
		{
			get { return _extendUserEquipInvenReq; }
			set { _extendUserEquipInvenReq = value; }
		}
		/// <summary>
		/// Tag 690 gives the key 5522, written as 92 2B. It follows the undeclared 683 through 689
		/// and runs to 695.
		/// </summary>
		private ReqRewardColossus _rewardColossusReq = null;
		[global::ProtoBuf.ProtoMember(690, IsRequired = false, Name=@"rewardColossusReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqRewardColossus rewardColossusReq
		{
			get { return _rewardColossusReq; }
			set { _rewardColossusReq = value; }
		}
		private ReqResetEntryColossus _resetEntryColossusReq = null;
		[global::ProtoBuf.ProtoMember(691, IsRequired = false, Name=@"resetEntryColossusReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqResetEntryColossus resetEntryColossusReq
		{
			get { return _resetEntryColossusReq; }
			set { _resetEntryColossusReq = value; }
		}
		private ReqBattleRealStart _battleRealStartReq = null;
		[global::ProtoBuf.ProtoMember(692, IsRequired = false, Name=@"battleRealStartReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqBattleRealStart battleRealStartReq
		{
			get { return _battleRealStartReq; }
			set { _battleRealStartReq = value; }
		}
		private ReqXignCodeSeed _xigncodeSeedReq = null;
		[global::ProtoBuf.ProtoMember(693, IsRequired = false, Name=@"xigncodeSeedReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqXignCodeSeed xigncodeSeedReq
		{
			get { return _xigncodeSeedReq; }
			set { _xigncodeSeedReq = value; }
		}
		private ReqUserClanBuffDatas _userClanBuffDatasReq = null;
		[global::ProtoBuf.ProtoMember(694, IsRequired = false, Name=@"userClanBuffDatasReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserClanBuffDatas userClanBuffDatasReq
		{
			get { return _userClanBuffDatasReq; }
			set { _userClanBuffDatasReq = value; }
		}
		/// <summary>
		/// Tag 695 ends the 600 band. Numbers 696 through 700 are undeclared.
		/// </summary>
		private ReqGetClanEmblem _getClanEmblem = null;
		[global::ProtoBuf.ProtoMember(695, IsRequired = false, Name=@"getClanEmblem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetClanEmblem getClanEmblem
		{
			get { return _getClanEmblem; }
			set { _getClanEmblem = value; }
		}
		/// <summary>
		/// Tag 701 gives the key 5610, written as EA 2B. Tags 701 to 706 form a run.
		/// </summary>
		private ReqEquipEquip _equipEquipReq = null;
		[global::ProtoBuf.ProtoMember(701, IsRequired = false, Name=@"equipEquipReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqEquipEquip equipEquipReq
		{
			get { return _equipEquipReq; }
			set { _equipEquipReq = value; }
		}
		private ReqUnequipEquip _unequipEquipReq = null;
		[global::ProtoBuf.ProtoMember(702, IsRequired = false, Name=@"unequipEquipReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUnequipEquip unequipEquipReq
		{
			get { return _unequipEquipReq; }
			set { _unequipEquipReq = value; }
		}
		private ReqSellEquip _sellEquipReq = null;
		[global::ProtoBuf.ProtoMember(703, IsRequired = false, Name=@"sellEquipReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSellEquip sellEquipReq
		{
			get { return _sellEquipReq; }
			set { _sellEquipReq = value; }
		}
		private ReqMakeEquip _makeEquipReq = null;
		[global::ProtoBuf.ProtoMember(704, IsRequired = false, Name=@"makeEquipReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMakeEquip makeEquipReq
		{
			get { return _makeEquipReq; }
			set { _makeEquipReq = value; }
		}
		private ReqUpgradeEquip _upgradeEquipReq = null;
		[global::ProtoBuf.ProtoMember(705, IsRequired = false, Name=@"upgradeEquipReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUpgradeEquip upgradeEquipReq
		{
			get { return _upgradeEquipReq; }
			set { _upgradeEquipReq = value; }
		}
		private ReqSetLockEquip _setLockEquipReq = null;
		[global::ProtoBuf.ProtoMember(706, IsRequired = false, Name=@"setLockEquipReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSetLockEquip setLockEquipReq
		{
			get { return _setLockEquipReq; }
			set { _setLockEquipReq = value; }
		}
		/// <summary>
		/// Tag 800 gives the key 6402, written as 82 32. Only 800 and 801 are declared in the
		/// 700s–800s range past 706.
		/// </summary>
		private ReqViewRewardedVideo _viewRewardedVideo = null;
		[global::ProtoBuf.ProtoMember(800, IsRequired = false, Name=@"viewRewardedVideo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqViewRewardedVideo viewRewardedVideo
		{
			get { return _viewRewardedVideo; }
			set { _viewRewardedVideo = value; }
		}
		private ReqViewVideoForGift _viewVideoForGift = null;
		[global::ProtoBuf.ProtoMember(801, IsRequired = false, Name=@"viewVideoForGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqViewVideoForGift viewVideoForGift
		{
			get { return _viewVideoForGift; }
			set { _viewVideoForGift = value; }
		}
		/// <summary>
		/// Tag 900 gives the key 7202, written as A2 38. It pairs with 901, the only other slot in
		/// the 900s.
		/// </summary>
		private ReqGetPayBackReward _getPayBackReward = null;
		[global::ProtoBuf.ProtoMember(900, IsRequired = false, Name=@"getPayBackReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetPayBackReward getPayBackReward
		{
			get { return _getPayBackReward; }
			set { _getPayBackReward = value; }
		}
		private ReqUserPaymentData _userPaymentData = null;
		[global::ProtoBuf.ProtoMember(901, IsRequired = false, Name=@"userPaymentData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqUserPaymentData userPaymentData
		{
			get { return _userPaymentData; }
			set { _userPaymentData = value; }
		}
		/// <summary>
		/// Tag 1001 gives the key 8010, written as CA 3E. It begins a final run through 1005.
		/// </summary>
		private ReqLogAtlasMap _logAtlasMap = null;
		[global::ProtoBuf.ProtoMember(1001, IsRequired = false, Name=@"logAtlasMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqLogAtlasMap logAtlasMap
		{
			get { return _logAtlasMap; }
			set { _logAtlasMap = value; }
		}
		private ReqGetLogAtlasMapAll _getLogAtlasMapAll = null;
		[global::ProtoBuf.ProtoMember(1002, IsRequired = false, Name=@"getLogAtlasMapAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqGetLogAtlasMapAll getLogAtlasMapAll
		{
			get { return _getLogAtlasMapAll; }
			set { _getLogAtlasMapAll = value; }
		}
		private ReqSkillBookFusion _skillBookFusion = null;
		[global::ProtoBuf.ProtoMember(1003, IsRequired = false, Name=@"skillBookFusion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSkillBookFusion skillBookFusion
		{
			get { return _skillBookFusion; }
			set { _skillBookFusion = value; }
		}
		private ReqSaveSkillBookSelections _skillBookSelections = null;
		[global::ProtoBuf.ProtoMember(1004, IsRequired = false, Name=@"skillBookSelections", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqSaveSkillBookSelections skillBookSelections
		{
			get { return _skillBookSelections; }
			set { _skillBookSelections = value; }
		}
		/// <summary>
		/// Tag 1005 is the highest declared number here and gives the key 8042, written as EA 3E.
		/// Field numbers may go up to 536870911, except 19000 to 19999, which protocol buffers
		/// reserve. Any number from 2048 up needs a three-byte key.
		/// </summary>
		private ReqMonthlyMonsterReward _monthlyMonsterRewardReq = null;
		[global::ProtoBuf.ProtoMember(1005, IsRequired = false, Name=@"monthlyMonsterRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ReqMonthlyMonsterReward monthlyMonsterRewardReq
		{
			get { return _monthlyMonsterRewardReq; }
			set { _monthlyMonsterRewardReq = value; }
		}
		/// <summary>
		/// This field starts as null, so a message with no unknown fields carries no extension
		/// storage. When protobuf-net reads a field whose number is not declared above, it stores
		/// the raw data here and writes it back out when this instance is serialized again.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// The helper takes the field by ref so it can store a lazily created extension back into
		/// it. With createIfMissing false, it returns whatever is currently stored, possibly null.
		/// With true, it creates the extension on the first call and reuses the same one
		/// afterwards.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
