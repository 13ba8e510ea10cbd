namespace ManagementToolbox.Helpers
{
    /// <summary>
    /// Ends, restarts and tidies up the application as a whole.
    /// </summary>
    public static class ApplicationHelper
    {
        /// <summary>
        /// Disconnects and clears every site the SDK still holds, before the application ends or restarts.
        /// </summary>
        public static void Cleanup()
        {
            VideoOS.Platform.SDK.Environment.RemoveAllServers();
        }

        /// <summary>
        /// Starts the application again; the running instance closes.
        /// </summary>
        public static void Start()
        {
            Program.Restart();
        }

        /// <summary>
        /// Disconnects every site and closes the application.
        /// </summary>
        public static void CloseApplication()
        {
            Cleanup();
            Program.Exit();
        }
    }
}
