/*
 * Pairs a shop item number with a purchase id. A zero in either one equals its default and is not
 * written, so a reader cannot tell zero apart from absent.
 */
using System;
using ProtoBuf;

namespace Protocol
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RspPurchaseId")]
    public partial class RspPurchaseId : global::ProtoBuf.IExtensible
    {
        public RspPurchaseId() {}
        
        /// <summary>
        /// FixedSize makes this a fixed32. Every non-zero value costs four payload bytes, so 5
        /// takes four here where a varint would take one. Its key byte is (1 &lt;&lt; 3) | 5 =
        /// 0x0D.
        /// </summary>
        private uint _shop_item_uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_item_uid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint shop_item_uid
        {
            get { return _shop_item_uid; }
            set { _shop_item_uid = value; }
        }

        /// <summary>
        /// Written as an unsigned varint, so small ids stay short: 1 takes one payload byte and 300
        /// takes two.
        /// </summary>
        private ulong _purchase_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"purchase_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong purchase_id
        {
            get { return _purchase_id; }
            set { _purchase_id = value; }
        }

    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
