/*
 * Keeps a protocol buffer message in memory with each scalar field XOR-scrambled by a random
 * per-field key byte and tagged with a one-byte checksum, and gives back plain values on read.
 * When EncProtoHelper.IsLowMemoryDevice is false, every public member forwards to an EncProto
 * instance instead. Otherwise a field map from EncProtoHelper, cached per message type, gives each
 * property an index that selects its slot in the key and checksum arrays. Repack scrambles every
 * field in place; reads recompute the checksum of the stored bytes, throw on mismatch, then
 * unscramble and convert back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Linq.Expressions;

using ProtoBuf;


namespace TelnezoRpg
{
	/// <summary>
	/// Mapping field information class
	/// </summary>
	public class MapInfoEf
	{
		//Global index
		public Int32 index;

		//Dest property info
		public PropertyInfo destProp;

		/// <summary>
		/// MapInfo class
		/// </summary>
		public MapInfoEf()
		{
			destProp = null;
			// -1 marks an entry not bound to any property slot.
			index = -1;
		}

		/// <summary>
		/// MapInfo class
		/// </summary>
		/// <param name="_destProp"></param>
		/// <param name="_index"></param>
		public MapInfoEf(PropertyInfo _destProp, Int32 _index)
		{
			destProp = _destProp;
			index = _index;
		}
	}



	/// <summary>
	/// Make the resulting data object hash from instance of Protocol Buffer for security
	/// </summary>
	/// <typeparam name="_DataType"></typeparam>
	public class EncProtoEf<_DataType> : EncProtoBase where _DataType : class, IExtensible, new()
	{
		/// <summary>
		/// One key byte per mapped property, indexed by MapInfoEf.index and filled by GetKey each
		/// time a value is stored.
		/// </summary>
		private byte[] _secretKey;	//Secret key for Hash Algorithm
		private _DataType _refData;	//Data
		/// <summary>
		/// One checksum byte per mapped property, taken over the scrambled bytes, so a field
		/// changed in memory without going through SetData fails the check in GetData.
		/// </summary>
		private byte[] _hashCode;

		/// <summary>
		/// When set, this object only forwards to it, and _refData, keys and checksums stay unused.
		/// </summary>
		private EncProto<_DataType> _legacyEnc;

		//Contructor
		public EncProtoEf(_DataType data, Boolean dealWithWhole = false)
		{
			if(!EncProtoHelper.IsLowMemoryDevice)
			{
				_legacyEnc = new EncProto<_DataType>(data, false);
				return;
			}
			_legacyEnc = null;
			_refData = data;

			// Order matters: ParseFromProtocolBuffer sizes the key and checksum arrays that Repack
			// then fills. Repack scrambles the fields of data itself, so the caller's object no
			// longer holds plain values afterwards.
			ParseFromProtocolBuffer();
			Repack();
		}

		~EncProtoEf()
		{
			if(_legacyEnc != null)
			{
				_legacyEnc = null;
				return;
			}
			Dispose();
		}

		private void Dispose()
		{
			_secretKey = null;
			_refData = null;
		}

		/// <summary>
		/// With bNew a fresh key is drawn and stored for the slot; otherwise the stored key is
		/// returned. An out-of-range slot or an exception yields 0, and XOR with 0 leaves bytes
		/// unchanged.
		/// </summary>
		private byte GetKey(MapInfoEf mi, Boolean bNew)
		{
			try
			{
				Int32 index = mi.index;
				if (mi != null && _secretKey != null && mi.index < _secretKey.Length)
				{
					if (bNew)
					{
						Int32 range = 128;

						if (mi.destProp.PropertyType == typeof(Single) || mi.destProp.PropertyType == typeof(Double))
						{
							//Ef-float/double
							range = 32;
						}

						// UnityEngine.Random.Range with int arguments excludes the upper bound, so
						// keys fall in 0..127, or 0..31 for float and double.
						_secretKey[mi.index] = (byte)UnityEngine.Random.Range(0, range);
					}

					return _secretKey[mi.index];
				}
			}
			catch (Exception ex)
			{
				Dictionary<string, System.Object> dicError = new Dictionary<string, object>{
				{"function", "GetKey"},
				{"exception message", ex.Message}
			};
				WebLog.Log("EncProtoEf", dicError, false);
			}

			return 0;
		}

		private void CalculateXOR(byte key, byte[] buffer)
		{
			if (buffer == null || buffer.Length == 0)
			{
				return;
			}

			try
			{
				for (Int32 i = 0; i < buffer.Length; i++)
				{
					// XOR is its own inverse: applying the same key twice gives back the original
					// bytes, which is why DecryptData uses this same routine.
					buffer[i] = (byte)(buffer[i] ^ key);
				}
			}
			catch (Exception ex)
			{
				Dictionary<string, System.Object> dicError = new Dictionary<string, object>{
					{"function", "CalculateXOR"},
					{"exception message", ex.Message}
				};
				WebLog.Log("EncProtoEf", dicError, false);
			}
		}

		private void SetHashCode(MapInfoEf mi, byte[] prpBytes)
		{
			if (mi != null)
			{
				Int32 index = mi.index;
				// An index past the array end is skipped without error, leaving that slot unset.
				if (index < _hashCode.Length)
				{
					byte hash = EvaluateHash(prpBytes);
					_hashCode[index] = hash;
				}
			}
		}

		private byte GetHashCode(MapInfoEf mi)
		{
			// 0xFF is returned for a missing entry; a real checksum can also be 0xFF, so this
			// value alone does not signal failure.
			byte invalidHash = 0xFF;

			if (mi != null)
			{
				Int32 index = mi.index;
				if (index < _hashCode.Length)
				{
					return _hashCode[index];
				}
			}
			return invalidHash;
		}

		private byte EvaluateHash(byte[] buffer)
		{
			if (buffer == null)
				return 0x00;

			byte hash = 17;

			try
			{
				for (Int32 i = 0; i < buffer.Length; i++)
				{
					// Byte.GetHashCode returns the byte's own value and the cast keeps the low 8
					// bits. For bytes {1,2}: 17*23+1 = 392 -> 136, then 136*23+2 = 3130 -> 58.
					hash = (byte)(hash * 23 + buffer[i].GetHashCode());
				}
			}
			catch (Exception ex)
			{
				Dictionary<string, System.Object> dicError = new Dictionary<string, object>{
					{"function", "GetHashCode"},
					{"exception message", ex.Message}
				};
				WebLog.Log("EncProtoEf", dicError, false);
			}
			return hash;
		}

		private bool IsValidHashCode(MapInfoEf mi, byte compCode)
		{
			byte mergedCode = GetHashCode(mi);

			return mergedCode == compCode;
		}

		#region Public Methods

		/// <summary>
		/// The buffer is scrambled in place, then converted back to the property's type and
		/// written. The property therefore holds a value of the right type but with meaningless
		/// content.
		/// </summary>
		private void EncryptData(_DataType proto, PropertyInfo pi, byte key, byte[] buffer)
		{
			try
			{
				CalculateXOR(key, buffer);
				SetByteToProtobuf(proto, pi, buffer);
			}
			catch (Exception ex)
			{
				Dictionary<string, System.Object> dicError = new Dictionary<string, object>{
					{"function", "EncryptData"},
					{"exception message", ex.Message}
				};
				WebLog.Log("EncProtoEf", dicError, false);
			}
		}

		private void DecryptData(byte key, byte[] buffer)
		{
			try
			{
				CalculateXOR(key, buffer);
			}
			catch (Exception ex)
			{
				Dictionary<string, System.Object> dicError = new Dictionary<string, object>{
					{"function", "DecryptData"},
					{"exception message", ex.Message}
				};
				WebLog.Log("EncProtoEf", dicError, false);
			}
		}

		//Set Data
		private void SetData(_DataType proto, MapInfoEf mi, object val)
		{
			PropertyInfo pi = mi.destProp;

			//convert format for property
			object ofs = Convert.ChangeType(val, pi.PropertyType);

			// GetBytes returns null for strings, bools, null values and types with no converter;
			// such values are written unchanged, with no key or checksum.
			byte[] prpBytes = GetBytes(pi.PropertyType, ofs);

			if (prpBytes != null)
			{
				//Get Key
				byte key = GetKey(mi, true);

				// The checksum is taken after EncryptData has scrambled prpBytes in place,
				// matching GetData, which hashes the stored field before unscrambling it.
				EncryptData(proto, pi, key, prpBytes);

				//Hash data
				SetHashCode(mi, prpBytes);
			}
			else
			{
				PushPropertyData(proto, mi.destProp, val);
			}
		}

		//Get Data
		private object GetData(_DataType proto, MapInfoEf mi)
		{
			object obj = null;
			object fieldData = GetProtoValue(proto, mi.destProp);
			// Rebuilds the scrambled bytes from the stored field value so they can be hashed and
			// unscrambled.
			byte[] prpBytes = GetByteFromProtobuf(mi.destProp, fieldData);

			if (prpBytes != null)
			{
				byte hash = EvaluateHash(prpBytes);

				if (IsValidHashCode(mi, hash) == false)
				{
					Dictionary<string, System.Object> dicError = new Dictionary<string, object>{
						{"function", "GetData"},
						{"ProtoName", proto.GetType().Name},
						{"ProtoField", mi.destProp.Name},
						{"exception message", "Hash key is not valid"}
					};
					WebLog.Log("EncProtoEf", dicError, false);
					// The mismatch is logged first, then reported to the caller as an exception.
					throw new AccessViolationException("Hash key is not valid");
				}

				//Get Key
				byte key = GetKey(mi, false);

				DecryptData(key, prpBytes);

				obj = ToValue(mi.destProp.PropertyType, prpBytes);
			}
			else
			{
				obj = fieldData;
			}

			return obj;
		}

		private void ParseFromProtocolBuffer()
		{
			if (_refData == null)
				throw new AccessViolationException("Buffer is not valid");

			// The map is built once per type and shared by all instances of that type. The index
			// is the position in GetProperties order, and for a duplicate name the first property
			// is kept.
			Dictionary<string, MapInfoEf> mapIndex = EncProtoHelper.GetFixedFieldIndex(_refData.GetType());
			if (mapIndex == null)
			{
				PropertyInfo[] pis = _refData.GetType().GetProperties();
				if (pis == null)
				{
					throw new AccessViolationException("Protocol buffer is not valid");
				}

				mapIndex = new Dictionary<string, MapInfoEf>();
				Int32 count = pis.Length;
				for (Int32 i = 0; i < count; i++)
				{
					PropertyInfo pi = pis[i];
					if (!mapIndex.ContainsKey(pi.Name))
					{
						mapIndex.Add(pi.Name, new MapInfoEf(pi, i));
					}
				}
				EncProtoHelper.SetFixedFieldIndex(_refData.GetType(), mapIndex);
			}
			Int32 mapCount = mapIndex.Count;

			_hashCode = new byte[mapCount];
			Array.Clear(_hashCode, 0, mapCount);

			#region Create Permutation key

			_secretKey = new byte[mapCount];
			Array.Clear(_secretKey, 0, mapCount);

			#endregion
		}

		private Boolean PopPropertyData(PropertyInfo pi, object fieldData, out byte[] prpBytes)
		{
			prpBytes = GetBytes(pi.PropertyType, fieldData);

			if(prpBytes != null)
			{
				return true;
			}

			return false;
		}

		private byte[] GetBytes(Type type, object val)
		{
			byte[] bytes = null;
			if(val == null)
			{
				return bytes;
			}

			// A bool cannot hold scrambled bytes (any non-zero byte reads back as true), so like a
			// string it is kept as it is.
			if (type == typeof(string) || type == typeof(bool))
			{
			}
			else
			{
				// The converter is chosen by type from EncProtoHelper and is called with the value
				// and two nulls.
				Func<object, object, object, object> fobj =
					EncProtoHelper.GetAppropriateFromValue(type);

				if (fobj != null)
				{
					bytes = (byte[])fobj(val, null, null);
				}
			}

			if(bytes == null)
			{
				//Try to enum incase of enum type value
				if(val != null && val.GetType().BaseType == typeof(Enum))
				{
					Func<object, object, object, object> fobj =
						EncProtoHelper.GetAppropriateFromValue(typeof(Int32));

					if (fobj != null)
					{
						bytes = (byte[])fobj(val, null, null);
					}
				}
			}

			return bytes;
		}

		private object GetProtoValue(_DataType proto, PropertyInfo pi)
		{
			object fieldData = null;

			if (proto != null && pi != null)
			{
				// A cached getter from EncProtoHelper is used when one exists; reflection is the
				// fallback.
				Func<object, object> func = EncProtoHelper.GetAppropriateGetFunc(proto, pi);
				if (func != null)
				{
					fieldData = func(proto);
				}
				else
				{
					fieldData = pi.GetValue(proto, null);
				}
			}

			return fieldData;
		}

		private object ToValue(Type type, byte[] buffer)
		{
			object val = null;

			if(buffer != null && buffer.Length > 0)
			{
				if (type == typeof(string))
				{
					// Strings are decoded as UTF-16.
					val = Encoding.Unicode.GetString(buffer);
				}
				else
				{
					Func<object, object, object, object> fobj =
						EncProtoHelper.GetAppropriateToValue(type);

					if (fobj != null)
					{
						val = fobj(buffer, 0, null);
					}
				}

				// If no converter exists for the type, as for enums, the bytes are read back as an
				// Int32.
				if (val == null)
				{
					Func<object, object, object, object> fobj =
						EncProtoHelper.GetAppropriateToValue(typeof(Int32));

					if (fobj != null)
					{
						val = fobj(buffer, 0, null);
					}
				}
			}

			return val;
		}

		private byte[] GetByteFromProtobuf(PropertyInfo pi, object fieldData)
		{
			byte[] prpBytes = null;

			if (fieldData != null)
			{
				if (PopPropertyData(pi, fieldData, out prpBytes))
				{
					return prpBytes;
				}
			}

			return null;
		}

		private bool SetByteToProtobuf(_DataType proto, PropertyInfo pi, byte[] prpBytes)
		{
			object val = ToValue(pi.PropertyType, prpBytes);

			if(val != null)
			{
				return PushPropertyData(proto, pi, val);
			}

			return false;
		}

		/// <summary>
		/// Tries a cached setter, then the reflection setter. For read-only properties that
		/// implement IEnumerable, it instead replaces the contents of the existing list. Returns
		/// whether anything was written.
		/// </summary>
		private bool PushPropertyData(_DataType proto, PropertyInfo pi, object value)
		{
			bool bApplied = false;

			Action<object, object> setFunc = EncProtoHelper.GetAppropriateSetFunc(proto, pi);
			if (setFunc != null)
			{
				setFunc(proto, value);
				bApplied = true;
			}
			else if (pi.GetSetMethod() != null)
			{
				pi.SetValue(proto, value, null);
				bApplied = true;
			}
			else
			{
				//It could be array list
				Boolean bEnum =
					pi.PropertyType.GetInterfaces().Contains(typeof(System.Collections.IEnumerable));
				if (bEnum)
				{
					System.Collections.IList srcEnum = value as System.Collections.IList;
					System.Collections.IList enumList = null;

					enumList = pi.GetValue(proto, null) as System.Collections.IList;
					if (srcEnum != null && enumList != null)
					{
						//if not equals
						if (!(enumList.Equals(srcEnum)))
						{
							// The target is cleared first, so the source must be a different list,
							// which is what the Equals check guards.
							Int32 count = srcEnum.Count;
							enumList.Clear();
							for (Int32 i = 0; i < count; i++)
							{
								enumList.Add(srcEnum[i]);
							}

							bApplied = true;
						}
					}
				}
			}

			return bApplied;
		}

		/// <summary>
		/// Repacking data for changed values
		/// It ought to set values referring the map index values
		/// Because value set would not be affected by changing MemberInfo instance
		/// </summary>
		public void Repack()
		{
			if(_legacyEnc != null)
			{
				_legacyEnc.Repack();
				return;
			}

			Dictionary<string, MapInfoEf> miLst = EncProtoHelper.GetFixedFieldIndex(_refData.GetType());
			

			// Each pass draws new keys. The current field values are read as plain input, so
			// _refData must hold unscrambled values here, as it does after construction or after
			// the ProtoObject setter.
			foreach (KeyValuePair<string, MapInfoEf> kv in miLst)
			{
				MapInfoEf mi = kv.Value;
				object pv = null;

				Func<object, object> func = EncProtoHelper.GetAppropriateGetFunc(_refData, mi.destProp);
				if (func != null)
				{
					pv = func(_refData);
				}
				else
				{
					pv = mi.destProp.GetValue(_refData, null);
				}

				SetData(_refData, mi, pv);
			}
		}

		/// <summary>
		/// Writes the plain values into proto and leaves _refData scrambled.
		/// </summary>
		private void Extract(_DataType proto)
		{
			Dictionary<string, MapInfoEf> miLst = EncProtoHelper.GetFixedFieldIndex(_refData.GetType());

			foreach (KeyValuePair<string, MapInfoEf> kv in miLst)
			{
				MapInfoEf mi = kv.Value;
				object re = GetData(_refData, mi);

				PushPropertyData(proto, mi.destProp, re);
			}
		}

		/// <summary>
		/// Compare with another propotol buffer and decide whether two classes are equal or not
		/// </summary>
		/// <param name="comp"></param>
		/// <returns></returns>
		public bool EqualsProto(_DataType comp)
		{
			if (_legacyEnc != null)
			{
				return _legacyEnc.EqualsProto(comp);
			}

			// Compares the stored, scrambled object with comp through its Equals.
			return _refData.Equals(comp);
		}

		//Encrypted propotol buffer object
		public _DataType ProtoObject
		{
			get
			{
				if (_legacyEnc != null)
				{
					return _legacyEnc.ProtoObject;
				}

				// Each read builds a new plain object, so changes to it do not reach this instance
				// unless it is assigned back through the setter.
				_DataType extracted = new _DataType();
				Extract(extracted);

				return extracted;
			}

			set
			{
				if (_legacyEnc != null)
				{
					_legacyEnc.ProtoObject = value;
					return;
				}

				// The setter keeps value itself and scrambles it in place.
				_refData = value;

				Repack();
			}
		}

		//Raw propotol buffer object
		public _DataType RawObject
		{
			get
			{
				if(_legacyEnc != null)
				{
					return _legacyEnc.RawObject;
				}

				// Here the raw and plain views are the same extracted copy.
				return ProtoObject;
			}

			set
			{
				if(_legacyEnc != null)
				{
					_legacyEnc.RawObject = value;
				}

				ProtoObject = value;
			}
		}
		#endregion//Encryption

		public override object this[string propertydName]
		{
			get
			{
				if(_legacyEnc != null)
				{
					return _legacyEnc[propertydName];
				}

				Dictionary<string, MapInfoEf> indices = EncProtoHelper.GetFixedFieldIndex(_refData.GetType());
				MapInfoEf mi;
				// An unknown name returns null, and the setter ignores it.
				if (indices.TryGetValue(propertydName, out mi))
				{
					object fieldData = GetData(_refData, mi);
					return (object)fieldData;
				}
				return null;
			}

			set
			{
				if(_legacyEnc != null)
				{
					_legacyEnc[propertydName] = value;
					return;
				}

				Dictionary<string, MapInfoEf> indices = EncProtoHelper.GetFixedFieldIndex(_refData.GetType());
				MapInfoEf mi;
				if (indices.TryGetValue(propertydName, out mi))
				{
					SetData(_refData, mi, value);
				}
			}
		}

		public override _ReturnType GetProperty<_ReturnType>(Expression<Func<_ReturnType>> memberExpression)
		{
			if(_legacyEnc != null)
			{
				return _legacyEnc.GetProperty(memberExpression);
			}

			string memberName = EncProtoHelper.GetMemberName(memberExpression);
			return GetProperty<_ReturnType>(memberName);
		}

		public override _ReturnType GetProperty<_ReturnType>(string propertydName)
		{
			if(_legacyEnc != null)
			{
				return _legacyEnc.GetProperty<_ReturnType>(propertydName);
			}

			object val = this[propertydName];
			if (val != null)
			{
				// The cast unboxes, so for value types _ReturnType must match the stored type
				// exactly.
				return (_ReturnType)val;
			}
			return default(_ReturnType);
		}
	}
}
