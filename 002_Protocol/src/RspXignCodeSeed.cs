/*
 * Defines a protobuf message with one optional string field, number 1, and keeps any fields this
 * class does not declare through protobuf-net's extension support.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspXignCodeSeed")]
    public class RspXignCodeSeed : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Starts as empty rather than null, matching the DefaultValue, so an unset field reads as
        /// "".
        /// </summary>
        private string _xigncode_seed = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"xigncode_seed", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string xigncode_seed
        {
            get { return _xigncode_seed; }
            set { _xigncode_seed = value; }
        }

        /// <summary>
        /// Creates the extension store only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
