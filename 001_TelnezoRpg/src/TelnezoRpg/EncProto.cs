using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

using ProtoBuf;


namespace TelnezoRpg
{
	/// <summary>
	/// The older whole-record scheme: every number-like field of the record is laid out in one byte block,
	/// XOR-masked with a key drawn on each write and kept in an EncryptBin with a hash; reads check the hash
	/// and take the values from the masked block, so a value changed in the record's memory is not believed.
	/// </summary>
	public class EncProto<_DataType> : EncProtoBase where _DataType : class, IExtensible, new()
	{
		private _DataType _refData;
		private Dictionary<string, MapInfo> _mapIndex;
		private int _totalLength;
		private byte[] _secretKey;
		private int _hashValue;
		private EncryptBin _bin = new EncryptBin();

		public EncProto(_DataType data, Boolean dealWithWhole = false)
		{
			if (data == null)
				throw new AccessViolationException("Buffer is not valid");

			_refData = data;
			ParseFromProtocolBuffer();
			Repack();

			// A wrapper over the whole record answers GetProtoData/SetProtoData for that record.
			if (dealWithWhole)
			{
				if (EncProtoHelper.AssocProtoToEnc == null)
					EncProtoHelper.AssocProtoToEnc = new Dictionary<Type, Dictionary<object, EncProtoBase>>();
				Dictionary<object, EncProtoBase> assoc;
				if (!EncProtoHelper.AssocProtoToEnc.TryGetValue(typeof(_DataType), out assoc))
				{
					assoc = new Dictionary<object, EncProtoBase>();
					EncProtoHelper.AssocProtoToEnc.Add(typeof(_DataType), assoc);
				}
				assoc[data] = this;
			}
		}

		private void ParseFromProtocolBuffer()
		{
			_mapIndex = new Dictionary<string, MapInfo>();
			_totalLength = 0;
			foreach (PropertyInfo pi in typeof(_DataType).GetProperties())
			{
				if (_mapIndex.ContainsKey(pi.Name) || !pi.CanRead || !pi.CanWrite || pi.GetIndexParameters().Length > 0)
					continue;

				// Strings and messages are kept as they are; only number-like fields are masked.
				if (!pi.PropertyType.IsValueType)
					continue;
				byte[] bytes = GetBytes(pi.PropertyType, Activator.CreateInstance(pi.PropertyType));
				if (bytes == null)
					continue;

				MapInfo mi = new MapInfo(pi);
				mi.positionInByte = _totalLength;
				mi.byteLength = bytes.Length;
				_totalLength += bytes.Length;
				_mapIndex.Add(pi.Name, mi);
			}
			_secretKey = new byte[_totalLength];
		}

		private static byte[] GetBytes(Type type, object val)
		{
			if (val == null)
				return null;
			if (type.IsEnum)
			{
				type = typeof(Int32);
				val = Convert.ToInt32(val);
			}
			Func<object, object, object, object> fobj = EncProtoHelper.GetAppropriateFromValue(type);
			return fobj != null ? (byte[])fobj(val, null, null) : null;
		}

		private static object ToValue(Type type, byte[] buffer, int startIndex)
		{
			Type valueType = type.IsEnum ? typeof(Int32) : type;
			Func<object, object, object, object> fobj = EncProtoHelper.GetAppropriateToValue(valueType);
			object val = fobj(buffer, startIndex, null);
			return type.IsEnum ? Enum.ToObject(type, val) : val;
		}

		private void CheckHash()
		{
			if (_bin.GetHashCode() != _hashValue)
				throw new AccessViolationException("Hash key is not valid");
		}

		// The plain block of every mapped field, read from the masked copy.
		private byte[] ReadPlain()
		{
			CheckHash();
			byte[] plain = new byte[_totalLength];
			_bin.GetValue(plain, 0, 0);
			for (int i = 0; i < plain.Length; i++)
				plain[i] = (byte)(plain[i] ^ _secretKey[i]);
			return plain;
		}

		/// <summary>
		/// Takes the held record's current values as plain values and masks them again with a new key.
		/// </summary>
		public void Repack()
		{
			byte[] plain = new byte[_totalLength];
			foreach (MapInfo mi in _mapIndex.Values)
			{
				byte[] bytes = GetBytes(mi.destProp.PropertyType, mi.destProp.GetValue(_refData, null));
				Array.Copy(bytes, 0, plain, mi.positionInByte, mi.byteLength);
			}

			for (int i = 0; i < _secretKey.Length; i++)
			{
				_secretKey[i] = (byte)UnityEngine.Random.Range(0, 256);
				plain[i] = (byte)(plain[i] ^ _secretKey[i]);
			}
			_bin.SetValue(plain, 0, 0);
			Array.Clear(plain, 0, plain.Length);
			_hashValue = _bin.GetHashCode();
		}

		// Writes the masked values back into a record.
		private void Extract(_DataType proto)
		{
			byte[] plain = ReadPlain();
			foreach (MapInfo mi in _mapIndex.Values)
				mi.destProp.SetValue(proto, ToValue(mi.destProp.PropertyType, plain, mi.positionInByte), null);
			Array.Clear(plain, 0, plain.Length);
		}

		/// <summary>Puts the masked values back into the held record, undoing any change made outside.</summary>
		public override bool DecryptObject()
		{
			Extract(_refData);
			return true;
		}

		public bool EqualsProto(_DataType comp)
		{
			if (comp == null)
				return false;
			if (ReferenceEquals(_refData, comp))
				return true;

			byte[] plain = ReadPlain();
			foreach (MapInfo mi in _mapIndex.Values)
			{
				byte[] bytes = GetBytes(mi.destProp.PropertyType, mi.destProp.GetValue(comp, null));
				for (int i = 0; i < mi.byteLength; i++)
				{
					if (bytes[i] != plain[mi.positionInByte + i])
						return false;
				}
			}
			return true;
		}

		/// <summary>A new record with the plain values; changes to it do not reach the held record.</summary>
		public _DataType ProtoObject
		{
			get
			{
				_DataType copy = new _DataType();
				foreach (PropertyInfo pi in typeof(_DataType).GetProperties())
				{
					if (!pi.CanRead || pi.GetIndexParameters().Length > 0)
						continue;
					object val = pi.GetValue(_refData, null);
					if (pi.CanWrite)
					{
						pi.SetValue(copy, val, null);
					}
					else
					{
						IList src = val as IList;
						IList dst = pi.GetValue(copy, null) as IList;
						if (src != null && dst != null)
						{
							foreach (object item in src)
								dst.Add(item);
						}
					}
				}
				Extract(copy);
				return copy;
			}
			set
			{
				_refData = value;
				Repack();
			}
		}

		/// <summary>The held record itself, its values first restored from the masked copy.</summary>
		public _DataType RawObject
		{
			get
			{
				Extract(_refData);
				return _refData;
			}
			set
			{
				_refData = value;
				Repack();
			}
		}

		public override object this[string propertydName]
		{
			get
			{
				MapInfo mi;
				if (_mapIndex.TryGetValue(propertydName, out mi))
				{
					byte[] plain = ReadPlain();
					object val = ToValue(mi.destProp.PropertyType, plain, mi.positionInByte);
					Array.Clear(plain, 0, plain.Length);
					return val;
				}
				PropertyInfo pi = typeof(_DataType).GetProperty(propertydName);
				return pi != null ? pi.GetValue(_refData, null) : null;
			}
			set
			{
				MapInfo mi;
				if (_mapIndex.TryGetValue(propertydName, out mi))
				{
					CheckHash();
					Type type = mi.destProp.PropertyType;
					object val = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
					mi.destProp.SetValue(_refData, val, null);

					// Only this field's bytes take the new value; the rest of the block is kept.
					byte[] block = new byte[_totalLength];
					byte[] bytes = GetBytes(type, val);
					for (int i = 0; i < mi.byteLength; i++)
						block[mi.positionInByte + i] = (byte)(bytes[i] ^ _secretKey[mi.positionInByte + i]);
					_bin.SetValue(block, mi.positionInByte, mi.positionInByte + mi.byteLength);
					_hashValue = _bin.GetHashCode();
					return;
				}
				PropertyInfo pi = typeof(_DataType).GetProperty(propertydName);
				if (pi != null && pi.CanWrite)
					pi.SetValue(_refData, value, null);
			}
		}

		public override _ReturnType GetProperty<_ReturnType>(Expression<Func<_ReturnType>> memberExpression)
		{
			return GetProperty<_ReturnType>(EncProtoHelper.GetMemberName(memberExpression));
		}

		public override _ReturnType GetProperty<_ReturnType>(string propertydName)
		{
			object val = this[propertydName];
			if (val != null)
				return (_ReturnType)val;
			return default(_ReturnType);
		}
	}
}
