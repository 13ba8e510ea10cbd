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
        /// Disconnects every site and closes the application, once the message loop it is called from (a modal
        /// dialog's, for one) has returned: Mono's Application.Exit ends only the innermost loop.
        /// </summary>
        public static void CloseApplication()
        {
            Cleanup();
            var exitTimer = new System.Windows.Forms.Timer { Interval = 1 };
            exitTimer.Tick += (sender, args) =>
            {
                exitTimer.Dispose();
                Program.Exit();
            };
            exitTimer.Start();
        }
    }
}
