/*
 * Keeps only ASCII letters, digits, periods and underscores from the string, dropping every other
 * character.
 */
using System.Text;

namespace ManagementToolbox.Extensions
{
    public static class StringExtensions
    {
        public static string RemoveSpecialCharacters(this string str)
        {
            //More efficient than using Regex.
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                // && binds tighter than ||, so the unparenthesized digit range still groups
                // correctly; for example "a-b.c!" becomes "ab.c".
                if (c >= '0' && c <= '9' || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '_')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
