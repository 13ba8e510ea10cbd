namespace ManagementToolbox.Components
{
	using System;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Windows.Forms;
	using Telerik.WinControls.UI;

	/// <summary>
	/// Define a new link label based on Tellerik label but with implement for links
	/// </summary>
	public class RadLinkLabel : RadLabel
	{
		public RadLinkLabel()
		{
		}

		/// <summary>
		/// Returns an empty string when no application is found; the buffer holds at most 1024
		/// characters.
		/// </summary>
		private static string GetAssociatedApplication(string file)
		{
			StringBuilder outPath = new StringBuilder(1024);
			var i = FindExecutable(file, string.Empty, outPath);
			return outPath.ToString();
		}

		[DllImport("shell32.dll")]
		private static extern Int64 FindExecutable(string filename, string folder, StringBuilder pathOut);

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);

			// The second piece after splitting on "<a" and single quotes is the target. For
			// example, "<a href='report.pdf'>Open</a>" splits into " href=", "report.pdf" and
			// ">Open</a>", giving report.pdf.
			if (this.Text.Contains("href="))
			{
				// See if it has a href
				string[] delim = { "<a", "'" };
				string[] words = this.Text.Split(delim, StringSplitOptions.RemoveEmptyEntries);

				if (words.Length > 1)
				{
					string assoFile = words[1];

					// Search for a space in path
					string[] prefix = words[1].Split(new string[] { "<a href='", "'" }, StringSplitOptions.RemoveEmptyEntries);

					if (prefix.Length > 1)
					{
						assoFile = prefix[1];
					}

					// Look for associated file...
					string asso = GetAssociatedApplication(assoFile);

					// The target opens in its associated application; nothing is started if none
					// is found.
					if (!string.IsNullOrEmpty(asso))
					{
						Process.Start(asso, "\"" + assoFile + "\"");
					}
				}
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			this.Cursor = Cursors.Hand;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.Cursor = Cursors.Default;
		}
	}
}
