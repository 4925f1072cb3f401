/*
 * Defines a protobuf-net message for starting a battle that carries a target clan id, season
 * index, phase, enemy user id and a nested MsgUserCVCMonsterSlot. Each property maps to a numbered
 * wire tag. Fields with unknown tags read from the wire are kept in an extension object, so they
 * survive when the message is written back out.
 */
namespace Protocol {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="MsgBattleStartCVC")]
    public class MsgBattleStartCVC : IExtensible {
        /// <summary>
        /// Scalar fields start at zero, which matches their DefaultValue attributes, so a new
        /// message writes none of them until they are set to something else.
        /// </summary>
        private ulong _target_clan_id;
        private uint _target_season_idx;
        private uint _target_phase;
        private ulong _enemy_user_id;
        private MsgUserCVCMonsterSlot _monster_slot;
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement encodes the value as a plain varint. A value equal to the default of 0 is
        /// left off the wire, so an id of 0 and an absent id read back the same.
        /// </summary>
        [DefaultValue((ulong) 0L), ProtoMember(1, IsRequired=false, Name="target_clan_id", DataFormat=DataFormat.TwosComplement)]
        public ulong target_clan_id {
            get { return this._target_clan_id; }
            set { this._target_clan_id = value; }
        }

        [DefaultValue((long) 0L), ProtoMember(2, IsRequired=false, Name="target_season_idx", DataFormat=DataFormat.TwosComplement)]
        public uint target_season_idx {
            get { return this._target_season_idx; }
            set { this._target_season_idx = value; }
        }

        [ProtoMember(3, IsRequired=false, Name="target_phase", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint target_phase {
            get { return this._target_phase; }
            set { this._target_phase = value; }
        }

        [ProtoMember(4, IsRequired=false, Name="enemy_user_id", DataFormat=DataFormat.TwosComplement), DefaultValue((ulong) 0L)]
        public ulong enemy_user_id {
            get { return this._enemy_user_id; }
            set { this._enemy_user_id = value; }
        }

        /// <summary>
        /// Null is the default, so an unset slot is not written and reads back as null. Readers
        /// must check it before using it.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="monster_slot", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public MsgUserCVCMonsterSlot monster_slot {
            get { return this._monster_slot; }
            set { this._monster_slot = value; }
        }

        /// <summary>
        /// protobuf-net calls this to store fields with unknown tags, creating the store in
        /// extensionObject when asked.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
