/*
 * Defines a protobuf-net request message that carries a revive uid and a list of monster ids used
 * as resources for a summon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
    [Serializable, ProtoContract(Name = "ReqMonsterSummonByLegendRevive")]
    public class ReqMonsterSummonByLegendRevive : IExtensible
    {
    	  private uint _revive_uid;
		  private readonly List<ulong> _resource_monsters = new List<ulong>();
		  public ReqMonsterSummonByLegendRevive()
		  {
		  }
		  
	    /// <summary>
	    /// Written as a fixed four-byte field; with the zero default, a zero value is left out of
	    /// the output.
	    /// </summary>
	    [ProtoMember(1, IsRequired = false, Name="revive_uid", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(uint))]
		public uint revive_uid
		{
			get { return this._revive_uid; }
			set { this._revive_uid = value; }
		}
	    /// <summary>
	    /// There is no setter, so callers and the deserializer add to this same list; ids are
	    /// varint-encoded.
	    /// </summary>
	    [ProtoMember(2, Name="resource_monsters", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> resource_monsters
		{
			get { return this._resource_monsters; }
		}

        /// <summary>
        /// Holds fields that this class does not declare, so they survive a round trip.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
