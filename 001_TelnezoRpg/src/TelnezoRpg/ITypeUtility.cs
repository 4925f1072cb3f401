namespace TelnezoRpg
{
    /// <summary>
    /// Byte conversions for one value type, used by EncData and RoamValue to keep values masked in memory.
    /// </summary>
    public interface ITypeUtility<T>
    {
        byte[] FromValue(T value);
        T ToValue(byte[] value, int startIndex, int length);
        int SizeOf(T value);
        int SizeOf(byte[] value);
    }
}
