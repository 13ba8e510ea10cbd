/*
 * Contract for the site item controller. It extends no base interface and exposes data,
 * data-source and service manager members.
 */
using ManagementToolbox.Managers.Milestone;
using ManagementToolbox.Managers.Service;
using ManagementToolbox.Providers.Data;
using System.Windows.Forms;

namespace ManagementToolbox.Controllers.Site
{
    public interface ISiteItemController
    {
        IMilestoneDataProvider Data { get; }
        IMilestoneDataSourceManager DataSource { get; }
        IServiceManager ServiceManager { get; }
    }
}
