using System.Collections.Generic;

namespace ManagementToolbox.Models
{
    /// <summary>
    /// Rules for a generated password and the characters it is drawn from.
    /// </summary>
    public class PasswordOptions
    {
        public int RequiredLength { get; set; }
        /// <summary>
        /// Least number of different characters in the password.
        /// </summary>
        public int RequiredUniqueChars { get; set; }
        public bool RequireUppercase { get; set; }
        public bool RequireLowercase { get; set; }
        public bool RequireDigit { get; set; }
        public bool RequireNonAlphanumeric { get; set; }
        /// <summary>
        /// The special characters a password may contain.
        /// </summary>
        public string NonAlphanumericCharacters { get; set; } = "!@#$%";

        public string AlphabetUpperCase => "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        public string AlphabetLowerCase => "abcdefghijklmnopqrstuvwxyz";
        public string Digits => "0123456789";
        public string SpecialCharacters => NonAlphanumericCharacters;

        /// <summary>
        /// The character classes the rest of the password is drawn from: letters and digits, and
        /// the special characters when those are required.
        /// </summary>
        public string[] WhitelistCharacters()
        {
            var classes = new List<string> { AlphabetUpperCase, AlphabetLowerCase, Digits };
            if (RequireNonAlphanumeric && !string.IsNullOrEmpty(SpecialCharacters))
            {
                classes.Add(SpecialCharacters);
            }
            return classes.ToArray();
        }
    }
}
