/*
 * Defines a protobuf-net message for a colossus battle reward: an id, two repeated reward lists
 * and a general reward value. Its extension slot lets unknown fields survive a round-trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
	[Serializable]
	[ProtoContract(Name = "MsgColossusBattleReward")]
	public class MsgColossusBattleReward : IExtensible
	{
		private uint _uid;

		/// <summary>
		/// The lists have getters only, so protobuf-net fills them by adding items, and callers add
		/// to or clear them rather than replace them.
		/// </summary>
		private readonly List<MsgClanRewardProb> _reward_probs = new List<MsgClanRewardProb>();

		private readonly List<MsgClanRewardMust> _reward_musts = new List<MsgClanRewardMust>();

		private uint _reward_general;

		private IExtension extensionObject;

		/// <summary>
		/// FixedSize always writes uid as four bytes, whatever its value.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "uid", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(0L)]
		public uint uid
		{
			get
			{
				return _uid;
			}
			set
			{
				_uid = value;
			}
		}

		[ProtoMember(2, Name = "reward_probs", DataFormat = DataFormat.Default)]
		public List<MsgClanRewardProb> reward_probs
		{
			get
			{
				return _reward_probs;
			}
		}

		[ProtoMember(3, Name = "reward_musts", DataFormat = DataFormat.Default)]
		public List<MsgClanRewardMust> reward_musts
		{
			get
			{
				return _reward_musts;
			}
		}

		/// <summary>
		/// TwosComplement writes a varint here, so small values such as 5 take one byte.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = "reward_general", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint reward_general
		{
			get
			{
				return _reward_general;
			}
			set
			{
				_reward_general = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
