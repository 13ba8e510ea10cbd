namespace ManagementToolbox.Constants
{
    /// <summary>
    /// Numbered caption table of the hardware actions. Its texts are not in the sources: each
    /// entry hands back its own key.
    /// </summary>
    public static class Captions
    {
        public static string Caption014 => nameof(Caption014);
        public static string Caption015 => nameof(Caption015);
        public static string Caption016 => nameof(Caption016);
    }
}
