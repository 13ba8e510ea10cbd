/*
 * Checks device group changes against the site store, each made through the program's device group
 * controller or its screens and dialogs. After each change the test calls Reload and reads
 * Site.Groups to confirm it. xUnit builds one DeviceGroupsSite for the whole class, so a rename, a
 * deletion or a new member stays visible to later tests. For example, Perimeter becomes Fence and
 * Floor 1 gains Dock. Tests that touch forms run inside Run, reach private controls and handlers
 * by name through Field and Call, and use PumpUntil to wait for background work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Screen = ManagementToolbox.Controls.App.DeviceGroups;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Views;
using TaltaVo.Models;
using TaltaVo.Models.Request;
using Xunit;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.DeviceGroups
{
    /// <summary>
    /// Device groups (browsing, automatic groups and group renames): each change goes to the stand-in VMS
    /// content through the screen or its controller, and shows once the groups are loaded again.
    /// </summary>
    [Collection("SiteStore")]
    public class DeviceGroupsTests : IClassFixture<DeviceGroupsSite>
    {
        /// <summary>
        /// One shared fixture instance: it holds the controller and the loaded site for every test
        /// of the class.
        /// </summary>
        private readonly DeviceGroupsSite _site;

        /// <summary>
        /// xUnit passes in the class fixture, already logged in and with devices and groups loaded.
        /// </summary>
        public DeviceGroupsTests(DeviceGroupsSite site)
        {
            _site = site;
        }

        [Fact]
        public void CreatesAGroupUnderAnother()
        {
            var parent = _site.Group("Building A");
            // The child carries both the parent's Id and the parent's Path; the return value is
            // the new group's id, compared after the reload.
            var id = _site.Controller.Grouping.SaveCameraGroup(new DeviceGroupModel { Name = "Stairs", SiteId = _site.SiteId, ParentId = parent.Id, Path = parent.Path });
            // A parent that is no longer in its path gets no group.
            var orphan = _site.Controller.Grouping.SaveCameraGroup(new DeviceGroupModel { Name = "Roof", SiteId = _site.SiteId, Path = parent.Path + @"\" + Guid.NewGuid() });

            // Group reads Site.Groups, which changes only when the groups are loaded again, so
            // every check below follows a Reload.
            _site.Reload();
            Assert.Equal(parent.Id, _site.Group("Stairs").ParentId);
            Assert.Equal(id, _site.Group("Stairs").Id);
            // The orphan's Path ends in a fresh Guid that no group has, so the save returns no id.
            Assert.True(string.IsNullOrEmpty(orphan));
            Assert.Null(_site.Group("Roof"));
        }

        [Fact]
        public void RenamesAGroupThroughTheRenameDialog()
        {
            // The id is taken before the rename, because after it the group can no longer be found
            // by its old name.
            var id = _site.Group("Perimeter").Id;
            // The dialog is created, shown and driven on the WinForms thread that Run provides.
            Run(_ =>
            {
                var form = RenameDialog("Perimeter");
                // Find and replace are both the whole name, so the result is exactly "Fence".
                Field<TextBox>(form, "txtFind").Text = "Perimeter";
                Field<TextBox>(form, "txtReplace").Text = "Fence";
                Field<Button>(form, "btnRename").PerformClick();
                // The rename is done once the dialog sets DialogResult.OK; the text describes what
                // was awaited if the wait gives up.
                PumpUntil(() => form.DialogResult == DialogResult.OK, "the dialog closes");
            });

            _site.Reload();
            // Looked up by id, since the name is what changed.
            Assert.Equal("Fence", _site.Site.Groups.Single(g => g.Id == id).Name);
        }

        [Fact]
        public void RefusesTheNameOfAGroupBesideIt()
        {
            Run(_ =>
            {
                // Replacing "1" with "2" in "Floor 1" gives "Floor 2", the name of a group beside
                // it.
                var form = RenameDialog("Floor 1");
                Field<TextBox>(form, "txtFind").Text = "1";
                Field<TextBox>(form, "txtReplace").Text = "2";
                Field<Button>(form, "btnRename").PerformClick();

                // The refusal is shown in the dialog's error label, which names the clashing
                // group; the dialog stays open, so the test closes it.
                Assert.Contains("Floor 2", Field<Label>(form, "lblError").Text);
                form.Close();
            });
            _site.Reload();
            // The refused rename leaves Floor 1 in place.
            Assert.NotNull(_site.Group("Floor 1"));
        }

        [Fact]
        public void DeletesAGroupThroughTheScreenWithoutWaitingForTheLoadingBox()
        {
            var waited = false;
            Run(window =>
            {
                var screen = OpenScreen(window);
                var tree = Field<Telerik.WinControls.UI.RadTreeView>(screen, "treeDeviceGroup");
                tree.SelectedNode = tree.FlattenTree().Single(n => n.Text == "Sensors");
                // The delete confirmation is answered Yes as soon as it opens.
                WhenOpen(f => f.GetType().Name == "NotificationForm", f => f.DialogResult = DialogResult.Yes);
                // A loading box still open after 20 s is closed as the user would, and the test fails.
                using (var timer = new Timer { Interval = 20000 })
                {
                    // A WinForms timer ticks only while messages are pumped on this thread, so it
                    // can fire only if the handler below is still running 20 s later.
                    timer.Tick += (s, e) =>
                    {
                        timer.Stop();
                        waited = Application.OpenForms.OfType<LoadingForm>().Any();
                        Application.OpenForms.OfType<LoadingForm>().ToList().ForEach(f => f.Close());
                    };
                    timer.Start();
                    // The private menu handler is invoked directly. If it returns quickly, the
                    // using block disposes the timer before it ticks, and waited stays false.
                    Call(screen, "RemoveToolStripMenuItem_Click", null, EventArgs.Empty);
                }
            });

            Assert.False(waited, "The write waited for the loading box to be closed.");
            _site.Reload();
            Assert.Null(_site.Group("Sensors"));
        }

        [Fact]
        public void AddsAndRemovesAMember()
        {
            var dock = _site.Site.Devices.Single(d => d.Name == "Dock");
            // The loaded group is cloned, so adding a member changes only the copy sent to the
            // controller.
            var group = (DeviceGroupModel)_site.Group("Floor 2").Clone();
            group.Members.Add(new DeviceMemberModel { Id = dock.DeviceId, Name = dock.Name, SiteId = _site.SiteId });
            _site.Controller.Grouping.UpdateGroupMembers(group, Worker());

            _site.Reload();
            Assert.Contains(_site.Group("Floor 2").Members, m => m.Name == "Dock");

            group = (DeviceGroupModel)_site.Group("Floor 2").Clone();
            // The members are cut down to Dock alone, so the removal request removes only Dock.
            group.Members = group.Members.Where(m => m.Name == "Dock").ToList();
            _site.Controller.Delete.RemoveMembersFromGroup(new List<DeviceGroupModel> { group }, Worker());

            _site.Reload();
            // Floor 2 keeps only its original member once Dock is removed.
            Assert.Equal(new[] { "Lobby" }, _site.Group("Floor 2").Members.Select(m => m.Name));
        }

        [Fact]
        public void MakesAutoGroupsByModel()
        {
            Run(_ =>
            {
                var form = new AutoDeviceGroupForm();
                // The form gets the controller's auto groups dialog part and the site to work on.
                form.Initialize(_site.SiteId, _site.Controller.AutoGroupsDialog);
                form.Show();
                // The preview is clicked only after the loading panel hides, because the tree must
                // be filled first.
                PumpUntil(() => !Field<Control>(form, "pnlTreeLoading").Visible, "the tree is loaded");
                Field<Button>(form, "btnPreview").PerformClick();
                PumpUntil(() => Field<Control>(form, "pnlClearPreview").Visible, "the preview shows");
                Field<Button>(form, "btnFilteredTreeNode").PerformClick();
                // The filtered tree node is added before the save, and the form closes with OK
                // once the groups are written.
                Field<Button>(form, "btnSaveGroups").PerformClick();
                PumpUntil(() => form.DialogResult == DialogResult.OK, "the groups are saved");
            });

            _site.Reload();
            var halo = _site.Site.Devices.First(d => d.Name == "Halo Sensor 1");
            // The automatic group's name is "Model-" followed by the device's model name.
            var group = _site.Group("Model-" + halo.ModelName);
            // Members are sorted, so the check does not depend on the order they are stored in.
            Assert.Equal(new[] { "Halo Sensor 1", "Halo Sensor 2" }, group.Members.Select(m => m.Name).OrderBy(n => n));
        }

        [Fact]
        public void SavesAutoGroupMembersWithNoCameraSelected()
        {
            var dock = _site.Site.Devices.Single(d => d.Name == "Dock");
            var group = (DeviceGroupModel)_site.Group("Floor 1").Clone();
            group.Members.Add(new DeviceMemberModel { Id = dock.DeviceId, Name = dock.Name, SiteId = _site.SiteId });
            // SelectionCount 0 is the case with no camera selected, which must still save the
            // group's members.
            var request = new UpdateDeviceGroupsRequest { SiteId = _site.SiteId, SelectionCount = 0 };
            request.DeviceGroups.Add(group);
            // The worker method is called directly rather than through the BackgroundWorker; the
            // event is handed to it and disposed afterwards.
            using (var done = new System.Threading.ManualResetEvent(false))
                _site.Controller.Grouping.SaveDeviceGroupsWorker(request, 0, Worker(), done);

            _site.Reload();
            Assert.Contains(_site.Group("Floor 1").Members, m => m.Name == "Dock");
        }

        [Fact]
        public void ExportsTheGroupsAsCsv()
        {
            // GetTempFileName creates an empty file, which the export writes into and the test
            // deletes after reading.
            var file = Path.GetTempFileName();
            Run(window =>
            {
                var screen = OpenScreen(window);
                var tree = Field<Telerik.WinControls.UI.RadTreeView>(screen, "treeDeviceGroup");
                // Floor 1 appears as a child node of Building A, so the tree nests groups by
                // parent.
                Assert.Contains(tree.Nodes, n => n.Text == "Building A" && n.Nodes.Any(c => c.Text == "Floor 1"));

                // The private export method is invoked with the target path and the loaded groups.
                Call(screen, "ExportDeviceGroups", file, _site.Site.Groups.ToList());
            });
            var lines = File.ReadAllLines(file);
            File.Delete(file);

            var entrance = _site.Site.Devices.First(d => d.Name == "Entrance").DeviceId;
            // The first line is the column header.
            Assert.Equal("Group,Device,Device Id,Enabled", lines[0]);
            // A nested group's path is joined with "/", and an enabled device is written as "Yes".
            Assert.Contains($"Building A/Floor 1,Entrance,{entrance},Yes", lines);
            // Only the start and end are checked, because Parking's device id is not looked up; a
            // disabled device is written as "No".
            Assert.Contains(lines, l => l.StartsWith("Outdoor,Parking,") && l.EndsWith(",No"));
        }

        /// <summary>The device groups screen in the window, its groups loaded.</summary>
        private Screen OpenScreen(Form window)
        {
            var screen = new Screen();
            window.Controls.Add(screen);
            var loaded = false;
            // The handler is attached before Initialize, so a load that completes at once is still
            // seen.
            screen.TaskWorker.TaskComplete += (s, e) => loaded = true;
            screen.Initialize(_site.SiteId, _site.Controller);
            PumpUntil(() => loaded, "the groups are loaded");
            return screen;
        }

        /// <summary>The rename dialog for one group, shown.</summary>
        private RenameForm RenameDialog(string group)
        {
            var form = new RenameForm();
            // The dialog is opened in group mode for a single group, using the controller's rename
            // dialog part.
            form.Initialize(_site.SiteId, _site.Controller.RenameDialog, RenameType.Group, new List<DeviceGroupModel> { _site.Group(group) });
            form.Show();
            return form;
        }

        /// <summary>
        /// ReportProgress throws unless WorkerReportsProgress is true, so each controller call gets
        /// a worker that allows it.
        /// </summary>
        private static BackgroundWorker Worker() => new BackgroundWorker { WorkerReportsProgress = true };
    }
}
