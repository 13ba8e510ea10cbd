using System;
using System.Drawing;

namespace ManagementToolbox.Models
{
    /// <summary>
    /// One row of the password grid: a piece of hardware, its current password and the new one.
    /// </summary>
    public class PasswordUpdateModel : ICloneable
    {
        #region Hardware

        public CameraHardwareModel CameraHardwareModel { get; set; }
        public string HardwareName { get; set; }
        public string HardwareUrl { get; set; }
        public string IpAddress { get; set; }
        public string CameraBrand { get; set; }
        public string ModelName { get; set; }
        public string ProductId { get; set; }
        /// <summary>
        /// Name of the recording server; rows are grouped by it.
        /// </summary>
        public string RecordingServer { get; set; }
        public string Username { get; set; }

        #endregion

        #region Password

        /// <summary>
        /// The text shown in the password column: the password, or a mask.
        /// </summary>
        public string Password { get; set; }
        public string PasswordPlainText { get; set; }
        /// <summary>
        /// The new password, or the reason it was refused; empty when unchanged.
        /// </summary>
        public string PasswordUpdated { get; set; }
        /// <summary>
        /// True when PasswordUpdated holds a new password to apply.
        /// </summary>
        public bool Dirty { get; set; }
        /// <summary>
        /// The Status column: the reason the new password was refused; empty while it is accepted
        /// or unchanged.
        /// </summary>
        public string ResponseCode => Dirty ? string.Empty : PasswordUpdated;
        public bool Selected { get; set; }
        /// <summary>
        /// Whether the device itself can be given the new password as well.
        /// </summary>
        public bool SyncSupported { get; set; }
        public Image SyncIndicatorIcon { get; set; }

        #endregion

        /// <summary>
        /// A row copy that shares the hardware.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
