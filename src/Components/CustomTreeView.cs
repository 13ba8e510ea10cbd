/*
 * Tree view that turns on native double buffering as soon as its window handle exists.
 */
namespace ManagementToolbox.Components
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public class CustomTreeView : TreeView
	{

		protected override void OnHandleCreated(EventArgs e)
		{
			// The extended style needs a real handle, so it is sent here before the base raises
			// HandleCreated; the double-buffer bit is passed as both the mask and the value.
			var i = SendMessage(this.Handle, TVM_SETEXTENDEDSTYLE, (IntPtr)TVS_EX_DOUBLEBUFFER, (IntPtr)TVS_EX_DOUBLEBUFFER);
			base.OnHandleCreated(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The components field is only set by InitializeComponent, so it may be null here.
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		private IContainer components;
		[DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

		private const int TVM_SETEXTENDEDSTYLE = 0x1100 + 44;

		private const int TVM_GETEXTENDEDSTYLE = 0x1100 + 45;

		private const int TVS_EX_DOUBLEBUFFER = 0x0004;
	}
}
