namespace Protocol {
  
  /// <summary>
  /// protobuf-net maps this type to a message named RspChangeRuneSlotShape, matching each field on
  /// the wire by its ProtoMember number, so those numbers must stay fixed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspChangeRuneSlotShape")]
  public class RspChangeRuneSlotShape : global::ProtoBuf.IExtensible
  {
    
    private Protocol.MsgUserMonster _user_monster;
    /// <summary>
    /// Field 1 is optional; when it is absent from the payload, user_monster stays null, which
    /// agrees with its DefaultValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.MsgUserMonster user_monster
    {
      get { return _user_monster; }
      set { _user_monster = value; }
    }

    private Protocol.MsgUserItem _rune_change_ticket;
    /// <summary>
    /// Field 2 is also optional and stays null when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rune_change_ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.MsgUserItem rune_change_ticket
    {
      get { return _rune_change_ticket; }
      set { _rune_change_ticket = value; }
    }
    /// <summary>
    /// Keeps fields with unrecognised numbers so they survive a read and re-serialise;
    /// GetExtensionObject creates this store only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
