using ManagementToolbox.Managers.Passwords;

namespace ManagementToolbox.Controllers.Dialogs
{
    /// <summary>
    /// Implements methods for communicating between UI and data services for relevant functionality.
    /// </summary>
    public class PasswordDialogController : IPasswordDialogController, IBaseDialogController
    {
        /// <summary>
        /// This is the only dependency. It is readonly and set once, so Passwords always returns
        /// the instance given to the constructor.
        /// </summary>
        private readonly IPasswordManager _passwords;

        /// <summary>
        /// The argument is stored without validation. A null value surfaces only when a view uses
        /// Passwords.
        /// </summary>
        public PasswordDialogController(IPasswordManager passwords)
        {
            _passwords = passwords;
        }

        /// <summary>
        /// Handles all functionality for password management, maintenance and temp password usage.
        /// </summary>
        public IPasswordManager Passwords => _passwords;

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
