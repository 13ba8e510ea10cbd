/*
 * Builds a navigation sidebar whose clicked items broadcast a selection through
 * SidebarEventMessenger, tagged with the stored site id, and then become the active item. The
 * designer code wires each item's Click to a handler here. Each handler raises the event before
 * calling SetActive. SetActive keeps the selected enum value and the highlighted
 * NavigationMenuItem in step, clearing the old item before highlighting the new one.
 */
using ManagementToolbox.Enum;
using ManagementToolbox.Events;
using System;
using System.Windows.Forms;

namespace ManagementToolbox.Controls.Menu
{
    public partial class Sidebar : UserControl
    {
        public Sidebar()
        {
            InitializeComponent();
        }

        // Publics
        public void Initialize(Guid siteId)
        {
            // Only stored here; every later selection event reads it, so clicks before this call
            // carry the field's default value.
            _siteId = siteId;
        }

        public void Highlight(MenuSidebarItem item)
        {
            // Moves the highlight without raising a selection event, unlike the click handlers.
            SetActive(item);
        }

        public void HideDashboard()
        {
            // Hides the whole System panel, its header and both of its items, not just the
            // dashboard item. The other panels move up because layoutMenu is a top-down
            // FlowLayoutPanel, which skips hidden controls.
            layoutSysMenu.Visible = false;
        }

        // Handlers
        private void clickedSystemOverview(object sender, EventArgs e)
        {
            // Raising first means subscribers see the new selection while the previous item is
            // still highlighted and _selectedItem still holds the old value.
            SidebarEventMessenger.RaiseSelectionChangeEvent(new SidebarMenuEventArgs(_siteId, MenuSidebarItem.SystemOverview, null));
            SetActive(MenuSidebarItem.SystemOverview);
        }

        private void clickedDeviceGroups(object sender, EventArgs e)
        {
            SidebarEventMessenger.RaiseSelectionChangeEvent(new SidebarMenuEventArgs(_siteId, MenuSidebarItem.DeviceGroups, null));
            SetActive(MenuSidebarItem.DeviceGroups);
        }

        private void clickedHardwareListing(object sender, EventArgs e)
        {
            SidebarEventMessenger.RaiseSelectionChangeEvent(new SidebarMenuEventArgs(_siteId, MenuSidebarItem.HardwareListing, null));
            SetActive(MenuSidebarItem.HardwareListing);
        }

        private void clickedPasswordManager(object sender, EventArgs e)
        {
            SidebarEventMessenger.RaiseSelectionChangeEvent(new SidebarMenuEventArgs(_siteId, MenuSidebarItem.PasswordManager, null));
            SetActive(MenuSidebarItem.PasswordManager);
        }

        private void clickedCameraReport(object sender, EventArgs e)
        {
            SidebarEventMessenger.RaiseSelectionChangeEvent(new SidebarMenuEventArgs(_siteId, MenuSidebarItem.CameraReport, null));
            SetActive(MenuSidebarItem.CameraReport);
        }

        private void clickedScheduledReports(object sender, EventArgs e)
        {
            SidebarEventMessenger.RaiseSelectionChangeEvent(new SidebarMenuEventArgs(_siteId, MenuSidebarItem.ScheduledReports, null));
            SetActive(MenuSidebarItem.ScheduledReports);
        }

        /// <summary>
        /// The Site Global Settings item is wired to this handler, so it reports ManageSites.
        /// SetActive maps ManageSites back to itemSiteGlobalSettings.
        /// </summary>
        private void clickedManageSites(object sender, EventArgs e)
        {
            SidebarEventMessenger.RaiseSelectionChangeEvent(new SidebarMenuEventArgs(_siteId, MenuSidebarItem.ManageSites, null));
            SetActive(MenuSidebarItem.ManageSites);
        }

        private void clickedBoringServices(object sender, EventArgs e)
        {
            SidebarEventMessenger.RaiseSelectionChangeEvent(new SidebarMenuEventArgs(_siteId, MenuSidebarItem.BoringServices, null));
            SetActive(MenuSidebarItem.BoringServices);
        }

        private void clickedAlarmManagement(object sender, EventArgs e)
        {
            SidebarEventMessenger.RaiseSelectionChangeEvent(new SidebarMenuEventArgs(_siteId, MenuSidebarItem.AlarmManagement, null));
            SetActive(MenuSidebarItem.AlarmManagement);
        }

        private void clickedSiteGlobalSettings(object sender, EventArgs e)
        {
            SidebarEventMessenger.RaiseSelectionChangeEvent(new SidebarMenuEventArgs(_siteId, MenuSidebarItem.SiteGlobalSettings, null));
            SetActive(MenuSidebarItem.SiteGlobalSettings);
        }

        // Functions
        private void SetActive(MenuSidebarItem item)
        {
            // _selectedItem starts at None. Clicking the already active item still raises the
            // event in its handler, but the highlight is left untouched here.
            if (_selectedItem == item) return;

            _selectedItem = item;

            NavigationMenuItem nItem = null;
            // A value with no case here, such as None, leaves nItem null. The old item is then
            // cleared and nothing is highlighted, while _selectedItem still records the value.
            switch (item)
            {
                case MenuSidebarItem.DeviceGroups:
                    nItem = itemDeviceGroups;
                    break;

                case MenuSidebarItem.HardwareListing:
                    nItem = itemHardwareListing;
                    break;

                case MenuSidebarItem.PasswordManager:
                    nItem = itemPasswordManager;
                    break;

                case MenuSidebarItem.CameraReport:
                    nItem = itemCameraReport;
                    break;

                case MenuSidebarItem.SystemOverview:
                    nItem = itemSystemOverview;
                    break;

                case MenuSidebarItem.ScheduledReports:
                    nItem = itemScheduledReports;
                    break;

                case MenuSidebarItem.ManageSites:
                    nItem = itemSiteGlobalSettings;
                    break;

                case MenuSidebarItem.BoringServices:
                    nItem = itemBoringServices;
                    break;

                case MenuSidebarItem.AlarmManagement:
                    nItem = itemAlarmManagement;
                    break;
            }
            // This must run before the next line overwrites itemActive, or the old highlight would
            // never be cleared.
            ClearCurrentActive(itemActive);
            itemActive = nItem;
            if (itemActive != null) itemActive.Highlight();
        }

        private void ClearCurrentActive(NavigationMenuItem item)
        {
            // The item is null on the first selection, when nothing has been active yet. Only
            // BackColor is reset, to the Transparent the designer gives every item.
            if (item == null) return;
            item.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
