// Small working replacement for Boo.Lang.Runtime.RuntimeServices (the runtime helpers that
// UnityScript's compiler calls), written from the game's calls: late-bound operators and truth.
using System;

namespace Boo.Lang
{
    internal static class Namespace { }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) => lhs + rhs;

        public static bool ToBool(object value) => value switch
        {
            null => false,
            bool b => b,
            string s => s.Length > 0,
            IConvertible c when IsNumber(value) => c.ToDouble(null) != 0.0,
            _ => true,
        };

        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs == null || rhs == null) return lhs == rhs;
            if (IsNumber(lhs) && IsNumber(rhs)) return Number(lhs) == Number(rhs);
            return lhs.Equals(rhs);
        }

        // Numbers only; the result is an int when both sides are whole numbers, else a float.
        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
        {
            if (!IsNumber(lhs) || !IsNumber(rhs))
                throw new InvalidOperationException($"{operatorName} is not defined for {lhs?.GetType().Name} and {rhs?.GetType().Name}");
            double a = Number(lhs), b = Number(rhs);
            bool whole = lhs is int && rhs is int;
            switch (operatorName)
            {
                case "op_LessThan": return a < b;
                case "op_GreaterThan": return a > b;
                case "op_LessThanOrEqual": return a <= b;
                case "op_GreaterThanOrEqual": return a >= b;
                case "op_Addition": return whole ? (object)(int)(a + b) : (float)(a + b);
                case "op_Subtraction": return whole ? (object)(int)(a - b) : (float)(a - b);
                case "op_Multiply": return whole ? (object)(int)(a * b) : (float)(a * b);
                case "op_Division": return whole ? (object)(int)(a / b) : (float)(a / b);
            }
            throw new InvalidOperationException("Unknown operator " + operatorName);
        }

        private static bool IsNumber(object v) => v is int || v is float || v is double || v is long || v is short || v is byte;
        private static double Number(object v) => Convert.ToDouble(v);
    }
}
