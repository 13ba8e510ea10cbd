/*
 * Declares email sending. Notifications of an EmailNotificationType can stand alone or concern one
 * server, one camera, or lists of either. The contract also sends a test email with a given
 * configuration and a sales contact email. Only the test and contact emails return a boolean, and
 * the notifications return nothing.
 */
using System.Collections.Generic;
using VideoOS.Platform;
using TaltaVo.Models;
using ManagementToolbox.Models.Email;
using ManagementToolbox.Models.UserSettings;
using ManagementToolbox.Properties;

namespace ManagementToolbox.Providers.Client
{
    public interface IEmailProvider : IBaseProvider
    {
        void SendNotification(EmailProvider.EmailNotificationType type);
        void SendNotification(ServerModel serverModel, EmailProvider.EmailNotificationType type);
        void SendNotification(DeviceModel camera, EmailProvider.EmailNotificationType type);
        void SendNotification(List<ServerModel> serverModels, EmailProvider.EmailNotificationType type);
        void SendNotification(List<DeviceModel> cameras, EmailProvider.EmailNotificationType type);
        bool SendTestEmail(EmailConfiguration config);
        bool SendChannelSalesContactEmail();
    }
}
