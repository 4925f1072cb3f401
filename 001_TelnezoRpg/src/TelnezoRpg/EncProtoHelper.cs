/*
 * Caches reflection-built delegates that turn primitive values and strings into byte arrays and
 * back, plus compiled per-property getters and setters. Record properties are read and written by
 * name: when AssocProtoToEnc maps a record instance to an EncProtoBase, reads and writes go
 * through that object's string indexer; otherwise they hit the property directly through the
 * cached delegates. Every cache is a static dictionary that is either created on first use or
 * starts empty. GetEncProto finds nothing until AssocProtoToEnc has been assigned and holds an
 * entry for the record's type and then for that exact instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using ProtoBuf;

namespace TelnezoRpg
{
	public static class EncProtoHelper
	{
		/// <summary>
		/// Byte-to-value converters keyed by result type; stays null until the first
		/// GetAppropriateToValue call creates it.
		/// </summary>
		public static Dictionary<System.Type, Func<object, object, object, object>> AssocToValue = null;

		/// <summary>
		/// Value-to-byte converters keyed by input type, created on the first
		/// GetAppropriateFromValue call.
		/// </summary>
		public static Dictionary<System.Type, Func<object, object, object, object>> AssocFromValue; 

		/// <summary>
		/// Compiled setters, keyed first by a record's runtime type and then by property name; a
		/// null entry records a property that has no public setter.
		/// </summary>
		public static Dictionary<Type, Dictionary<string, Action<object, object>>> AssocSetFunc = null;

		/// <summary>
		/// Compiled getters with the same two-level keying as AssocSetFunc.
		/// </summary>
		public static Dictionary<Type, Dictionary<string, Func<object, object>>> AssocGetFunc = null;

		/// <summary>
		/// Maps a record type, then a record instance, to its EncProtoBase; it is only read in this
		/// class and stays null until assigned.
		/// </summary>
		public static Dictionary<Type, Dictionary<object, EncProtoBase>> AssocProtoToEnc = null;

		/// <summary>True makes EncProtoEf keep each field scrambled in place; false hands the whole record to EncProto.</summary>
		public static bool IsLowMemoryDevice { get; set; }

		/// <summary>
		/// Unlike the other caches this one exists from the start, so GetFixedFieldIndex never
		/// needs a null check.
		/// </summary>
		private static Dictionary<Type, Dictionary<string, MapInfoEf>> AssocFixedFieldIndex = new Dictionary<Type, Dictionary<string, MapInfoEf>>();

		/// <summary>The field index EncProtoEf built for a record type, or null before the first one.</summary>
		public static Dictionary<string, MapInfoEf> GetFixedFieldIndex(Type protoType)
		{
			Dictionary<string, MapInfoEf> result;
			AssocFixedFieldIndex.TryGetValue(protoType, out result);
			return result;
		}

		/// <summary>
		/// Replaces any index already stored for the type.
		/// </summary>
		public static void SetFixedFieldIndex(Type protoType, Dictionary<string, MapInfoEf> index)
		{
			AssocFixedFieldIndex[protoType] = index;
		}

		/// <summary>
		/// The returned delegate keeps the three-argument shape shared by every converter but
		/// ignores its second and third arguments; the casts unbox, so a boxed long passed for an
		/// int parameter throws InvalidCastException.
		/// </summary>
		private static Func<object, object, object, object> CallMethodOneParamHelper<TParam1, TReturn>(
			MethodInfo method)
		{
			Func<object, object, object, object> result = null;
			var func = (Func<TParam1, TReturn>) Delegate.CreateDelegate(typeof (Func<TParam1, TReturn>), method);
			result = (object param1, object param2, object param3) =>
			{
				return func((TParam1)param1);
			};
			return result;
		}

		/// <summary>
		/// Same wrapping as the one-parameter helper; only the third argument is ignored.
		/// </summary>
		private static Func<object, object, object, object> CallMethodTwoParamHelper<TParam1, TParam2, TReturn>(
			MethodInfo method)
		{
			Func<object, object, object, object> result = null;
			var func = (Func<TParam1, TParam2, TReturn>)Delegate.CreateDelegate(typeof(Func<TParam1, TParam2, TReturn>), method);
			result = (object param1, object param2, object param3) =>
			{
				return func((TParam1)param1, (TParam2)param2);
			};
			return result;
		}

		private static Func<object, object, object, object> CallMethodThreeParamHelper<TParam1, TParam2, TParam3, TReturn>(
			MethodInfo method)
		{
			Func<object, object, object, object> result = null;
			var func = (Func<TParam1, TParam2, TParam3, TReturn>)Delegate.CreateDelegate(typeof(Func<TParam1, TParam2, TParam3, TReturn>), method);
			result = (object param1, object param2, object param3) =>
			{
				return func((TParam1)param1, (TParam2)param2, (TParam3)param3);
			};
			return result;
		}

		/// <summary>
		/// Resolves a method by name and wraps it as a three-object-argument delegate; returns null
		/// when no method matches.
		/// </summary>
		private static Func<object, object, object, object> CallMethod(
			Type targetObj, string methodName, Type inputType = null, string propertyName = "")
		{
			MethodInfo method = null;
			// With a property name, the static property (such as Encoding.Unicode) is read and the
			// method is looked up on the type of the object it returns.
			if (!string.IsNullOrEmpty (propertyName)) {
				var p = targetObj.GetProperty (propertyName);
				var v = p.GetValue (targetObj, null);
				if (inputType != null) {
					method = v.GetType ().GetMethod (methodName, new System.Type[]{ inputType });
				} else {
					method = v.GetType ().GetMethod (methodName);
				}
			} else if (inputType != null) {
				method = targetObj.GetMethod (methodName, new System.Type[]{ inputType });
			} else {
				// Newer frameworks add span overloads beside the array ones (e.g. BitConverter.ToInt32),
				// so the name alone is ambiguous; the array form is the one meant here.
				method = targetObj.GetMethods ().FirstOrDefault (m => m.Name == methodName
					&& m.GetParameters ().All (p => !p.ParameterType.IsByRefLike && !p.ParameterType.IsPointer));
			}

			// Only one-, two- and three-parameter methods are matched to a helper; the helper is
			// closed over the method's real parameter and return types so CreateDelegate binds
			// without extra conversion.
			if (method != null) {
				var paramList = method.GetParameters ();
				var genericMethod = default(MethodInfo);
				if (paramList.Count () == 1) {
					var helperMethod = typeof(EncProtoHelper).GetMethod ("CallMethodOneParamHelper", BindingFlags.NonPublic | BindingFlags.Static);
					genericMethod = helperMethod.MakeGenericMethod (paramList [0].ParameterType,
						method.ReturnType);
				} else if (paramList.Count () == 2) {
					var helperMethod = typeof(EncProtoHelper).GetMethod ("CallMethodTwoParamHelper", BindingFlags.NonPublic | BindingFlags.Static);
					genericMethod = helperMethod.MakeGenericMethod (paramList [0].ParameterType,
						paramList [1].ParameterType,
						method.ReturnType);
				} else if (paramList.Count () == 3) {
					var helperMethod = typeof(EncProtoHelper).GetMethod ("CallMethodThreeParamHelper", BindingFlags.NonPublic | BindingFlags.Static);
					genericMethod = helperMethod.MakeGenericMethod (paramList [0].ParameterType,
						paramList [1].ParameterType,
						paramList [2].ParameterType,
						method.ReturnType);
				}
				// The helper is static, so the target is null and the MethodInfo is its only
				// argument.
				var result = genericMethod.Invoke (null, new object[] { method });
				return (Func<object, object, object, object>)result;
			}

			return null;
		}

		/// <summary>
		/// Example: int resolves to BitConverter.ToInt32(byte[], int), which has two parameters, so
		/// callers pass (bytes, startIndex, ignored) and get a boxed int back.
		/// </summary>
		public static Func<object, object, object, object> GetAppropriateToValue(Type resultType)
		{
			Func<object, object, object, object> result = null;
			if (AssocToValue == null)
				AssocToValue = new Dictionary<Type, Func<object, object, object, object>> ();
			if (!AssocToValue.TryGetValue (resultType, out result)) {
				if (resultType == typeof(int)) {
					result = CallMethod (typeof(System.BitConverter), "ToInt32");
				} else if (resultType == typeof(uint)) {
					result = CallMethod (typeof(System.BitConverter), "ToUInt32");
				} else if (resultType == typeof(long)) {
					result = CallMethod (typeof(System.BitConverter), "ToInt64");
				} else if (resultType == typeof(ulong)) {
					result = CallMethod (typeof(System.BitConverter), "ToUInt64");
				} else if (resultType == typeof(bool)) {
					result = CallMethod (typeof(System.BitConverter), "ToBoolean");
				} else if (resultType == typeof(short)) {
					result = CallMethod (typeof(System.BitConverter), "ToInt16");
				} else if (resultType == typeof(ushort)) {
					result = CallMethod (typeof(System.BitConverter), "ToUInt16");
				} else if (resultType == typeof(float)) {
					result = CallMethod (typeof(System.BitConverter), "ToSingle");
				} else if (resultType == typeof(double)) {
					result = CallMethod (typeof(System.BitConverter), "ToDouble");
				} else if (resultType == typeof(string)) {
					result = CallMethod (typeof(System.Text.Encoding), "GetString", null, "Unicode");
				}
				// A type with no converter returns null and is not cached, so the lookup is
				// repeated on every call.
				if (result != null) {
					AssocToValue.Add (resultType, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Each numeric type selects the BitConverter.GetBytes overload for that exact type, so
		/// callers pass the boxed value first and receive a byte array.
		/// </summary>
		public static Func<object, object, object, object> GetAppropriateFromValue(Type inputType)
		{
			Func<object, object, object, object> result = null;
			if (AssocFromValue == null)
				AssocFromValue = new Dictionary<Type, Func<object, object, object, object>> ();
			if (!AssocFromValue.TryGetValue (inputType, out result)) {
				if (inputType == typeof(int)) {
					result = CallMethod (typeof(System.BitConverter), "GetBytes", inputType);
				} else if (inputType == typeof(uint)) {
					result = CallMethod (typeof(System.BitConverter), "GetBytes", inputType);
				} else if (inputType == typeof(long)) {
					result = CallMethod (typeof(System.BitConverter), "GetBytes", inputType);
				} else if (inputType == typeof(ulong)) {
					result = CallMethod (typeof(System.BitConverter), "GetBytes", inputType);
				} else if (inputType == typeof(bool)) {
					result = CallMethod (typeof(System.BitConverter), "GetBytes", inputType);
				} else if (inputType == typeof(short)) {
					result = CallMethod (typeof(System.BitConverter), "GetBytes", inputType);
				} else if (inputType == typeof(ushort)) {
					result = CallMethod (typeof(System.BitConverter), "GetBytes", inputType);
				} else if (inputType == typeof(float)) {
					result = CallMethod (typeof(System.BitConverter), "GetBytes", inputType);
				} else if (inputType == typeof(double)) {
					result = CallMethod (typeof(System.BitConverter), "GetBytes", inputType);
				} else if (inputType == typeof(string)) {
					// Strings use the GetBytes(string) method of the object returned by
					// Encoding.Unicode.
					result = CallMethod (typeof(System.Text.Encoding), "GetBytes", inputType, "Unicode");
				}
				if (result != null) {
					AssocFromValue.Add (inputType, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the cached setter for the property, building it on the first request for each
		/// runtime type and property name; the result is null when BuildSetter finds no public
		/// setter.
		/// </summary>
		public static Action<object, object> GetAppropriateSetFunc(this object proto, PropertyInfo pi)
		{
			Action<object, object> result = null;
			if (AssocSetFunc == null) {
				AssocSetFunc = new Dictionary<Type, Dictionary<string, Action<object, object>>> ();
			}
			Dictionary<string, Action<object, object>> setFuncs;
			if (AssocSetFunc.TryGetValue (proto.GetType (), out setFuncs)) {
				// A type can be present with a null inner dictionary, so one is created before
				// property names are looked up.
				if (setFuncs == null) {
					setFuncs = new Dictionary<string, Action<object, object>> ();
					AssocSetFunc [proto.GetType ()] = setFuncs;
				}
				if (!setFuncs.TryGetValue (pi.Name, out result)) {
					result = BuildSetter (pi);
					setFuncs.Add (pi.Name, result);
				}
			} else {
				// The first request for a type creates its inner dictionary already holding this
				// property's setter.
				setFuncs = new Dictionary<string, Action<object, object>> ();
				result = BuildSetter (pi);
				setFuncs.Add (pi.Name, result);
				AssocSetFunc.Add (proto.GetType (), setFuncs);
			}
			return result;
		}

		/// <summary>
		/// Mirrors GetAppropriateSetFunc, caching BuildGetter results instead.
		/// </summary>
		public static Func<object, object> GetAppropriateGetFunc(this object proto, PropertyInfo pi)
		{
			Func<object, object> result = null;
			if (AssocGetFunc == null) {
				AssocGetFunc = new Dictionary<Type, Dictionary<string, Func<object, object>>> ();
			}
			Dictionary<string, Func<object, object>> getFuncs;
			if (AssocGetFunc.TryGetValue (proto.GetType (), out getFuncs)) {
				if (getFuncs == null) {
					getFuncs = new Dictionary<string, Func<object, object>> ();
					AssocGetFunc [proto.GetType ()] = getFuncs;
				}
				if (!getFuncs.TryGetValue (pi.Name, out result)) {
					result = BuildGetter (pi);
					getFuncs.Add (pi.Name, result);
				}
			} else {
				getFuncs = new Dictionary<string, Func<object, object>> ();
				result = BuildGetter (pi);
				getFuncs.Add (pi.Name, result);
				AssocGetFunc.Add (proto.GetType (), getFuncs);
			}
			return result;
		}

		public static EncProtoBase GetEncProto(object proto)
		{
			Dictionary<object, EncProtoBase> assoc;
			EncProtoBase result;
			if (AssocProtoToEnc != null) {
				if(AssocProtoToEnc.TryGetValue (proto.GetType (), out assoc)) {
					// The inner lookup is keyed by the record instance itself, so a different
					// instance of the same type finds nothing unless the record type's equality
					// says it matches.
					if (assoc.TryGetValue (proto, out result)) {
						return result;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The lambda body must be a plain member access such as () =&gt; rec.Level; any other body
		/// throws InvalidCastException at this cast.
		/// </summary>
		public static string GetMemberName<T>(Expression<Func<T>> memberExpression)
		{
			MemberExpression expressionBody = (MemberExpression)memberExpression.Body;
			return expressionBody.Member.Name;
		}

		/// <summary>
		/// Reads the named entry through the EncProtoBase indexer and unboxes it; a null enc yields
		/// default(_ValueType).
		/// </summary>
		public static _ValueType GetEncProtoData<_ValueType>(this EncProtoBase enc, Expression<Func<_ValueType>> memberExpression)
		{
			_ValueType refValue = default(_ValueType);
			string memberName = GetMemberName(memberExpression);
			if (enc != null) {
				var val = enc [memberName];
				refValue = (_ValueType)val;
			}
			return refValue;
		}

		public static _ValueType GetProtoData<_ProtoType, _ValueType>(this _ProtoType proto, _ValueType valRef, string prpName) where _ProtoType : ProtoBuf.IExtensible
		{
			_ValueType refValue = default(_ValueType);
			EncProtoBase enc = GetEncProto (proto);
			if (enc != null) {
				refValue = (_ValueType)enc [prpName];
			} else {
				// GetProperty with a return type finds the property only when both the name and
				// the property type match.
				PropertyInfo refInfo = proto.GetType().GetProperty (prpName, typeof(_ValueType));
				var setObj = refInfo != null ? GetAppropriateGetFunc (proto, refInfo) : null;
				if (refInfo != null && refInfo.CanRead && setObj != null) {
					var val = setObj (proto);
					// Convert.ChangeType runs only when the boxed runtime type differs from
					// _ValueType.
					if (val.GetType () != typeof(_ValueType)) {
						refValue = (_ValueType)Convert.ChangeType (val, typeof(_ValueType));
					} else {
						refValue = (_ValueType)val;
					}
				}
			}
			return refValue;
		}

		/// <summary>
		/// Same lookup as the string overload, but the name comes from the lambda and the property
		/// is read through PropertyInfo.GetValue rather than a cached getter.
		/// </summary>
		public static _ValueType GetProtoData<_ProtoType, _ValueType>(this _ProtoType proto, Expression<Func<_ValueType>> memberExpression)where _ProtoType : ProtoBuf.IExtensible
		{
			_ValueType refValue = default(_ValueType);
			EncProtoBase enc = GetEncProto (proto);
			string memberName = GetMemberName (memberExpression);
			if (enc != null) {
				refValue = (_ValueType)enc [memberName];
			} else {
				PropertyInfo refInfo = proto.GetType().GetProperty (memberName, typeof(_ValueType));
				if (refInfo != null && refInfo.CanRead && refInfo.GetGetMethod () != null) {
					var val = refInfo.GetValue (proto, null);
					if (val.GetType () != typeof(_ValueType)) {
						refValue = (_ValueType)Convert.ChangeType (val, typeof(_ValueType));
					} else {
						refValue = (_ValueType)val;
					}
				}
			}
			return refValue;
		}

		/// <summary>
		/// Writes through the EncProtoBase indexer and does nothing when enc is null.
		/// </summary>
		public static void SetEncProtoData<_ValueType>(this EncProtoBase enc, Expression<Func<_ValueType>> memberExpression, _ValueType refValue)
		{
			string memberName = GetMemberName(memberExpression);
			if (enc != null) {
				enc [memberName] = refValue;
			}
		}

		/// <summary>
		/// Routes the write to the registered EncProtoBase when there is one; otherwise uses the
		/// cached setter, or, for a property without a usable setter, copies the items into the
		/// collection the property already holds.
		/// </summary>
		public static void SetProtoData<_ProtoType, _ValueType>(this _ProtoType proto, Expression<Func<_ValueType>> memberExpression, _ValueType refValue)where _ProtoType : ProtoBuf.IExtensible
		{
			string memberName = GetMemberName(memberExpression);
			EncProtoBase enc = GetEncProto (proto);
			if (enc != null) {
				enc [memberName] = refValue;
			} else {
				PropertyInfo refInfo = proto.GetType().GetProperty (memberName, typeof(_ValueType));
				if (refInfo != null) {
					var setObj = GetAppropriateSetFunc (proto, refInfo);
					// GetSetMethod sees only public setters, so a property with a private setter
					// has CanWrite true, gets a null setObj and falls through to the collection
					// branch.
					if (refInfo.CanWrite && setObj != null) {
						setObj (proto, refValue);
						return;
					} else if(refInfo.PropertyType .GetInterfaces().Contains(typeof(IEnumerable))){
						var getObj = GetAppropriateGetFunc (proto, refInfo);
						if (getObj != null) {
							var valueList = refValue as IList;
							var orgList = getObj(proto) as IList;
							// Skipping the copy when both refer to the same list matters because
							// Clear would otherwise empty the source before its items are read
							// back.
							if (valueList != null && orgList != null && !orgList.Equals(valueList)){
								var size = valueList.Count;
								// Example: a property holding [1, 2] and a refValue of [3] ends up
								// holding [3], while the list instance itself is kept.
								orgList.Clear();
								for (int i = 0; i < size; ++i) {
									orgList.Add (valueList[i]);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns false when no EncProtoBase is registered for the instance; otherwise returns
		/// that object's own result.
		/// </summary>
		public static bool DecryptObject<_ProtoType>(this _ProtoType proto)
		{
			EncProtoBase enc = GetEncProto (proto);
			if (enc != null) {
				return enc.DecryptObject ();
			}
			return false;
		}

		public static Action<object, object> BuildSetter(PropertyInfo pi)
		{
			if (pi.GetSetMethod () != null) {
				var instance = Expression.Parameter (typeof(object), "instance");
				var value = Expression.Parameter (typeof(object), "value");
				// TypeAs gives null on a type mismatch for reference types, whereas Convert
				// unboxes a value type and throws on a mismatch.
				var instanceCast = (!pi.DeclaringType.IsValueType) ? Expression.TypeAs (instance, pi.DeclaringType) : Expression.Convert (instance, pi.DeclaringType);
				var valueCast = (!pi.PropertyType.IsValueType) ? Expression.TypeAs (value, pi.PropertyType) : Expression.Convert (value, pi.PropertyType);
				var setterCall = Expression.Call (instanceCast, pi.GetSetMethod (), valueCast);

				return Expression.Lambda<Action<object, object>> (setterCall, instance, value).Compile ();
			}
			return null;
		}

		/// <summary>
		/// Builds and compiles a lambda taking the instance as object; returns null when there is
		/// no public getter.
		/// </summary>
		public static Func<object, object> BuildGetter(PropertyInfo pi)
		{
			if (pi.GetGetMethod () != null) {
				var instance = Expression.Parameter (typeof(object), "instance");
				var instanceCast = (!pi.DeclaringType.IsValueType) ? Expression.TypeAs (instance, pi.DeclaringType) : Expression.Convert (instance, pi.DeclaringType);
				var methodCall = Expression.Call (instanceCast, pi.GetGetMethod ());
				// TypeAs to object boxes value-type results so every getter shares the
				// Func<object, object> shape.
				var resultCast = Expression.TypeAs (methodCall, typeof(object));
				return Expression.Lambda<Func<object, object>> (resultCast, instance).Compile ();
			}
			return null;
		}
	}
}
