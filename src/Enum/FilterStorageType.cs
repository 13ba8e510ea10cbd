/*
 * Storage filter choices: all, live, archive or other, numbered 0 to 3.
 */
namespace ManagementToolbox.Enum
{
    public enum FilterStorageType
    {
        All,
        Live,
        Archive,
        Other
    }
}
