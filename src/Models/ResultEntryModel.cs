using ManagementToolbox.Enum;

namespace ManagementToolbox.Models
{
    /// <summary>
    /// One item of a bulk operation's result, usually a failure with its reason.
    /// </summary>
    public class ResultEntryModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// The group the item is listed under (server, stream).
        /// </summary>
        public string GroupingName { get; set; }
        public string ErrorText { get; set; }
        public NotificationType Status { get; set; }

        /// <summary>
        /// Value of the named property, for report columns; null when there is no such property.
        /// </summary>
        public object GetPropValue(string propertyName)
        {
            return GetType().GetProperty(propertyName)?.GetValue(this);
        }
    }
}
