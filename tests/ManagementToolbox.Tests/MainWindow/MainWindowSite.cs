using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ManagementToolbox.Controls.Settings;
using ManagementToolbox.Managers.Login;
using ManagementToolbox.Tests.Support;
using SimpleInjector;
using Telerik.WinControls.UI;
using static ManagementToolbox.Tests.Support.WinFormsThread;

namespace ManagementToolbox.Tests.MainWindow
{
    /// <summary>
    /// The main window (ConnectorApp) as the container builds it, behind the licence gate, over the stand-in
    /// sites of <see cref="SiteFixture"/>. The fixture's own login is undone, so the window's login dialog
    /// makes the first one, as at the program's start.
    /// </summary>
    public sealed class MainWindowSite : SiteFixture
    {
        private readonly List<QuaneBex> _toolboxes = new List<QuaneBex>();
        private Exception _failure;

        /// <param name="register">Registrations that replace the fixture's (overriding is allowed).</param>
        public MainWindowSite(Action<Container> register = null) : base(c =>
        {
            c.Options.AllowOverridingRegistrations = true;
            c.Register<ConnectorApp>(Lifestyle.Singleton);
            register?.Invoke(c);
        })
        {
            Get<ILoginManager>().Sessions.Clear();
            Data.Sites.Clear();
            VideoOS.Platform.SDK.Environment.RemoveAllServers();
        }

        public ConnectorApp App => Get<ConnectorApp>();

        public RadTabbedFormControl Tabs => Field<RadTabbedFormControl>(App, "MTTabs");

        /// <summary>The login dialog while one is open (modal at the start, in its tab later).</summary>
        public BoringLoginDialog LoginDialog => Field<BoringLoginDialog>(App, "_loginDialog");

        /// <summary>The tabs holding a site's toolbox.</summary>
        public List<RadTabbedFormControlTab> SiteTabs => Tabs.Tabs.Where(t => Toolbox(t) != null).ToList();

        public static QuaneBex Toolbox(RadTabbedFormControlTab tab) => tab.Controls[tab.Name] as QuaneBex;

        /// <summary>
        /// Runs the body on the UI thread, then takes the window and its site toolboxes down. A dialog still
        /// open after 75 seconds is closed, so the UI thread is free for the tests after this one.
        /// </summary>
        public void Run(Action body) => WinFormsThread.Run(form =>
        {
            var watchdog = new Timer { Interval = 75000 };
            watchdog.Tick += (s, e) =>
            {
                watchdog.Dispose();
                var modal = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
                _failure = new TimeoutException("Still open after 75 s: " + string.Join(", ", modal.Select(f => f.GetType().Name + " '" + f.Text + "'")));
                Abandon();
                foreach (var dialog in modal.Where(f => f != LoginDialog)) dialog.DialogResult = DialogResult.Cancel;
            };
            watchdog.Start();
            try
            {
                body();
            }
            finally
            {
                watchdog.Dispose();
                Close();
            }
        });

        /// <summary>Shows the window as Application.Run does; its first login logs in as admin.</summary>
        public void Start()
        {
            When(() => LoginDialog?.Visible == true, () => LogIn(LoginDialog, "localhost", "admin", "password"));
            App.Show();
            Wait(() => SiteTabs.Count == 1, "the site's tab shows");
            _toolboxes.Add(Toolbox(SiteTabs[0]));
        }

        /// <summary>A new tab, as the new-tab button adds it, logged in to that address as admin.</summary>
        public RadTabbedFormControlTab NewTab(string address)
        {
            var before = SiteTabs.Count;
            var tab = new RadTabbedFormControlTab("New Tab");
            Tabs.Tabs.Add(tab);
            Tabs.SelectedTab = tab;
            Wait(() => LoginDialog?.Visible == true, "the login shows in the new tab");
            LogIn(LoginDialog, address, "admin", "password");
            return AwaitSiteTab(before);
        }

        /// <summary>Waits for the login under way to end in one more site tab.</summary>
        public RadTabbedFormControlTab AwaitSiteTab(int before)
        {
            Wait(() => SiteTabs.Count == before + 1 && LoginDialog == null, "the new site tab shows");
            var tab = SiteTabs.Last();
            _toolboxes.Add(Toolbox(tab));
            return tab;
        }

        /// <summary>Types into the login dialog as the user does (basic user) and presses Log in.</summary>
        public static void LogIn(BoringLoginDialog dialog, string address, string user, string password)
        {
            var login = Field<Control>(dialog, "loginControl");
            if (address != null) Field<RadDropDownList>(login, "cb_ServerAddress").Text = address;
            Field<RadDropDownList>(login, "cb_Auth_Type").SelectedIndex = 1;
            Field<RadDropDownList>(login, "cb_Username").Text = user;
            Field<RadTextBox>(login, "tb_Password").Text = password;
            Field<Button>(dialog, "btn_Login").PerformClick();
        }

        public static string Message(BoringLoginDialog dialog) => Field<Control>(dialog, "lbl_Message").Text;

        /// <summary>
        /// Once the condition holds (in a modal dialog's loop too), does the action; what it throws fails the
        /// next <see cref="Wait"/>, and a login dialog left open is closed.
        /// </summary>
        public void When(Func<bool> ready, Action action)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (!ready()) return;
                timer.Dispose();
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    _failure = ex;
                    Abandon();
                }
            };
            timer.Start();
        }

        /// <summary>Handles window messages until the condition holds; fails on timeout or a failed action.</summary>
        public void Wait(Func<bool> condition, string what, int seconds = 30)
        {
            PumpUntil(() => _failure != null || condition(), what, seconds);
            if (_failure != null) throw new Exception("Failed while waiting until " + what + ": " + _failure.Message, _failure);
        }

        /// <summary>Once a modal dialog of that type shows, does the action on it; then clicks the opener.</summary>
        public void OnDialog<T>(Action open, Action<T> action) where T : Form
        {
            var done = false;
            When(() => Application.OpenForms.OfType<T>().Any(f => f.Visible), () =>
            {
                var dialog = Application.OpenForms.OfType<T>().First(f => f.Visible);
                try
                {
                    action(dialog);
                }
                finally
                {
                    if (dialog.Visible) dialog.DialogResult = DialogResult.Cancel;
                    done = true;
                }
            });
            open();
            Wait(() => done, "the " + typeof(T).Name + " was used");
        }

        /// <summary>A first login that failed closes its dialog as a later one does, so the test run goes on.</summary>
        private void Abandon()
        {
            var dialog = LoginDialog;
            if (dialog == null) return;
            typeof(ConnectorApp).GetField("_isFormActive", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(App, true);
            dialog.DialogResult = DialogResult.Cancel;
            if (!dialog.Modal) dialog.Close();
        }

        /// <summary>
        /// What closing the last tab of each site does, then the window goes and its controls leave the
        /// program-wide events (the program ends there; later tests go on in this process).
        /// </summary>
        private void Close()
        {
            var toolboxes = _toolboxes.Concat(App.IsDisposed ? new QuaneBex[0] : SiteTabs.Select(Toolbox)).Distinct().ToList();
            foreach (var toolbox in toolboxes) toolbox.CloseServerConnection();

            var listeners = new HashSet<object>(SelfAndDescendants(App)
                .Concat(SelfAndDescendants(Field<Control>(App, "globalOverview")))
                .Concat(toolboxes.SelectMany(SelfAndDescendants)));
            foreach (var type in typeof(ConnectorApp).Assembly.GetTypes().Where(t => t.Namespace == "ManagementToolbox.Events"))
            {
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (typeof(Delegate).IsAssignableFrom(field.FieldType))
                        Detach(null, field, listeners);
                    else if (field.FieldType.Namespace == type.Namespace && field.GetValue(null) is object holder)
                        foreach (var inner in holder.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                            Detach(holder, inner, listeners);
                }
            }

            if (!App.IsDisposed)
            {
                typeof(ConnectorApp).GetField("_disposeDisabled", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(App, true);
                App.Close();
                App.Dispose();
            }
        }

        private static void Detach(object owner, FieldInfo field, HashSet<object> listeners)
        {
            foreach (var handler in ((Delegate)field.GetValue(owner))?.GetInvocationList().Where(h => h.Target != null && listeners.Contains(h.Target)) ?? new Delegate[0])
                field.SetValue(owner, Delegate.Remove((Delegate)field.GetValue(owner), handler));
        }
    }
}
