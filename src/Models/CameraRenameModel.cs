/*
 * Mutable holder of three strings and one flag with no logic; the strings start null and the flag
 * false.
 */
namespace ManagementToolbox.Models
{
    public class CameraRenameModel
    {
        public CameraRenameModel()
        {
        }

        public string FindText { get; set; }
        public string ReplaceText { get; set; }
        public string AddText { get; set; }
        public bool AfterName { get; set; }
    }
}
