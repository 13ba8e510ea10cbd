namespace ManagementToolbox.Providers.Utils.Info
{
    /// <summary>
    /// Glyphs of the Font Awesome brands font.
    /// </summary>
    public static class GlyphsFontAwesomeBrandsDuotone
    {
        public const string RasPberryPiDuo = "\uF7BB";
    }
}
