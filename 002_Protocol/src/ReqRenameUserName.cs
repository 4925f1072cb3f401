/*
 * Defines a protobuf-net message with a name string (tag 1) and a language string (tag 2), plus an
 * extension store for unknown fields.
 */
namespace Protocol {
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="ReqRenameUserName")]
    public class ReqRenameUserName : IExtensible {
        /// <summary>
        /// Both strings start empty rather than null, matching DefaultValue(""). An unset value is
        /// omitted on write and reads back as string.Empty.
        /// </summary>
        private string _language = string.Empty;
        private string _name = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// Wire compatibility follows the tag numbers, not the order of declaration: language is
        /// tag 2 even though it is declared first.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="language", DataFormat=DataFormat.Default), DefaultValue("")]
        public string language {
            get { return this._language; }
            set { this._language = value; }
        }

        [DefaultValue(""), ProtoMember(1, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
        public string name {
            get { return this._name; }
            set { this._name = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
