/*
 * Drives the site-management screen on the shared UI thread, from saving sites to deleting them. A
 * parent and a branch site are saved through the program's data-source and configuration managers,
 * and the screen is expected to list them. The branch's mail settings are then read back through a
 * freshly built site dialog, a rename is saved and relisted, and two deletes are confirmed through
 * the remove dialog. The second delete targets a site already removed, so its failure message must
 * appear. The remove dialog's label is painted next to a plain label with the same text, and the
 * two inked areas are compared once the UI body has returned.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Controls.Admin.Email;
using ManagementToolbox.Controls.SiteManagement;
using ManagementToolbox.Events;
using ManagementToolbox.Models.Site;
using TaltaVo.API.Client;
using Telerik.WinControls.UI;
using Xunit;
using static ManagementToolbox.Tests.Support.SiteFixture;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.Sites
{
    /// <summary>The parent site and a managed site added, listed, edited and removed.</summary>
    [Collection("SiteStore")]
    public class SiteManagementTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own logged-in
        /// parent, temporary site file and hosted service, released in Dispose.
        /// </summary>
        private readonly SiteTestContext _context = new SiteTestContext();

        [Fact]
        public void ManagedSiteIsAddedListedEditedAndRemoved()
        {
            // The parent is saved under the fixed main id with six licences and no parent; its
            // returned model gives the branch its parent name and id.
            var parent = _context.SaveNewSite(MainSiteId, "Main Site", MainAddress, null, 6);
            // Guid.Empty leaves the id to the add; the test later reads the branch back under
            // BranchSiteId, so the stored id is expected to be that value.
            _context.SaveNewSite(Guid.Empty, "Branch Site", BranchAddress, parent, 4);

            // Both rectangles are filled inside the UI body and compared only after Run returns.
            var message = Rectangle.Empty;
            var plain = Rectangle.Empty;
            Run(form =>
            {
                var view = new SiteManagement { Dock = DockStyle.Fill };
                form.Controls.Add(view);

                // Initialize starts loading the managed sites; the listing arrives later, hence
                // the pumping until both names show.
                view.Initialize(MainSiteId, _context.SiteManager);
                PumpUntil(() => Shows(view, "Branch Site") && Shows(view, "Main Site"), "both sites are listed");
                var branch = _context.Site.ManagedSites[BranchSiteId];
                Assert.Equal(MainSiteId, branch.DataSource.ParentSourceId);
                // The licence count is stored encrypted; decrypting it must give back the "4" that
                // SaveNewSite encrypted.
                Assert.Equal("4", _context.Encryption.Decrypt(branch.SiteConfiguration.EncryptedLicenseCount));
                Assert.Equal("ops@toolbox.example", branch.SiteConfiguration.DefaultEmailTo);
                // The tile reads the services' status on its own, so the test pumps until both
                // report Running.
                PumpUntil(() => branch.ServiceHostServiceStatus == ServiceStatus.Running
                                && branch.LiveMonitoringServiceStatus == ServiceStatus.Running, "the tile has read the site's services");

                // The site dialog shows the mail server as saved: the default one, or a custom one with its password.
                branch.SiteConfiguration.NotificationsEnabled = true;
                branch.SmtpConfiguration.Host = "smtp.outlook.com";
                branch.SmtpConfiguration.Password = "SMTP_PASSWORD_PLACEHOLDER";
                // Each EmailSettings call builds a new dialog, so it shows the model as it stands
                // at that moment; with a host other than localhost the custom-SMTP toggle is
                // expected off.
                Assert.False((bool)Field<RadToggleSwitch>(EmailSettings(branch, parent), "toggle_CustomSmtp").Value);
                branch.SmtpConfiguration.Host = "localhost";
                branch.SmtpConfiguration.Password = "s3cret";
                // With localhost as host, the password field is expected to show the saved
                // password.
                Assert.Equal("s3cret", Field<RadTextBox>(EmailSettings(branch, parent), "txt_Password").Text);

                branch.DataSource.Name = "Branch Site East";
                // An empty string means the update succeeded, as with the add and save calls.
                Assert.Equal(string.Empty, _context.DataSources.UpdateDataSource(MainSiteId, branch.DataSource));
                // Initializing again reloads the list, which is how the rename reaches the screen.
                view.Initialize(MainSiteId, _context.SiteManager);
                PumpUntil(() => Shows(view, "Branch Site East"), "the new name is listed");

                // The tile's delete button asks for the site name to be typed; its HTML-like message shows as plain text.
                WhenOpen(f => f is RemoveSiteDialog, dialog =>
                {
                    // The label is painted as shown; a plain RadLabel of the same size and font,
                    // holding the unformatted text, is painted for comparison.
                    var label = Field<RadLabel>(dialog, "_messageLbl");
                    message = Ink(label);
                    plain = Ink(new RadLabel { AutoSize = false, Size = label.Size, Font = label.Font, Text = "Are you sure you want to delete, \"Branch Site East\"?" });
                    // The name is typed in lower case, and the dialog is expected to accept it as
                    // matching the site name.
                    SelfAndDescendants(dialog).OfType<TextBox>().Single().Text = "branch site east";
                    SelfAndDescendants(dialog).OfType<Button>().Single(b => b.Text == "Delete").PerformClick();
                });
                // Raising the delete event opens the RemoveSiteDialog; the WhenOpen timer set up
                // just before fires inside the dialog's message loop and confirms it.
                ManagedSiteEventMessenger.RaiseDeleteSiteEvent(new ManagedSiteEventArgs(MainSiteId, BranchSiteId));
                PumpUntil(() => !Shows(view, "Branch Site East") && Shows(view, "Main Site"), "the managed site is gone");

                // A delete that the site refuses, of a site removed meanwhile, is reported as failed.
                _context.SaveNewSite(Guid.Empty, "Branch Site", BranchAddress, parent, 4);
                view.Initialize(MainSiteId, _context.SiteManager);
                PumpUntil(() => Shows(view, "Branch Site"), "the site is listed again");
                // The site is deleted directly first, so the delete that the screen then attempts
                // has nothing to remove.
                Assert.Equal(string.Empty, _context.DataSources.DeleteDataSource(MainSiteId, _context.Site.ManagedSites[BranchSiteId].DataSource));
                WhenOpen(f => f is RemoveSiteDialog, dialog =>
                {
                    SelfAndDescendants(dialog).OfType<TextBox>().Single().Text = "branch site";
                    SelfAndDescendants(dialog).OfType<Button>().Single(b => b.Text == "Delete").PerformClick();
                });
                ManagedSiteEventMessenger.RaiseDeleteSiteEvent(new ManagedSiteEventArgs(MainSiteId, BranchSiteId));
                PumpUntil(() => Application.OpenForms.Cast<Form>().Any(f => Shows(f, "Branch Site could not be deleted")), "the failure shows");
            });
            // The width may differ by up to 8 pixels either way: a plain width of 200 accepts 192
            // to 208. The height must match exactly.
            Assert.InRange(message.Width, plain.Width - 8, plain.Width + 8);
            Assert.Equal(plain.Height, message.Height);

            // After both deletes only the parent remains stored.
            Assert.Equal(new[] { MainSiteId }, _context.DataSources.GetDataSources(MainSiteId).Keys.ToArray());
        }

        /// <summary>The mail settings of the site dialog opened for the site.</summary>
        private EmailSettingsControl EmailSettings(ManagedSiteModel site, ManagedSiteModel parent)
        {
            var dialog = new SiteConfigurationDialog();
            // A new dialog is initialized for the given site and its parent through the site
            // manager's SiteDialog.
            dialog.Initialize(MainSiteId, _context.SiteManager.SiteDialog, site, parent, 10);
            // Field reads the dialog's private mail-settings control by name.
            return Field<EmailSettingsControl>(dialog, "emailSettingsControl1");
        }

        /// <summary>The area of the label's painting that differs from its background.</summary>
        private static Rectangle Ink(Control label)
        {
            using (var bitmap = new Bitmap(label.Width, label.Height))
            {
                // The whole label is painted into a bitmap of its own size.
                label.DrawToBitmap(bitmap, new Rectangle(Point.Empty, label.Size));
                // The top-left pixel is taken as the background colour.
                var background = bitmap.GetPixel(0, 0);
                // Index i maps to (i % width, i / width): with a width of 100, i = 250 is the
                // point (50, 2).
                var ink = Enumerable.Range(0, bitmap.Width * bitmap.Height).Select(i => new Point(i % bitmap.Width, i / bitmap.Width))
                    .Where(p => bitmap.GetPixel(p.X, p.Y) != background).ToList();
                // The bounds are exclusive on the right and bottom, so a single ink pixel at (3,
                // 5) gives a 1×1 rectangle at (3, 5); with no ink at all the result is
                // Rectangle.Empty.
                return ink.Count == 0 ? Rectangle.Empty : Rectangle.FromLTRB(ink.Min(p => p.X), ink.Min(p => p.Y), ink.Max(p => p.X) + 1, ink.Max(p => p.Y) + 1);
            }
        }

        /// <summary>
        /// Disposing the context clears its sites, closes the hosted service and deletes the
        /// temporary site file.
        /// </summary>
        public void Dispose() => _context.Dispose();
    }
}
