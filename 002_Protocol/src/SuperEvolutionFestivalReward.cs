namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SuperEvolutionFestivalReward")]
  public partial class SuperEvolutionFestivalReward : global::ProtoBuf.IExtensible
  {
    public SuperEvolutionFestivalReward() {}


    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
