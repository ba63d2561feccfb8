// Stand-in for the native engine's user token (see PttComClass.cs): the RSA key pair that signs the
// user's offline messages, with its self-signed certificate. A software token is kept on this
// computer in the client's token storage (the aTokenPath of InitializeServices): one line per
// user, address=PKCS#12 in base64, protected by the token password. A hardware token is the smart
// card of PttComClass.Card.cs, whose card file keeps the key, used after the card's PIN. The
// certificate of the token set up last is on record at the server, users/<address>/certificate.pem;
// messages are verified against it (PttComClass.Messages.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using Mono.Security.X509;
using X509Certificate2 = System.Security.Cryptography.X509Certificates.X509Certificate2;

namespace SPttComLib
{
    public partial class PttComClass
    {
        private enum TokenStep { None, AwaitingPassword, Generating, AwaitingNewPassword, AwaitingImportPassword, AwaitingPin }

        private const string TokenStorageHeader = "# Stands in for the engine's token storage on this computer: each user's token (PKCS#12 in base64, protected by the token password), by address.";
        private const int KeySize = 2048;

        private string _tokenPath = string.Empty;
        private TokenStep _tokenStep;
        // Bumped when a token operation is cancelled, so that a key still being generated is dropped.
        private int _tokenRun;
        // The token in use (ready): its type, key, certificate (DER) and its thumbprint, and for a
        // software token its PKCS#12; no key while there is none.
        private EOffMsgsTokenType _tokenType;
        private RSA _tokenKey;
        private byte[] _tokenCertificate;
        private string _tokenThumbprint;
        private byte[] _tokenPkcs12;
        // A key generated and its certificate, waiting for the new token's password; a token file
        // being imported, waiting for its password.
        private RSA _newKey;
        private byte[] _newCertificate;
        private byte[] _importedPkcs12;

        private void PostToken(EOffMsgsTokenType type, EOffMsgsTokenState state)
        {
            Post(() => OnTokenNotify?.Invoke(type, state));
        }

        /// <summary>
        /// The login ended: the token is locked again.
        /// </summary>
        private void ResetToken()
        {
            _tokenRun++;
            _tokenStep = TokenStep.None;
            _tokenKey = _newKey = null;
            _tokenCertificate = _tokenPkcs12 = _newCertificate = _importedPkcs12 = null;
            _tokenThumbprint = null;
        }

        /// <summary>
        /// At login, once the box has loaded: a user logged in with a card uses the card; anyone
        /// else the token stored here, which asks for its password, or is told there is none.
        /// </summary>
        private void StartToken()
        {
            if (_method == ELoginMethodType.eCertificateLMT)
            {
                FindHwToken();
                return;
            }
            if (StoredToken() == null)
            {
                PostToken(EOffMsgsTokenType.eSwOffMsgTokenType, EOffMsgsTokenState.eNoOffMsgsTokenFound);
                return;
            }
            _tokenStep = TokenStep.AwaitingPassword;
            PostToken(EOffMsgsTokenType.eSwOffMsgTokenType, EOffMsgsTokenState.eOffMsgsTokenEnterPwd);
        }

        /// <summary>
        /// The password the engine asked for: it opens the stored token (a wrong one is asked for
        /// again), protects a token just generated, or opens a token file being imported (a wrong
        /// one, or another user's token, fails the import).
        /// </summary>
        public void SetTokenPassword(string aPswd)
        {
            var sw = EOffMsgsTokenType.eSwOffMsgTokenType;
            switch (_tokenStep)
            {
                case TokenStep.AwaitingPassword:
                {
                    var pkcs12 = StoredToken();
                    var token = pkcs12 == null ? null : OpenToken(pkcs12, aPswd);
                    if (token == null)
                    {
                        PostToken(sw, EOffMsgsTokenState.eOffMsgsTokenEnterPwd);
                        return;
                    }
                    _tokenStep = TokenStep.None;
                    byte[] record;
                    try
                    {
                        record = CertificateOnRecord(_address);
                    }
                    catch (IOException)
                    {
                        PostToken(sw, EOffMsgsTokenState.eCaCommunicationProblem);
                        return;
                    }
                    // The server no longer holds this token's certificate: it was deleted or
                    // replaced from elsewhere.
                    if (record == null || !record.SequenceEqual(token.Item2))
                        PostToken(sw, EOffMsgsTokenState.EOMTS_CertInvalidated);
                    else if (DateTime.Now > new X509Certificate2(token.Item2).NotAfter)
                        PostToken(sw, EOffMsgsTokenState.eInvalidAfterValid);
                    else
                        UseToken(sw, token.Item1, token.Item2, pkcs12);
                    return;
                }
                case TokenStep.AwaitingNewPassword:
                {
                    var key = _newKey;
                    var certificate = _newCertificate;
                    var pkcs12 = PackToken(key, certificate, aPswd);
                    PostToken(sw, EOffMsgsTokenState.eOffMsgsWaitForPkcsRsp);
                    if (RegisterToken(pkcs12, certificate))
                        UseToken(sw, key, certificate, pkcs12);
                    return;
                }
                case TokenStep.AwaitingImportPassword:
                {
                    var pkcs12 = _importedPkcs12;
                    var token = OpenToken(pkcs12, aPswd);
                    EndTokenStep();
                    if (token == null || new X509Certificate2(token.Item2).GetNameInfo(System.Security.Cryptography.X509Certificates.X509NameType.SimpleName, false) != _address)
                    {
                        PostToken(sw, EOffMsgsTokenState.eOffMsgsTokenImportError);
                        return;
                    }
                    if (RegisterToken(pkcs12, token.Item2))
                        UseToken(sw, token.Item1, token.Item2, pkcs12);
                    return;
                }
            }
        }

        /// <summary>
        /// Makes a new token: the key is generated away from the client's thread, then the engine
        /// asks for the password that will protect it.
        /// </summary>
        public void GenerateToken()
        {
            SyncBox();
            if (_step != LoginStep.LoggedIn)
                return;
            _tokenStep = TokenStep.Generating;
            var run = ++_tokenRun;
            var login = _generation;
            var address = _address;
            var nick = _nick;
            PostToken(EOffMsgsTokenType.eSwOffMsgTokenType, EOffMsgsTokenState.eOffMsgsStartGenerateKey);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                byte[] certificate;
                var key = NewKey(address, nick, out certificate);
                Enqueue(() =>
                {
                    if (login != _generation || run != _tokenRun)
                        return;
                    _newKey = key;
                    _newCertificate = certificate;
                    _tokenStep = TokenStep.AwaitingNewPassword;
                    PostToken(EOffMsgsTokenType.eSwOffMsgTokenType, EOffMsgsTokenState.eOffMsgsTokenEnterPwd);
                });
            });
        }

        /// <summary>
        /// Reads a token file (as exported); the engine then asks for its password.
        /// </summary>
        public void ImportToken(string aSrcPath)
        {
            try
            {
                _importedPkcs12 = File.ReadAllBytes(aSrcPath);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                PostToken(EOffMsgsTokenType.eSwOffMsgTokenType, EOffMsgsTokenState.eOffMsgsTokenImportError);
                return;
            }
            _tokenRun++;
            _tokenStep = TokenStep.AwaitingImportPassword;
            PostToken(EOffMsgsTokenType.eSwOffMsgTokenType, EOffMsgsTokenState.EOMTS_TokenImportReading);
        }

        /// <summary>
        /// Writes the software token in use, as protected by its password, to a file. The client
        /// shows eOffMsgsTokenImportedSucc as "exported successfully" (Token_TokenSuccessfullyExported);
        /// eOffMsgsTokenExportedSucc is its token-ready signal.
        /// </summary>
        public void ExportToken(string aDestPath)
        {
            var sw = EOffMsgsTokenType.eSwOffMsgTokenType;
            if (_tokenPkcs12 == null)
            {
                PostToken(sw, EOffMsgsTokenState.eOffMsgsTokenExportError);
                return;
            }
            try
            {
                File.WriteAllBytes(aDestPath, _tokenPkcs12);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                PostToken(sw, EOffMsgsTokenState.eOffMsgsTokenExportError);
                return;
            }
            PostToken(sw, EOffMsgsTokenState.eOffMsgsTokenImportedSucc);
        }

        /// <summary>
        /// Deletes the user's software token here and its certificate on record; the user is then
        /// told there is no token. A card's token cannot be deleted.
        /// </summary>
        public void DeleteToken()
        {
            var sw = EOffMsgsTokenType.eSwOffMsgTokenType;
            var certificate = _tokenCertificate;
            if (_tokenType == EOffMsgsTokenType.eHwOffMsgTokenType && _tokenKey != null || StoredToken() == null)
            {
                PostToken(sw, EOffMsgsTokenState.eOffMsgsTokenDeleteError);
                return;
            }
            try
            {
                StoreToken(null);
                _server.Locked(() =>
                {
                    var record = CertificateOnRecord(_address);
                    if (record != null && certificate != null && record.SequenceEqual(certificate))
                        File.Delete(_server.UserFile(_address, "certificate.pem"));
                    return true;
                });
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                PostToken(sw, EOffMsgsTokenState.eOffMsgsTokenDeleteError);
                return;
            }
            EndTokenStep();
            _tokenKey = null;
            _tokenCertificate = _tokenPkcs12 = null;
            _tokenThumbprint = null;
            PostToken(sw, EOffMsgsTokenState.eNoOffMsgsTokenFound);
        }

        public void CancelTokenInit()
        {
            _tokenRun++;
            EndTokenStep();
        }

        private void EndTokenStep()
        {
            _tokenStep = TokenStep.None;
            _newKey = null;
            _newCertificate = _importedPkcs12 = null;
        }

        /// <summary>
        /// Looks for the card of the user logged in: found, the engine asks for its PIN.
        /// </summary>
        public void FindHwToken()
        {
            var card = ReadCard();
            if (card == null || !string.Equals(card.Get("address"), _address, StringComparison.OrdinalIgnoreCase))
            {
                PostToken(EOffMsgsTokenType.eHwOffMsgTokenType, EOffMsgsTokenState.eOffMsgsHwTokenNotFound);
                return;
            }
            _tokenStep = TokenStep.AwaitingPin;
            PostToken(EOffMsgsTokenType.eHwOffMsgTokenType, EOffMsgsTokenState.eOffMsgsHwTokenEnterPin);
        }

        /// <summary>
        /// The card's PIN: wrong ones count towards the card's lock as at login. The right one
        /// opens the card's key, made on the card's first use, and registers its certificate.
        /// </summary>
        public void SetTokenPin(string aPin)
        {
            var hw = EOffMsgsTokenType.eHwOffMsgTokenType;
            if (_tokenStep != TokenStep.AwaitingPin)
                return;
            var card = ReadCard();
            if (card == null || !string.Equals(card.Get("address"), _address, StringComparison.OrdinalIgnoreCase))
            {
                PostToken(hw, EOffMsgsTokenState.eOffMsgsHwTokenNotFound);
                return;
            }
            if (CardLocked(card))
            {
                PostToken(hw, EOffMsgsTokenState.eOffMsgsHwTokenCardLocked);
                return;
            }
            if (card.Get("pin") != aPin)
            {
                card["wrong"] = (WrongPins(card) + 1).ToString();
                WriteCard(card);
                PostToken(hw, CardLocked(card) ? EOffMsgsTokenState.eOffMsgsHwTokenCardLocked : EOffMsgsTokenState.eOffMsgsHwTokenBadPin);
                return;
            }
            card["wrong"] = "0";
            RSA key;
            byte[] certificate;
            if (card.Get("key").Length > 0)
            {
                key = RSA.Create();
                key.FromXmlString(card.Get("key"));
                certificate = Convert.FromBase64String(card.Get("certificate"));
            }
            else
            {
                key = NewKey(_address, _nick, out certificate);
                card["key"] = key.ToXmlString(true);
                card["certificate"] = Convert.ToBase64String(certificate);
            }
            WriteCard(card);
            _tokenStep = TokenStep.None;
            if (RegisterToken(null, certificate))
                UseToken(hw, key, certificate, null);
        }

        /// <summary>
        /// Stores a software token here (when given) and puts its certificate on record at the
        /// server; false, reported, when the server cannot be reached.
        /// </summary>
        private bool RegisterToken(byte[] pkcs12, byte[] certificate)
        {
            EndTokenStep();
            try
            {
                if (pkcs12 != null)
                    StoreToken(pkcs12);
                var pem = "-----BEGIN CERTIFICATE-----\n"
                    + Convert.ToBase64String(certificate, Base64FormattingOptions.InsertLineBreaks).Replace("\r\n", "\n")
                    + "\n-----END CERTIFICATE-----\n";
                _server.Locked(() =>
                {
                    File.WriteAllText(_server.UserFile(_address, "certificate.pem"), pem);
                    return true;
                });
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                PostToken(pkcs12 == null ? EOffMsgsTokenType.eHwOffMsgTokenType : EOffMsgsTokenType.eSwOffMsgTokenType, EOffMsgsTokenState.eCaCommunicationProblem);
                return false;
            }
        }

        /// <summary>
        /// The token is ready: messages are signed with it from now on.
        /// </summary>
        private void UseToken(EOffMsgsTokenType type, RSA key, byte[] certificate, byte[] pkcs12)
        {
            _tokenType = type;
            _tokenKey = key;
            _tokenCertificate = certificate;
            _tokenThumbprint = new X509Certificate2(certificate).Thumbprint;
            _tokenPkcs12 = pkcs12;
            PostToken(type, EOffMsgsTokenState.eOffMsgsTokenExportedSucc);
        }

        /// <summary>
        /// The DER of a user's certificate on record; null when there is none.
        /// </summary>
        private byte[] CertificateOnRecord(string address)
        {
            var path = _server.UserFile(address, "certificate.pem");
            var pem = _server.Locked(() => File.Exists(path) ? File.ReadAllLines(path) : null);
            if (pem == null)
                return null;
            return Convert.FromBase64String(string.Concat(pem.SkipWhile(line => !line.StartsWith("-----BEGIN"))
                .Skip(1).TakeWhile(line => !line.StartsWith("-----END"))));
        }

        #region Token storage

        /// <summary>
        /// The user's token in the token storage; null when there is none.
        /// </summary>
        private byte[] StoredToken()
        {
            if (_tokenPath.Length == 0)
                return null;
            var value = ServerStore.ReadValues(_tokenPath).Get(_address);
            return value.Length > 0 ? Convert.FromBase64String(value) : null;
        }

        /// <summary>
        /// Stores the user's token, or with null takes it out; nothing is kept without a storage.
        /// </summary>
        private void StoreToken(byte[] pkcs12)
        {
            if (_tokenPath.Length == 0)
                return;
            var tokens = ServerStore.ReadValues(_tokenPath) ?? new Dictionary<string, string>();
            if (pkcs12 == null)
                tokens.Remove(_address);
            else
                tokens[_address] = Convert.ToBase64String(pkcs12);
            ServerStore.WriteValues(_tokenPath, TokenStorageHeader, tokens);
        }

        /// <summary>
        /// A new key pair with its self-signed certificate, for two years, naming the user's
        /// address (CN) and nick (O).
        /// </summary>
        private static RSA NewKey(string address, string nick, out byte[] certificate)
        {
            var key = new RSACryptoServiceProvider(KeySize);
            var serial = new byte[8];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(serial);
            serial[0] &= 0x7f;
            var name = "CN=" + address + ", O=" + nick.Replace(",", " ");
            var builder = new X509CertificateBuilder(3)
            {
                SerialNumber = serial,
                IssuerName = name,
                SubjectName = name,
                NotBefore = DateTime.UtcNow.AddMinutes(-5),
                NotAfter = DateTime.UtcNow.AddYears(2),
                SubjectPublicKey = key,
                Hash = "SHA256",
            };
            certificate = builder.Sign(key);
            return key;
        }

        private static byte[] PackToken(RSA key, byte[] certificate, string password)
        {
            var pkcs12 = new PKCS12 { Password = password };
            pkcs12.AddCertificate(new X509Certificate(certificate));
            pkcs12.AddPkcs8ShroudedKeyBag(key);
            return pkcs12.GetBytes();
        }

        /// <summary>
        /// The key and certificate of a token file; null when the password is wrong or the file is
        /// no token.
        /// </summary>
        private static Tuple<RSA, byte[]> OpenToken(byte[] data, string password)
        {
            try
            {
                var pkcs12 = new PKCS12(data, password);
                var key = pkcs12.Keys.OfType<RSA>().FirstOrDefault();
                if (key == null || pkcs12.Certificates.Count == 0)
                    return null;
                return Tuple.Create(key, pkcs12.Certificates[0].RawData);
            }
            catch (Exception e) when (e is CryptographicException || e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
            {
                return null;
            }
        }

        #endregion
    }
}
