namespace ManagementToolbox.Enumerations
{
    /// <summary>
    /// Device kinds as DeviceModel.Type gives them.
    /// </summary>
    public static class DeviceType
    {
        public const string CAMERA = "CAMERA";
        public const string METADATA = "METADATA";
    }
}
