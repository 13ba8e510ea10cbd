namespace ManagementToolbox.Constants
{
    /// <summary>
    /// Numbered message table of the hardware actions. Its texts are not in the sources: each
    /// entry hands back its own key.
    /// </summary>
    public static class Messages
    {
        public static string Msg090 => nameof(Msg090);
        public static string Msg251 => nameof(Msg251);
        public static string Msg252 => nameof(Msg252);
        public static string Msg253 => nameof(Msg253);
        public static string Msg254 => nameof(Msg254);
        public static string Msg255 => nameof(Msg255);
        public static string Msg272 => nameof(Msg272);
    }
}
