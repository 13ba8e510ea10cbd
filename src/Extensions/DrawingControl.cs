using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ManagementToolbox.Extensions
{
    /// <summary>
    /// Stops and restarts the painting of a control while many changes are made to it, so it is
    /// redrawn once at the end.
    /// </summary>
    public static class DrawingControl
    {
        private const int WM_SETREDRAW = 11;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Windows has the redraw switch; elsewhere (Mono) layout is suspended instead.
        /// </summary>
        private static bool HasRedrawMessage => Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>Stops painting the control until ResumeDrawing.</summary>
        public static void SuspendDrawing(Control control)
        {
            if (control == null) return;
            if (HasRedrawMessage)
            {
                SendMessage(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            }
            else
            {
                control.SuspendLayout();
            }
        }

        /// <summary>Restarts painting the control and redraws it.</summary>
        public static void ResumeDrawing(Control control)
        {
            if (control == null) return;
            if (HasRedrawMessage)
            {
                SendMessage(control.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            }
            else
            {
                control.ResumeLayout();
            }

            control.Refresh();
        }
    }
}
