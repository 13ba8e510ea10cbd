namespace ManagementToolbox.Models.Alarm
{
    /// <summary>
    /// One row of the alarm grid, with the alarm it shows.
    /// </summary>
    public class AlarmRowDataModel
    {
        public bool Selected { get; set; }
        /// <summary>
        /// Local date and time of the alarm, as short date and short time.
        /// </summary>
        public string Date { get; set; }
        public string Source { get; set; }
        public string Message { get; set; }
        public string Priority { get; set; }
        /// <summary>
        /// Name of the alarm definition (rule).
        /// </summary>
        public string Definition { get; set; }
        public int StateLevel { get; set; }
        public string StateName { get; set; }
        public VideoOS.Platform.Data.Alarm Alarm { get; set; }
    }
}
