using System.Linq;
using ManagementToolbox.Enum;

namespace ManagementToolbox.Helpers
{
    /// <summary>
    /// Rates how strong a password is.
    /// </summary>
    public static class PasswordAdvisor
    {
        /// <summary>
        /// Blank for an empty password and VeryWeak below 4 characters; otherwise one point each
        /// for 8 or more characters, 12 or more, a digit, both lower and upper case letters, and
        /// a character that is neither letter nor digit, capped at VeryStrong. For example
        /// "abcdefgh" is Weak, "abcd1234" is Medium and "Abcdefgh1234!" is VeryStrong.
        /// </summary>
        public static PasswordScore CheckStrength(string password)
        {
            if (string.IsNullOrEmpty(password)) return PasswordScore.Blank;
            if (password.Length < 4) return PasswordScore.VeryWeak;

            int score = 1;
            if (password.Length >= 8) score++;
            if (password.Length >= 12) score++;
            if (password.Any(char.IsDigit)) score++;
            if (password.Any(char.IsLower) && password.Any(char.IsUpper)) score++;
            if (password.Any(c => !char.IsLetterOrDigit(c))) score++;

            return (PasswordScore)System.Math.Min(score, (int)PasswordScore.VeryStrong);
        }
    }
}
