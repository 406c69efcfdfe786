using System;

namespace talretra.cs.core.net.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Appends "..." after the cut, so the result can be maxChars + 3 long, e.g. 85 chars with
        /// the default 80 becomes 83. A null value throws, unlike Left and Right.
        /// </summary>
        public static string Truncate(this string value, int maxChars = 80)
        {
            return value.Length <= maxChars ? value : value.Substring(0, maxChars) + "...";
        }

        /// <summary>
        /// Returns at most maxLength chars from the start. Null or empty comes back unchanged.
        /// </summary>
        public static string Left(this string value, int maxLength)
        {
            //Check if the value is valid
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // A negative length is treated as its magnitude, so Left(s, -3) acts like Left(s, 3)
            // instead of throwing from Substring.
            maxLength = Math.Abs(maxLength);
            if (value.Length > maxLength)
            {
                //Make the string no longer than the max length
                value = value.Substring(0, maxLength);
            }

            //Return the string
            return value;
        }

        /// <summary>
        /// Returns at most maxLength chars from the end. Null or empty comes back unchanged.
        /// </summary>
        public static string Right(this string value, int maxLength)
        {
            //Check if the value is valid
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            maxLength = Math.Abs(maxLength);
            if (value.Length > maxLength)
            {
                //Make the string no longer than the max length
                value = value.Substring(value.Length - maxLength, maxLength);
            }

            //Return the string
            return value;
        }

        /// <summary>
        /// Extension form of string.IsNullOrEmpty, so it can be called on a null reference without
        /// throwing.
        /// </summary>
        public static bool IsNullOrEmpty(this string value)
        {
            return value == null || value.Length == 0;
        }
    }
}
