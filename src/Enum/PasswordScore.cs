/*
 * Password strength scores, ordered from Blank at 0 to VeryStrong at 5.
 */
namespace ManagementToolbox.Enum
{
    public enum PasswordScore
    {
        Blank,
        VeryWeak,
        Weak,
        Medium,
        Strong,
        VeryStrong
    }
}
