using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Sidebar choices; the toolbox of the site named in the arguments shows the chosen screen.
    /// </summary>
    public static class SidebarEventMessenger
    {
        public static event EventHandler<SidebarMenuEventArgs> SelectionChange;

        public static void RaiseSelectionChangeEvent(SidebarMenuEventArgs e) => SelectionChange?.Invoke(null, e);
    }
}
