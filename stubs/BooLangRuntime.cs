// Stand-in for Boo.Lang.Runtime, the runtime that UnityScript code calls: a small working replacement.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, string right)
		{
			return left + right;
		}

		public static string op_Addition(string left, object right)
		{
			return left + Convert.ToString(right, CultureInfo.InvariantCulture);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}
	}
}
