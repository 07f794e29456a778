// Stand-in for the Boo runtime that code converted from UnityScript calls: `+` on untyped values.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
        public static string op_Addition(string lhs, object rhs) { return lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture); }
    }
}
