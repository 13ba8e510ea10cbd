/*
 * Mutable pair of two strings, both null until set, with no validation.
 */
namespace ManagementToolbox.Models
{
    public class RenameRowResult
    {
        public RenameRowResult()
        {
        }

        public string Id { get; set; }
        public string Value { get; set; }
    }
}
