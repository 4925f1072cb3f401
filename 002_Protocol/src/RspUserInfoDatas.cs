/*
 * Protocol message carrying one user record plus lists of profile icons and account platform
 * types, serialized by protobuf-net under field numbers 1, 2 and 3. The lists are created once and
 * exposed without setters, so deserialization and callers add into the same instances rather than
 * replacing them.
 */
namespace Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="RspUserInfoDatas")]
    public class RspUserInfoDatas : global::ProtoBuf.IExtensible
    {
        private Protocol.MsgUser _user;
        private global::ProtoBuf.IExtension extensionObject;
        private readonly System.Collections.Generic.List<MsgUserProfileIcon> _icons = new System.Collections.Generic.List<MsgUserProfileIcon>();
        private readonly System.Collections.Generic.List<AccountPlatformType> _platform_types = new System.Collections.Generic.List<AccountPlatformType>();

        public RspUserInfoDatas()
        {
        }

        /// <summary>
        /// Hands protobuf-net the lazily created store for fields with unrecognized numbers, so
        /// they survive a read-then-write round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Field 1 is optional; a null user writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="user", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public Protocol.MsgUser user
        {
            get { return _user; }
            set { _user = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, Name="icons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Protocol.MsgUserProfileIcon> icons
        {
            get { return _icons; }
        }
  
        /// <summary>
        /// TwosComplement writes each enum value as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name="platform_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<Protocol.AccountPlatformType> platform_types
        {
            get { return _platform_types; }
        }

    }
}
