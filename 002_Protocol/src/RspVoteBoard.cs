/*
 * Returns a message id with two counters, all sent as unsigned varints. Any of them at zero is
 * left off the wire and reads back as zero.
 */
using System;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspVoteBoard")]
    public partial class RspVoteBoard : global::ProtoBuf.IExtensible
    {
        public RspVoteBoard() {}
        
        private ulong _message_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong message_id
        {
            get { return _message_id; }
            set { _message_id = value; }
        }

        /// <summary>
        /// Both counters are unsigned, so neither can carry a negative value. A difference must be
        /// computed by the receiver, where 3 minus 12 done in ulong would wrap around unless
        /// converted first.
        /// </summary>
        private ulong _score;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong score
        {
            get { return _score; }
            set { _score = value; }
        }

        /// <summary>
        /// Field 3 varint. A value of 300 takes a one-byte key of 0x18, from (3 &lt;&lt; 3) | 0,
        /// plus two payload bytes.
        /// </summary>
        private ulong _dislike_score;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dislike_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong dislike_score
        {
            get { return _dislike_score; }
            set { _dislike_score = value; }
        }

    
        /// <summary>
        /// Stores wire fields other than 1 to 3 so they are kept when the message is written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
