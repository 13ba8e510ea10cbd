using System.Globalization;

namespace A
{
    /// <summary>
    /// Accessor (under a hashed name) of strings the program keeps hidden by number. The table
    /// itself is not part of the sources, so each string is its own number as text.
    /// </summary>
    internal static class c773970c8e197a8a30934ae19a159a77c
    {
        /// <summary>Returns the string numbered id: its number as text, e.g. "42" for 42.</summary>
        public static string c83f5721d5147d03f18f4e975898e3d62(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
