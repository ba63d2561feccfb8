// Stand-in for the smart card reader the native engine drives (see PttComClass.cs). A card counts as
// inserted while the card file is there: SPTT_CARD_FILE, by default SPttCom/card.txt in the user's
// application data. The file is the card: the address it identifies the user by, its PIN, its PUK
// and the count of wrong PINs in a row (3 lock it until a change by PUK).
using System;
using System.Collections.Generic;
using System.IO;

namespace SPttComLib
{
    public partial class PttComClass
    {
        public const string CardVariable = "SPTT_CARD_FILE";

        private const int PinTries = 3;
        private const string CardHeader = "# Stands in for a smart card in the card reader: the address it identifies, its PIN, its PUK, the wrong PINs in a row (3 lock it).";

        private bool _cardInserted;

        private static string CardPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable(CardVariable);
                return string.IsNullOrEmpty(path)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SPttCom", "card.txt")
                    : path;
            }
        }

        /// <summary>
        /// The card in the reader; null when there is none.
        /// </summary>
        private static Dictionary<string, string> ReadCard()
        {
            return ServerStore.ReadValues(CardPath);
        }

        private static void WriteCard(Dictionary<string, string> card)
        {
            ServerStore.WriteValues(CardPath, CardHeader, card);
        }

        private static int WrongPins(Dictionary<string, string> card)
        {
            int wrong;
            return int.TryParse(card.Get("wrong"), out wrong) ? wrong : 0;
        }

        private static bool CardLocked(Dictionary<string, string> card)
        {
            return WrongPins(card) >= PinTries;
        }

        /// <summary>
        /// Reports a card put into or taken out of the reader (each tick).
        /// </summary>
        private void CheckCard()
        {
            var inserted = File.Exists(CardPath);
            if (inserted == _cardInserted)
                return;
            _cardInserted = inserted;
            PostAlways(() => OnCardStatusChange?.Invoke(inserted ? ECardStatus.eCardStatusInserted : ECardStatus.eCardStatusRemoved));
        }

        public void GetAddressFromCard()
        {
            var card = ReadCard();
            var address = card.Get("address");
            if (card == null)
                PostAlways(() => OnGetAddressFromCard?.Invoke(EGetAddressCnfResult.eGetAddressFailed, EGetAddressCnfCausality.eGetAddressCnfCardNotPresent, string.Empty));
            else if (address.IndexOf('@') <= 0)
                PostAlways(() => OnGetAddressFromCard?.Invoke(EGetAddressCnfResult.eGetAddressFailed, EGetAddressCnfCausality.eGetAddressCnfBadCertificate, string.Empty));
            else
                PostAlways(() => OnGetAddressFromCard?.Invoke(EGetAddressCnfResult.eGetAddressOk, EGetAddressCnfCausality.eGetAddressCnfUnknownCausality, address));
        }

        public void LoginWithPin(string aPin)
        {
            if (_step != LoginStep.AwaitingPin)
                return;
            var card = ReadCard();
            if (card == null || !string.Equals(card.Get("address"), _address, StringComparison.OrdinalIgnoreCase))
            {
                Fail(ELoginProtocolCausality.eAppErrCardErrorLPC);
                return;
            }
            if (CardLocked(card))
            {
                Fail(ELoginProtocolCausality.eAppErrCardLockLPC);
                return;
            }
            if (card.Get("pin") != aPin)
            {
                card["wrong"] = (WrongPins(card) + 1).ToString();
                WriteCard(card);
                if (CardLocked(card))
                    Fail(ELoginProtocolCausality.eAppErrCardLockLPC);
                else
                    Post(() => OnLoginWithPin?.Invoke(EUserAcceptCertWithPinIndCause.eBadPinUACWPC));
                return;
            }
            card["wrong"] = "0";
            WriteCard(card);
            if (!_server.IsReachable)
            {
                NotReachable();
                return;
            }
            var account = _server.Read(_server.UserFile(_address, "account.txt"));
            // The server takes a card's certificate only for an account that was given a card.
            if (account.Get("card") != "yes")
            {
                Fail(ELoginProtocolCausality.eLoginResultBadUserCertificateLPC);
                return;
            }
            CompleteLogin(account.Get("nick"), ELoginMethodType.eCertificateLMT);
        }

        /// <summary>
        /// Changes the card's PIN given the old one, or, with aChangeByPuk, given the PUK, which
        /// also unlocks the card. A wrong old PIN counts towards the lock.
        /// </summary>
        public void ChangePin(string aOldPin, string aNewPin, bool aChangeByPuk)
        {
            var card = ReadCard();
            var cause = EChangePinCnfCausality.eChangePinUnknownCausality;
            if (card == null)
                cause = EChangePinCnfCausality.eChangePinErrCardError;
            else if (aChangeByPuk)
                cause = card.Get("puk") == aOldPin ? cause : EChangePinCnfCausality.eChangePinErrBadPin;
            else if (CardLocked(card))
                cause = EChangePinCnfCausality.eChangePinErrCardLock;
            else if (card.Get("pin") != aOldPin)
            {
                card["wrong"] = (WrongPins(card) + 1).ToString();
                cause = CardLocked(card) ? EChangePinCnfCausality.eChangePinErrCardLock : EChangePinCnfCausality.eChangePinErrBadPin;
            }
            var result = cause == EChangePinCnfCausality.eChangePinUnknownCausality ? EChangePinCnfResult.eChangePinOk : EChangePinCnfResult.eChangePinFailed;
            if (result == EChangePinCnfResult.eChangePinOk)
            {
                card["pin"] = aNewPin;
                card["wrong"] = "0";
            }
            if (card != null)
                WriteCard(card);
            PostAlways(() => OnChangePin?.Invoke(result, cause));
        }
    }
}
