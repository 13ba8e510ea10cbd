namespace ManagementToolbox.CustomSettings
{
    /// <summary>
    /// Names of the icon fonts the glyph labels use.
    /// </summary>
    public static class BoringFontNames
    {
        public const string MaterialDesignIcon = "Material Design Icons";
    }
}
