/*
 * Orders strings naturally by splitting each into alternating runs of digits and non-digits and
 * comparing the runs pairwise from the left. Digit runs are compared by numeric value and other
 * runs by String.CompareTo, so "cam2" sorts before "cam10". The typed overloads for recording
 * servers, hardware pairs and setting definitions each take a name from their items and pass it to
 * the string comparison. IsContinueCompare decides where each run ends.
 */
using VideoOS.Platform.ConfigurationItems;
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using TaltaVo.Models;

namespace ManagementToolbox.Helpers
{
    public class AlphaNumericComparer : IComparer
    {
        #region Private methods
        enum ORDER
        {
            S_LOWER = 0,
            S_GREATER = 1
        };
        #endregion

        #region Public methods
        public AlphaNumericComparer()
        {
            return;
        }

        public int CompareKeyValuePair(KeyValuePair<RecordingServer, Hardware> x, KeyValuePair<RecordingServer, Hardware> y)
        {
            return Compare(x.Value.Name, y.Value.Name);
        }

        public int Compare(RecordingServer x, RecordingServer y)
        {
            return Compare(x.Name, y.Name);
        }

        public int Compare(SettingDefinition x, SettingDefinition y)
        {
            return Compare(x.DisplayName, y.DisplayName);
        }

        /// <summary>
        /// Used through the non-generic IComparer; when either argument is not a string the result
        /// is -1 whatever the order of the arguments.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            string s1 = x as string;
            string s2 = y as string;

            if (s1 != null && s2 != null)
            {
                return Compare(s1, s2);
            }

            return -1;
        }

        public int Compare(string x, string y)
        {
            string s1 = x;
            string s2 = y;

            // A null on either side makes the pair compare as equal.
            if (s1 == null || s2 == null)
            {
                return 0;
            }

            int count1 = 0;
            int count2 = 0;
            int i = 0;
            int j = 0;
            // Each pass takes one run from each string; if one string runs out while the other
            // still has characters, the shorter one sorts first, e.g. "cam" before "cam1".
            while (i < s1.Length || j < s2.Length)
            {
                if (i >= s1.Length)
                    return -1;

                if (j >= s2.Length)
                    return 1;

                char c1 = s1[i];
                char c2 = s2[j];

                StringBuilder sb1 = new StringBuilder();
                StringBuilder sb2 = new StringBuilder();
                // A run grows while IsContinueCompare agrees that the next character is the same
                // kind (digit or not) as the run's first character.
                while (i < s1.Length && (sb1.Length == 0 || IsContinueCompare(c1, sb1[0])))
                {
                    sb1.Append(c1);
                    i++;
                    if (i < s1.Length)
                        c1 = s1[i];
                }
                while (j < s2.Length && (sb2.Length == 0 || IsContinueCompare(c2, sb2[0])))
                {
                    sb2.Append(c2);
                    j++;
                    if (j < s2.Length)
                        c2 = s2[j];
                }
                int result = 0;
                // If both are numbers, parse for a result
                if (Char.IsDigit(sb1[0]) && Char.IsDigit(sb2[0]))
                {
                    // TryParse leaves the count at 0 when a run is too large for Int32. For "cam2"
                    // against "cam10" the runs "2" and "10" give 2 < 10, so the result is -1,
                    // although as text "10" would sort before "2".
                    bool isParsed1 = Int32.TryParse(sb1.ToString(), out count1);
                    bool isParsed2 = Int32.TryParse(sb2.ToString(), out count2);
                    if (count1 < count2)
                        result = -1;
                    else if (count1 > count2)
                        result = 1;
                }
                else
                {
                    // A digit run against a letter run, or two letter runs, falls back to
                    // culture-sensitive string comparison.
                    result = sb1.ToString().CompareTo(sb2.ToString());
                }

                if (result != 0)
                    return result;
            }

            return 0;
        }

        #endregion

        #region Helper methods
        /// <summary>
        /// Returns true while incomingChar is the same kind as firstChar: digits continue a run
        /// that began with a digit, and non-digits continue one that began with a non-digit.
        /// </summary>
        private bool IsContinueCompare(char incomingChar, char firstChar)
        {
            ORDER Order = ORDER.S_LOWER;

            // If start char is number with rest letters
            if (Char.IsDigit(firstChar))
            {
                Order = ORDER.S_GREATER;
            }

            // Out of Order
            if (Order == ORDER.S_LOWER && Char.IsDigit(incomingChar) ||
                Order == ORDER.S_GREATER && !Char.IsDigit(incomingChar))
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
