using System;
using System.Text;

namespace Bridelor.Core
{
    /// <summary>
    /// String helpers for names that end up in generated PLC code or as control names.
    /// </summary>
    public static class StringExtensions
    {
        private const string m_randomChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        private static readonly Random m_random = new Random();

        /// <summary>
        /// Makes a name usable as an IEC 61131-3 identifier: every character other than an ASCII
        /// letter, digit or underscore becomes an underscore, so "Press 1.Clamp" gives
        /// "Press_1_Clamp". Null stays null.
        /// </summary>
        public static string ToPlcOpenCompliantString(this string text)
        {
            if (text == null)
            {
                return null;
            }

            var sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                bool valid = (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '_';
                sb.Append(valid ? c : '_');
            }
            return sb.ToString();
        }

        /// <summary>
        /// Appends the given number of random letters and digits, for example "CS_" and 6 give
        /// "CS_x7KpQ2".
        /// </summary>
        public static string AddRandomString(this string text, int length)
        {
            var sb = new StringBuilder(text);
            lock (m_random)
            {
                for (int i = 0; i < length; i++)
                {
                    sb.Append(m_randomChars[m_random.Next(m_randomChars.Length)]);
                }
            }
            return sb.ToString();
        }
    }
}
