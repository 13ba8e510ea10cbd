/*
 * Declares one call that applies a rename row to a site and returns a string.
 */
using ManagementToolbox.Managers;
using ManagementToolbox.Models;
using System;

namespace ManagementToolbox.Managers.Rename
{
    public interface IRenameManager : IBaseManager
    {
        string Update(Guid siteId, RenameRowDataModel model);
    }
}
