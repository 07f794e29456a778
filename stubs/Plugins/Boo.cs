// Stand-in for the Boo runtime that code converted from UnityScript calls: `+` on untyped values.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
        public static string op_Addition(string lhs, object rhs) { return lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture); }
        public static string op_Addition(object lhs, string rhs) { return Convert.ToString(lhs, CultureInfo.InvariantCulture) + rhs; }

        /// <summary>Adds numbers, and joins as text when either side is a string.</summary>
        public static object op_Addition(object lhs, object rhs)
        {
            if (lhs is string || rhs is string) return op_Addition(Convert.ToString(lhs, CultureInfo.InvariantCulture), rhs);
            if (lhs is int && rhs is int) return (int)lhs + (int)rhs;
            return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) + Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
        }
    }
}
