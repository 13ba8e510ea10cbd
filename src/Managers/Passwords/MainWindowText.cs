namespace ManagementToolbox.Managers.Passwords
{
    /// <summary>
    /// Texts shared with the main window's listings.
    /// </summary>
    public static class MainWindowText
    {
        public const string RecordingServerHostname = "Recording Server";
    }
}
