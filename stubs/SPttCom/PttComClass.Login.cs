// Stand-in for the native engine's login (see PttComClass.cs): the server's certificate, password
// check, new client version, logout, password change, lost connection and reconnect, all against
// the server folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace SPttComLib
{
    public partial class PttComClass
    {
        private enum LoginStep { Idle, AwaitingVersion, AwaitingPassword, AwaitingPin, LoggedIn, Lost }

        private const string PresenceHeader = "# Stands in for the server's record of this user's connection and presence; the engine stand-in writes it.";

        private readonly Random _random = new Random();
        private LoginStep _step;
        private string _address = string.Empty;
        private ushort _port;
        private bool _ignoreCard;
        private string _nick = string.Empty;
        private ELoginMethodType _method;

        public string MyPttAddr
        {
            get { return _address; }
        }

        /// <summary>
        /// address is the client's connection string, "user@domain:port".
        /// </summary>
        public void Login(string address, bool ignoreHwToken, string pushRegistrationId)
        {
            EndLogin();
            var colon = address.LastIndexOf(':');
            _address = (colon > 0 ? address.Substring(0, colon) : address).ToLowerInvariant();
            if (colon < 0 || !ushort.TryParse(address.Substring(colon + 1), out _port))
                _port = 0;
            _ignoreCard = ignoreHwToken;
            _method = ELoginMethodType.eUnknownLMT;
            _nick = string.Empty;
            if (_address.IndexOf('@') <= 0)
            {
                Fail(ELoginProtocolCausality.eInavlidAddressFormatLPC);
                return;
            }
            if (!_server.IsReachable)
            {
                NotReachable();
                return;
            }
            var newVersion = NewVersionXml();
            if (newVersion != null)
            {
                _step = LoginStep.AwaitingVersion;
                Post(() => OnNewAppVersionAvailable?.Invoke(newVersion));
                return;
            }
            AskCredentials();
        }

        public void NewAppVersionContinueLogin(bool aContinue)
        {
            if (_step != LoginStep.AwaitingVersion)
                return;
            if (aContinue)
                AskCredentials();
            else
                EndLogin();
        }

        /// <summary>
        /// The update XML LoginControl.ParseInstalationLinkXml reads, when the server's newest
        /// client release (version.txt) is newer than the version the client reported; else null.
        /// </summary>
        private string NewVersionXml()
        {
            var release = _server.Read(_server.PathOf("version.txt"));
            // The client's version may carry a suffix ("1.0.0+abc").
            var mine = new string(_clientVersion.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            Version newest, current;
            if (!Version.TryParse(release.Get("version"), out newest) || !Version.TryParse(mine, out current) || newest <= current)
                return null;
            var server = new XElement("Server", new XAttribute("Tim", DateTime.UtcNow.ToString("yyyyMMddHHmm")), new XAttribute("Version", newest));
            if (release.Get("url").Length > 0)
                server.Add(new XElement("ClientUpdate", new XAttribute("Url", release.Get("url"))));
            return server.ToString();
        }

        /// <summary>
        /// The card of the user logging in asks for its PIN; anyone else is shown the server's
        /// certificate and asked for the password.
        /// </summary>
        private void AskCredentials()
        {
            var card = _ignoreCard ? null : ReadCard();
            if (card != null && string.Equals(card.Get("address"), _address, StringComparison.OrdinalIgnoreCase))
            {
                if (CardLocked(card))
                {
                    Fail(ELoginProtocolCausality.eAppErrCardLockLPC);
                    return;
                }
                _step = LoginStep.AwaitingPin;
                Post(() => OnLoginWithPin?.Invoke(EUserAcceptCertWithPinIndCause.eNoneUACWPC));
                return;
            }
            var certificate = ServerCertificate();
            byte[] hash;
            using (var sha = SHA256.Create())
                hash = sha.ComputeHash(certificate);
            // The grid card: the certificate's SHA-256 as 4 rows (A-D) by 4 columns (1-4) of two
            // bytes each; the user compares the cell asked for with the grid card of the server.
            var cell = _random.Next(16);
            var gridPos = (char)('A' + cell / 4) + (cell % 4 + 1).ToString();
            var gridData = BitConverter.ToString(hash, cell * 2, 2).Replace("-", string.Empty);
            _step = LoginStep.AwaitingPassword;
            // Self-signed: the certificate is its own root, with no CA between.
            Post(() => OnLoginWithPassword?.Invoke(certificate, new byte[0], certificate, hash, gridPos, gridData));
        }

        /// <summary>
        /// The DER bytes of the server's certificate (server-cert.pem).
        /// </summary>
        private byte[] ServerCertificate()
        {
            var pem = _server.Locked(() => File.ReadAllLines(_server.PathOf("server-cert.pem")));
            return Convert.FromBase64String(string.Concat(pem.SkipWhile(line => !line.StartsWith("-----BEGIN"))
                .Skip(1).TakeWhile(line => !line.StartsWith("-----END"))));
        }

        /// <summary>
        /// aRsp false: the user declined the server's certificate, which ends the login.
        /// </summary>
        public void LoginWithPassword(bool aRsp, string aPassword)
        {
            if (_step != LoginStep.AwaitingPassword)
                return;
            if (!aRsp)
            {
                EndLogin();
                return;
            }
            if (!_server.IsReachable)
            {
                NotReachable();
                return;
            }
            var account = _server.Read(_server.UserFile(_address, "account.txt"));
            // An unknown user and a wrong password get the same answer.
            if (account == null || account.Get("password") != aPassword)
            {
                Fail(ELoginProtocolCausality.eLoginResultBadUserNameOrPasswordLPC);
                return;
            }
            CompleteLogin(account.Get("nick"), ELoginMethodType.ePasswordLMT);
        }

        /// <summary>
        /// Marks the user online and sends what the client gets on login: the permitted features,
        /// success, the contact list and the presence the server holds for the user. The engine
        /// subscribes to contact changes itself; the client subscribes again only after
        /// inactivity or a long reconnect.
        /// </summary>
        private void CompleteLogin(string nick, ELoginMethodType method)
        {
            _nick = nick;
            _method = method;
            _step = LoginStep.LoggedIn;
            _mask = ESubscribeType.eAllST;
            // A user's first login starts online; later ones keep the presence last set.
            var presence = _myPresence = ParseOr(_server.Read(_server.UserFile(_address, "presence.txt")).Get("presence"), EPresenceStatusTypes.eOnlinePST);
            WritePresence(EConnectionStatusTypes.eOnline, presence);
            var contacts = _contacts = new PttContactListClass(ReadContacts());
            PostState(EConnectionState.eGettingContactsCS);
            // controlflags.txt: an EControlType name per line, with "=parameter" where it takes one.
            var flags = new Dictionary<string, string>();
            foreach (var line in _server.ReadLines(_server.PathOf("controlflags.txt")))
            {
                var equals = line.IndexOf('=');
                flags[equals < 0 ? line : line.Substring(0, equals).Trim()] = equals < 0 ? string.Empty : line.Substring(equals + 1).Trim();
            }
            // Every feature, permitted or not, with the parameter the server lists for it.
            for (var flag = (EControlType)0; flag < EControlType.eControlTypeLast; flag++)
            {
                var type = flag;
                var permitted = flags.ContainsKey(type.ToString());
                var parameter = flags.Get(type.ToString());
                Post(() => OnControlFlag?.Invoke(type, permitted, parameter));
            }
            Post(() => OnLoginCompleted?.Invoke(nick, ELoginProtocolResult.eOkLPR, ELoginProtocolCausality.eNoErrorLPC, string.Empty));
            Post(() => OnContactList?.Invoke(contacts));
            Post(() => OnMyPresenceStatusChanged?.Invoke(presence));
        }

        /// <summary>
        /// The login fails with cause; the client then resets.
        /// </summary>
        private void Fail(ELoginProtocolCausality cause)
        {
            _step = LoginStep.Idle;
            Post(() => OnLoginCompleted?.Invoke(string.Empty, ELoginProtocolResult.eFailedLPR, cause, string.Empty));
        }

        private void NotReachable()
        {
            _step = LoginStep.Idle;
            PostState(EConnectionState.eServerNotReachableCS);
        }

        private void PostState(EConnectionState state)
        {
            var method = _method;
            var address = _address;
            var port = _port;
            var nick = _nick;
            Post(() => OnConnectionStateChanged?.Invoke(state, method, address, port, nick));
        }

        /// <summary>
        /// Writes the user's connection (and presence, when given) with the time last seen; the
        /// other clients read it.
        /// </summary>
        private void WritePresence(EConnectionStatusTypes connection, EPresenceStatusTypes? presence)
        {
            _server.Update(_server.UserFile(_address, "presence.txt"), PresenceHeader, values =>
            {
                values["connection"] = connection.ToString();
                if (presence.HasValue)
                    values["presence"] = presence.Value.ToString();
                values["client"] = (_clientPlatform == "Windows" ? EClientType.eCtWin32 : EClientType.eCtUnknown).ToString();
                values["method"] = _method.ToString();
                values["seen"] = DateTime.UtcNow.ToString("o");
            });
        }

        /// <summary>
        /// Ends a login in any step: a logged-in user goes offline, and answers still queued for
        /// the login are dropped.
        /// </summary>
        private void EndLogin()
        {
            if (_step == LoginStep.LoggedIn || _step == LoginStep.Lost)
            {
                try
                {
                    WritePresence(EConnectionStatusTypes.eOffline, null);
                }
                catch (IOException)
                {
                    // The server is away; it shows the user offline once "seen" is old.
                }
            }
            _step = LoginStep.Idle;
            _contacts = null;
            _generation++;
        }

        /// <summary>
        /// Stops a login still in progress; a logged-in user stays until Logout.
        /// </summary>
        public void CancelLogin()
        {
            if (_step < LoginStep.LoggedIn)
                EndLogin();
        }

        public void Reset()
        {
            EndLogin();
        }

        public void Logout()
        {
            EndLogin();
        }

        public void ChangePassword(string aOldPassword, string aNewPassword)
        {
            var result = EChangePasswordCnfResults.eFailedCHPCR;
            var cause = EChangePasswordCnfCausality.eChangePasswordOperationNotAllowed;
            if (_step == LoginStep.LoggedIn)
            {
                try
                {
                    cause = EChangePasswordCnfCausality.ePasswordNotCorrect;
                    _server.Update(_server.UserFile(_address, "account.txt"), null, account =>
                    {
                        if (account.Get("password") != aOldPassword)
                            return;
                        account["password"] = aNewPassword;
                        result = EChangePasswordCnfResults.eOkCHPCR;
                        cause = EChangePasswordCnfCausality.eUnknownCHPCC;
                    });
                }
                catch (IOException)
                {
                    cause = EChangePasswordCnfCausality.eUnableSetPassword;
                }
            }
            Post(() => OnPasswordChanged?.Invoke(result, cause));
        }

        #region Lost connection

        /// <summary>
        /// The server folder is away: the engine's own short reconnect fails at once, and the
        /// client counts down to StartReconnect.
        /// </summary>
        private void LoseConnection()
        {
            _step = LoginStep.Lost;
            PostState(EConnectionState.eStartingShortReconnectCS);
            PostState(EConnectionState.eReconnectUnableToConnectCS);
        }

        public void StartReconnect(bool aLongReconnect)
        {
            if (_step != LoginStep.Lost)
                return;
            PostState(aLongReconnect ? EConnectionState.eStartingLongReconnectCS : EConnectionState.eStartingShortReconnectCS);
            try
            {
                if (!_server.IsReachable)
                    throw new DirectoryNotFoundException(_server.Root);
                WritePresence(EConnectionStatusTypes.eOnline, null);
            }
            catch (IOException)
            {
                PostState(EConnectionState.eReconnectUnableToConnectCS);
                return;
            }
            _step = LoginStep.LoggedIn;
            PostState(EConnectionState.eReconnectConnectedCS);
            // The client drops its contact list while not logged in (MainForm.IsUserOnline), so
            // the list comes again after any reconnect; a long one subscribes again first
            // (LoginControl.OnConnectionStateChanged).
            if (_mask.HasFlag(ESubscribeType.eContactListChangeST))
                SendContactList();
        }

        /// <summary>
        /// A ping the server answers while its folder is there; otherwise the connection is lost.
        /// </summary>
        public void SendPingToServer()
        {
            if (_step == LoginStep.LoggedIn && !_server.IsReachable)
                LoseConnection();
        }

        #endregion
    }
}
