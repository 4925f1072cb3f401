/*
 * Carries name, lev, char_type, skin_type and user_profile_icon_uid as optional fields 1 to 5. The
 * implicit conversion below builds one from a MsgUser by copying those five properties into a new
 * instance, so a MsgUser can be passed wherever this type is expected. Fields left at their
 * defaults ("" or 0) are omitted when serialized.
 */
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserProfileData")]
  public partial class MsgUserProfileData : global::ProtoBuf.IExtensible
  {
    public MsgUserProfileData() {}

    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _lev;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lev
    {
      get { return _lev; }
      set { _lev = value; }
    }
    /// <summary>
    /// Enum fields travel as their underlying integer in varint form. The value 0 of UserCharType
    /// is the declared default and is not written.
    /// </summary>
    private UserCharType _char_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(UserCharType))]
    public UserCharType char_type
    {
      get { return _char_type; }
      set { _char_type = value; }
    }
    private UserCharSkinType _skin_type;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skin_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(UserCharSkinType))]
    public UserCharSkinType skin_type
    {
      get { return _skin_type; }
      set { _skin_type = value; }
    }
    private uint _user_profile_icon_uid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_profile_icon_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint user_profile_icon_uid
    {
      get { return _user_profile_icon_uid; }
      set { _user_profile_icon_uid = value; }
    }

    /// <summary>The profile part of a user's data, as a clan member's user data is shown.</summary>
    public static implicit operator MsgUserProfileData(MsgUser user)
    {
      // A null user yields null rather than an empty profile, so callers of the conversion can get
      // null back.
      if (user == null)
        return null;
      // Builds a fresh instance on each call. Later edits to the user do not show up in the
      // result, and the result starts with no extension data of its own.
      return new MsgUserProfileData { name = user.name, lev = user.lev, char_type = user.char_type, skin_type = user.skin_type, user_profile_icon_uid = user.user_profile_icon_uid };
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
