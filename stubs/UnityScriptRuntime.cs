// Stand-in for the UnityScript and Boo runtime libraries (UnityScript.Lang, Boo.Lang.Runtime) that
// compiled UnityScript calls, which no registry serves: only the members the scripts call.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Value equality; a collection equals only itself.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			return object.Equals(lhs, rhs);
		}

		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value);
		}

		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value);
		}
	}
}

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
		// A single item that is itself a collection (not a string) gives its elements.
		public Array(params object[] items)
		{
			if (items.Length == 1 && items[0] is IEnumerable && !(items[0] is string))
			{
				foreach (object item in (IEnumerable) items[0])
				{
					Add(item);
				}
			}
			else
			{
				AddRange(items);
			}
		}

		public int length
		{
			get { return Count; }
		}

		public void Push(object value)
		{
			Add(value);
		}

		public static implicit operator Array(System.Array items)
		{
			return new Array(items);
		}

		public override string ToString()
		{
			return string.Join(",", ToArray());
		}
	}

	public static class UnityRuntimeServices
	{
		public static Type GetTypeOf(object value)
		{
			return value == null ? null : value.GetType();
		}
	}
}
