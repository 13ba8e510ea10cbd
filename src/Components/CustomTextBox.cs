/*
 * Text box that catches the Windows paste message and inserts clipboard text with newlines turned
 * into spaces; other messages go to the base.
 */
namespace ManagementToolbox.Components
{
	using System.Windows.Forms;
	using Telerik.WinControls.UI;

	public class CustomTextBox : RadTextBox
	{
		public CustomTextBox()
		{
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x0302)
			{
				if (Clipboard.ContainsText())
				{
					this.SelectedText = Clipboard.GetText().Replace('\n', ' ');
				}
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.HideSelection = false;
			this.ResumeLayout(false);
		}
	}
}
