namespace Protocol
{
  /// <summary>
  /// The protocol's serializer for every contract of this library (the model protobuf-net builds from the attributes).
  /// </summary>
  public sealed class Serializer
  {
    public void Serialize(global::System.IO.Stream dest, object value)
    {
      global::ProtoBuf.Meta.RuntimeTypeModel.Default.Serialize(dest, value);
    }

    public object Deserialize(global::System.IO.Stream source, object value, global::System.Type type)
    {
      return global::ProtoBuf.Meta.RuntimeTypeModel.Default.Deserialize(source, value, type);
    }
  }
}
