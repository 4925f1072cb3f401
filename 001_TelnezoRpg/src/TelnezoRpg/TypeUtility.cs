/*
 * Converts each supported primitive type, and String, to and from bytes, and reports its byte
 * size. Every member is an explicit interface implementation. So the class is reached only through
 * a cast to ITypeUtility<T>, and an unsupported T makes that cast produce null. Numeric and
 * Boolean values use BitConverter, and strings use UTF-16 (Encoding.Unicode). The fixed SizeOf
 * results equal the length FromValue produces for each type.
 */
using System;
using System.Text;

namespace TelnezoRpg
{
    /// <summary>
    /// One interface per supported type; EncData and RoamValue accept only these, as Int16, UInt16,
    /// Int32, UInt32, Int64, UInt64, Boolean, Single, Double and String.
    /// </summary>
    public class TypeUtility
   : ITypeUtility<Int16>
   , ITypeUtility<UInt16>
   , ITypeUtility<Int32>
   , ITypeUtility<UInt32>
   , ITypeUtility<Int64>
   , ITypeUtility<UInt64>
   , ITypeUtility<Boolean>
   , ITypeUtility<Single>
   , ITypeUtility<Double>
   , ITypeUtility<String>
    {
        /// <summary>
        /// BitConverter uses the machine's byte order, so these bytes are meant to be decoded on
        /// the same platform by the matching ToValue.
        /// </summary>
        byte[] ITypeUtility<Int16>.FromValue(Int16 value)
        {
            return BitConverter.GetBytes(value);
        }
        byte[] ITypeUtility<UInt16>.FromValue(UInt16 value)
        {
            return BitConverter.GetBytes(value);
        }
        byte[] ITypeUtility<Int32>.FromValue(Int32 value)
        {
            return BitConverter.GetBytes(value);
        }
        byte[] ITypeUtility<UInt32>.FromValue(UInt32 value)
        {
            return BitConverter.GetBytes(value);
        }
        byte[] ITypeUtility<Int64>.FromValue(Int64 value)
        {
            return BitConverter.GetBytes(value);
        }
        byte[] ITypeUtility<UInt64>.FromValue(UInt64 value)
        {
            return BitConverter.GetBytes(value);
        }
        byte[] ITypeUtility<Boolean>.FromValue(Boolean value)
        {
            return BitConverter.GetBytes(value);
        }
        byte[] ITypeUtility<Single>.FromValue(Single value)
        {
            return BitConverter.GetBytes(value);
        }
        byte[] ITypeUtility<Double>.FromValue(Double value)
        {
            return BitConverter.GetBytes(value);
        }
        byte[] ITypeUtility<String>.FromValue(String value)
        {
            // Null and empty strings are encoded as a single space, 2 bytes in UTF-16, so they
            // read back as " ".
            return string.IsNullOrEmpty(value) ? Encoding.Unicode.GetBytes(" ") : Encoding.Unicode.GetBytes(value);
        }

        Int16 ITypeUtility<Int16>.ToValue(byte[] value, int startIndex, int length)
        {
            // The numeric and Boolean readers ignore length, because the type fixes how many bytes
            // BitConverter reads from startIndex.
            return BitConverter.ToInt16(value, startIndex);
        }
        UInt16 ITypeUtility<UInt16>.ToValue(byte[] value, int startIndex, int length)
        {
            return BitConverter.ToUInt16(value, startIndex);
        }
        Int32 ITypeUtility<Int32>.ToValue(byte[] value, int startIndex, int length)
        {
            return BitConverter.ToInt32(value, startIndex);
        }
        UInt32 ITypeUtility<UInt32>.ToValue(byte[] value, int startIndex, int length)
        {
            return BitConverter.ToUInt32(value, startIndex);
        }
        Int64 ITypeUtility<Int64>.ToValue(byte[] value, int startIndex, int length)
        {
            return BitConverter.ToInt64(value, startIndex);
        }
        UInt64 ITypeUtility<UInt64>.ToValue(byte[] value, int startIndex, int length)
        {
            return BitConverter.ToUInt64(value, startIndex);
        }
        Boolean ITypeUtility<Boolean>.ToValue(byte[] value, int startIndex, int length)
        {
            return BitConverter.ToBoolean(value, startIndex);
        }
        Single ITypeUtility<Single>.ToValue(byte[] value, int startIndex, int length)
        {
            return BitConverter.ToSingle(value, startIndex);
        }
        Double ITypeUtility<Double>.ToValue(byte[] value, int startIndex, int length)
        {
            return BitConverter.ToDouble(value, startIndex);
        }
        String ITypeUtility<String>.ToValue(byte[] value, int startIndex, int length)
        {
            // A positive length decodes only that slice; 0 or less decodes the whole array and
            // ignores startIndex, which is how EncData calls it.
            if (length > 0)
            {
                return Encoding.Unicode.GetString(value, startIndex, length);
            }
            else
            {
                return Encoding.Unicode.GetString(value);
            }
        }

        int ITypeUtility<Int16>.SizeOf(Int16 value)
        {
            // The fixed sizes match BitConverter output: 2 for 16-bit, 4 for 32-bit and Single, 8
            // for 64-bit and Double, 1 for Boolean.
            return 2;
        }
        int ITypeUtility<UInt16>.SizeOf(UInt16 value)
        {
            return 2;
        }
        int ITypeUtility<Int32>.SizeOf(Int32 value)
        {
            return 4;
        }
        int ITypeUtility<UInt32>.SizeOf(UInt32 value)
        {
            return 4;
        }
        int ITypeUtility<Int64>.SizeOf(Int64 value)
        {
            return 8;
        }
        int ITypeUtility<UInt64>.SizeOf(UInt64 value)
        {
            return 8;
        }
        int ITypeUtility<Boolean>.SizeOf(Boolean value)
        {
            return 1;
        }
        int ITypeUtility<Single>.SizeOf(Single value)
        {
            return 4;
        }
        int ITypeUtility<Double>.SizeOf(Double value)
        {
            return 8;
        }
        int ITypeUtility<String>.SizeOf(String value)
        {
            // Uses the same space substitution as FromValue, so the count always equals the
            // encoded length, for example 10 for "hello".
            return string.IsNullOrEmpty(value) ? Encoding.Unicode.GetByteCount(" ") : Encoding.Unicode.GetByteCount(value);
        }

        //////////////////// Special methods about BYTE type /////////////////////
        int ITypeUtility<Int16>.SizeOf(byte[] value)
        {
            // The byte[] overloads return the array length for every type; RoamValue uses them to
            // size its storage from already serialized bytes.
            return value.Length;
        }
        int ITypeUtility<UInt16>.SizeOf(byte[] value)
        {
            return value.Length;
        }
        int ITypeUtility<Int32>.SizeOf(byte[] value)
        {
            return value.Length;
        }
        int ITypeUtility<UInt32>.SizeOf(byte[] value)
        {
            return value.Length;
        }
        int ITypeUtility<Int64>.SizeOf(byte[] value)
        {
            return value.Length;
        }
        int ITypeUtility<UInt64>.SizeOf(byte[] value)
        {
            return value.Length;
        }
        int ITypeUtility<Boolean>.SizeOf(byte[] value)
        {
            return value.Length;
        }
        int ITypeUtility<Single>.SizeOf(byte[] value)
        {
            return value.Length;
        }
        int ITypeUtility<Double>.SizeOf(byte[] value)
        {
            return value.Length;
        }
        int ITypeUtility<String>.SizeOf(byte[] value)
        {
            return value.Length;
        }
    }
}
