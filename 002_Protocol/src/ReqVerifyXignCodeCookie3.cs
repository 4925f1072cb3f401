/*
 * Defines a protobuf-net message that wraps one string, xigncode_cookie3, as field 1, with an
 * extension store for unknown fields.
 */
namespace Protocol {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ReqVerifyXignCodeCookie3")]
    public class ReqVerifyXignCodeCookie3 : IExtensible {
        private IExtension extensionObject;
        /// <summary>
        /// Starts empty, not null. An empty value equals the default and is not written, so the
        /// receiver sees the field as absent.
        /// </summary>
        private string _xigncode_cookie3 = string.Empty;

        [DefaultValue(""), ProtoMember(1, IsRequired=false, Name="xigncode_cookie3", DataFormat=DataFormat.Default)]
        public string xigncode_cookie3 {
            get { return this._xigncode_cookie3; }
            set { this._xigncode_cookie3 = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
