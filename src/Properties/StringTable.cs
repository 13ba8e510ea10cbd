using System.Globalization;

namespace ManagementToolbox.Properties
{
    /// <summary>
    /// Accessor of the resource names the program keeps hidden by number. The table itself is
    /// not part of the sources, so each name is its own number as text: Resources.resx holds its
    /// entries under those numbers and is embedded as "6074.resources".
    /// </summary>
    internal static class StringTable
    {
        /// <summary>Returns the string numbered id: its number as text, e.g. "6145" for 6145.</summary>
        public static string Get(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
