using System.Windows.Forms;
using ManagementToolbox.Models;
using ManagementToolbox.Views;

namespace ManagementToolbox.Extensions
{
    /// <summary>
    /// Shows the result of a bulk write in the result dialog.
    /// </summary>
    public static class ResultModelExtensions
    {
        /// <summary>
        /// Shows the result dialog over the owner (on the owner's UI thread) and returns how it was
        /// closed.
        /// </summary>
        public static DialogResult ShowResultDialog(this ResultModel result, IWin32Window owner, string message = null, string exportFileName = null)
        {
            if (owner is Control control && control.IsHandleCreated && control.InvokeRequired)
            {
                return (DialogResult)control.Invoke(new System.Func<DialogResult>(() => ShowResultDialog(result, owner, message, exportFileName)));
            }

            using (var dialog = new ResultDialog(result, message, exportFileName))
            {
                return dialog.ShowDialog(owner);
            }
        }
    }
}
