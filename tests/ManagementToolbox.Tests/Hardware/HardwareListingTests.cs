using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Components;
using ManagementToolbox.Constants;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Controls.Video;
using ManagementToolbox.Extensions;
using Newtonsoft.Json.Linq;
using SiteStore;
using TaltaVo.Models.Enum;
using Telerik.WinControls.UI;
using VideoOS.Platform;
using Xunit;
using static ManagementToolbox.Tests.Hardware.ListingSite;

namespace ManagementToolbox.Tests.Hardware
{
    /// <summary>
    /// The hardware listing (J15 to J19): the site's tree and its filters, the details pane, the
    /// video window's camera commands and snapshot, and the actions on the checked items, each checked in the
    /// stand-in VMS content.
    /// </summary>
    [Collection("SiteStore")]
    public class HardwareListingTests : IClassFixture<ListingSite>
    {
        private readonly ListingSite _site;

        public HardwareListingTests(ListingSite site)
        {
            _site = site;
        }

        [Fact]
        public void ListsTheSiteWithItsServersHardwareAndDevices()
        {
            var listing = _site.OpenListing();
            var tree = Field<RadTreeView>(listing, "hardwareTreeView");

            var root = tree.Nodes.Single();
            Assert.Equal(new[] { "Recorder 01", "Recorder 02" }, root.Nodes.Select(n => n.Text));
            var parking = Node(listing, "Parking", NodeType.Hardware);
            Assert.False(parking.IsEnabled);
            Assert.Equal(ThemeConstants.Navy, parking.ForeColor);
            Assert.Equal(Icons.HardwareEnabledHttps, Node(listing, "Warehouse", NodeType.Hardware).ImageIndex);
            Assert.Equal(6, Node(listing, "Warehouse", NodeType.Hardware).Nodes.Count);

            tree.SelectedNode = Node(listing, "Lobby", NodeType.Hardware);
            var details = Field<DetailsView>(listing, "detailsView");
            Assert.Equal(2, Field<TabControl>(details, "tabControlDetails").SelectedIndex);
            Assert.Equal("Lobby", Field<Label>(details, "label3").Text);
            listing.FindForm().Close();
        }

        [Fact]
        public void FiltersByStateAndDeviceType()
        {
            var listing = _site.OpenListing();
            Field<RadToggleSwitch>(listing, "filterToggleSwitch").Value = true;
            Field<RadDropDownList>(listing, "radDropDownList2").SelectedValue = StatusFilter.Disabled;

            var shown = Shown(listing);
            Assert.All(shown, n => Assert.False(n.IsEnabled));
            Assert.Contains(shown, n => n.Text == "Parking" && n.Type == NodeType.Camera);
            Assert.DoesNotContain(shown, n => n.Text == "Entrance" && n.Type == NodeType.Camera);

            Field<RadDropDownList>(listing, "radDropDownList3").SelectedValue = NodeType.Camera;
            Assert.Equal(new[] { "Parking" }, Shown(listing).Select(n => n.Text));
            Assert.Equal("Hardware: 1", Field<RadLabel>(listing, "radLabel3").Text);

            Field<RadToggleSwitch>(listing, "filterToggleSwitch").Value = false;
            Assert.Contains(Shown(listing), n => n.Text == "Entrance" && n.Type == NodeType.Camera);
            listing.FindForm().Close();
        }

        [Fact]
        public void FiltersByTheSearchTextOnceTypingStops()
        {
            var listing = _site.OpenListing();
            Field<RadToggleSwitch>(listing, "filterToggleSwitch").Value = true;
            Field<TextBox>(Field<Control>(listing, "searchInput"), "_input").Text = "halo";

            Pump(() => Shown(listing).Length == 6);
            Assert.All(Shown(listing), n => Assert.StartsWith("Halo Sensor", n.Text));
            Assert.Equal("Recording servers: 2", Field<RadLabel>(listing, "radLabel2").Text);

            Call(listing, "ClearPreFilter", null, EventArgs.Empty);
            Assert.Contains(Shown(listing), n => n.Text == "Dock");
            listing.FindForm().Close();
        }

        [Fact]
        public void SendsCameraCommandsAndSavesASnapshotFromTheVideoWindow()
        {
            _site.Controller.Hardware.GetHardwareModels(_site.SiteId, null);
            var camera = _site.Controller.Data.Sites[_site.SiteId].Devices.Single(d => d.Name == "Lobby" && d.DeviceType == NodeType.Camera);
            var item = Configuration.Instance.GetItem(Guid.Parse(camera.DeviceId), Kind.Camera);
            var window = new LiveVideoWindow(_site.Controller.Details.EdgeControl, camera, item);
            window.Show();

            Call(window, "ZoomInButton_Click", null, EventArgs.Empty);
            Call(window, "AutofocusButton_Click", null, EventArgs.Empty);
            Pump(() => Commands(camera.HardwareId).Length == 2);
            Assert.Equal(new[] { "Autofocus", "Zoom" }, Commands(camera.HardwareId).OrderBy(c => c));

            // The save dialog (Mono's own) gets a file name and Save.
            var file = Path.Combine(Path.GetTempPath(), $"hw13a-{Guid.NewGuid():N}.png");
            WhenOpen("DialogForm", dialog =>
            {
                Controls(dialog).OfType<ComboBox>().Single(c => c.Text == "Lobby Snapshot").Text = file;
                Controls(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });
            Call(window, "SaveImageButton_Click", null, EventArgs.Empty);
            using (var image = System.Drawing.Image.FromFile(file))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
            }
            File.Delete(file);
            window.Close();
        }

        [Fact]
        public void DisablesAndEnablesCheckedHardwareWithItsDevices()
        {
            var listing = _site.OpenListing();
            var dock = Node(listing, "Dock", NodeType.Hardware);
            dock.Checked = true;

            WhenOpen("NotificationForm", f => f.DialogResult = DialogResult.Yes);
            Call(listing, "DisableSelected_Click", null, EventArgs.Empty);
            Pump(() => !dock.IsEnabled);
            Assert.False(_site.Stored("Dock").Enabled);
            Assert.False(_site.Stored("Dock").Devices.Single().Enabled);
            Assert.Equal(ThemeConstants.Navy, dock.ForeColor);

            WhenOpen("NotificationForm", f => f.DialogResult = DialogResult.Yes);
            Call(listing, "EnableSelected_Click", null, EventArgs.Empty);
            Pump(() => dock.IsEnabled);
            Assert.True(_site.Stored("Dock").Enabled);
            Assert.True(_site.Controller.Data.Sites[_site.SiteId].Devices.Single(d => d.HardwareName == "Dock").Enabled);
            listing.FindForm().Close();
        }

        [Fact]
        public void TurnsHttpsOnForCheckedHardware()
        {
            var listing = _site.OpenListing();
            var lobby = Node(listing, "Lobby", NodeType.Hardware);
            lobby.Checked = true;

            WhenOpen("NotificationForm", f => f.DialogResult = DialogResult.Yes);
            Call(listing, "SetIconHttp_Click", null, EventArgs.Empty);
            Pump(() => lobby.HttpsEnabled);
            Assert.Equal("Yes", _site.Stored("Lobby").Settings["SSL"]);
            Assert.Equal(Icons.HardwareEnabledHttps, lobby.ImageIndex);
            listing.FindForm().Close();
        }

        [Fact]
        public void RenamesCheckedHardwareByAddingTextAfterTheName()
        {
            var listing = _site.OpenListing();
            var entrance = Node(listing, "Entrance", NodeType.Hardware);
            entrance.Checked = true;

            WhenOpen("RenameForm", form =>
            {
                Field<ComboBox>(form, "ddFormat").SelectedItem = ManagementToolbox.Enum.RenameGroupFormat.AppendText;
                Field<CheckBox>(form, "chkAfterName").Checked = true;
                Field<TextBox>(form, "txtFind").Text = " (main door)";
                Field<Button>(form, "btnRename").PerformClick();
            });
            Call(listing, "Rename_Click", null, EventArgs.Empty);
            Pump(() => entrance.Text == "Entrance (main door)");
            Assert.Equal("Entrance (main door)", _site.Stored(entrance.Text).Name);
            Assert.All(_site.Controller.Data.Sites[_site.SiteId].Devices.Where(d => d.HardwareId == entrance.Name),
                d => Assert.Equal("Entrance (main door)", d.HardwareName));
            listing.FindForm().Close();
        }

        private static IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        private static CustomRadTreeNode Node(HardwareListing listing, string text, NodeType type) =>
            Field<RadTreeView>(listing, "hardwareTreeView").FlattenTree().Single(n => n.Text == text && n.Type == type);

        /// <summary>The devices the tree shows.</summary>
        private static CustomRadTreeNode[] Shown(HardwareListing listing) =>
            Field<RadTreeView>(listing, "hardwareTreeView").FlattenTree().Where(n => n.Visible && n.Tag is TaltaVo.Models.DeviceModel).ToArray();

        /// <summary>The commands the stand-in noted for the hardware.</summary>
        private string[] Commands(string hardwareId) => Store.Read(d =>
            d.SiteById(_site.SiteId).Records.TryGetValue("HardwareCommands", out var log)
                ? ((JArray)log).Where(c => string.Equals((string)c["HardwareId"], hardwareId, StringComparison.OrdinalIgnoreCase)).Select(c => (string)c["Command"]).ToArray()
                : new string[0]);
    }
}
