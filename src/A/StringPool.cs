using System.Globalization;

namespace A
{
    /// <summary>
    /// Accessor of strings the program keeps hidden by number. The table itself is not part of
    /// the sources, so each string is its own number as text.
    /// </summary>
    internal static class StringPool
    {
        /// <summary>Returns the string numbered id: its number as text, e.g. "42" for 42.</summary>
        public static string Get(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
