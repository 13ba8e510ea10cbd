/*
 * Group rename formats: Replace, AppendText or Custom, numbered 0 to 2.
 */
namespace ManagementToolbox.Enum
{
    public enum RenameGroupFormat
    {
        Replace,
        AppendText,
        Custom
    }
}
