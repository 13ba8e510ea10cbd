/*
 * Extends the non-generic IComparer with a sort column name and a descending flag.
 */
using System.Collections;

namespace ManagementToolbox.Models
{
    public interface IColumnComparer : IComparer
    {
        string SortColumn { get; set; }
        bool SortDescending { get; set; }
    }
}
