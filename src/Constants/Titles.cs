namespace ManagementToolbox.Constants
{
    /// <summary>
    /// Numbered title table of the hardware actions. Its texts are not in the sources: each entry
    /// hands back its own key.
    /// </summary>
    public static class Titles
    {
        public static string Title002 => nameof(Title002);
        public static string Title003 => nameof(Title003);
        public static string Title041 => nameof(Title041);
        public static string Title042 => nameof(Title042);
        public static string Title110 => nameof(Title110);
        public static string Title111 => nameof(Title111);
        public static string Title112 => nameof(Title112);
        public static string Title113 => nameof(Title113);
        public static string Title114 => nameof(Title114);
        public static string Title115 => nameof(Title115);
        public static string Title116 => nameof(Title116);
        public static string Title117 => nameof(Title117);
    }
}
