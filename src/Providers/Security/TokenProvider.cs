using System;
using System.Collections.Generic;
using System.Timers;
using ManagementToolbox.Events;
using VideoOS.Platform;
using VideoOS.Platform.Login;

namespace ManagementToolbox.Providers.Security
{
    /// <summary>The token provider.</summary>
    public class TokenProvider : ITokenProvider, IBaseProvider
    {
        /// <summary>
        /// Keyed by site; the first settings registered for a site are kept and later ones for the
        /// same site are ignored.
        /// </summary>
        private Dictionary<Guid, LoginSettings> _loginSettingsCache;
        protected readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private Timer _tokenRenewalTimer;
        private bool _isTokenRenewWarningRaised;
        private bool _isSessionExpired;

        /// <summary>Initializes a new instance of the <see cref="TokenProvider"/> class.</summary>
        public TokenProvider()
        {
            this._loginSettingsCache = new Dictionary<Guid, LoginSettings>();
        }

        /// <summary>Initializes the provider.</summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="loginSettings">The login settings.</param>
        public void Initialize(Guid siteId, LoginSettings loginSettings, bool autoRenewToken)
        {
            //at minimum cache the login settings for consistent access to the token
            if(loginSettings == null)
                throw new ArgumentNullException();
            // A site already present keeps its cached settings, yet the event subscription or
            // timer below is still set up again.
            if(!this._loginSettingsCache.ContainsKey(siteId))
                this._loginSettingsCache.Add(siteId, loginSettings);

            ///refer to https://doc.developer.milestonesys.com/html/index.html?base=mipsdk_tools/VideoOS.Platform.Login.LoginSettings~TokenChangedEvent.html&tree=tree_search.html?search=tokenchanged
            ///In the use case of a client which initializes a login session and then constantly uses the existing
            ///token or logs out, it is completely safe not to subscribe to this event or take notice of tokens changing in any way.
            if(autoRenewToken)
            {
                loginSettings.TokenChangedEvent +=OnTokenChanged;
            }
            else
            {
                ConfigureTokenRenewTimer(siteId);
            }
        }

        /// <summary>Gets the token.</summary>
        /// <param name="siteId">The site identifier.</param>
        /// <returns>System.String.</returns>
        public string GetToken(Guid siteId)
        {
            // Throws KeyNotFoundException for a site that was never initialized.
            return this._loginSettingsCache[siteId].Token;
        }

        /// <summary>Resets this instance.</summary>
        public void Reset()
        {
        }

        public bool SessionExpired => _isSessionExpired;

        private void OnTokenChanged(object sender, EventArgs e)
        {
            // The SDK renewed the token inside the cached settings, so GetToken already hands out
            // the new one; a warning or expiry raised before no longer holds.
            _isTokenRenewWarningRaised = false;
            _isSessionExpired = false;
            Logger.Info($"Login token renewed, valid until {(sender as LoginSettings)?.TokenTimeToLive:u}");
        }

        private void ConfigureTokenRenewTimer(Guid siteId)
        {
            try
            {
                // A repeat call stops the previous timer before replacing it; the old timer keeps
                // its Elapsed handler but is no longer started.
                if (_tokenRenewalTimer != null) 
                    _tokenRenewalTimer.Stop();
                _tokenRenewalTimer = new Timer();

                // Warning is scheduled one hour before the token's time to live. Example: a token
                // living until 14:00 UTC read at 10:00 gives a 3 hour interval.
                TimeSpan timeToExpiration = _loginSettingsCache[siteId].TokenTimeToLive.AddHours(-1) - DateTime.UtcNow;
                // If that point has already passed, the interval falls back to a fixed 9 hours
                // instead of a zero or negative value, which Timer would reject.
                _tokenRenewalTimer.Interval = timeToExpiration.TotalMilliseconds > 0 ? timeToExpiration.TotalMilliseconds: (new TimeSpan(9, 0, 0).TotalMilliseconds);
                _tokenRenewalTimer.Elapsed += this._tokenRenewalTimer_Elapse;
                _tokenRenewalTimer.Start();
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        private void _tokenRenewalTimer_Elapse(object sender, ElapsedEventArgs e)
        {
            // Stopped first so the handler runs once per cycle; only the warning branch restarts
            // it.
            if(_tokenRenewalTimer != null)
                _tokenRenewalTimer.Stop();
            // Two-stage cycle: the first elapse raises the warning, the next one marks the session
            // expired.
            if (_isTokenRenewWarningRaised) //warning has been raised.
            {
                _isSessionExpired = true;
                // Cleared so a later call to ConfigureTokenRenewTimer starts again from the
                // warning stage.
                _isTokenRenewWarningRaised = false;
                BoringLoginEvent.RaiseLoginSessionExpiredEvent();
            }
            else //warning has not been raised.
            {
                BoringLoginEvent.RaiseLoginSessionWarningEvent();
                _isTokenRenewWarningRaised = true;
                // Expiry follows the warning by 30 minutes.
                _tokenRenewalTimer.Interval = new TimeSpan(0, 30, 0).TotalMilliseconds;
                _tokenRenewalTimer.Start();
            }
        }
    }
}
