/*
 * Extension methods that format numbers and dates for the current culture and turn byte counts
 * into short size strings. Both size methods rely on CalculateSuffixedDataSize, which picks a
 * binary unit from the magnitude and scales the value to it. GetBytesReadable appends the unit,
 * while GetBytesReadableGb converts the scaled value to gigabytes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ManagementToolbox.Providers.Utils
{
    public static class StringFormatProvider
    {
        /// <summary>
        /// Based on current culture, returs int toString formatted to current culture
        /// Default: 1000 -> 1,000
        /// French culture: 3000 -> 3 000
        /// </summary>
        /// <param name="number">Integer to be transformed</param>
        /// <returns>Formatted number</returns>
        public static string ToCultureFormatString(this int number)
        {
            // Passing false ignores user-customized culture settings; a newly created culture's
            // NumberFormat is writable, so setting decimals to zero below is allowed and "N" then
            // yields only grouped digits.
            var nfi = (NumberFormatInfo)new CultureInfo(CultureInfo.CurrentCulture.Name, false).NumberFormat;
            nfi.NumberDecimalDigits = 0;

            return number.ToString("N", nfi);
        }

        /// <summary>
        /// Based on current culture, returs DateTime toString formatted to current culture 
        /// </summary>
        /// <param name="dateTime">DateTime to be transformed</param>
        /// <returns>Formatted DateTime</returns>
        public static string ToCultureFormatString(this DateTime dateTime)
        {
            var dfi = new CultureInfo(CultureInfo.CurrentCulture.Name, false).DateTimeFormat;

            // With no format string this uses the culture's general pattern, short date followed
            // by long time.
            return dateTime.ToString(dfi);
        }

        public static string GetBytesReadable(this float i)
        {
            // The cast drops any fraction.
            return GetBytesReadable((long) i);
        }

        public static string GetBytesReadable(this long i, string format = "0.## ")
        {
            KeyValuePair<double, string> suffixedDataSize = CalculateSuffixedDataSize(i);
            // The format's trailing space separates number and unit, so 1536 becomes "1.5 kB".
            return suffixedDataSize.Key.ToString(format) +suffixedDataSize.Value;
        }

        public static string GetBytesReadableGb(this long i, string format = "0.## ")
        {
            KeyValuePair<double, string> suffixedDataSize = CalculateSuffixedDataSize(i);

            double inputDataSizeBeforeConversion;
            // Converts the scaled value to GB with a factor of 1000 per unit step, and GB itself
            // falls to the default unchanged. For example, 1536 bytes is 1.5 kB, which becomes
            // 0.0000015 GB and is formatted as "0 ".
            switch (suffixedDataSize.Value)
            {
                case "EB":
                    inputDataSizeBeforeConversion = suffixedDataSize.Key * 1000000000;
                    break;
                case "PB":
                    inputDataSizeBeforeConversion = suffixedDataSize.Key * 1000000;
                    break;
                case "TB":
                    inputDataSizeBeforeConversion = suffixedDataSize.Key * 1000;
                    break;
                case "MB":
                    inputDataSizeBeforeConversion = suffixedDataSize.Key / 1000;
                    break;
                case "kB":
                    inputDataSizeBeforeConversion = suffixedDataSize.Key / 1000000;
                    break;
                case "B":
                    inputDataSizeBeforeConversion = suffixedDataSize.Key / 1000000000;
                    break;
                default:
                    inputDataSizeBeforeConversion = suffixedDataSize.Key;
                    break;
            }
            return inputDataSizeBeforeConversion.ToString(format);
        }

        private static KeyValuePair<double, string> CalculateSuffixedDataSize(this long i)
        {
            // The unit is picked from the magnitude, but the shifts below act on i itself, so the
            // result keeps its sign.
            var absolute_i = (i < 0 ? -i : i);
            string suffix;
            double readable;
            // Each threshold is a power of two, from 2^60 down to 2^10, and each branch's shift
            // plus the final division by 1024 divides by that same power; the shift drops the low
            // bits first.
            if (absolute_i >= 0x1000000000000000) // Exabyte
            {
                suffix = "EB";
                readable = (i >> 50);
            }
            else if (absolute_i >= 0x4000000000000) // Petabyte
            {
                suffix = "PB";
                readable = (i >> 40);
            }
            else if (absolute_i >= 0x10000000000) // Terabyte
            {
                suffix = "TB";
                readable = (i >> 30);
            }
            else if (absolute_i >= 0x40000000) // Gigabyte
            {
                suffix = "GB";
                readable = (i >> 20);
            }
            else if (absolute_i >= 0x100000) // Megabyte
            {
                suffix = "MB";
                readable = (i >> 10);
            }
            else if (absolute_i >= 0x400) // Kilobyte
            {
                suffix = "kB";
                readable = i;
            }
            else
            {
                // Below 1024 the raw count is returned unscaled.
                return new KeyValuePair<double, string>(i, "B");
            }
            // For example, 3,145,728 reaches the MB branch: shifted by 10 it is 3072, and divided
            // by 1024 it is 3.0.
            readable = readable / 1024.0;
            return new KeyValuePair<double, string>(readable, suffix);
        }
    }
}
