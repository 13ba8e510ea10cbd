/*
 * Declares a login configuration with entries for server addresses, user names,
 * user-and-encrypted-password pairs and login history, plus a Save call.
 */
using ManagementToolbox.Models.Login;

namespace ManagementToolbox.Managers.Settings
{
    public interface ILoginFormSettings : IBaseManager
    {
        LoginConfiguration Config { get; }

        void AddServerAddressCache(string address);

        void AddUsernameCache(string username);

        void UpdateUserCollection(string username, string encryptedPassword);

        void UpdateLoginHistoryList(ConnectionInfoModel connectionInfo);

        void Save();
    }
}
