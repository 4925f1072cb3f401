namespace Protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"MonsterElementType")]
  public enum MonsterElementType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"ME_None", Value=1)]
    ME_None = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"ELEMENT_TYPE_FIRE", Value=2)]
    ELEMENT_TYPE_FIRE = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"ELEMENT_TYPE_WATER", Value=3)]
    ELEMENT_TYPE_WATER = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"ELEMENT_TYPE_TREE", Value=4)]
    ELEMENT_TYPE_TREE = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"ELEMENT_TYPE_LIGHT", Value=5)]
    ELEMENT_TYPE_LIGHT = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"ELEMENT_TYPE_DARK", Value=6)]
    ELEMENT_TYPE_DARK = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"ELEMENT_TYPE_MAGIC", Value=7)]
    ELEMENT_TYPE_MAGIC = 7,
    // no element: the same value as ME_None under the name the game's scripts use
    Neutrality = ME_None,
    Normal = ME_None,
    // the elements under the names the game's scripts use
    Fire = ELEMENT_TYPE_FIRE,
    Water = ELEMENT_TYPE_WATER,
    Tree = ELEMENT_TYPE_TREE,
    Light = ELEMENT_TYPE_LIGHT,
    Dark = ELEMENT_TYPE_DARK,
    // the same under the names of the star stone and talk screens
    NONE = ME_None,
    NORMAL = ME_None,
    MET_COMMON = ME_None,
    FIRE = ELEMENT_TYPE_FIRE,
    AQUA = ELEMENT_TYPE_WATER,
    TREE = ELEMENT_TYPE_TREE,
    LIGHT = ELEMENT_TYPE_LIGHT,
    DARK = ELEMENT_TYPE_DARK,
    MET_DARK = ELEMENT_TYPE_DARK
  }
}
