namespace ManagementToolbox.Helpers
{
    /// <summary>
    /// Localised texts of the device group screen. The translation table is not part of the
    /// sources, so each entry hands back its own key: the name asked for, or the number as text.
    /// </summary>
    public static class Translate
    {
        public static string AddMembers => nameof(AddMembers);
        public static string AddGroup => nameof(AddGroup);
        public static string Edit => nameof(Edit);
        public static string Delete => nameof(Delete);
        public static string SuspectsAndErrorsButtonTooltip => nameof(SuspectsAndErrorsButtonTooltip);
        public static string Remove_Group => nameof(Remove_Group);
        public static string Remove_Groups => nameof(Remove_Groups);
        public static string Rename_Group => nameof(Rename_Group);
        public static string Rename_Groups => nameof(Rename_Groups);

        /// <summary>The localised text of the given number.</summary>
        public static string GetLocalizationString(int id) => id.ToString();
    }
}
