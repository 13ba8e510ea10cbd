using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ManagementToolbox.Tests.Support
{
    /// <summary>
    /// The one UI thread of the test run: a long-lived STA thread with a WindowsFormsSynchronizationContext,
    /// on which every UI test body runs. Mono posts every WinForms context callback (BackgroundWorker
    /// completions too) to one control of the process; that control is made on this thread.
    /// </summary>
    public static class WinFormsThread
    {
        private static readonly Lazy<Control> Ui = new Lazy<Control>(StartUiThread);

        /// <summary>Runs the body on the UI thread holding a shown form; rethrows what it throws.</summary>
        public static void Run(Action<Form> body)
        {
            Exception failure = null;
            var done = new ManualResetEventSlim();
            Ui.Value.BeginInvoke((MethodInvoker)(() =>
            {
                try
                {
                    using (var form = new Form { Width = 1300, Height = 900 })
                    {
                        form.Show();
                        body(form);
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    done.Set();
                }
            }));
            Assert.True(done.Wait(TimeSpan.FromSeconds(90)), "The UI thread did not finish.");
            if (failure != null) throw new Exception("UI thread failed: " + failure.Message, failure);
        }

        /// <summary>Handles window messages until the condition holds; fails after the timeout.</summary>
        public static void PumpUntil(Func<bool> condition, string what, int seconds = 60)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "Timed out waiting until " + what + ".");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Once a shown window matches (a modal one too), does the action on it.</summary>
        public static void WhenOpen(Func<Form, bool> match, Action<Form> action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        /// <summary>The control and every control inside it.</summary>
        public static IEnumerable<Control> SelfAndDescendants(Control control) =>
            new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(SelfAndDescendants));

        /// <summary>Whether some control inside shows exactly this text.</summary>
        public static bool Shows(Control control, string text) => SelfAndDescendants(control).Any(c => c.Text == text);

        /// <summary>Clicks a control as the user would (its Click event), whether or not it is in front.</summary>
        public static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>A private member of a screen, as its own handlers see it.</summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>Calls a private method of a screen.</summary>
        public static object Call(object owner, string name, params object[] args) =>
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);

        private static Control StartUiThread()
        {
            Control ui = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                // A late callback of an earlier test (its controls gone) does not stop the loop.
                Application.ThreadException += (s, e) => Console.WriteLine("UI thread: " + e.Exception);
                ui = new Control();
                ui.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, ui);
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return ui;
        }
    }
}
