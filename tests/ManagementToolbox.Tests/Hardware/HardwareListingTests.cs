/*
 * Checks the hardware listing control: the site tree and its filters, the details pane, the video
 * window, and the actions run on checked nodes. Each test opens the listing in a fresh window
 * through ListingSite, which waits until the hardware is loaded. Tests reach private controls with
 * Field, call private handlers with Call, answer dialogs ahead of time with WhenOpen, and wait
 * with PumpUntil for background writes. They then compare tree nodes with the stored hardware from
 * _site.Stored or Store.Read. The fixture is shared by the class, so Lobby's HTTPS setting and
 * Entrance's new name stay for later tests. Dock is disabled and then enabled again.
 */
using System;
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
using Xunit;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.Hardware
{
    /// <summary>
    /// The hardware listing: the site's tree and its filters, the details pane, the
    /// video window's camera commands and snapshot, and the actions on the checked items, each checked in the
    /// stand-in VMS content.
    /// </summary>
    [Collection("SiteStore")]
    public class HardwareListingTests : IClassFixture<ListingSite>
    {
        /// <summary>
        /// The one shared listing fixture of the class.
        /// </summary>
        private readonly ListingSite _site;

        /// <summary>
        /// xUnit supplies the class fixture instance here.
        /// </summary>
        public HardwareListingTests(ListingSite site)
        {
            _site = site;
        }

        [Fact]
        public void ListsTheSiteWithItsServersHardwareAndDevices() => Run(window =>
        {
            var listing = _site.OpenListing(window);
            var tree = Field<RadTreeView>(listing, "hardwareTreeView");

            // The tree has exactly one root, the site; its children are the recording servers in
            // display order.
            var root = tree.Nodes.Single();
            Assert.Equal(new[] { "Recorder 01", "Recorder 02" }, root.Nodes.Select(n => n.Text));
            var parking = Node(listing, "Parking", NodeType.Hardware);
            // Disabled hardware is drawn in navy rather than greyed out.
            Assert.False(parking.IsEnabled);
            Assert.Equal(ThemeConstants.Navy, parking.ForeColor);
            // Warehouse has HTTPS on, so it uses the enabled-with-HTTPS icon.
            Assert.Equal(Icons.HardwareEnabledHttps, Node(listing, "Warehouse", NodeType.Hardware).ImageIndex);
            // Warehouse's node has six child nodes.
            Assert.Equal(6, Node(listing, "Warehouse", NodeType.Hardware).Nodes.Count);

            // At its width in the main window's first size, no control of the filter bar covers another.
            window.ClientSize = new System.Drawing.Size(1151, window.ClientSize.Height);
            // These are the controls of the filter bar panel.
            var bar = Field<Control>(listing, "radPanel1").Controls.Cast<Control>().ToArray();
            // Every pair of controls is checked, and no two bounding rectangles may overlap.
            Assert.All(bar, a => Assert.DoesNotContain(bar, b => b != a && a.Bounds.IntersectsWith(b.Bounds)));

            // Selecting a hardware node switches the details pane to its third tab and shows the
            // hardware's name.
            tree.SelectedNode = Node(listing, "Lobby", NodeType.Hardware);
            var details = Field<DetailsView>(listing, "detailsView");
            Assert.Equal(2, Field<TabControl>(details, "tabControlDetails").SelectedIndex);
            Assert.Equal("Lobby", Field<Label>(details, "label3").Text);
        });

        [Fact]
        public void FiltersByStateAndDeviceType() => Run(window =>
        {
            var listing = _site.OpenListing(window);
            // Filters apply only while the toggle is on.
            Field<RadToggleSwitch>(listing, "filterToggleSwitch").Value = true;
            Field<RadDropDownList>(listing, "radDropDownList2").SelectedValue = StatusFilter.Disabled;

            var shown = Shown(listing);
            // With the Disabled filter, every device left shown is disabled: Parking's camera
            // stays and Entrance's camera goes.
            Assert.All(shown, n => Assert.False(n.IsEnabled));
            Assert.Contains(shown, n => n.Text == "Parking" && n.Type == NodeType.Camera);
            Assert.DoesNotContain(shown, n => n.Text == "Entrance" && n.Type == NodeType.Camera);

            // Adding the camera type leaves only Parking, and the label counts the hardware still
            // shown.
            Field<RadDropDownList>(listing, "radDropDownList3").SelectedValue = NodeType.Camera;
            Assert.Equal(new[] { "Parking" }, Shown(listing).Select(n => n.Text));
            Assert.Equal("Hardware: 1", Field<RadLabel>(listing, "radLabel3").Text);

            // Turning the toggle off shows the filtered-out devices again.
            Field<RadToggleSwitch>(listing, "filterToggleSwitch").Value = false;
            Assert.Contains(Shown(listing), n => n.Text == "Entrance" && n.Type == NodeType.Camera);
        });

        [Fact]
        public void FiltersByTheSearchTextOnceTypingStops() => Run(window =>
        {
            var listing = _site.OpenListing(window);
            Field<RadToggleSwitch>(listing, "filterToggleSwitch").Value = true;
            // The text is typed into the search control's inner text box; filtering starts once
            // typing stops, hence the wait.
            Field<TextBox>(Field<Control>(listing, "searchInput"), "_input").Text = "halo";

            // Six shown devices means the filter has applied; each of them is a Halo sensor.
            PumpUntil(() => Shown(listing).Length == 6, "the search filters the tree", 30);
            Assert.All(Shown(listing), n => Assert.StartsWith("Halo Sensor", n.Text));
            // Both recording servers still count, since the filter hides devices and not servers.
            Assert.Equal("Recording servers: 2", Field<RadLabel>(listing, "radLabel2").Text);

            // Clearing the pre-filter brings back devices that do not match the text.
            Call(listing, "ClearPreFilter", null, EventArgs.Empty);
            Assert.Contains(Shown(listing), n => n.Text == "Dock");
        });

        [Fact]
        public void OpensTheVideoWindowFromTheDetailsPaneSendsCameraCommandsAndSavesASnapshot() => Run(form =>
        {
            var listing = _site.OpenListing(form);
            var tree = Field<RadTreeView>(listing, "hardwareTreeView");
            // The hardware node is selected first and the "+" checked for reachability, then the
            // camera node is selected and the "+" clicked.
            tree.SelectedNode = Node(listing, "Lobby", NodeType.Hardware);
            PreviewButton(listing);
            tree.SelectedNode = Node(listing, "Lobby", NodeType.Camera);
            Click(PreviewButton(listing));
            // The click opens exactly one live video window.
            var window = System.Windows.Forms.Application.OpenForms.OfType<LiveVideoWindow>().Single();
            // A hardware node's Name holds the hardware id, which is the key the noted commands
            // are matched on.
            var hardwareId = Node(listing, "Lobby", NodeType.Hardware).Name;

            // The Axis camera offers reboot (after its question), autofocus and zoom.
            Assert.True(Field<Control>(window, "rebootButton").Visible);
            Assert.True(Field<Control>(window, "autofocusPanel").Visible);
            // Reboot asks first, so the question is answered Yes before the click.
            WhenOpen(f => f.GetType().Name == "NotificationForm", f => f.DialogResult = DialogResult.Yes);
            Click(Field<Control>(window, "rebootButton"));
            // The two other buttons send the autofocus and zoom commands.
            Click(Field<Control>(window, "radButton7"));
            Click(Field<Control>(window, "radButton8"));
            // Commands are noted in the background, so the test waits for all three.
            PumpUntil(() => Commands(hardwareId).Length == 3, "the commands are noted", 30);
            // Sorted, so the check does not depend on the order the commands are noted in.
            Assert.Equal(new[] { "Autofocus", "Reboot", "Zoom" }, Commands(hardwareId).OrderBy(c => c));

            // The save dialog (Mono's own) gets a file name and Save.
            var file = Path.Combine(Path.GetTempPath(), $"hw13a-{Guid.NewGuid():N}.png");
            WhenOpen(f => f.GetType().Name == "DialogForm", dialog =>
            {
                // The file name box offers "Lobby Snapshot" and is replaced by a full temporary
                // path.
                SelfAndDescendants(dialog).OfType<ComboBox>().Single(c => c.Text == "Lobby Snapshot").Text = file;
                SelfAndDescendants(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });
            // The save handler opens the dialog, which the handler registered above fills in and
            // confirms.
            Call(window, "SaveImageButton_Click", null, EventArgs.Empty);
            using (var image = System.Drawing.Image.FromFile(file))
            {
                // The snapshot is stored in PNG format, as its file name suggests.
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
            }
            File.Delete(file);
            window.Close();
        });

        [Fact]
        public void DisablesAndEnablesCheckedHardwareWithItsDevices() => Run(window =>
        {
            var listing = _site.OpenListing(window);
            var dock = Node(listing, "Dock", NodeType.Hardware);
            // Actions apply to checked nodes, not the selected one.
            dock.Checked = true;

            WhenOpen(f => f.GetType().Name == "NotificationForm", f => f.DialogResult = DialogResult.Yes);
            Call(listing, "DisableSelected_Click", null, EventArgs.Empty);
            // The node updates once the background write is done.
            PumpUntil(() => !dock.IsEnabled, "Dock is disabled", 30);
            Assert.False(_site.Stored("Dock").Enabled);
            // Disabling hardware also disables its one device.
            Assert.False(_site.Stored("Dock").Devices.Single().Enabled);
            Assert.Equal(ThemeConstants.Navy, dock.ForeColor);

            WhenOpen(f => f.GetType().Name == "NotificationForm", f => f.DialogResult = DialogResult.Yes);
            Call(listing, "EnableSelected_Click", null, EventArgs.Empty);
            PumpUntil(() => dock.IsEnabled, "Dock is enabled", 30);
            Assert.True(_site.Stored("Dock").Enabled);
            // Enabling the hardware updates the loaded device list too.
            Assert.True(_site.Site.Devices.Single(d => d.HardwareName == "Dock").Enabled);
        });

        [Fact]
        public void CameraStatesAreUpdatedPastACameraTheTreeDoesNotShow() => Run(window =>
        {
            var listing = _site.OpenListing(window);
            var lobby = _site.Site.Devices.Single(d => d.Name == "Lobby" && d.Type == ManagementToolbox.Enumerations.DeviceType.CAMERA);
            // A camera with fresh ids has no node in the tree. Inserting it first means the update
            // meets it before Lobby.
            var added = new TaltaVo.Models.DeviceModel { ServerId = Guid.NewGuid().ToString(), HardwareId = Guid.NewGuid().ToString(), DeviceId = Guid.NewGuid().ToString(), Type = ManagementToolbox.Enumerations.DeviceType.CAMERA };
            _site.Site.Devices.Insert(0, added);
            // Lobby's hardware flagged as disabled must turn its camera node navy.
            lobby.HardwareEnabled = false;
            try
            {
                // The private update runs straight away on the loaded site's devices.
                Call(listing, "UpdateCameraStates", _site.SiteId);
                Assert.Equal(ThemeConstants.Navy, Node(listing, "Lobby", NodeType.Camera).ForeColor);
            }
            finally
            {
                // The unknown camera and Lobby's flag are restored and the tree updated again, so
                // later tests see the site unchanged.
                _site.Site.Devices.Remove(added);
                lobby.HardwareEnabled = true;
                Call(listing, "UpdateCameraStates", _site.SiteId);
            }
        });

        [Fact]
        public void TurnsHttpsOnForCheckedHardware() => Run(window =>
        {
            var listing = _site.OpenListing(window);
            var lobby = Node(listing, "Lobby", NodeType.Hardware);
            lobby.Checked = true;

            WhenOpen(f => f.GetType().Name == "NotificationForm", f => f.DialogResult = DialogResult.Yes);
            // The HTTP icon action, once confirmed, switches HTTPS on for the checked hardware.
            Call(listing, "SetIconHttp_Click", null, EventArgs.Empty);
            PumpUntil(() => lobby.HttpsEnabled, "HTTPS is on", 30);
            // HTTPS is stored as the hardware's "SSL" setting with the value "Yes".
            Assert.Equal("Yes", _site.Stored("Lobby").Settings["SSL"]);
            Assert.Equal(Icons.HardwareEnabledHttps, lobby.ImageIndex);
        });

        [Fact]
        public void RenamesCheckedHardwareByAddingTextAfterTheName() => Run(window =>
        {
            var listing = _site.OpenListing(window);
            var entrance = Node(listing, "Entrance", NodeType.Hardware);
            entrance.Checked = true;

            WhenOpen(f => f.GetType().Name == "RenameForm", form =>
            {
                // In the AppendText format, txtFind holds the text to add, and chkAfterName puts
                // it after the name.
                Field<ComboBox>(form, "ddFormat").SelectedItem = ManagementToolbox.Enum.RenameGroupFormat.AppendText;
                Field<CheckBox>(form, "chkAfterName").Checked = true;
                Field<TextBox>(form, "txtFind").Text = " (main door)";
                Field<Button>(form, "btnRename").PerformClick();
            });
            Call(listing, "Rename_Click", null, EventArgs.Empty);
            // The node's text changes once the rename is written.
            PumpUntil(() => entrance.Text == "Entrance (main door)", "Entrance is renamed", 30);
            // By now entrance.Text already holds the new name, which is also the stored name.
            Assert.Equal("Entrance (main door)", _site.Stored(entrance.Text).Name);
            // entrance.Name is the hardware id; each of that hardware's devices gets the new
            // hardware name.
            Assert.All(_site.Site.Devices.Where(d => d.HardwareId == entrance.Name),
                d => Assert.Equal("Entrance (main door)", d.HardwareName));
        });

        /// <summary>The "+" of the details pane's camera preview, checked to be the control a click at its centre reaches.</summary>
        private static Control PreviewButton(HardwareListing listing)
        {
            // The details pane holds exactly one camera preview control.
            var preview = SelfAndDescendants(Field<DetailsView>(listing, "detailsView")).OfType<LiveVideoControl>().Single();
            var plus = Field<Control>(preview, "imageViewerMagnify");
            // The centre of the "+" is taken in screen coordinates, so it can be compared from any
            // ancestor.
            var point = plus.PointToScreen(new System.Drawing.Point(plus.Width / 2, plus.Height / 2));
            Control at = listing.FindForm(), next;
            while ((next = at.GetChildAtPoint(at.PointToClient(point), GetChildAtPointSkip.Invisible)) != null) at = next;
            // If another control covered the "+", the walk would end on that control instead.
            Assert.Same(plus, at);
            return plus;
        }

        /// <summary>
        /// Single requires exactly one node with that text and type; the same name is used for both
        /// hardware and camera nodes.
        /// </summary>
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
