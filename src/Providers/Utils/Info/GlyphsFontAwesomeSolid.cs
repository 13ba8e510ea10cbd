namespace ManagementToolbox.Providers.Utils.Info
{
    /// <summary>
    /// Glyphs of the Font Awesome solid font.
    /// </summary>
    public static class GlyphsFontAwesomeSolid
    {
        public const string PlugWithBackground = "\uF1E6";
    }
}
