using System;
using System.Collections.Generic;

namespace Utils
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Names the flags set in an enum value, joined by " | ", whether or not the enum carries
        /// the Flags attribute (the COM enums do not). A value that is itself a member gives that
        /// member's name; bits no member names are given as a number.
        /// </summary>
        public static string ToStringFlags<T>(this T value) where T : struct, Enum
        {
            if (Enum.IsDefined(typeof(T), value))
                return value.ToString();
            ulong rest = ToBits(value);
            List<string> names = new List<string>();
            foreach (T flag in Enum.GetValues(typeof(T)))
            {
                ulong bit = ToBits(flag);
                // Only single-bit members name a flag.
                if (bit != 0 && (bit & (bit - 1)) == 0 && (rest & bit) == bit)
                {
                    names.Add(flag.ToString());
                    rest &= ~bit;
                }
            }
            if (rest != 0 || names.Count == 0)
                names.Add(rest.ToString());
            return string.Join(" | ", names.ToArray());
        }

        private static ulong ToBits<T>(T value) where T : struct, Enum
        {
            return Type.GetTypeCode(typeof(T)) == TypeCode.UInt64
                ? Convert.ToUInt64(value)
                : unchecked((ulong)Convert.ToInt64(value));
        }
    }
}
