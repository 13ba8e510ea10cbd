/*
 * Declares hardware password operations for a site. They change passwords with a sync flag, make a
 * plaintext-password call over a list of update models, read one hardware item's password,
 * generate a random password from options, and look up a default password for hardware being
 * added.
 */
using ManagementToolbox.Managers;
using ManagementToolbox.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.Passwords
{
    public interface IPasswordManager : IUpdateManager
    {
        List<PasswordUpdateModel> UpdatedHardwarePasswords { get; }

        ResultModel ChangeHardwarePassword(Guid siteId, List<PasswordUpdateModel> request, bool sync, BackgroundWorker workerThread);
        void GetPlaintextPassword(List<PasswordUpdateModel> passwordUpdateModels, BackgroundWorker workerThread);
        string GetHardwarePassword(Hardware hardware);
        string GenerateRandomPassword(PasswordOptions options);
        string GetHardwareDefaultPassword(ManagementToolbox.Models.Integration.HardwareAddModel model);
    }
}
