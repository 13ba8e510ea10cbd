namespace ManagementToolbox.CustomSettings
{
    /// <summary>
    /// Glyphs (icon-font code points) of the storage health view.
    /// </summary>
    public static class GlyphicIcons
    {
        public const string Archive = "\uF187";
        public const string Check = "\uF00C";
        public const string SyncAlt = "\uF2F1";
    }
}
