namespace ManagementToolbox.Models.Telerik
{
    /// <summary>
    /// A drop-down entry: the text shown and the value kept.
    /// </summary>
    public class DropdownMenuItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
    }
}
