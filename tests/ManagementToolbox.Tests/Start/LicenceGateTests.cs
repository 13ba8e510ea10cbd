/*
 * Checks the licence gate in two ways. The first test runs the program's Main in a separate
 * application domain that uses the program's own configuration file. A timer in that domain clicks
 * the licence form's button once the form shows, and the results come back as domain data. The
 * second test builds a licence provider with no stored licence and a licence service address that
 * cannot be reached, and checks that every load and activation is refused.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ManagementToolbox.Enum;
using ManagementToolbox.Providers.Security;
using ManagementToolbox.Providers.Utils;
using ManagementToolbox.Views;
using Xunit;

namespace ManagementToolbox.Tests.Start
{
    /// <summary>
    /// The licence gate at the program's start, and the licence provider's answers with no licence stored.
    /// </summary>
    public class LicenceGateTests
    {
        #region Start

        [Fact]
        public void StartWithoutLicenceShowsTheLicenceFormAndItsCancelEndsTheStart()
        {
            // The start runs in an application domain of its own, with the program's own configuration, so that its
            // Application.Exit leaves the windows of the other tests alone.
            string testFolder = Path.GetDirectoryName(new Uri(typeof(LicenceGateTests).Assembly.CodeBase).LocalPath);
            // Climbs five folders from the test output to the program's Debug output, to find its
            // configuration file.
            string programConfig = Path.GetFullPath(Path.Combine(testFolder, "../../../../../src/bin/Debug/net48/ManagementToolbox.exe.config"));
            var domain = AppDomain.CreateDomain("start", null, new AppDomainSetup { ApplicationBase = testFolder, ConfigurationFile = programConfig });
            try
            {
                // The callback runs inside the new domain; only the values stored with SetData
                // come back to this one.
                domain.DoCallBack(StartAndCancelTheLicenceForm);

                Assert.Equal(true, domain.GetData("licenceFormShown"));
                Assert.Equal(true, domain.GetData("startupCancelled"));
                Assert.Equal(false, domain.GetData("mainWindowRun"));
            }
            finally
            {
                // Unloading in finally removes the domain even when an assert fails.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>Runs Program.Main and presses the licence form's cancel button once it shows.</summary>
        private static void StartAndCancelTheLicenceForm()
        {
            bool shown = false;
            // The timer ticks on a pool thread, first after 500 ms and then every 500 ms, until it
            // is disposed after Main ends.
            using (new System.Threading.Timer(_ =>
            {
                LicenseForm form = Application.OpenForms.OfType<LicenseForm>().FirstOrDefault();
                // shown makes the click happen only once, even if the form is still open on later
                // ticks.
                if (form == null || shown) return;
                shown = true;
                // The private field btnContinue is read by reflection, and its button is the one
                // pressed to cancel.
                var cancel = (Button)typeof(LicenseForm).GetField("btnContinue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // BeginInvoke runs the click on the form's own UI thread, because the timer
                // callback runs on a pool thread.
                form.BeginInvoke((Action)cancel.PerformClick);
            }, null, 500, 500))
            {
                Type program = typeof(ConnectorApp).Assembly.GetType("ManagementToolbox.Program");
                var start = new Thread(() => program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
                // Main runs on an STA thread, as WinForms needs.
                start.SetApartmentState(ApartmentState.STA);
                start.Start();
                // Join is capped at 120 seconds, so a start that never ends fails the test instead
                // of hanging it.
                Assert.True(start.Join(TimeSpan.FromSeconds(120)), "the start did not end");

                AppDomain.CurrentDomain.SetData("licenceFormShown", shown);
                AppDomain.CurrentDomain.SetData("startupCancelled", program.GetField("startupCancelled", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
                // A null connectorApp field is read as the main window never having been created.
                AppDomain.CurrentDomain.SetData("mainWindowRun", program.GetField("connectorApp", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) != null);
            }
        }

        #endregion

        #region Activation

        [Fact]
        public void NothingIsStoredAndEveryActivationIsRefused()
        {
            // With this address no connection succeeds, as the CheckLicense assert at 607 expects.
            ConfigurationProvider.LicenseServiceUrl = "http://127.0.0.1:9";
            // Encryption is used only for the licence figures shown, of which there are none.
            var provider = new LicenseProvider(null);

            Assert.Null(provider.LoadLicense(LicenseType.Paid));
            Assert.Null(provider.LoadLicense(LicenseType.Trial));
            Assert.NotEqual(Strings.STR_KEY_VALIDATION_RESULT_SUCCESS, provider.ActivateLicense("AAAA-BBBB-CCCC", "name", "name@example.com", LicenseType.Paid));
            Assert.NotEqual(Strings.STR_KEY_VALIDATION_RESULT_SUCCESS, provider.ActivateLicenseOffline("AAAA-BBBB-CCCC", "name", "name@example.com", LicenseType.Paid));
            Assert.False(provider.CreateTrialLicense());
            // CheckLicense reports the failed connection as an error code.
            Assert.Equal(ProtocolConstants.ERROR_FAILED_TO_CONNECT_SERVER, provider.CheckLicense());
        }

        #endregion
    }
}
