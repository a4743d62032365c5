// A stand-in for Unity's engine: the base of the game's scripts. Their public fields are what a prefab carries.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour : Component {
		/// <summary>
		/// Copies only public simple, struct and engine-object fields and arrays of them; Unity
		/// also copies lists and serializable classes.
		/// </summary>
		internal void CopyFields(MonoBehaviour source, Dictionary<Object, Object> map) {
			foreach(FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				Type t = f.FieldType;
				Type e = t.IsArray ? t.GetElementType() : t;
				if(!(e.IsPrimitive || e.IsEnum || e == typeof(string) || typeof(Object).IsAssignableFrom(e) || e.IsValueType)) {
					continue;
				}
				object value = f.GetValue(source);
				if(value is Array) {
					Array a = (Array)((Array)value).Clone();
					for(int i = 0; i < a.Length; i++) {
						a.SetValue(Remap(a.GetValue(i), map), i);
					}
					value = a;
				}
				f.SetValue(this, Remap(value, map));
			}
		}

		private static object Remap(object value, Dictionary<Object, Object> map) {
			Object mapped;
			if(value is Object && map.TryGetValue((Object)value, out mapped)) {
				return mapped;
			}
			return value;
		}
	}
}
