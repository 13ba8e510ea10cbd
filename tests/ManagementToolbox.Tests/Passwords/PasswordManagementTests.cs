/*
 * Drives the password screen and the password form end to end on the WinForms thread, then checks
 * what was recorded and what was stored. The test ticks two hardware rows with simulated mouse
 * clicks and notes the counter after each tick. A handler set before the Change Passwords click
 * then takes over the form when it opens. It enters a password that is refused, then one that is
 * accepted, then the refused one again, then the accepted one again. It presses the review button
 * and waits until the form closes. All values are captured inside Run and asserted only after Run
 * returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Controllers.PasswordManagement;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Enum;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using ManagementToolbox.Tests.Support;
using ManagementToolbox.Views;
using SiteStore;
using Xunit;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.Passwords
{
    /// <summary>
    /// Hardware ticked on the password screen (its counter following the ticks) get a new
    /// password in the password form; a password the rules refuse is not taken and its reason shows
    /// in the Status column, an accepted one reaches the stand-in VMS content.
    /// </summary>
    [Collection("SiteStore")]
    public class PasswordManagementTests
    {
        [Fact]
        public void FormRefusesThePasswordTheRulesForbidAndChangesAnAcceptedOne()
        {
            using (var site = new SiteFixture())
            {
                site.LoadDevices();
                List<PasswordUpdateModel> refused = null, accepted = null;
                List<string> statuses = null, counts = new List<string>();
                List<bool> dirtyAfterLaterRefusal = null;
                // reviewAfterRefusal starts true and reviewAfterAcceptance false, so each assert
                // fails if the form handler never reaches the point where it records them.
                bool reviewAfterRefusal = true, reviewAfterAcceptance = false, closed = false;

                Run(host =>
                {
                    var screen = new PasswordManagement { Dock = DockStyle.Fill };
                    host.Controls.Add(screen);
                    screen.Initialize(site.SiteId, site.Get<IPasswordController>());

                    // Two hardware whose devices are not asked to change their password themselves,
                    // ticked with the mouse; the counter follows each tick.
                    var list = Field<DataGridView>(screen, "dgvHardware");
                    // Rows are chosen by the HardwareName of their bound model, so their order in
                    // the grid does not matter; the other hardware stay unticked.
                    foreach (var row in list.Rows.Cast<DataGridViewRow>().Where(r => new[] { "Parking", "Dock" }.Contains(((PasswordUpdateModel)r.DataBoundItem).HardwareName)))
                    {
                        // The centre of the cell in column 0 is clicked, using that row's
                        // on-screen rectangle.
                        var cell = list.GetCellDisplayRectangle(0, row.Index, false);
                        var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                        // The protected handlers are called in the order a real click raises them:
                        // down, up, then click.
                        Call(list, "OnMouseDown", click);
                        Call(list, "OnMouseUp", click);
                        Call(list, "OnMouseClick", click);
                        // Only the first word of the counter label is kept; after the first tick
                        // it is expected to read "1", after the second "2".
                        counts.Add(Field<Label>(screen, "lblCount").Text.Split(' ')[0]);
                    }

                    // Registered before the click at 184, so the handler is in place when that
                    // click opens the form.
                    WhenOpen(f => f is PasswordForm, form =>
                    {
                        form.FormClosed += (s, e) => closed = true;
                        var review = Field<Button>(form, "_btnActionPanel");

                        SetPassword(form, "root");
                        Field<Button>(form, "_btnSelectAll").PerformClick();
                        // Clone freezes the refused rows, because the same bound objects change in
                        // later steps.
                        refused = Rows(Field<DataGridView>(form, "_dgvHardwares")).Select(r => (PasswordUpdateModel)r.Clone()).ToList();
                        // Only rows with a bound PasswordUpdateModel are read, and the Status
                        // cell's formatted text is what the user would see.
                        statuses = Field<DataGridView>(form, "_dgvHardwares").Rows.Cast<DataGridViewRow>()
                            .Where(r => r.DataBoundItem is PasswordUpdateModel).Select(r => r.Cells["Status"].FormattedValue?.ToString()).ToList();
                        reviewAfterRefusal = review.Enabled;

                        SetPassword(form, "N3w-Secret!42");
                        Field<Button>(form, "_btnSelectAll").PerformClick();
                        // These are the live objects, not clones, so the Dirty asserts at the end
                        // see their state after the last accepted password at 178.
                        accepted = Rows(Field<DataGridView>(form, "_dgvHardwares"));
                        reviewAfterAcceptance = review.Enabled;

                        // Refused after it was accepted: the rows are no longer changed, so the refusal is never sent.
                        SetPassword(form, "root");
                        Field<Button>(form, "_btnSelectAll").PerformClick();
                        Field<Button>(form, "_btnSelectAll").PerformClick();
                        // Taken after the second refusal, and expected to be all false: a refusal
                        // clears the pending change even on rows accepted just before.
                        dirtyAfterLaterRefusal = Rows(Field<DataGridView>(form, "_dgvHardwares")).Select(r => r.Dirty).ToList();
                        SetPassword(form, "N3w-Secret!42");
                        Field<Button>(form, "_btnSelectAll").PerformClick();

                        review.PerformClick();
                        review.PerformClick();
                    });
                    Click(Field<Button>(screen, "btnChangePasswords"));
                    // Pumps window messages until the FormClosed handler has set closed.
                    PumpUntil(() => closed, "the password form closes");
                });

                Assert.Equal(new[] { "1", "2" }, counts);
                Assert.Equal(2, refused.Count);
                Assert.Equal(new[] { "The username and password cannot be the same.", "The username and password cannot be the same." }, statuses);
                Assert.All(refused, r => Assert.False(r.Dirty));
                Assert.All(refused, r => Assert.Equal("The username and password cannot be the same.", r.PasswordUpdated));
                Assert.False(reviewAfterRefusal);
                // Checks the strength rating on its own, apart from the form: "root" is rated
                // VeryWeak.
                Assert.Equal(PasswordScore.VeryWeak, PasswordAdvisor.CheckStrength("root"));

                Assert.All(accepted, r => Assert.True(r.Dirty));
                Assert.True(reviewAfterAcceptance);
                Assert.Equal(new[] { false, false }, dirtyAfterLaterRefusal);
                // Read back from the store: the two ticked hardware hold the accepted password,
                // and the unticked Entrance keeps its "pass11".
                Assert.Equal("N3w-Secret!42", StoredPassword(site, "Parking"));
                Assert.Equal("N3w-Secret!42", StoredPassword(site, "Dock"));
                Assert.Equal("pass11", StoredPassword(site, "Entrance"));
            }
        }

        /// <summary>
        /// Both boxes get the same text, so a mismatch between them is never what refuses a
        /// password.
        /// </summary>
        private static void SetPassword(Form form, string password)
        {
            Field<TextBox>(form, "_tbxNewPassword").Text = password;
            Field<TextBox>(form, "_tbxConfirmPassword").Text = password;
        }

        /// <summary>
        /// OfType drops rows with no bound model, such as a grid's new-row placeholder.
        /// </summary>
        private static List<PasswordUpdateModel> Rows(DataGridView grid) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<PasswordUpdateModel>().ToList();

        /// <summary>
        /// First throws if no hardware on any recording server of the site has that name.
        /// </summary>
        private static string StoredPassword(SiteFixture site, string hardware) =>
            Store.Read(d => d.SiteById(site.SiteId).RecordingServers.SelectMany(s => s.Hardware).First(h => h.Name == hardware).Password);
    }
}
