/*
 * Models one reply message for protobuf-net. It has five header members under field numbers 1 to
 * 5, followed by more than two hundred optional nested-message slots numbered from 50 up to 2003,
 * each a private field behind a plain get/set property. The class holds no logic, validation or
 * required call order; protobuf-net does all writing and parsing from the ProtoMember attributes.
 * On writing, null slots and header values equal to their DefaultValue are left out, so a payload
 * carries the non-default header values plus whichever slots were set. On reading, each known tag
 * is assigned to its field, and any tag with no matching member is kept in the extension store
 * reached through IExtensible.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
#pragma warning disable CS1591, CS0612
namespace Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Response")]
    public partial class Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Assigns nothing, so a new instance has both numeric header fields and reqSeqNo at 0,
        /// result at the enum's zero value, and every reference member, ticket and all nested
        /// slots, null until a setter or the deserializer fills them.
        /// </summary>
        public Response() {}
        
        /// <summary>
        /// Field 1 is an unsigned varint with key byte 0x08 and 7 value bits per following byte.
        /// For example, 1 takes one byte, 300 takes 0xAC 0x02, and 4294967295 takes five bytes. A
        /// value of 0 equals the DefaultValue and is not written at all.
        /// </summary>
        private uint _protocolVersion;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"protocolVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint protocolVersion
        {
            get { return _protocolVersion; }
            // Stores the value as given, with no range or compatibility check, so any comparison
            // against an expected version must happen wherever the message is consumed.
            set { _protocolVersion = value; }
        }

        /// <summary>
        /// Field 2 has key byte 0x10. TwosComplement on an int sign-extends a negative value to 64
        /// bits before varint encoding, so -1 costs ten bytes (nine 0xFF then 0x01) while 5 costs
        /// one. Zero matches the default and is skipped.
        /// </summary>
        private int _protocolId;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"protocolId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int protocolId
        {
            get { return _protocolId; }
            set { _protocolId = value; }
        }

        /// <summary>
        /// Field 3 has key byte 0x18 and carries the enum's underlying integer as a varint. Writing
        /// a value equal to Result.ResultOk emits nothing for tag 3. Reading a stream without tag 3
        /// leaves this field as it was at construction, so readers get the same value either way
        /// only if construction and ResultOk agree.
        /// </summary>
        private Result _result;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Result.ResultOk)]
        public Result result
        {
            // Returns whatever was last stored; the value is never normalised, so an integer read
            // from the wire that matches no named member of Result is returned unchanged.
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Field 4 is a nested message: key byte 0x22 (4×8 plus wire type 2), then a varint length,
        /// then the Ticket's own bytes. Null writes nothing. A non-null Ticket with no set fields
        /// still writes 0x22 0x00, so a receiver can tell an empty ticket from an absent one.
        /// </summary>
        private Ticket _ticket;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Ticket ticket
        {
            get { return _ticket; }
            set { _ticket = value; }
        }

        /// <summary>
        /// Field 5 has key byte 0x28 and is an unsigned varint like protocolVersion. Zero counts as
        /// the default and is dropped, so a receiver sees 0 both when 0 was sent and when nothing
        /// was set. 127 fits in one byte; 128 becomes 0x80 0x01.
        /// </summary>
        private uint _reqSeqNo;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reqSeqNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint reqSeqNo
        {
            get { return _reqSeqNo; }
            set { _reqSeqNo = value; }
        }

        /// <summary>
        /// First of the nested slots. From tag 16 upward a key needs two varint bytes; here 50×8+2
        /// = 402 is written 0x92 0x03. As with every slot below, null means the slot is absent from
        /// the stream, and a second tag-50 entry within one stream is merged into the instance
        /// already read.
        /// </summary>
        private RspUserLogin _userLoginRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"userLoginRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserLogin userLoginRsp
        {
            get { return _userLoginRsp; }
            set { _userLoginRsp = value; }
        }

        /// <summary>
        /// Tag 51 gives key 410, written 0x9A 0x03. The setter only replaces the reference, so
        /// setting it to null before serializing is how this slot is dropped from the output.
        /// </summary>
        private RspCheckEnergyChargeTime _checkEnergyChargeTimeRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"checkEnergyChargeTimeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCheckEnergyChargeTime checkEnergyChargeTimeRsp
        {
            get { return _checkEnergyChargeTimeRsp; }
            set { _checkEnergyChargeTimeRsp = value; }
        }

        /// <summary>
        /// Tag 52 gives key bytes 0xA2 0x03, then the body length. A body of 130 bytes would need
        /// the two-byte length 0x82 0x01.
        /// </summary>
        private RspSetLockMonster _setLockMonsterRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"setLockMonsterRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSetLockMonster setLockMonsterRsp
        {
            get { return _setLockMonsterRsp; }
            set { _setLockMonsterRsp = value; }
        }

        /// <summary>
        /// Tag 53 gives key bytes 0xAA 0x03. No accessor looks at other slots, so this one can be
        /// filled alongside any other and both are serialized.
        /// </summary>
        private RspSetRepresentativeMonster _setRepresentativeRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"setRepresentativeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSetRepresentativeMonster setRepresentativeRsp
        {
            get { return _setRepresentativeRsp; }
            set { _setRepresentativeRsp = value; }
        }

        /// <summary>
        /// Tag 54 gives key 434, bytes 0xB2 0x03. An empty but non-null instance costs three bytes:
        /// two for the key and a 0x00 length.
        /// </summary>
        private RspCheckUserName _checkUserNameRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"checkUserNameRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCheckUserName checkUserNameRsp
        {
            get { return _checkUserNameRsp; }
            set { _checkUserNameRsp = value; }
        }

        /// <summary>
        /// Tag 55 gives key bytes 0xBA 0x03. On parse, a zero-length body at this tag still yields
        /// a non-null instance, which differs from the tag never appearing.
        /// </summary>
        private RspUserRegister _userRegisterRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"userRegisterRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserRegister userRegisterRsp
        {
            get { return _userRegisterRsp; }
            set { _userRegisterRsp = value; }
        }

        /// <summary>
        /// Tag 56 gives key 450, bytes 0xC2 0x03. Reading leaves this null when the tag is absent,
        /// so code that consumes the reply must test for null first.
        /// </summary>
        private RspTutorialProgress _tutorialProgressRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"tutorialProgressRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspTutorialProgress tutorialProgressRsp
        {
            get { return _tutorialProgressRsp; }
            set { _tutorialProgressRsp = value; }
        }

        /// <summary>
        /// Tag 57 gives key bytes 0xCA 0x03. The wire uses only the number, not the property or
        /// Name string, so renaming the property keeps old streams readable, while changing 57
        /// breaks them.
        /// </summary>
        private RspSetUserMeta _setUserMetaRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"setUserMetaRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSetUserMeta setUserMetaRsp
        {
            get { return _setUserMetaRsp; }
            set { _setUserMetaRsp = value; }
        }

        /// <summary>
        /// Tag 58 gives key 466, bytes 0xD2 0x03. Giving 58 to a different type would make streams
        /// written earlier decode their bytes as the wrong class.
        /// </summary>
        private RspActivateUser _activateUserRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"activateUserRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspActivateUser activateUserRsp
        {
            get { return _activateUserRsp; }
            set { _activateUserRsp = value; }
        }
        /// <summary>
        /// Tag 59 gives key bytes 0xDA 0x03. Every tag from 16 up to 2047 keeps the key at two
        /// bytes, which covers all slots in this class.
        /// </summary>
        private RspVoteRecommendMonsterParty _voteRecommendMonsterPartyRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"voteRecommendMonsterPartyRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspVoteRecommendMonsterParty voteRecommendMonsterPartyRsp
        {
            get { return _voteRecommendMonsterPartyRsp; }
            set { _voteRecommendMonsterPartyRsp = value; }
        }

        /// <summary>
        /// Tag 60 gives key 482, written 0xE2 0x03. As for every nested slot, the varint length
        /// that follows counts only the body bytes, not the key.
        /// </summary>
        private RspBattleStart _battleStartRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"battleStartRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspBattleStart battleStartRsp
        {
            get { return _battleStartRsp; }
            set { _battleStartRsp = value; }
        }

        /// <summary>
        /// Tag 61 gives key bytes 0xEA 0x03. The body is written from this instance's own
        /// ProtoMember fields, so its size depends only on what that object holds.
        /// </summary>
        private RspBattleEnd _battleEndRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"battleEndRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspBattleEnd battleEndRsp
        {
            get { return _battleEndRsp; }
            set { _battleEndRsp = value; }
        }

        /// <summary>
        /// Tag 62 gives key 498, bytes 0xF2 0x03. Assigning the same instance here and reading it
        /// back elsewhere shares one object; the property never clones.
        /// </summary>
        private RspMonsterCapture _monsterCaptureRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"monsterCaptureRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMonsterCapture monsterCaptureRsp
        {
            get { return _monsterCaptureRsp; }
            set { _monsterCaptureRsp = value; }
        }

        /// <summary>
        /// Tag 63 gives key bytes 0xFA 0x03. Tags 64 and 65 have no member in this class, so
        /// entries with those numbers go to the extension store instead of a property.
        /// </summary>
        private RspBattleContinue _battleContinueRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"battleContinueRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspBattleContinue battleContinueRsp
        {
            get { return _battleContinueRsp; }
            set { _battleContinueRsp = value; }
        }

        /// <summary>
        /// Tag 66 gives key 530, bytes 0x92 0x04. The second byte becomes 4 because 66 divided by
        /// 16 is 4.
        /// </summary>
        private RspRefreshDungeonHistory _refreshDungeonHistoryRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"refreshDungeonHistoryRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspRefreshDungeonHistory refreshDungeonHistoryRsp
        {
            get { return _refreshDungeonHistoryRsp; }
            set { _refreshDungeonHistoryRsp = value; }
        }

        /// <summary>
        /// Tag 69 gives key bytes 0xAA 0x04. Tags 67 and 68 are undeclared, so their data, if
        /// received, is kept only in the extension store.
        /// </summary>
        private RspSpecialGuardianDungeonData _specialGuardianDungeonDataRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"specialGuardianDungeonDataRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSpecialGuardianDungeonData specialGuardianDungeonDataRsp
        {
            get { return _specialGuardianDungeonDataRsp; }
            set { _specialGuardianDungeonDataRsp = value; }
        }

        /// <summary>
        /// Tag 70 gives key bytes 0xB2 0x04. The next declared number is 80, so tags 71 to 79
        /// arriving in a stream fall through to the extension store.
        /// </summary>
        private RspSetMonsterSlot _setMonsterSlotRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"setMonsterSlotRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSetMonsterSlot setMonsterSlotRsp
        {
            get { return _setMonsterSlotRsp; }
            set { _setMonsterSlotRsp = value; }
        }

        /// <summary>
        /// Tag 80 gives key 642, bytes 0x82 0x05. Because 80 is a multiple of 16, the first byte
        /// carries only the continuation bit and wire type 2.
        /// </summary>
        private RspShopPurchase _shopPurchaseRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"shopPurchaseRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspShopPurchase shopPurchaseRsp
        {
            get { return _shopPurchaseRsp; }
            set { _shopPurchaseRsp = value; }
        }

        /// <summary>
        /// Tag 81 gives key bytes 0x8A 0x05. The slot is read and written independently of tags 80
        /// and 82 despite the shared number range.
        /// </summary>
        private RspJojeShopPurchase _jojeShopPurchaseRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"jojeShopPurchaseRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspJojeShopPurchase jojeShopPurchaseRsp
        {
            get { return _jojeShopPurchaseRsp; }
            set { _jojeShopPurchaseRsp = value; }
        }

        /// <summary>
        /// Tag 82 gives key 658, bytes 0x92 0x05. Null on the sending side means a receiver of this
        /// class sees null here too.
        /// </summary>
        private RspJojeShopList _jojeShopListRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"jojeShopListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspJojeShopList jojeShopListRsp
        {
            get { return _jojeShopListRsp; }
            set { _jojeShopListRsp = value; }
        }

        /// <summary>
        /// Tag 83 gives key bytes 0x9A 0x05. The property name and type name order their words
        /// differently, but only the number 83 reaches the wire.
        /// </summary>
        private RspPurchaseId _idPurchaseRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"idPurchaseRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspPurchaseId idPurchaseRsp
        {
            get { return _idPurchaseRsp; }
            set { _idPurchaseRsp = value; }
        }

        /// <summary>
        /// Tag 84 gives key 674, bytes 0xA2 0x05. Tags 85 to 89 are not declared and land in the
        /// extension store if present.
        /// </summary>
        private RspGetGachaShopEvents _getGachaShopEventsRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"getGachaShopEventsRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetGachaShopEvents getGachaShopEventsRsp
        {
            get { return _getGachaShopEventsRsp; }
            set { _getGachaShopEventsRsp = value; }
        }

        /// <summary>
        /// Tag 90 gives key 722, bytes 0xD2 0x05. Repeated tag-90 entries in one stream are merged
        /// field by field into a single instance.
        /// </summary>
        private RspFeedItemToMonster _feedItemToMonsterRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"feedItemToMonsterRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspFeedItemToMonster feedItemToMonsterRsp
        {
            get { return _feedItemToMonsterRsp; }
            set { _feedItemToMonsterRsp = value; }
        }

        /// <summary>
        /// Tag 92 gives key bytes 0xE2 0x05. Neither 91 nor 93 is declared, so neighbouring numbers
        /// cannot be confused with this slot.
        /// </summary>
        private RspMonsterSummon _monsterSummonRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"monsterSummonRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMonsterSummon monsterSummonRsp
        {
            get { return _monsterSummonRsp; }
            set { _monsterSummonRsp = value; }
        }

        /// <summary>
        /// Tag 94 gives key 754, bytes 0xF2 0x05. A body of up to 127 bytes adds one length byte;
        /// larger bodies add more.
        /// </summary>
        private RspMonsterBeyond _monsterBeyondRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"monsterBeyondRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMonsterBeyond monsterBeyondRsp
        {
            get { return _monsterBeyondRsp; }
            set { _monsterBeyondRsp = value; }
        }

        /// <summary>
        /// Tag 95 gives key bytes 0xFA 0x05, the last tag whose second key byte is 5, since 96
        /// divided by 16 is 6.
        /// </summary>
        private RspSetFreeMonster _setFreeMonsterRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"setFreeMonsterRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSetFreeMonster setFreeMonsterRsp
        {
            get { return _setFreeMonsterRsp; }
            set { _setFreeMonsterRsp = value; }
        }

        /// <summary>
        /// Tag 96 gives key 770, bytes 0x82 0x06. Like its neighbours, the slot starts null and
        /// stays so unless assigned or read.
        /// </summary>
        private RspExtendMonsterInven _extendMonsterInvenRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"extendMonsterInvenRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspExtendMonsterInven extendMonsterInvenRsp
        {
            get { return _extendMonsterInvenRsp; }
            set { _extendMonsterInvenRsp = value; }
        }

        /// <summary>
        /// Tag 97 gives key bytes 0x8A 0x06. The slot is independent of the tag-98 slot; both can
        /// travel in the same reply.
        /// </summary>
        private RspSetAutoBuyMonsterCaptureBullet _setAutoBuyMonsterCaptureBulletRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"setAutoBuyMonsterCaptureBulletRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSetAutoBuyMonsterCaptureBullet setAutoBuyMonsterCaptureBulletRsp
        {
            get { return _setAutoBuyMonsterCaptureBulletRsp; }
            set { _setAutoBuyMonsterCaptureBulletRsp = value; }
        }

        /// <summary>
        /// Tag 98 gives key 786, bytes 0x92 0x06. Setting a fresh empty instance still sends three
        /// bytes where null sends none.
        /// </summary>
        private RspBuyMonsterCaptureBullet _buyMonsterCaptureBulletRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"buyMonsterCaptureBulletRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspBuyMonsterCaptureBullet buyMonsterCaptureBulletRsp
        {
            get { return _buyMonsterCaptureBulletRsp; }
            set { _buyMonsterCaptureBulletRsp = value; }
        }

        /// <summary>
        /// Tag 99 gives key bytes 0x9A 0x06. Parsing into an existing Response merges a received
        /// body into any instance already held here.
        /// </summary>
        private RspMonsterSummonByEgg _monsterSummonByEggRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"monsterSummonByEggRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMonsterSummonByEgg monsterSummonByEggRsp
        {
            get { return _monsterSummonByEggRsp; }
            set { _monsterSummonByEggRsp = value; }
        }

        /// <summary>
        /// Tag 100 gives key 802, bytes 0xA2 0x06. Three-digit tags still need only two key bytes.
        /// </summary>
        private RspMonsterSummonBySoulstone _monsterSummonBySoulstoneRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"monsterSummonBySoulstoneRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMonsterSummonBySoulstone monsterSummonBySoulstoneRsp
        {
            get { return _monsterSummonBySoulstoneRsp; }
            set { _monsterSummonBySoulstoneRsp = value; }
        }

        /// <summary>
        /// Tag 101 gives key bytes 0xAA 0x06. The property drops the Rsp suffix that most
        /// neighbours carry, but serialization depends only on 101.
        /// </summary>
        private RspMonsterSummonByRevive _monsterSummonByRevive;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"monsterSummonByRevive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMonsterSummonByRevive monsterSummonByRevive
        {
            get { return _monsterSummonByRevive; }
            set { _monsterSummonByRevive = value; }
        }

        /// <summary>
        /// Tag 102 gives key 818, bytes 0xB2 0x06. A null value here is omitted from output, not
        /// written as an empty body.
        /// </summary>
        private RspMaxMonsterEvolution _maxMonsterEvolutionRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"maxMonsterEvolutionRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMaxMonsterEvolution maxMonsterEvolutionRsp
        {
            get { return _maxMonsterEvolutionRsp; }
            set { _maxMonsterEvolutionRsp = value; }
        }

        /// <summary>
        /// Tag 103 gives key bytes 0xBA 0x06. Tag 1070 further down uses a different type, so the
        /// two slots are decoded separately.
        /// </summary>
        private RspReceiveMonsterDictReward _receiveMonsterDictRewardRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"receiveMonsterDictRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspReceiveMonsterDictReward receiveMonsterDictRewardRsp
        {
            get { return _receiveMonsterDictRewardRsp; }
            set { _receiveMonsterDictRewardRsp = value; }
        }

        /// <summary>
        /// Tag 104 gives key 834, bytes 0xC2 0x06. The accessor pair does no work beyond storing
        /// and returning the reference.
        /// </summary>
        private RspWarmUpMonsterEvolution _warmUpMonsterEvolutionRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"warmUpMonsterEvolutionRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspWarmUpMonsterEvolution warmUpMonsterEvolutionRsp
        {
            get { return _warmUpMonsterEvolutionRsp; }
            set { _warmUpMonsterEvolutionRsp = value; }
        }

        /// <summary>
        /// Tag 105 gives key bytes 0xCA 0x06. The slot is serialized after its body is measured, so
        /// its length prefix always matches the nested bytes.
        /// </summary>
        private RspFinalMonsterEvolution _finalMonsterEvolutionRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"finalMonsterEvolutionRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspFinalMonsterEvolution finalMonsterEvolutionRsp
        {
            get { return _finalMonsterEvolutionRsp; }
            set { _finalMonsterEvolutionRsp = value; }
        }

        /// <summary>
        /// Tag 106 gives key 850, bytes 0xD2 0x06. As elsewhere, absence on read leaves null rather
        /// than an empty object.
        /// </summary>
        private RspReceiveMonsterCaptureDictReward _receiveMonsterCaptureDictRewardRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"receiveMonsterCaptureDictRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspReceiveMonsterCaptureDictReward receiveMonsterCaptureDictRewardRsp
        {
            get { return _receiveMonsterCaptureDictRewardRsp; }
            set { _receiveMonsterCaptureDictRewardRsp = value; }
        }

        /// <summary>
        /// Tag 107 gives key bytes 0xDA 0x06. The property name carries no Rsp suffix, which has no
        /// effect on the encoded form.
        /// </summary>
        private RspReceivePackageReward _receivePackageReward;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"receivePackageReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspReceivePackageReward receivePackageReward
        {
            get { return _receivePackageReward; }
            set { _receivePackageReward = value; }
        }

        /// <summary>
        /// Tag 108 gives key 866, bytes 0xE2 0x06. The slot can be filled together with tag 107 in
        /// one reply.
        /// </summary>
        private RspPackageItemData _packageItemData;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"packageItemData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspPackageItemData packageItemData
        {
            get { return _packageItemData; }
            set { _packageItemData = value; }
        }

        /// <summary>
        /// Tag 109 gives key bytes 0xEA 0x06. It is one of several summon-named slots with distinct
        /// numbers, so each decodes into its own type.
        /// </summary>
        private RspMonsterSummonByStarEssence _monsterSummonByStarEssence;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"monsterSummonByStarEssence", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMonsterSummonByStarEssence monsterSummonByStarEssence
        {
            get { return _monsterSummonByStarEssence; }
            set { _monsterSummonByStarEssence = value; }
        }

        /// <summary>
        /// Tag 110 gives key 882, bytes 0xF2 0x06. The stored reference is returned as is, so
        /// changes made through it are visible to later readers of the property.
        /// </summary>
        private RspUserShopItemBundle _userShopItemBundle;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"userShopItemBundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserShopItemBundle userShopItemBundle
        {
            get { return _userShopItemBundle; }
            set { _userShopItemBundle = value; }
        }

        /// <summary>
        /// Tag 111 gives key bytes 0xFA 0x06. The next tag, 112, rolls the second key byte over to
        /// 7.
        /// </summary>
        private RspChangeRuneSlotShape _changeRuneSlotShapeRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"changeRuneSlotShapeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspChangeRuneSlotShape changeRuneSlotShapeRsp
        {
            get { return _changeRuneSlotShapeRsp; }
            set { _changeRuneSlotShapeRsp = value; }
        }

        /// <summary>
        /// Tag 112 gives key 898, bytes 0x82 0x07. The first byte again holds only flag and
        /// wire-type bits because 112 is a multiple of 16.
        /// </summary>
        private RspEquipRune _equipRuneRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"equipRuneRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspEquipRune equipRuneRsp
        {
            get { return _equipRuneRsp; }
            set { _equipRuneRsp = value; }
        }

        /// <summary>
        /// Tag 113 gives key bytes 0x8A 0x07. Tag 114 has no member here, so the sequence resumes
        /// at 115.
        /// </summary>
        private RspUnequipRune _unequipRuneRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"unequipRuneRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUnequipRune unequipRuneRsp
        {
            get { return _unequipRuneRsp; }
            set { _unequipRuneRsp = value; }
        }
        /// <summary>
        /// Tag 115 gives key 922, bytes 0x9A 0x07. Null omits the slot entirely from the stream.
        /// </summary>
        private RspSellRune _sellRuneRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"sellRuneRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSellRune sellRuneRsp
        {
            get { return _sellRuneRsp; }
            set { _sellRuneRsp = value; }
        }

        /// <summary>
        /// Tag 116 gives key bytes 0xA2 0x07. A received body for this tag replaces null with a
        /// newly built instance.
        /// </summary>
        private RspUpgradeRune _upgradeRuneRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"upgradeRuneRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUpgradeRune upgradeRuneRsp
        {
            get { return _upgradeRuneRsp; }
            set { _upgradeRuneRsp = value; }
        }

        /// <summary>
        /// Tag 117 gives key 938, bytes 0xAA 0x07. The slot sits between rune and ticket-count
        /// slots, but its position in the source has no effect on encoding.
        /// </summary>
        private RspServerTime _serverTimeRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"serverTimeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspServerTime serverTimeRsp
        {
            get { return _serverTimeRsp; }
            set { _serverTimeRsp = value; }
        }

        /// <summary>
        /// Tag 118 gives key bytes 0xB2 0x07. It and tag 119 are separate slots with separate
        /// types.
        /// </summary>
        private RspUpdateUserLikeTicketCount _updateUserLikeTicketCountRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"updateUserLikeTicketCountRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUpdateUserLikeTicketCount updateUserLikeTicketCountRsp
        {
            get { return _updateUserLikeTicketCountRsp; }
            set { _updateUserLikeTicketCountRsp = value; }
        }

        /// <summary>
        /// Tag 119 gives key 954, bytes 0xBA 0x07. No default instance is created, so a getter call
        /// before any assignment returns null.
        /// </summary>
        private RspUpdateUserDungeonTicketCount _updateUserDungeonTicketCountRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"updateUserDungeonTicketCountRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUpdateUserDungeonTicketCount updateUserDungeonTicketCountRsp
        {
            get { return _updateUserDungeonTicketCountRsp; }
            set { _updateUserDungeonTicketCountRsp = value; }
        }

        /// <summary>
        /// Tag 120 gives key bytes 0xC2 0x07. The slot is written only when non-null, in the same
        /// way as tag 52.
        /// </summary>
        private RspSetLockRune _setLockRuneRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"setLockRuneRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSetLockRune setLockRuneRsp
        {
            get { return _setLockRuneRsp; }
            set { _setLockRuneRsp = value; }
        }

        /// <summary>
        /// Tag 121 gives key 970, bytes 0xCA 0x07. Its counterpart at tag 124 uses a different type
        /// and key.
        /// </summary>
        private RspCombineBeyondStone _combineBeyondStoneRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(121, IsRequired = false, Name=@"combineBeyondStoneRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCombineBeyondStone combineBeyondStoneRsp
        {
            get { return _combineBeyondStoneRsp; }
            set { _combineBeyondStoneRsp = value; }
        }

        /// <summary>
        /// Tag 122 gives key bytes 0xD2 0x07. An empty body still yields a non-null instance after
        /// parsing.
        /// </summary>
        private RspGetUserShip _getUserShipRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(122, IsRequired = false, Name=@"getUserShipRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetUserShip getUserShipRsp
        {
            get { return _getUserShipRsp; }
            set { _getUserShipRsp = value; }
        }

        /// <summary>
        /// Tag 123 gives key 986, bytes 0xDA 0x07. Assigning null after a read discards the
        /// received data for re-serialization.
        /// </summary>
        private RspChangeUserShipInfo _changeUserShipInfoRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(123, IsRequired = false, Name=@"changeUserShipInfoRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspChangeUserShipInfo changeUserShipInfoRsp
        {
            get { return _changeUserShipInfoRsp; }
            set { _changeUserShipInfoRsp = value; }
        }
        /// <summary>
        /// Tag 124 gives key bytes 0xE2 0x07. Tags 125 to 129 are not declared, so the next slot is
        /// 130.
        /// </summary>
        private RspDivideBeyondStone _divideBeyondStoneRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(124, IsRequired = false, Name=@"divideBeyondStoneRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspDivideBeyondStone divideBeyondStoneRsp
        {
            get { return _divideBeyondStoneRsp; }
            set { _divideBeyondStoneRsp = value; }
        }

        /// <summary>
        /// Tag 130 gives key 1042, bytes 0x92 0x08. With 130 divided by 16 equal to 8, the second
        /// byte is 0x08.
        /// </summary>
        private RspRecommendedFriends _recommendedFriendsRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"recommendedFriendsRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspRecommendedFriends recommendedFriendsRsp
        {
            get { return _recommendedFriendsRsp; }
            set { _recommendedFriendsRsp = value; }
        }

        /// <summary>
        /// Tag 131 gives key bytes 0x9A 0x08. The slot is independent of the accept, reject and
        /// cancel slots that follow.
        /// </summary>
        private RspMakeFriend _makeFriendRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"makeFriendRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMakeFriend makeFriendRsp
        {
            get { return _makeFriendRsp; }
            set { _makeFriendRsp = value; }
        }

        /// <summary>
        /// Tag 132 gives key 1058, bytes 0xA2 0x08. A null here writes nothing even when
        /// neighbouring friend slots are set.
        /// </summary>
        private RspAcceptMakeFriend _acceptMakeFriendRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"acceptMakeFriendRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspAcceptMakeFriend acceptMakeFriendRsp
        {
            get { return _acceptMakeFriendRsp; }
            set { _acceptMakeFriendRsp = value; }
        }

        /// <summary>
        /// Tag 133 gives key bytes 0xAA 0x08. It decodes only into its own type, never into the
        /// tag-132 type.
        /// </summary>
        private RspRejectMakeFriend _rejectMakeFriendRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(133, IsRequired = false, Name=@"rejectMakeFriendRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspRejectMakeFriend rejectMakeFriendRsp
        {
            get { return _rejectMakeFriendRsp; }
            set { _rejectMakeFriendRsp = value; }
        }

        /// <summary>
        /// Tag 134 gives key 1074, bytes 0xB2 0x08. The accessor neither validates nor copies the
        /// assigned object.
        /// </summary>
        private RspBreakupFriend _breakupFriendRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(134, IsRequired = false, Name=@"breakupFriendRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspBreakupFriend breakupFriendRsp
        {
            get { return _breakupFriendRsp; }
            set { _breakupFriendRsp = value; }
        }

        /// <summary>
        /// Tag 135 gives key bytes 0xBA 0x08. It is distinct from tag 166, whose type name ends in
        /// a plural.
        /// </summary>
        private RspSendGiftToFriend _sendGiftToFriendRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(135, IsRequired = false, Name=@"sendGiftToFriendRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSendGiftToFriend sendGiftToFriendRsp
        {
            get { return _sendGiftToFriendRsp; }
            set { _sendGiftToFriendRsp = value; }
        }

        /// <summary>
        /// Tag 136 gives key 1090, bytes 0xC2 0x08. Absent on read, it stays null.
        /// </summary>
        private RspFriendBonus _friendBonusRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"friendBonusRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspFriendBonus friendBonusRsp
        {
            get { return _friendBonusRsp; }
            set { _friendBonusRsp = value; }
        }

        /// <summary>
        /// Tag 137 gives key bytes 0xCA 0x08. A large nested body only lengthens the length prefix;
        /// the key stays two bytes.
        /// </summary>
        private RspUserMonsterDetailInfo _userMonsterDetailInfoRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(137, IsRequired = false, Name=@"userMonsterDetailInfoRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserMonsterDetailInfo userMonsterDetailInfoRsp
        {
            get { return _userMonsterDetailInfoRsp; }
            set { _userMonsterDetailInfoRsp = value; }
        }

        /// <summary>
        /// Tag 138 gives key 1106, bytes 0xD2 0x08. A duplicate tag in one stream merges into the
        /// same object.
        /// </summary>
        private RspFriendLike _friendLikeRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(138, IsRequired = false, Name=@"friendLikeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspFriendLike friendLikeRsp
        {
            get { return _friendLikeRsp; }
            set { _friendLikeRsp = value; }
        }

        /// <summary>
        /// Tag 139 gives key bytes 0xDA 0x08. This slot and tag 131 may both be present; neither
        /// clears the other.
        /// </summary>
        private RspCancelMakeFriend _cancelMakeFriendRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(139, IsRequired = false, Name=@"cancelMakeFriendRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCancelMakeFriend cancelMakeFriendRsp
        {
            get { return _cancelMakeFriendRsp; }
            set { _cancelMakeFriendRsp = value; }
        }

        /// <summary>
        /// Tag 140 gives key 1122, bytes 0xE2 0x08. As with all slots, an empty instance differs
        /// from null on the wire.
        /// </summary>
        private RspChangeHelloMessage _changeHelloMessageRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"changeHelloMessageRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspChangeHelloMessage changeHelloMessageRsp
        {
            get { return _changeHelloMessageRsp; }
            set { _changeHelloMessageRsp = value; }
        }

        /// <summary>
        /// Tag 141 gives key bytes 0xEA 0x08. The slot starts null after construction.
        /// </summary>
        private RspFindFriend _findFriendRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(141, IsRequired = false, Name=@"findFriendRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspFindFriend findFriendRsp
        {
            get { return _findFriendRsp; }
            set { _findFriendRsp = value; }
        }

        /// <summary>
        /// Tag 142 gives key 1138, bytes 0xF2 0x08. It is written only when assigned.
        /// </summary>
        private RspGetFriends _getFriendsRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(142, IsRequired = false, Name=@"getFriendsRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetFriends getFriendsRsp
        {
            get { return _getFriendsRsp; }
            set { _getFriendsRsp = value; }
        }

        /// <summary>
        /// Tag 143 gives key bytes 0xFA 0x08, the last before 144 moves the second byte to 0x09.
        /// </summary>
        private RspGiftUpdate _giftUpdateRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(143, IsRequired = false, Name=@"giftUpdateRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGiftUpdate giftUpdateRsp
        {
            get { return _giftUpdateRsp; }
            set { _giftUpdateRsp = value; }
        }

        /// <summary>
        /// Tag 144 gives key 1154, bytes 0x82 0x09. It is one of three board and chat slots
        /// numbered 144 to 146.
        /// </summary>
        private RspWriteBoard _writeBoardRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(144, IsRequired = false, Name=@"writeBoardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspWriteBoard writeBoardRsp
        {
            get { return _writeBoardRsp; }
            set { _writeBoardRsp = value; }
        }

        /// <summary>
        /// Tag 145 gives key bytes 0x8A 0x09. Only the number ties the slot to its stream entries.
        /// </summary>
        private RspChatMessage _chatMessageRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(145, IsRequired = false, Name=@"chatMessageRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspChatMessage chatMessageRsp
        {
            get { return _chatMessageRsp; }
            set { _chatMessageRsp = value; }
        }

        /// <summary>
        /// Tag 146 gives key 1170, bytes 0x92 0x09. Tags 147 to 149 are undeclared and go to the
        /// extension store.
        /// </summary>
        private RspVoteBoard _voteBoardRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(146, IsRequired = false, Name=@"voteBoardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspVoteBoard voteBoardRsp
        {
            get { return _voteBoardRsp; }
            set { _voteBoardRsp = value; }
        }

        /// <summary>
        /// Tag 150 gives key bytes 0xB2 0x09. It and tag 151 are separate slots of different types.
        /// </summary>
        private RspReceiveUserGift _receiveUserGiftRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"receiveUserGiftRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspReceiveUserGift receiveUserGiftRsp
        {
            get { return _receiveUserGiftRsp; }
            set { _receiveUserGiftRsp = value; }
        }

        /// <summary>
        /// Tag 151 gives key 1210, bytes 0xBA 0x09. Tag 152 is undeclared, so the next slot is 153.
        /// </summary>
        private RspReceiveAllUserGift _receiveAllUserGiftRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"receiveAllUserGiftRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspReceiveAllUserGift receiveAllUserGiftRsp
        {
            get { return _receiveAllUserGiftRsp; }
            set { _receiveAllUserGiftRsp = value; }
        }

        /// <summary>
        /// Tag 153 gives key bytes 0xCA 0x09. Tag 154 is undeclared.
        /// </summary>
        private RspGetGiftAll _getGiftAllRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(153, IsRequired = false, Name=@"getGiftAllRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetGiftAll getGiftAllRsp
        {
            get { return _getGiftAllRsp; }
            set { _getGiftAllRsp = value; }
        }

        /// <summary>
        /// Tag 155 gives key 1242, bytes 0xDA 0x09. The property and field use the lowercase prefix
        /// sns while the type uses SNS; only 155 matters on the wire.
        /// </summary>
        private RspSNSLogin _snsLoginRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(155, IsRequired = false, Name=@"snsLoginRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSNSLogin snsLoginRsp
        {
            get { return _snsLoginRsp; }
            set { _snsLoginRsp = value; }
        }

        /// <summary>
        /// Tag 156 gives key bytes 0xE2 0x09. A null value writes no bytes for this slot.
        /// </summary>
        private RspLobbyReward _lobbyRewardRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(156, IsRequired = false, Name=@"lobbyRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspLobbyReward lobbyRewardRsp
        {
            get { return _lobbyRewardRsp; }
            set { _lobbyRewardRsp = value; }
        }

        /// <summary>
        /// Tag 157 gives key 1258, bytes 0xEA 0x09. Its type differs from tag 156 despite the
        /// similar name.
        /// </summary>
        private RspGetLobbyRewards _getLobbyRewardsRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(157, IsRequired = false, Name=@"getLobbyRewardsRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetLobbyRewards getLobbyRewardsRsp
        {
            get { return _getLobbyRewardsRsp; }
            set { _getLobbyRewardsRsp = value; }
        }

        /// <summary>
        /// Tag 158 gives key bytes 0xF2 0x09. As elsewhere, it stays null unless read or set.
        /// </summary>
        private RspLobbyFooter _lobbyFooterRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(158, IsRequired = false, Name=@"lobbyFooterRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspLobbyFooter lobbyFooterRsp
        {
            get { return _lobbyFooterRsp; }
            set { _lobbyFooterRsp = value; }
        }

        /// <summary>
        /// Tag 159 gives key 1274, bytes 0xFA 0x09. It is separate from tag 167, whose name adds
        /// Withdraw.
        /// </summary>
        private RspUnregAccount _unregAccountRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(159, IsRequired = false, Name=@"unregAccountRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUnregAccount unregAccountRsp
        {
            get { return _unregAccountRsp; }
            set { _unregAccountRsp = value; }
        }

        /// <summary>
        /// Tag 160 gives key bytes 0x82 0x0A. Tags 161 and 162 are undeclared.
        /// </summary>
        private RspQuestReward _questRewardRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(160, IsRequired = false, Name=@"questRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspQuestReward questRewardRsp
        {
            get { return _questRewardRsp; }
            set { _questRewardRsp = value; }
        }

        /// <summary>
        /// Tag 163 gives key 1306, bytes 0x9A 0x0A. It can be sent together with tag 160 in one
        /// reply.
        /// </summary>
        private RspQuestUpdate _questUpdateRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(163, IsRequired = false, Name=@"questUpdateRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspQuestUpdate questUpdateRsp
        {
            get { return _questUpdateRsp; }
            set { _questUpdateRsp = value; }
        }

        /// <summary>
        /// Tag 164 gives key bytes 0xA2 0x0A. The slot is decoded only when tag 164 appears.
        /// </summary>
        private RspQuestClientEvent _questClientEventRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(164, IsRequired = false, Name=@"questClientEventRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspQuestClientEvent questClientEventRsp
        {
            get { return _questClientEventRsp; }
            set { _questClientEventRsp = value; }
        }

        /// <summary>
        /// Tag 165 gives key 1322, bytes 0xAA 0x0A. An empty list body still arrives as a non-null
        /// object.
        /// </summary>
        private RspServerEventList _serverEventListRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(165, IsRequired = false, Name=@"serverEventListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspServerEventList serverEventListRsp
        {
            get { return _serverEventListRsp; }
            set { _serverEventListRsp = value; }
        }

        /// <summary>
        /// Tag 166 gives key bytes 0xB2 0x0A. It is independent of the singular gift slot at tag
        /// 135.
        /// </summary>
        private RspSendGiftToFriends _sendGiftToFriendsRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(166, IsRequired = false, Name=@"sendGiftToFriendsRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSendGiftToFriends sendGiftToFriendsRsp
        {
            get { return _sendGiftToFriendsRsp; }
            set { _sendGiftToFriendsRsp = value; }
        }

        /// <summary>
        /// Tag 167 gives key 1338, bytes 0xBA 0x0A. Tags 168 to 199 are undeclared, so the next
        /// slot is 200.
        /// </summary>
        private RspWithdrawUnregAccount _withdrawUnregAccountRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(167, IsRequired = false, Name=@"withdrawUnregAccountRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspWithdrawUnregAccount withdrawUnregAccountRsp
        {
            get { return _withdrawUnregAccountRsp; }
            set { _withdrawUnregAccountRsp = value; }
        }

        /// <summary>
        /// Tag 200 gives key bytes 0xC2 0x0C, since 200 divided by 16 is 12 with remainder 8.
        /// </summary>
        private RspUpdateUserProfileIcon _updateUserProfileIconRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"updateUserProfileIconRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUpdateUserProfileIcon updateUserProfileIconRsp
        {
            get { return _updateUserProfileIconRsp; }
            set { _updateUserProfileIconRsp = value; }
        }

        /// <summary>
        /// Tag 201 gives key 1610, bytes 0xCA 0x0C. Reading merges a duplicate entry into the same
        /// instance.
        /// </summary>
        private RspUserInfoDatas _userInfoDatasRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(201, IsRequired = false, Name=@"userInfoDatasRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserInfoDatas userInfoDatasRsp
        {
            get { return _userInfoDatasRsp; }
            set { _userInfoDatasRsp = value; }
        }

        /// <summary>
        /// Tag 202 gives key bytes 0xD2 0x0C. Tags 203 to 250 are undeclared.
        /// </summary>
        private RspPushSetting _pushSettingRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(202, IsRequired = false, Name=@"pushSettingRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspPushSetting pushSettingRsp
        {
            get { return _pushSettingRsp; }
            set { _pushSettingRsp = value; }
        }

        /// <summary>
        /// Tag 251 gives key 2010, bytes 0xDA 0x0F. The property, field and Name keep the spelling
        /// Candiates while the type says Candidates; the serializer uses only 251.
        /// </summary>
        private RspArenaCandidates _arenaCandiatesRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(251, IsRequired = false, Name=@"arenaCandiatesRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspArenaCandidates arenaCandiatesRsp
        {
            get { return _arenaCandiatesRsp; }
            set { _arenaCandiatesRsp = value; }
        }

        /// <summary>
        /// Tag 253 gives key bytes 0xEA 0x0F. Tag 252 is undeclared.
        /// </summary>
        private RspArenaDefenseBattleHistories _arenaDefenseBattleHistoriesRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(253, IsRequired = false, Name=@"arenaDefenseBattleHistoriesRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspArenaDefenseBattleHistories arenaDefenseBattleHistoriesRsp
        {
            get { return _arenaDefenseBattleHistoriesRsp; }
            set { _arenaDefenseBattleHistoriesRsp = value; }
        }

        /// <summary>
        /// Tag 254 gives key 2034, bytes 0xF2 0x0F. A null value writes nothing.
        /// </summary>
        private RspChangeArenaMessage _changeArenaMessageRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(254, IsRequired = false, Name=@"changeArenaMessageRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspChangeArenaMessage changeArenaMessageRsp
        {
            get { return _changeArenaMessageRsp; }
            set { _changeArenaMessageRsp = value; }
        }

        /// <summary>
        /// Tag 255 gives key bytes 0xFA 0x0F. The next tag, 256, moves the second byte to 0x10.
        /// </summary>
        private RspCheckArenaTicketChargeTime _checkArenaTicketChargeTimeRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(255, IsRequired = false, Name=@"checkArenaTicketChargeTimeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCheckArenaTicketChargeTime checkArenaTicketChargeTimeRsp
        {
            get { return _checkArenaTicketChargeTimeRsp; }
            set { _checkArenaTicketChargeTimeRsp = value; }
        }

        /// <summary>
        /// Tag 256 gives key 2050, bytes 0x82 0x10. It is separate from the defense histories at
        /// tag 253.
        /// </summary>
        private RspArenaAttackBattleHistories _arenaAttackBattleHistoriesRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(256, IsRequired = false, Name=@"arenaAttackBattleHistoriesRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspArenaAttackBattleHistories arenaAttackBattleHistoriesRsp
        {
            get { return _arenaAttackBattleHistoriesRsp; }
            set { _arenaAttackBattleHistoriesRsp = value; }
        }

        /// <summary>
        /// Tag 257 gives key bytes 0x8A 0x10. The property has no Rsp suffix, which has no effect
        /// on encoding.
        /// </summary>
        private RspGetArenaReward _getArenaReward;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(257, IsRequired = false, Name=@"getArenaReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetArenaReward getArenaReward
        {
            get { return _getArenaReward; }
            set { _getArenaReward = value; }
        }

        /// <summary>
        /// Tag 258 gives key 2066, bytes 0x92 0x10. It is distinct from the entrance reward at tag
        /// 259.
        /// </summary>
        private RspGetCaptureKingReward _getCaptureKingReward;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(258, IsRequired = false, Name=@"getCaptureKingReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetCaptureKingReward getCaptureKingReward
        {
            get { return _getCaptureKingReward; }
            set { _getCaptureKingReward = value; }
        }

        /// <summary>
        /// Tag 259 gives key bytes 0x9A 0x10. Tags 260 to 299 are undeclared.
        /// </summary>
        private RspGetCaptureKingEntranceReward _getCaptureKingEntranceReward;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(259, IsRequired = false, Name=@"getCaptureKingEntranceReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetCaptureKingEntranceReward getCaptureKingEntranceReward
        {
            get { return _getCaptureKingEntranceReward; }
            set { _getCaptureKingEntranceReward = value; }
        }

        /// <summary>
        /// Tag 300 gives key 2402, bytes 0xE2 0x12. It is separate from the set-style slot at tag
        /// 57.
        /// </summary>
        private RspGetUserMeta _getUserMetaRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(300, IsRequired = false, Name=@"getUserMetaRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetUserMeta getUserMetaRsp
        {
            get { return _getUserMetaRsp; }
            set { _getUserMetaRsp = value; }
        }

        /// <summary>
        /// Tag 301 gives key bytes 0xEA 0x12. Both this slot and tag 57 may appear in the same
        /// reply.
        /// </summary>
        private RspSetOrUpdateUserMeta _setOrUpdateUserMetaRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(301, IsRequired = false, Name=@"setOrUpdateUserMetaRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSetOrUpdateUserMeta setOrUpdateUserMetaRsp
        {
            get { return _setOrUpdateUserMetaRsp; }
            set { _setOrUpdateUserMetaRsp = value; }
        }

        /// <summary>
        /// Tag 302 gives key 2418, bytes 0xF2 0x12. Tags 303 to 399 are undeclared; tag 1022 uses a
        /// separate type.
        /// </summary>
        private RspVerifyXignCodeCookie3 _verifyXignCodeCookie3Rsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(302, IsRequired = false, Name=@"verifyXignCodeCookie3Rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspVerifyXignCodeCookie3 verifyXignCodeCookie3Rsp
        {
            get { return _verifyXignCodeCookie3Rsp; }
            set { _verifyXignCodeCookie3Rsp = value; }
        }

        /// <summary>
        /// Tag 400 gives key bytes 0x82 0x19, with 400 divided by 16 equal to 25 exactly.
        /// </summary>
        private RspDailyBonusList _dailyBonusListRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(400, IsRequired = false, Name=@"dailyBonusListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspDailyBonusList dailyBonusListRsp
        {
            get { return _dailyBonusListRsp; }
            set { _dailyBonusListRsp = value; }
        }

        /// <summary>
        /// Tag 401 gives key 3210, bytes 0x8A 0x19. It and tag 402 decode into different types.
        /// </summary>
        private RspContract _contractRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(401, IsRequired = false, Name=@"contractRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspContract contractRsp
        {
            get { return _contractRsp; }
            set { _contractRsp = value; }
        }

        /// <summary>
        /// Tag 402 gives key bytes 0x92 0x19. The slot starts and stays null until assigned.
        /// </summary>
        private RspContractDailyBonus _contractDailyBonusRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(402, IsRequired = false, Name=@"contractDailyBonusRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspContractDailyBonus contractDailyBonusRsp
        {
            get { return _contractDailyBonusRsp; }
            set { _contractDailyBonusRsp = value; }
        }
        /// <summary>
        /// Tag 403 gives key 3226, bytes 0x9A 0x19. It is distinct from the bonus slot at 404.
        /// </summary>
        private RspLightContract _lightContractRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(403, IsRequired = false, Name=@"lightContractRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspLightContract lightContractRsp
        {
            get { return _lightContractRsp; }
            set { _lightContractRsp = value; }
        }

        /// <summary>
        /// Tag 404 gives key bytes 0xA2 0x19. A null value here is omitted from output.
        /// </summary>
        private RspLightContractBonus _lightContractBonusRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(404, IsRequired = false, Name=@"lightContractBonusRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspLightContractBonus lightContractBonusRsp
        {
            get { return _lightContractBonusRsp; }
            set { _lightContractBonusRsp = value; }
        }

        /// <summary>
        /// Tag 405 gives key 3242, bytes 0xAA 0x19. It is separate from tag 403 though the names
        /// pair up.
        /// </summary>
        private RspDarkContract _darkContractRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(405, IsRequired = false, Name=@"darkContractRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspDarkContract darkContractRsp
        {
            get { return _darkContractRsp; }
            set { _darkContractRsp = value; }
        }

        /// <summary>
        /// Tag 406 gives key bytes 0xB2 0x19. An empty instance is still written as key plus a 0x00
        /// length.
        /// </summary>
        private RspDarkContractBonus _darkContractBonusRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(406, IsRequired = false, Name=@"darkContractBonusRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspDarkContractBonus darkContractBonusRsp
        {
            get { return _darkContractBonusRsp; }
            set { _darkContractBonusRsp = value; }
        }

        /// <summary>
        /// Tag 407 gives key 3258, bytes 0xBA 0x19. It is independent of the end slot at 408.
        /// </summary>
        private RspExplorationStart _explorationStartRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(407, IsRequired = false, Name=@"explorationStartRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspExplorationStart explorationStartRsp
        {
            get { return _explorationStartRsp; }
            set { _explorationStartRsp = value; }
        }

        /// <summary>
        /// Tag 408 gives key bytes 0xC2 0x19. Tags 409 to 499 are undeclared.
        /// </summary>
        private RspExplorationEnd _explorationEndRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(408, IsRequired = false, Name=@"explorationEndRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspExplorationEnd explorationEndRsp
        {
            get { return _explorationEndRsp; }
            set { _explorationEndRsp = value; }
        }

        /// <summary>
        /// Tag 500 gives key 4002, bytes 0xA2 0x1F, since 500 is 31×16 + 4.
        /// </summary>
        private RspCoupon _couponRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(500, IsRequired = false, Name=@"couponRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCoupon couponRsp
        {
            get { return _couponRsp; }
            set { _couponRsp = value; }
        }

        /// <summary>
        /// Tag 501 gives key bytes 0xAA 0x1F. The slot decodes only from tag 501 entries.
        /// </summary>
        private RspUserBingoData _userBingoDataRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(501, IsRequired = false, Name=@"userBingoDataRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserBingoData userBingoDataRsp
        {
            get { return _userBingoDataRsp; }
            set { _userBingoDataRsp = value; }
        }

        /// <summary>
        /// Tag 502 gives key 4018, bytes 0xB2 0x1F. It is separate from the event reward slot at
        /// 504.
        /// </summary>
        private RspUserBingoReward _userBingoRewardRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(502, IsRequired = false, Name=@"userBingoRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserBingoReward userBingoRewardRsp
        {
            get { return _userBingoRewardRsp; }
            set { _userBingoRewardRsp = value; }
        }

        /// <summary>
        /// Tag 503 gives key bytes 0xBA 0x1F. Null means the slot is not written.
        /// </summary>
        private RspGetBingoEventData _getBingoEventDataRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(503, IsRequired = false, Name=@"getBingoEventDataRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetBingoEventData getBingoEventDataRsp
        {
            get { return _getBingoEventDataRsp; }
            set { _getBingoEventDataRsp = value; }
        }

        /// <summary>
        /// Tag 504 gives key 4034, bytes 0xC2 0x1F. Tags 505 to 599 are undeclared.
        /// </summary>
        private RspUserBingoEventReward _userBingoEventRewardRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(504, IsRequired = false, Name=@"userBingoEventRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserBingoEventReward userBingoEventRewardRsp
        {
            get { return _userBingoEventRewardRsp; }
            set { _userBingoEventRewardRsp = value; }
        }

        /// <summary>
        /// Tag 600 gives key bytes 0xC2 0x25, since 600 is 37×16 + 8. It opens a run of consecutive
        /// numbers from 600 to 633.
        /// </summary>
        private RspCheckClanName _checkClanNameRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(600, IsRequired = false, Name=@"checkClanNameRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCheckClanName checkClanNameRsp
        {
            get { return _checkClanNameRsp; }
            set { _checkClanNameRsp = value; }
        }

        /// <summary>
        /// Tag 601 gives key 4810, bytes 0xCA 0x25. The setter does not check tag 600's slot.
        /// </summary>
        private RspCreateClan _createClanRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(601, IsRequired = false, Name=@"createClanRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCreateClan createClanRsp
        {
            get { return _createClanRsp; }
            set { _createClanRsp = value; }
        }

        /// <summary>
        /// Tag 602 gives key bytes 0xD2 0x25. It is distinct from the war-apply slot at 613.
        /// </summary>
        private RspApplyClan _applyClanRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(602, IsRequired = false, Name=@"applyClanRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspApplyClan applyClanRsp
        {
            get { return _applyClanRsp; }
            set { _applyClanRsp = value; }
        }

        /// <summary>
        /// Tag 603 gives key 4826, bytes 0xDA 0x25. It is separate from the per-user list at 604.
        /// </summary>
        private RspClanApplyList _clanApplyListRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(603, IsRequired = false, Name=@"clanApplyListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspClanApplyList clanApplyListRsp
        {
            get { return _clanApplyListRsp; }
            set { _clanApplyListRsp = value; }
        }

        /// <summary>
        /// Tag 604 gives key bytes 0xE2 0x25. The slot stays null when absent on read.
        /// </summary>
        private RspUserApplyList _userApplyListRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(604, IsRequired = false, Name=@"userApplyListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserApplyList userApplyListRsp
        {
            get { return _userApplyListRsp; }
            set { _userApplyListRsp = value; }
        }

        /// <summary>
        /// Tag 605 gives key 4842, bytes 0xEA 0x25. The slot is written only when non-null.
        /// </summary>
        private RspCancelUserApply _cancelUserApplyRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(605, IsRequired = false, Name=@"cancelUserApplyRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCancelUserApply cancelUserApplyRsp
        {
            get { return _cancelUserApplyRsp; }
            set { _cancelUserApplyRsp = value; }
        }

        /// <summary>
        /// Tag 606 gives key bytes 0xF2 0x25. The property name begins with response but is still
        /// one nested slot like its neighbours.
        /// </summary>
        private RspResponseClanApply _responseClanApplyRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(606, IsRequired = false, Name=@"responseClanApplyRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspResponseClanApply responseClanApplyRsp
        {
            get { return _responseClanApplyRsp; }
            set { _responseClanApplyRsp = value; }
        }

        /// <summary>
        /// Tag 607 gives key 4858, bytes 0xFA 0x25. The next tag, 608, moves the second byte to
        /// 0x26.
        /// </summary>
        private RspFindClan _findClanRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(607, IsRequired = false, Name=@"findClanRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspFindClan findClanRsp
        {
            get { return _findClanRsp; }
            set { _findClanRsp = value; }
        }

        /// <summary>
        /// Tag 608 gives key bytes 0x82 0x26. A duplicate tag in one stream is merged into the same
        /// instance.
        /// </summary>
        private RspClanDetailData _clanDetailDataRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(608, IsRequired = false, Name=@"clanDetailDataRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspClanDetailData clanDetailDataRsp
        {
            get { return _clanDetailDataRsp; }
            set { _clanDetailDataRsp = value; }
        }

        /// <summary>
        /// Tag 609 gives key 4874, bytes 0x8A 0x26. It is separate from tag 615, which uses a
        /// different type.
        /// </summary>
        private RspUnregClan _unregClanRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(609, IsRequired = false, Name=@"unregClanRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUnregClan unregClanRsp
        {
            get { return _unregClanRsp; }
            set { _unregClanRsp = value; }
        }

        /// <summary>
        /// Tag 610 gives key bytes 0x92 0x26. The slot starts null.
        /// </summary>
        private RspKickClanMember _kickClanMemberRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(610, IsRequired = false, Name=@"kickClanMemberRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspKickClanMember kickClanMemberRsp
        {
            get { return _kickClanMemberRsp; }
            set { _kickClanMemberRsp = value; }
        }

        /// <summary>
        /// Tag 611 gives key 4890, bytes 0x9A 0x26. An empty list body still gives a non-null
        /// object.
        /// </summary>
        private RspGetRecommendClanList _getRecommendClanListRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(611, IsRequired = false, Name=@"getRecommendClanListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetRecommendClanList getRecommendClanListRsp
        {
            get { return _getRecommendClanListRsp; }
            set { _getRecommendClanListRsp = value; }
        }

        /// <summary>
        /// Tag 612 gives key bytes 0xA2 0x26. It is independent of the member refresh at 633.
        /// </summary>
        private RspRefreshMyClanInfo _refreshMyClanInfoRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(612, IsRequired = false, Name=@"refreshMyClanInfoRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspRefreshMyClanInfo refreshMyClanInfoRsp
        {
            get { return _refreshMyClanInfoRsp; }
            set { _refreshMyClanInfoRsp = value; }
        }
        /// <summary>
        /// Tag 613 gives key 4906, bytes 0xAA 0x26. It is separate from the apply slot at 602 and
        /// the CVC slot at 643.
        /// </summary>
        private RspApplyClanWar _applyClanWarRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(613, IsRequired = false, Name=@"applyClanWarRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspApplyClanWar applyClanWarRsp
        {
            get { return _applyClanWarRsp; }
            set { _applyClanWarRsp = value; }
        }

        /// <summary>
        /// Tag 614 gives key bytes 0xB2 0x26. A null value writes nothing.
        /// </summary>
        private RspChangeClanMemberGrade _changeClanMemberGradeRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(614, IsRequired = false, Name=@"changeClanMemberGradeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspChangeClanMemberGrade changeClanMemberGradeRsp
        {
            get { return _changeClanMemberGradeRsp; }
            set { _changeClanMemberGradeRsp = value; }
        }

        /// <summary>
        /// Tag 615 gives key 4922, bytes 0xBA 0x26. It decodes into its own type only.
        /// </summary>
        private RspDestroyClan _destroyClanRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(615, IsRequired = false, Name=@"destroyClanRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspDestroyClan destroyClanRsp
        {
            get { return _destroyClanRsp; }
            set { _destroyClanRsp = value; }
        }

        /// <summary>
        /// Tag 616 gives key bytes 0xC2 0x26. The accessor does no checks.
        /// </summary>
        private RspChangeClanMaster _changeClanMasterRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(616, IsRequired = false, Name=@"changeClanMasterRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspChangeClanMaster changeClanMasterRsp
        {
            get { return _changeClanMasterRsp; }
            set { _changeClanMasterRsp = value; }
        }

        /// <summary>
        /// Tag 617 gives key 4938, bytes 0xCA 0x26. It stays null unless read or assigned.
        /// </summary>
        private RspChangeClanData _changeClanDataRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(617, IsRequired = false, Name=@"changeClanDataRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspChangeClanData changeClanDataRsp
        {
            get { return _changeClanDataRsp; }
            set { _changeClanDataRsp = value; }
        }

        /// <summary>
        /// Tag 618 gives key bytes 0xD2 0x26. The property has no Rsp suffix, which has no effect
        /// on the wire.
        /// </summary>
        private RspGetClanSeasonHistory _getClanSeasonHistory;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(618, IsRequired = false, Name=@"getClanSeasonHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetClanSeasonHistory getClanSeasonHistory
        {
            get { return _getClanSeasonHistory; }
            set { _getClanSeasonHistory = value; }
        }

        /// <summary>
        /// Tag 619 gives key 4954, bytes 0xDA 0x26. It is unrelated on the wire to the footer slot
        /// at 158.
        /// </summary>
        private RspSelectStageSceneFooter _selectStageSceneFooterRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(619, IsRequired = false, Name=@"selectStageSceneFooterRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSelectStageSceneFooter selectStageSceneFooterRsp
        {
            get { return _selectStageSceneFooterRsp; }
            set { _selectStageSceneFooterRsp = value; }
        }

        /// <summary>
        /// Tag 620 gives key bytes 0xE2 0x26. A duplicate entry is merged.
        /// </summary>
        private RspGetLastSeasonClanChampion _getLastSeasonClanChampionRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(620, IsRequired = false, Name=@"getLastSeasonClanChampionRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetLastSeasonClanChampion getLastSeasonClanChampionRsp
        {
            get { return _getLastSeasonClanChampionRsp; }
            set { _getLastSeasonClanChampionRsp = value; }
        }

        /// <summary>
        /// Tag 621 gives key 4970, bytes 0xEA 0x26. It is distinct from the graduation reward at
        /// 642 and the rejoin reward at 716.
        /// </summary>
        private RspGetClanReward _getClanReward;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(621, IsRequired = false, Name=@"getClanReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetClanReward getClanReward
        {
            get { return _getClanReward; }
            set { _getClanReward = value; }
        }

        /// <summary>
        /// Tag 622 gives key bytes 0xF2 0x26. Null omits the slot.
        /// </summary>
        private RspUpdateClanBattleResult _updateClanBattleResultRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(622, IsRequired = false, Name=@"updateClanBattleResultRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUpdateClanBattleResult updateClanBattleResultRsp
        {
            get { return _updateClanBattleResultRsp; }
            set { _updateClanBattleResultRsp = value; }
        }

        /// <summary>
        /// Tag 623 gives key 4986, bytes 0xFA 0x26. The property orders its words differently from
        /// the type name; only 623 matters.
        /// </summary>
        private RspSaveUserClanMonsterSlots _saveClanUserMonsterSlots;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(623, IsRequired = false, Name=@"saveClanUserMonsterSlots", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSaveUserClanMonsterSlots saveClanUserMonsterSlots
        {
            get { return _saveClanUserMonsterSlots; }
            set { _saveClanUserMonsterSlots = value; }
        }

        /// <summary>
        /// Tag 624 gives key bytes 0x82 0x27. It begins the 0x27 group that runs to 639.
        /// </summary>
        private RspWithdrawClanReservation _withdrawClanReservation;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(624, IsRequired = false, Name=@"withdrawClanReservation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspWithdrawClanReservation withdrawClanReservation
        {
            get { return _withdrawClanReservation; }
            set { _withdrawClanReservation = value; }
        }

        /// <summary>
        /// Tag 625 gives key 5002, bytes 0x8A 0x27. It is separate from the delete slot at 626.
        /// </summary>
        private RspWriteClanWallBoard _writeClanWallBoard;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(625, IsRequired = false, Name=@"writeClanWallBoard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspWriteClanWallBoard writeClanWallBoard
        {
            get { return _writeClanWallBoard; }
            set { _writeClanWallBoard = value; }
        }

        /// <summary>
        /// Tag 626 gives key bytes 0x92 0x27. The slot is written only when set.
        /// </summary>
        private RspDeleteClanWallBoard _deleteClanWallBoard;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(626, IsRequired = false, Name=@"deleteClanWallBoard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspDeleteClanWallBoard deleteClanWallBoard
        {
            get { return _deleteClanWallBoard; }
            set { _deleteClanWallBoard = value; }
        }

        /// <summary>
        /// Tag 627 gives key 5018, bytes 0x9A 0x27. Its number sits far from the other revive slots
        /// at 101 and 630, but each still decodes separately.
        /// </summary>
        private RspMonsterSummonBySpecialRevive _monsterSummonBySpecialRevive;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(627, IsRequired = false, Name=@"monsterSummonBySpecialRevive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMonsterSummonBySpecialRevive monsterSummonBySpecialRevive
        {
            get { return _monsterSummonBySpecialRevive; }
            set { _monsterSummonBySpecialRevive = value; }
        }

        /// <summary>
        /// Tag 628 gives key bytes 0xA2 0x27. It is separate from the storage expansion at 629.
        /// </summary>
        private RspUserMonsterStore _userMonsterStore;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(628, IsRequired = false, Name=@"userMonsterStore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserMonsterStore userMonsterStore
        {
            get { return _userMonsterStore; }
            set { _userMonsterStore = value; }
        }

        /// <summary>
        /// Tag 629 gives key 5034, bytes 0xAA 0x27. The slot stays null when absent.
        /// </summary>
        private RspExpandUserMonsterStorage _expandUserMonsterStorage;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(629, IsRequired = false, Name=@"expandUserMonsterStorage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspExpandUserMonsterStorage expandUserMonsterStorage
        {
            get { return _expandUserMonsterStorage; }
            set { _expandUserMonsterStorage = value; }
        }

        /// <summary>
        /// Tag 630 gives key bytes 0xB2 0x27. It is independent of tags 101 and 627.
        /// </summary>
        private RspMonsterSummonByLegendRevive _monsterSummonByLegendRevive;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(630, IsRequired = false, Name=@"monsterSummonByLegendRevive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMonsterSummonByLegendRevive monsterSummonByLegendRevive
        {
            get { return _monsterSummonByLegendRevive; }
            set { _monsterSummonByLegendRevive = value; }
        }

        /// <summary>
        /// Tag 631 gives key 5050, bytes 0xBA 0x27. An empty instance costs three bytes.
        /// </summary>
        private RspUpgradeUserMonsterSkill _upgradeUserMonsterSkillRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(631, IsRequired = false, Name=@"upgradeUserMonsterSkillRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUpgradeUserMonsterSkill upgradeUserMonsterSkillRsp
        {
            get { return _upgradeUserMonsterSkillRsp; }
            set { _upgradeUserMonsterSkillRsp = value; }
        }

        /// <summary>
        /// Tag 632 gives key bytes 0xC2 0x27. It may be sent together with any other slot.
        /// </summary>
        private RspClanAttendance _clanAttendanceRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(632, IsRequired = false, Name=@"clanAttendanceRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspClanAttendance clanAttendanceRsp
        {
            get { return _clanAttendanceRsp; }
            set { _clanAttendanceRsp = value; }
        }

        /// <summary>
        /// Tag 633 gives key 5066, bytes 0xCA 0x27. Tag 634 is undeclared, so the next slot is 635.
        /// </summary>
        private RspRefreshClanMembers _refreshClanMembersRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(633, IsRequired = false, Name=@"refreshClanMembersRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspRefreshClanMembers refreshClanMembersRsp
        {
            get { return _refreshClanMembersRsp; }
            set { _refreshClanMembersRsp = value; }
        }

        /// <summary>
        /// Tag 635 gives key bytes 0xDA 0x27. It is separate from the user-side list at 636.
        /// </summary>
        private RspClanScoutList _clanScoutListRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(635, IsRequired = false, Name=@"clanScoutListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspClanScoutList clanScoutListRsp
        {
            get { return _clanScoutListRsp; }
            set { _clanScoutListRsp = value; }
        }

        /// <summary>
        /// Tag 636 gives key 5090, bytes 0xE2 0x27. The slot starts null.
        /// </summary>
        private RspUserScoutList _userScoutListRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(636, IsRequired = false, Name=@"userScoutListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserScoutList userScoutListRsp
        {
            get { return _userScoutListRsp; }
            set { _userScoutListRsp = value; }
        }

        /// <summary>
        /// Tag 637 gives key bytes 0xEA 0x27. It is distinct from the cancel and response slots at
        /// 638 and 639.
        /// </summary>
        private RspUserScout _userScoutRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(637, IsRequired = false, Name=@"userScoutRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserScout userScoutRsp
        {
            get { return _userScoutRsp; }
            set { _userScoutRsp = value; }
        }

        /// <summary>
        /// Tag 638 gives key 5106, bytes 0xF2 0x27. A null value writes nothing.
        /// </summary>
        private RspCancelUserScout _cancelUserScoutRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(638, IsRequired = false, Name=@"cancelUserScoutRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCancelUserScout cancelUserScoutRsp
        {
            get { return _cancelUserScoutRsp; }
            set { _cancelUserScoutRsp = value; }
        }

        /// <summary>
        /// Tag 639 gives key bytes 0xFA 0x27. Tag 640 is undeclared.
        /// </summary>
        private RspResponseUserScout _responseUserScoutRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(639, IsRequired = false, Name=@"responseUserScoutRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspResponseUserScout responseUserScoutRsp
        {
            get { return _responseUserScoutRsp; }
            set { _responseUserScoutRsp = value; }
        }
        /// <summary>
        /// Tag 641 gives key 5130, bytes 0x8A 0x28. The property name starts with response while
        /// the type starts RspGet; the serializer uses only 641.
        /// </summary>
        private RspGetUserClanApprenticeHistory _responseGetUserClanApprenticeHistory;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"responseGetUserClanApprenticeHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetUserClanApprenticeHistory responseGetUserClanApprenticeHistory
        {
            get { return _responseGetUserClanApprenticeHistory; }
            set { _responseGetUserClanApprenticeHistory = value; }
        }

        /// <summary>
        /// Tag 642 gives key bytes 0x92 0x28. The slot decodes only from its own tag.
        /// </summary>
        private RspGetClanGraduationReward _getClanGraduationReward;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(642, IsRequired = false, Name=@"getClanGraduationReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetClanGraduationReward getClanGraduationReward
        {
            get { return _getClanGraduationReward; }
            set { _getClanGraduationReward = value; }
        }

        /// <summary>
        /// Tag 643 gives key 5146, bytes 0x9A 0x28. It begins the CVC-named run up to 650.
        /// </summary>
        private RspApplyCVC _applyCVCRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(643, IsRequired = false, Name=@"applyCVCRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspApplyCVC applyCVCRsp
        {
            get { return _applyCVCRsp; }
            set { _applyCVCRsp = value; }
        }

        /// <summary>
        /// Tag 644 gives key bytes 0xA2 0x28. It is separate from the getter-style slot at 650 and
        /// the data slot at 709.
        /// </summary>
        private RspSetCVCDefenceMonsterSlot _setCVCDefenceMonsterSlotRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(644, IsRequired = false, Name=@"setCVCDefenceMonsterSlotRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSetCVCDefenceMonsterSlot setCVCDefenceMonsterSlotRsp
        {
            get { return _setCVCDefenceMonsterSlotRsp; }
            set { _setCVCDefenceMonsterSlotRsp = value; }
        }

        /// <summary>
        /// Tag 645 gives key 5162, bytes 0xAA 0x28. It stays null when absent.
        /// </summary>
        private RspRefreshCVCInfo _refreshCVCInfoRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(645, IsRequired = false, Name=@"refreshCVCInfoRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspRefreshCVCInfo refreshCVCInfoRsp
        {
            get { return _refreshCVCInfoRsp; }
            set { _refreshCVCInfoRsp = value; }
        }

        /// <summary>
        /// Tag 646 gives key bytes 0xB2 0x28. Its field and property start with uppercase letters,
        /// which has no effect on encoding.
        /// </summary>
        private RspCVCCandidateList _CVCCandidateListRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(646, IsRequired = false, Name=@"CVCCandidateListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCVCCandidateList CVCCandidateListRsp
        {
            get { return _CVCCandidateListRsp; }
            set { _CVCCandidateListRsp = value; }
        }

        /// <summary>
        /// Tag 647 gives key 5178, bytes 0xBA 0x28. Null omits the slot.
        /// </summary>
        private RspCVCEnemyMemberBattleInfo _CVCEnemyMemberBattleInfoRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(647, IsRequired = false, Name=@"CVCEnemyMemberBattleInfoRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCVCEnemyMemberBattleInfo CVCEnemyMemberBattleInfoRsp
        {
            get { return _CVCEnemyMemberBattleInfoRsp; }
            set { _CVCEnemyMemberBattleInfoRsp = value; }
        }

        /// <summary>
        /// Tag 648 gives key bytes 0xC2 0x28. The property has no Rsp suffix.
        /// </summary>
        private RspGetCVCHistory _getCVCHistory;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(648, IsRequired = false, Name=@"getCVCHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetCVCHistory getCVCHistory
        {
            get { return _getCVCHistory; }
            set { _getCVCHistory = value; }
        }

        /// <summary>
        /// Tag 649 gives key 5194, bytes 0xCA 0x28. A duplicate entry is merged into one instance.
        /// </summary>
        private RspCheckCVCChampClan _checkCVCChampClanRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(649, IsRequired = false, Name=@"checkCVCChampClanRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCheckCVCChampClan checkCVCChampClanRsp
        {
            get { return _checkCVCChampClanRsp; }
            set { _checkCVCChampClanRsp = value; }
        }

        /// <summary>
        /// Tag 650 gives key bytes 0xD2 0x28. It is independent of the set slot at 644.
        /// </summary>
        private RspGetCVCDefenceMonsterSlot _getCVCDefenceMonsterSlotRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(650, IsRequired = false, Name=@"getCVCDefenceMonsterSlotRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetCVCDefenceMonsterSlot getCVCDefenceMonsterSlotRsp
        {
            get { return _getCVCDefenceMonsterSlotRsp; }
            set { _getCVCDefenceMonsterSlotRsp = value; }
        }

        /// <summary>
        /// Tag 651 gives key 5210, bytes 0xDA 0x28. It is separate from the completion slot at 652.
        /// </summary>
        private RspCombineSuperStone _combineSuperStoneRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(651, IsRequired = false, Name=@"combineSuperStoneRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCombineSuperStone combineSuperStoneRsp
        {
            get { return _combineSuperStoneRsp; }
            set { _combineSuperStoneRsp = value; }
        }

        /// <summary>
        /// Tag 652 gives key bytes 0xE2 0x28. The property has no Rsp suffix.
        /// </summary>
        private RspCompleteCombineSuperStone _completeCombineSuperStone;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(652, IsRequired = false, Name=@"completeCombineSuperStone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCompleteCombineSuperStone completeCombineSuperStone
        {
            get { return _completeCombineSuperStone; }
            set { _completeCombineSuperStone = value; }
        }

        /// <summary>
        /// Tag 653 gives key 5226, bytes 0xEA 0x28. It is independent of the evolution slots at
        /// 102, 104 and 105.
        /// </summary>
        private RspMonsterSuperEvolution _monsterSuperEvolutionRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(653, IsRequired = false, Name=@"monsterSuperEvolutionRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMonsterSuperEvolution monsterSuperEvolutionRsp
        {
            get { return _monsterSuperEvolutionRsp; }
            set { _monsterSuperEvolutionRsp = value; }
        }

        /// <summary>
        /// Tag 654 gives key bytes 0xF2 0x28. It is written only when non-null.
        /// </summary>
        private RspSellSuperStoneStuff _sellSuperStoneStuffRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(654, IsRequired = false, Name=@"sellSuperStoneStuffRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSellSuperStoneStuff sellSuperStoneStuffRsp
        {
            get { return _sellSuperStoneStuffRsp; }
            set { _sellSuperStoneStuffRsp = value; }
        }

        /// <summary>
        /// Tag 655 gives key 5242, bytes 0xFA 0x28. The slot starts null.
        /// </summary>
        private RspGetClanFestivalData _getClanFestivalDataRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(655, IsRequired = false, Name=@"getClanFestivalDataRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetClanFestivalData getClanFestivalDataRsp
        {
            get { return _getClanFestivalDataRsp; }
            set { _getClanFestivalDataRsp = value; }
        }

        /// <summary>
        /// Tag 656 gives key bytes 0x82 0x29. It is separate from the gift slot at 657.
        /// </summary>
        private RspChangeClanFestivalMessage _changeClanFestivalMessageRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(656, IsRequired = false, Name=@"changeClanFestivalMessageRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspChangeClanFestivalMessage changeClanFestivalMessageRsp
        {
            get { return _changeClanFestivalMessageRsp; }
            set { _changeClanFestivalMessageRsp = value; }
        }

        /// <summary>
        /// Tag 657 gives key 5258, bytes 0x8A 0x29. Tags 658 to 699 are undeclared.
        /// </summary>
        private RspOpenClanFestivalGift _openClanFestivalGiftRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(657, IsRequired = false, Name=@"openClanFestivalGiftRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspOpenClanFestivalGift openClanFestivalGiftRsp
        {
            get { return _openClanFestivalGiftRsp; }
            set { _openClanFestivalGiftRsp = value; }
        }

        /// <summary>
        /// Tag 700 gives key bytes 0xE2 0x2B, since 700 is 43×16 + 12.
        /// </summary>
        private RspPromisePackageCheck _promisePackageCheckRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(700, IsRequired = false, Name=@"promisePackageCheckRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspPromisePackageCheck promisePackageCheckRsp
        {
            get { return _promisePackageCheckRsp; }
            set { _promisePackageCheckRsp = value; }
        }

        /// <summary>
        /// Tag 701 gives key 5610, bytes 0xEA 0x2B. A null value writes nothing.
        /// </summary>
        private RspUserBoosterDatas _userBoosterDatasRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(701, IsRequired = false, Name=@"userBoosterDatasRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserBoosterDatas userBoosterDatasRsp
        {
            get { return _userBoosterDatasRsp; }
            set { _userBoosterDatasRsp = value; }
        }

        /// <summary>
        /// Tag 702 gives key bytes 0xF2 0x2B. It is separate from the single-info slot at 703.
        /// </summary>
        private RspCaptureFestivals _captureFestivalsRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(702, IsRequired = false, Name=@"captureFestivalsRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCaptureFestivals captureFestivalsRsp
        {
            get { return _captureFestivalsRsp; }
            set { _captureFestivalsRsp = value; }
        }

        /// <summary>
        /// Tag 703 gives key 5626, bytes 0xFA 0x2B. The slot stays null when absent.
        /// </summary>
        private RspCaptureFestivalInfo _captureFestivalInfoRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(703, IsRequired = false, Name=@"captureFestivalInfoRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCaptureFestivalInfo captureFestivalInfoRsp
        {
            get { return _captureFestivalInfoRsp; }
            set { _captureFestivalInfoRsp = value; }
        }

        /// <summary>
        /// Tag 704 gives key bytes 0x82 0x2C. It is distinct from the send slot at 705.
        /// </summary>
        private RspGetCaptureFestivalEventMessages _getCaptureFestivalEventMessagesRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(704, IsRequired = false, Name=@"getCaptureFestivalEventMessagesRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetCaptureFestivalEventMessages getCaptureFestivalEventMessagesRsp
        {
            get { return _getCaptureFestivalEventMessagesRsp; }
            set { _getCaptureFestivalEventMessagesRsp = value; }
        }

        /// <summary>
        /// Tag 705 gives key 5642, bytes 0x8A 0x2C. Only the number links it to the stream.
        /// </summary>
        private RspSendCaptureFestivalEventMessage _sendCaptureFestivalEventMessageRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(705, IsRequired = false, Name=@"sendCaptureFestivalEventMessageRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSendCaptureFestivalEventMessage sendCaptureFestivalEventMessageRsp
        {
            get { return _sendCaptureFestivalEventMessageRsp; }
            set { _sendCaptureFestivalEventMessageRsp = value; }
        }

        /// <summary>
        /// Tag 706 gives key bytes 0x92 0x2C. The property has no Rsp suffix.
        /// </summary>
        private RspShareCaptureFestival _shareCaptureFestival;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(706, IsRequired = false, Name=@"shareCaptureFestival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspShareCaptureFestival shareCaptureFestival
        {
            get { return _shareCaptureFestival; }
            set { _shareCaptureFestival = value; }
        }

        /// <summary>
        /// Tag 707 gives key 5658, bytes 0x9A 0x2C. It is separate from the rank reward at 708.
        /// </summary>
        private RspCaptureFestivalFinaleReward _captureFestivalFinaleRewardRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(707, IsRequired = false, Name=@"captureFestivalFinaleRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCaptureFestivalFinaleReward captureFestivalFinaleRewardRsp
        {
            get { return _captureFestivalFinaleRewardRsp; }
            set { _captureFestivalFinaleRewardRsp = value; }
        }

        /// <summary>
        /// Tag 708 gives key bytes 0xA2 0x2C. An empty instance still writes key plus a 0x00
        /// length.
        /// </summary>
        private RspCaptureFestivalRankReward _captureFestivalRankRewardRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(708, IsRequired = false, Name=@"captureFestivalRankRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCaptureFestivalRankReward captureFestivalRankRewardRsp
        {
            get { return _captureFestivalRankRewardRsp; }
            set { _captureFestivalRankRewardRsp = value; }
        }

        /// <summary>
        /// Tag 709 gives key 5674, bytes 0xAA 0x2C. Its uppercase property name has no effect on
        /// the wire.
        /// </summary>
        private RspCVCDefenceSlotData _CVCDefenceSlotDataRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(709, IsRequired = false, Name=@"CVCDefenceSlotDataRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCVCDefenceSlotData CVCDefenceSlotDataRsp
        {
            get { return _CVCDefenceSlotDataRsp; }
            set { _CVCDefenceSlotDataRsp = value; }
        }

        /// <summary>
        /// Tag 710 gives key bytes 0xB2 0x2C. Tags 711 and 712 are undeclared.
        /// </summary>
        private RspCVCBattleUsedMonsterSlot _CVCBattleUsedMonsterSlotRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(710, IsRequired = false, Name=@"CVCBattleUsedMonsterSlotRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCVCBattleUsedMonsterSlot CVCBattleUsedMonsterSlotRsp
        {
            get { return _CVCBattleUsedMonsterSlotRsp; }
            set { _CVCBattleUsedMonsterSlotRsp = value; }
        }

        /// <summary>
        /// Tag 713 gives key 5706, bytes 0xCA 0x2C. The slot starts null.
        /// </summary>
        private RspCaptureFestivalBonusTicket _CaptureFestivalBonusTicketRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(713, IsRequired = false, Name=@"CaptureFestivalBonusTicketRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCaptureFestivalBonusTicket CaptureFestivalBonusTicketRsp
        {
            get { return _CaptureFestivalBonusTicketRsp; }
            set { _CaptureFestivalBonusTicketRsp = value; }
        }

        /// <summary>
        /// Tag 714 gives key bytes 0xD2 0x2C. It is separate from the set-costume slot at 715.
        /// </summary>
        private RspBuyMonsterCostume _buyMonsterCostumeRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(714, IsRequired = false, Name=@"buyMonsterCostumeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspBuyMonsterCostume buyMonsterCostumeRsp
        {
            get { return _buyMonsterCostumeRsp; }
            set { _buyMonsterCostumeRsp = value; }
        }

        /// <summary>
        /// Tag 715 gives key 5722, bytes 0xDA 0x2C. It is written only when assigned.
        /// </summary>
        private RspSetMonsterCostume _setMonsterCostumeRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(715, IsRequired = false, Name=@"setMonsterCostumeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSetMonsterCostume setMonsterCostumeRsp
        {
            get { return _setMonsterCostumeRsp; }
            set { _setMonsterCostumeRsp = value; }
        }

        /// <summary>
        /// Tag 716 gives key bytes 0xE2 0x2C. Tags 717 to 729 are undeclared.
        /// </summary>
        private RspGetRejoinClanReward _getRejoinClanRewardRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(716, IsRequired = false, Name=@"getRejoinClanRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetRejoinClanReward getRejoinClanRewardRsp
        {
            get { return _getRejoinClanRewardRsp; }
            set { _getRejoinClanRewardRsp = value; }
        }

        /// <summary>
        /// Tag 730 gives key 5842, bytes 0xD2 0x2D, since 730 is 45×16 + 10.
        /// </summary>
        private RspSuperEvolutionFestival _superEvolutionFestivalRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(730, IsRequired = false, Name=@"superEvolutionFestivalRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSuperEvolutionFestival superEvolutionFestivalRsp
        {
            get { return _superEvolutionFestivalRsp; }
            set { _superEvolutionFestivalRsp = value; }
        }

        /// <summary>
        /// Tag 731 gives key bytes 0xDA 0x2D. It is separate from tag 730 though the names share a
        /// stem.
        /// </summary>
        private RspSuperEvolutionFestivalInfo _superEvolutionFestivalInfoRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(731, IsRequired = false, Name=@"superEvolutionFestivalInfoRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSuperEvolutionFestivalInfo superEvolutionFestivalInfoRsp
        {
            get { return _superEvolutionFestivalInfoRsp; }
            set { _superEvolutionFestivalInfoRsp = value; }
        }

        /// <summary>
        /// Tag 732 gives key 5858, bytes 0xE2 0x2D. Null omits the slot.
        /// </summary>
        private RspShareSuperEvolutionFestival _shareSuperEvolutionFestivalRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(732, IsRequired = false, Name=@"shareSuperEvolutionFestivalRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspShareSuperEvolutionFestival shareSuperEvolutionFestivalRsp
        {
            get { return _shareSuperEvolutionFestivalRsp; }
            set { _shareSuperEvolutionFestivalRsp = value; }
        }

        /// <summary>
        /// Tag 733 gives key bytes 0xEA 0x2D. It is separate from the plural fetch slot at 734.
        /// </summary>
        private RspSendSuperEvolutionFestivalWishMessage _sendSuperEvolutionFestivalWishMessageRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(733, IsRequired = false, Name=@"sendSuperEvolutionFestivalWishMessageRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSendSuperEvolutionFestivalWishMessage sendSuperEvolutionFestivalWishMessageRsp
        {
            get { return _sendSuperEvolutionFestivalWishMessageRsp; }
            set { _sendSuperEvolutionFestivalWishMessageRsp = value; }
        }

        /// <summary>
        /// Tag 734 gives key 5874, bytes 0xF2 0x2D. An empty list body still yields a non-null
        /// object.
        /// </summary>
        private RspGetSuperEvolutionFestivalWishMessages _getSuperEvolutionFestivalWishMessagesRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(734, IsRequired = false, Name=@"getSuperEvolutionFestivalWishMessagesRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetSuperEvolutionFestivalWishMessages getSuperEvolutionFestivalWishMessagesRsp
        {
            get { return _getSuperEvolutionFestivalWishMessagesRsp; }
            set { _getSuperEvolutionFestivalWishMessagesRsp = value; }
        }

        /// <summary>
        /// Tag 735 gives key bytes 0xFA 0x2D. The next tag, 736, moves the second byte to 0x2E.
        /// </summary>
        private RspGetSuperEvolutionFestivalBonus _getSuperEvolutionFestivalBonusRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(735, IsRequired = false, Name=@"getSuperEvolutionFestivalBonusRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetSuperEvolutionFestivalBonus getSuperEvolutionFestivalBonusRsp
        {
            get { return _getSuperEvolutionFestivalBonusRsp; }
            set { _getSuperEvolutionFestivalBonusRsp = value; }
        }

        /// <summary>
        /// Tag 736 gives key 5890, bytes 0x82 0x2E. The slot stays null when absent.
        /// </summary>
        private RspCheckSuperEvolutionCompleteReward _checkSuperEvolutionCompleteRewardRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(736, IsRequired = false, Name=@"checkSuperEvolutionCompleteRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspCheckSuperEvolutionCompleteReward checkSuperEvolutionCompleteRewardRsp
        {
            get { return _checkSuperEvolutionCompleteRewardRsp; }
            set { _checkSuperEvolutionCompleteRewardRsp = value; }
        }

        /// <summary>
        /// Tag 737 gives key bytes 0x8A 0x2E. It is independent of the name-check slot at 54.
        /// </summary>
        private RspRenameUserName _renameUserNameRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(737, IsRequired = false, Name=@"renameUserNameRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspRenameUserName renameUserNameRsp
        {
            get { return _renameUserNameRsp; }
            set { _renameUserNameRsp = value; }
        }

        /// <summary>
        /// Tag 738 gives key 5906, bytes 0x92 0x2E. It is separate from the ship slots at 122 and
        /// 123.
        /// </summary>
        private RspUserShipModuleUpgrade _userShipModuleUpgradeRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(738, IsRequired = false, Name=@"userShipModuleUpgradeRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserShipModuleUpgrade userShipModuleUpgradeRsp
        {
            get { return _userShipModuleUpgradeRsp; }
            set { _userShipModuleUpgradeRsp = value; }
        }

        /// <summary>
        /// Tag 739 gives key bytes 0x9A 0x2E. The property has no Rsp suffix.
        /// </summary>
        private RspUserPaymentData _userPaymentData;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(739, IsRequired = false, Name=@"userPaymentData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserPaymentData userPaymentData
        {
            get { return _userPaymentData; }
            set { _userPaymentData = value; }
        }

        /// <summary>
        /// Tag 740 gives key 5922, bytes 0xA2 0x2E. Tags 741 to 898 are undeclared, so the next
        /// slot is 899.
        /// </summary>
        private RspUserPayBackData _userPayBackData;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(740, IsRequired = false, Name=@"userPayBackData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserPayBackData userPayBackData
        {
            get { return _userPayBackData; }
            set { _userPayBackData = value; }
        }
        /// <summary>
        /// Tag 899 gives key bytes 0x9A 0x38, since 899 is 56×16 + 3. A duplicate entry is merged.
        /// </summary>
        private RspServerMissing _serverMissingRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(899, IsRequired = false, Name=@"serverMissingRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspServerMissing serverMissingRsp
        {
            get { return _serverMissingRsp; }
            set { _serverMissingRsp = value; }
        }

        /// <summary>
        /// Tag 900 gives key 7202, bytes 0xA2 0x38. It may be sent with any other slot.
        /// </summary>
        private RspUserLevelUp _userLevelUpRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(900, IsRequired = false, Name=@"userLevelUpRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserLevelUp userLevelUpRsp
        {
            get { return _userLevelUpRsp; }
            set { _userLevelUpRsp = value; }
        }

        /// <summary>
        /// Tag 901 gives key bytes 0xAA 0x38. It is separate from the max-level slot at 902.
        /// </summary>
        private RspUserMonsterLevelUp _userMonsterLevelUpRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(901, IsRequired = false, Name=@"userMonsterLevelUpRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserMonsterLevelUp userMonsterLevelUpRsp
        {
            get { return _userMonsterLevelUpRsp; }
            set { _userMonsterLevelUpRsp = value; }
        }

        /// <summary>
        /// Tag 902 gives key 7218, bytes 0xB2 0x38. It stays null when absent.
        /// </summary>
        private RspUserMonsterReachMaxLevel _userMonsterReachMaxLevelRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(902, IsRequired = false, Name=@"userMonsterReachMaxLevelRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserMonsterReachMaxLevel userMonsterReachMaxLevelRsp
        {
            get { return _userMonsterReachMaxLevelRsp; }
            set { _userMonsterReachMaxLevelRsp = value; }
        }

        /// <summary>
        /// Tag 903 gives key bytes 0xBA 0x38. The property has no Rsp suffix; tags 904 to 998 are
        /// undeclared.
        /// </summary>
        private RspUserSanctioned _userSanctioned;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(903, IsRequired = false, Name=@"userSanctioned", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserSanctioned userSanctioned
        {
            get { return _userSanctioned; }
            set { _userSanctioned = value; }
        }
        /// <summary>
        /// Tag 999 gives key 7994, bytes 0xBA 0x3E. Like every slot it is optional, and nothing
        /// here ties it to the result header field.
        /// </summary>
        private RspInternalServerError _internalServerErrorRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(999, IsRequired = false, Name=@"internalServerErrorRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspInternalServerError internalServerErrorRsp
        {
            get { return _internalServerErrorRsp; }
            set { _internalServerErrorRsp = value; }
        }

        /// <summary>
        /// Tag 1000 gives key bytes 0xC2 0x3E, still a two-byte key since keys under 16384 fit in
        /// 14 bits.
        /// </summary>
        private RspExtendRuneInven _extendRuneInvenRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1000, IsRequired = false, Name=@"extendRuneInvenRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspExtendRuneInven extendRuneInvenRsp
        {
            get { return _extendRuneInvenRsp; }
            set { _extendRuneInvenRsp = value; }
        }

        /// <summary>
        /// Tag 1001 gives key 8010, bytes 0xCA 0x3E. Tags 1002 to 1009 are undeclared.
        /// </summary>
        private RspExtendEquipInven _extendEquipInvenRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1001, IsRequired = false, Name=@"extendEquipInvenRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspExtendEquipInven extendEquipInvenRsp
        {
            get { return _extendEquipInvenRsp; }
            set { _extendEquipInvenRsp = value; }
        }
        
        /// <summary>
        /// Tag 1010 gives key bytes 0x92 0x3F. It is separate from the reset slot at 1011.
        /// </summary>
        private RspRewardColossus _rewardColossusRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1010, IsRequired = false, Name=@"rewardColossusRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspRewardColossus rewardColossusRsp
        {
            get { return _rewardColossusRsp; }
            set { _rewardColossusRsp = value; }
        }

        /// <summary>
        /// Tag 1011 gives key 8090, bytes 0x9A 0x3F. Tags 1012 to 1019 are undeclared.
        /// </summary>
        private RspResetEntryColossus _resetEntryColossusRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1011, IsRequired = false, Name=@"resetEntryColossusRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspResetEntryColossus resetEntryColossusRsp
        {
            get { return _resetEntryColossusRsp; }
            set { _resetEntryColossusRsp = value; }
        }
        /// <summary>
        /// Tag 1020 gives key bytes 0xE2 0x3F. It is independent of the other festival slots.
        /// </summary>
        private RspEventFestivalInfo _eventFestivalInfoRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1020, IsRequired = false, Name=@"eventFestivalInfoRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspEventFestivalInfo eventFestivalInfoRsp
        {
            get { return _eventFestivalInfoRsp; }
            set { _eventFestivalInfoRsp = value; }
        }
        
        /// <summary>
        /// Tag 1021 gives key 8170, bytes 0xEA 0x3F. It is distinct from the battle start slot at
        /// 60.
        /// </summary>
        private RspBattleRealStart _battleRealStartRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1021, IsRequired = false, Name=@"battleRealStartRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspBattleRealStart battleRealStartRsp
        {
            get { return _battleRealStartRsp; }
            set { _battleRealStartRsp = value; }
        }
        /// <summary>
        /// Tag 1022 gives key bytes 0xF2 0x3F. It is separate from the verify slot at 302.
        /// </summary>
        private RspXignCodeSeed _xignCodeSeedRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1022, IsRequired = false, Name=@"xignCodeSeedRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspXignCodeSeed xignCodeSeedRsp
        {
            get { return _xignCodeSeedRsp; }
            set { _xignCodeSeedRsp = value; }
        }

        /// <summary>
        /// Tag 1023 gives key 8186, bytes 0xFA 0x3F, the largest key before the second byte reaches
        /// 0x40.
        /// </summary>
        private RspUserClanBuffDatas _userClanBuffDatasRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1023, IsRequired = false, Name=@"userClanBuffDatasRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserClanBuffDatas userClanBuffDatasRsp
        {
            get { return _userClanBuffDatasRsp; }
            set { _userClanBuffDatasRsp = value; }
        }
        
        /// <summary>
        /// Tag 1030 gives key bytes 0xB2 0x40, since 1030 is 64×16 + 6. The property has no Rsp
        /// suffix.
        /// </summary>
        private RspFriendArenaDefenseMonsters _friendArenaDefenseMonsters;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1030, IsRequired = false, Name=@"friendArenaDefenseMonsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspFriendArenaDefenseMonsters friendArenaDefenseMonsters
        {
            get { return _friendArenaDefenseMonsters; }
            set { _friendArenaDefenseMonsters = value; }
        }

        /// <summary>
        /// Tag 1040 gives key 8322, bytes 0x82 0x41. The slot starts null.
        /// </summary>
        private RspGetClanEmblem _getClanEmblem;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1040, IsRequired = false, Name=@"getClanEmblem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetClanEmblem getClanEmblem
        {
            get { return _getClanEmblem; }
            set { _getClanEmblem = value; }
        }
        /// <summary>
        /// Tag 1050 gives key bytes 0xD2 0x41. It opens the equipment run from 1050 to 1055.
        /// </summary>
        private RspMakeEquip _makeEquipRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1050, IsRequired = false, Name=@"makeEquipRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspMakeEquip makeEquipRsp
        {
            get { return _makeEquipRsp; }
            set { _makeEquipRsp = value; }
        }

        /// <summary>
        /// Tag 1051 gives key 8410, bytes 0xDA 0x41. It is separate from the rune upgrade at 116.
        /// </summary>
        private RspUpgradeEquip _upgradeEquipRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1051, IsRequired = false, Name=@"upgradeEquipRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUpgradeEquip upgradeEquipRsp
        {
            get { return _upgradeEquipRsp; }
            set { _upgradeEquipRsp = value; }
        }

        /// <summary>
        /// Tag 1052 gives key bytes 0xE2 0x41. Null omits the slot.
        /// </summary>
        private RspSetLockEquip _setLockEquipRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1052, IsRequired = false, Name=@"setLockEquipRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSetLockEquip setLockEquipRsp
        {
            get { return _setLockEquipRsp; }
            set { _setLockEquipRsp = value; }
        }

        /// <summary>
        /// Tag 1053 gives key 8426, bytes 0xEA 0x41. It is distinct from the unequip slot at 1054.
        /// </summary>
        private RspEquipEquip _equipEquipRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1053, IsRequired = false, Name=@"equipEquipRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspEquipEquip equipEquipRsp
        {
            get { return _equipEquipRsp; }
            set { _equipEquipRsp = value; }
        }
        
        /// <summary>
        /// Tag 1054 gives key bytes 0xF2 0x41. It stays null when absent.
        /// </summary>
        private RspUnequipEquip _unequipEquipRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1054, IsRequired = false, Name=@"unequipEquipRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUnequipEquip unequipEquipRsp
        {
            get { return _unequipEquipRsp; }
            set { _unequipEquipRsp = value; }
        }

        /// <summary>
        /// Tag 1055 gives key 8442, bytes 0xFA 0x41. Tags 1056 to 1059 are undeclared.
        /// </summary>
        private RspSellEquip _sellEquipRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1055, IsRequired = false, Name=@"sellEquipRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSellEquip sellEquipRsp
        {
            get { return _sellEquipRsp; }
            set { _sellEquipRsp = value; }
        }
        /// <summary>
        /// Tag 1060 gives key bytes 0xA2 0x42. The property has no Rsp suffix.
        /// </summary>
        private RspViewRewardedVideo _viewRewardedVideo;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1060, IsRequired = false, Name=@"viewRewardedVideo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspViewRewardedVideo viewRewardedVideo
        {
            get { return _viewRewardedVideo; }
            set { _viewRewardedVideo = value; }
        }

        /// <summary>
        /// Tag 1061 gives key 8490, bytes 0xAA 0x42. The property, field and Name spell veiw while
        /// the type spells View; only 1061 reaches the wire.
        /// </summary>
        private RspViewVideoForGift _veiwVideoForGift;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1061, IsRequired = false, Name=@"veiwVideoForGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspViewVideoForGift veiwVideoForGift
        {
            get { return _veiwVideoForGift; }
            set { _veiwVideoForGift = value; }
        }
        /// <summary>
        /// Tag 1070 gives key bytes 0xF2 0x42. It is separate from the single-reward slot at 103.
        /// </summary>
        private RspReceiveMonsterDictRewardAll _receiveMonsterDictRewardAllRsp;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1070, IsRequired = false, Name=@"receiveMonsterDictRewardAllRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspReceiveMonsterDictRewardAll receiveMonsterDictRewardAllRsp
        {
            get { return _receiveMonsterDictRewardAllRsp; }
            set { _receiveMonsterDictRewardAllRsp = value; }
        }
        
        /// <summary>
        /// Tag 1100 gives key 8802, bytes 0xE2 0x44, since 1100 is 68×16 + 12.
        /// </summary>
        private RspGetPayBackReward _getPayBackReward;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1100, IsRequired = false, Name=@"getPayBackReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetPayBackReward getPayBackReward
        {
            get { return _getPayBackReward; }
            set { _getPayBackReward = value; }
        }

        /// <summary>
        /// Tag 1101 gives key bytes 0xEA 0x44. The slot starts null.
        /// </summary>
        private RspSkillBookFusion _skillBookFusion;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1101, IsRequired = false, Name=@"skillBookFusion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSkillBookFusion skillBookFusion
        {
            get { return _skillBookFusion; }
            set { _skillBookFusion = value; }
        }

        /// <summary>
        /// Tag 1102 gives key 8818, bytes 0xF2 0x44. The property name and type name differ; tags
        /// 1103 to 1999 are undeclared.
        /// </summary>
        private RspSaveSkillBookSelections _skillBookSelections;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1102, IsRequired = false, Name=@"skillBookSelections", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspSaveSkillBookSelections skillBookSelections
        {
            get { return _skillBookSelections; }
            set { _skillBookSelections = value; }
        }

        /// <summary>
        /// Tag 2000 gives key 16002, bytes 0x82 0x7D. It still fits two key bytes because 16002 is
        /// below 16384; a tag of 2048 or more would need three.
        /// </summary>
        private RspLogAtlasMap _logAtlasMap;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2000, IsRequired = false, Name=@"logAtlasMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspLogAtlasMap logAtlasMap
        {
            get { return _logAtlasMap; }
            set { _logAtlasMap = value; }
        }

        /// <summary>
        /// Tag 2001 gives key bytes 0x8A 0x7D. It is separate from the single-entry slot at 2000.
        /// </summary>
        private RspGetLogAtlasMapAll _getLogAtlasMapAll;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2001, IsRequired = false, Name=@"getLogAtlasMapAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspGetLogAtlasMapAll getLogAtlasMapAll
        {
            get { return _getLogAtlasMapAll; }
            set { _getLogAtlasMapAll = value; }
        }

        /// <summary>
        /// Tag 2002 gives key 16018, bytes 0x92 0x7D. The snake_case field and property name have
        /// no effect on encoding.
        /// </summary>
        private RspUserExplorationData _user_exploration_data;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2002, IsRequired = false, Name=@"user_exploration_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RspUserExplorationData user_exploration_data
        {
            get { return _user_exploration_data; }
            set { _user_exploration_data = value; }
        }

        /// <summary>
        /// Tag 2003 gives key bytes 0x9A 0x7D, the highest number here. Its attributes are listed
        /// in the opposite order to its neighbours, which does not change how it is serialized.
        /// </summary>
        private RspMonthlyMonsterReward _monthlyMonsterRewardRsp;
        [global::ProtoBuf.ProtoMember(2003, IsRequired = false, Name=@"monthlyMonsterRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RspMonthlyMonsterReward monthlyMonsterRewardRsp
        {
            get { return _monthlyMonsterRewardRsp; }
            set { _monthlyMonsterRewardRsp = value; }
        }
        /// <summary>
        /// Holds the raw bytes of any field whose tag matches no member above. It stays null until
        /// protobuf-net requests it with creation enabled, and whatever it holds is written out
        /// again on the next serialization, so unknown tags survive a read-then-write pass.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation, reachable only through an IExtensible reference.
        /// protobuf-net passes true when it has unknown data to store and false when it only needs
        /// what already exists.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passes the field by ref so the helper can create the store on first use and assign
            // it back into extensionObject. When the flag is false and nothing was stored, the
            // result is null and nothing is allocated.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
}

#pragma warning restore CS1591, CS0612
