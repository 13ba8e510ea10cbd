using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Holds one request to open or select a tab of the main window.
    /// </summary>
    public class TabEvent
    {
        public event EventHandler<BoringTabEventArgs> TabEventChange;

        public void Raise(BoringTabEventArgs e)
        {
            TabEventChange?.Invoke(this, e);
        }
    }
}
