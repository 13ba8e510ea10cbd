/*
 * Holds one camera's details for a report export as a plain, mutable record with no behavior of
 * its own; whatever code builds the report fills each property.
 */
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using System;
using System.Collections.Generic;

namespace ManagementToolbox.Models.Report
{
    public class CameraExportModel
    {
        public CameraExportModel()
        {
            // Starts Streams as an empty list so streams can be added without a null check, though
            // the public setter can still replace it, even with null.
            this.Streams = new List<DeviceStreamModel>();
        }

        public string SiteName { get; set; }
        public string RecordingServerName { get; set; }
        public string ModelName { get; set; }
        public string HardwareName { get; set; }
        public string DeviceName { get; set; }
        public string IpAddress { get; set; }
        public string MacAddress { get; set; }
        public string StorageName { get; set; }
        public List<DeviceStreamModel> Streams { get; set; }
        public bool Enabled { get; set; }
        public bool HardwareEnabled { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Image { get; set; }
        public bool HttpsEnabled { get; set; }
        public long UsedSpace { get; set; }
        public string FirmwareVersion { get; set; }
        /// <summary>
        /// Retention bounds are kept twice, as UTC DateTime values and as the text properties
        /// below; nothing here keeps them in step.
        /// </summary>
        public DateTime RetentionBeginDateUtc { get; set; }
        public DateTime RetentionEndDateUtc { get; set; }
        public string RetentionBeginDate { get; set; }
        public string RetentionEndDate { get; set; }
        public string RetentionLength { get; set; }
        public string RetentionMessage { get; set; }
        public string Brand { get; set; }
        public string OnlineStatus { get; set; }
        /// <summary>
        /// A double, so fractional day counts fit.
        /// </summary>
        public double ConfiguredRetentionDays { get; set; }
        public string ConfiguredRetentionDaysValue { get; set; }
        public NodeType DeviceType { get; set; }
    }
}
