/*
 * Renders any format argument as a readable byte size, truncating it to long and ignoring the
 * format string.
 */
using System;

namespace ManagementToolbox.Providers.Utils
{
    public class ChartStorageFormatProvider : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type formatType) => this;

        public string Format(string format, object arg, IFormatProvider formatProvider) => ((long)Convert.ToDouble(arg)).GetBytesReadable();
    }
}
