/*
 * Defines a protobuf-net message with a season uid and a nested MsgUserMonsterSlot. Unknown fields
 * are kept in an extension object so they round-trip.
 */
namespace Protocol {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="MsgBattleStartLupinDungeon")]
    public class MsgBattleStartLupinDungeon : IExtensible {
        private uint _season_uid;
        private MsgUserMonsterSlot _monster_slot;
        private IExtension extensionObject;

        /// <summary>
        /// FixedSize writes this uint as a fixed 4-byte value, not a varint, so both ends must use
        /// that format for tag 1. A value of 0 equals the default and is not written.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="season_uid", DataFormat=DataFormat.FixedSize), DefaultValue((long) 0L)]
        public uint season_uid {
            get { return this._season_uid; }
            set { this._season_uid = value; }
        }

        /// <summary>
        /// A null slot is omitted on write and reads back as null.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="monster_slot", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public MsgUserMonsterSlot monster_slot {
            get { return this._monster_slot; }
            set { this._monster_slot = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
