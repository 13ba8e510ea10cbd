/*
 * Contract for the hardware screen's controller. It nests the details, rename, hardware-settings
 * and hardware-add controllers. It also carries the delete-hardware, import-file and connector
 * managers plus IPrivoRio settings, so the screen reaches each dialog through one object.
 */
using TaltaVo.API.Client;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Managers.Connector;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Import;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models;

namespace ManagementToolbox.Controllers.Hardwares
{
    public interface IHardwareController : IBaseController
    {
        IDetailsController Details { get; }
        IRenameDialogController Rename { get; }
        IHardwareSettingsDialogController HardwareSettings { get; }
        IDeleteHardwareManager Delete { get; }
        IImportFileManager ImportFileManager { get; }
        IPrivoRio Settings { get; }
        IHardwareAddDialogController HardwareAdd { get; }
        IConnectorManager Connector { get; }
    }
}
