/*
 * Base class for one PTT session, wrapping a COM PttSession (_interface) and an optional
 * conference window (_gui). The constructor subscribes to the session's participant-list and
 * invite-confirmation events. Participant changes are merged into _sessionList by PttAddr, the
 * display name and users hash are recomputed from it, and the changed contacts are passed to the
 * window. DestroySession tears the session down in a fixed order: detach from
 * SessionFactory.Sessions, hang up, optionally leave, release the COM object, unhook the events,
 * dispose the window. The Update callbacks take notifications from CreatedSessions and forward
 * them to the window when there is one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SecurePttWindowsClient.Common;
using SecurePttWindowsClient.Properties;
using System.Reflection;
using System.IO;
using log4net;
using System.Threading;
using SPttComLib;
using Utils;
using System.Linq;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace SecurePttWindowsClient
{
    public abstract partial class Session : ISession
    {
        #region Static Fields

        /// <summary>
        /// Logger named after the declaring type, which is found by reflection on the current
        /// method.
        /// </summary>
        new public static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const int MaxInvitingUsers = 30;
        #endregion

        #region Members

        /// <summary>
        /// Reads through _interface, so it throws NullReferenceException once DestroySession has
        /// cleared it; check HasActiveInterface first.
        /// </summary>
        public string SessionId { get { return _interface.Id; } }
        public ESessionType SessionType { get; set; }
        public ECallState CallState { get; set; }
        private string _sessionName;
        /// <summary>
        /// Set only by UpdateSessionNameAndUsersHash, so it is null until the participant list has
        /// changed at least once.
        /// </summary>
        public string SessionName
        {
            get { return _sessionName; }
        }

        public string Originator
        {
            get { return _interface.Originator; }
        }

        internal IConfForm _gui;
        public virtual IConfForm Gui
        {
            get { return _gui; }
        }

        public bool HasActiveInterface
        {
            get { return _interface != null; }
        }
        /// <summary>
        /// Set in the constructor and cleared by DestroySession; InviteUsers, AnswerCall,
        /// EndAndAnswerCall, HangupCall and InviteRetry log an error and return when it is null.
        /// </summary>
        public PttSession _interface;
        private int _sessionUsersHash;
        private PttContact _lastLeavedUser;
        private string _tempStorageFolder;
        /// <summary>
        /// Hash of the custom name and the sorted participant addresses, rebuilt by
        /// UpdateSessionNameAndUsersHash; it comes from string.GetHashCode, so compare it only
        /// within the same process.
        /// </summary>
        public int SessionUsersHash
        {
            get { return _sessionUsersHash; }
            set { _sessionUsersHash = value; }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see the in-place sort and every
        /// later add or remove.
        /// </summary>
        public List<PttContact> SessionList
        {
            get 
            {
                return _sessionList; 
            }
        }
        public string TempStorageFolder 
        {
            get { return _tempStorageFolder; } 
            set { _tempStorageFolder = value; } 
        }
        #endregion

        #region Properties

        #endregion

        #region Methods

        public abstract void RenewSession();

        #region Event Handlers

        #region virtual

        /// <summary>
        /// Any result other than eOkCICR shows a tray message for the cause. The session is then
        /// destroyed, with its window closed, only when no call is active, so a failed invite into
        /// a running call keeps the session.
        /// </summary>
        public virtual void OnInviteUsersCnf(EClientInviteCnfResults result,
                EClientInviteCnfCausality cause,
                EExtendedUserDataTypes userDataType, string userData)
        {
            log.Info("OnInviteUsersCnf event received.");
            log.DebugFormat("OnInviteUsersCnf event received. result: {0} cause: {1}",
                    result, cause);

            if (result != EClientInviteCnfResults.eOkCICR)
            {
                NotifyClientInviteFailed(userData, userDataType, cause);
                if (CallState == ECallState.eNotInCallCallState)
                    DestroySession();
            }
        }

        #endregion virtual

        private void OnParticipantListChanged(EListChangeType changeType, ref Array list)
        {
            log.Info("OnParticipantListChanged event received.");
            log.DebugFormat("OnParticipantListChanged: ChangeType: {0}, Count: {1}", changeType, list.Length);
            // Copies the untyped COM array into a typed one; CopyTo throws InvalidCastException if
            // an element is not a PttContact.
            PttContact[] contactCollection = new PttContact[list.Length];
            list.CopyTo(contactCollection, 0);
            foreach (var contact in contactCollection)
                log.DebugFormat("{0} {1}   {2} {3}", contact.Nick, contact.SessionStatus.ToStringFlags<EUserSessionStatusTypes>(), contact.ContactType, contact.ClientType);
            // Added items, updated items and in-call status changes all go through the same
            // upsert, and removals delete by address; any other change type is ignored.
            switch (changeType)
            {
                case EListChangeType.eAddedItemsLCT:
                    AddUpdateSessionListItem(contactCollection);
                    break;

                case EListChangeType.eCHANGE_TYPE_IN_CALL_ITEMS_STATUS_CHANGE:
                    AddUpdateSessionListItem(contactCollection);
                    break;

                // bice pozvan kada se neko pridruzi ili napusti sesiju
                case EListChangeType.eUpdatedItemsLCT:
                    AddUpdateSessionListItem(contactCollection);
                    break;

                case EListChangeType.eRemovedItemsLCT:
                    RemoveSessionListItem(contactCollection);
                    break;
            }
        }

        // The session object whose events are handled; kept apart from _interface, which
        // DestroySession clears before the handlers are removed.
        protected PttSession _eventSource;

        /// <summary>
        /// This is called from the base constructor, so an override runs before the derived
        /// constructor body has set its own fields.
        /// </summary>
        protected virtual void SetEventHandlers()
        {
            _eventSource = _interface;
            _eventSource.OnParticipantListChanged += OnParticipantListChanged;
            _eventSource.OnInviteUsersCnf += OnInviteUsersCnf;
        }

        protected virtual void ClearEventHandlers()
        {
            // The null check makes this a no-op on a second call, so DestroySession may run more
            // than once.
            if (_eventSource == null)
                return;
            _eventSource.OnParticipantListChanged -= OnParticipantListChanged;
            _eventSource.OnInviteUsersCnf -= OnInviteUsersCnf;
            _eventSource = null;
        }

        /// <summary>
        /// Upserts by PttAddr: an unknown address is appended and a known one is replaced in place,
        /// and when two entries in one batch share an address, the later one wins. The name and
        /// hash are rebuilt once after the loop, and the window gets only the incoming contacts,
        /// not the whole list.
        /// </summary>
        public void AddUpdateSessionListItem(PttContact[] contacts)
        {
            foreach (var contactItem in contacts)
            {
                // find
                int index = _sessionList.FindIndex(item => item.PttAddr == contactItem.PttAddr);

                if (index == -1)
                    _sessionList.Add(contactItem);
                else
                    _sessionList[index] = contactItem;
            }

            UpdateSessionNameAndUsersHash();

            // add user sessions to sessions list
            Gui.AddUpdateSessionListItems(contacts);

            // update title
            Gui.UpdateTitle(SessionName);
        }

        /// <summary>
        /// Contacts whose address is not in the list are skipped here, but they are still passed on
        /// to the window.
        /// </summary>
        public void RemoveSessionListItem(PttContact[] contacts)
        {
            foreach (var contactItem in contacts)
            {
                int index = _sessionList.FindIndex(item => item.PttAddr == contactItem.PttAddr);

                // remove from session list
                if (index != -1)
                    _sessionList.RemoveAt(index);
            }

            UpdateSessionNameAndUsersHash();

            // remove user sessions from sessions list
            Gui.RemoveSessionListItems(contacts);

            // update title
            Gui.UpdateTitle(SessionName);
        }

        #endregion Event Handlers

        #region PTT Interaction Methods

        public bool IsSomeoneInCall()
        {
            // Unlike the other COM calls this one has no null check, so it needs an active
            // interface.
            return (_interface.ParticipantsInCall > 0);
        }

        /// <summary>
        /// The call is hung up before the session is left. _interface is cleared before the COM
        /// object is handed to MainForm.AsynchComRelease, so later calls see no active interface.
        /// Handlers are unhooked and the window is disposed even when the interface was already
        /// gone, and a repeated call only disposes a window left open by the first.
        /// </summary>
        public void DestroySession(bool leaveSession = false, bool closeForm = true, bool remove = true)
        {
            log.Info("DestroySession.");
            log.DebugFormat("DestroySession. leaveSession: {0} closeForm: {1}",
                    leaveSession, closeForm);
            if (_interface != null)
            {
                // ukloniti iz sessions liste (kod MainForm)
                SessionFactory.Sessions.Detach(this, remove);

                HangupCall();
                if (leaveSession)
                    _interface.Leave();
                object sessionInterfaceObject = _interface;
                _interface = null;
                MainForm.AsynchComRelease(sessionInterfaceObject);
            }

            ClearEventHandlers();

            if (closeForm && _gui != null)
            {
                _gui.Dispose();
                _gui = null;
            }
        }

        /// <summary>
        /// Puts each item's Name on the invited list, then sets the session name and sends the
        /// invite. The name defaults to an empty string, so a call without one replaces any name
        /// set before, and an empty collection still sends the invite.
        /// </summary>
        public void InviteUsers(EInviteType inviteType, GroupableList.Item[] contactCollection, string sessionName = "")
        {
            log.Info("InviteUsers.");
            log.DebugFormat("InviteUsers. count {0}",
                    contactCollection.Length);
            if (_interface == null)
            {
                log.Error("COM interface is null.");
                return;
            }

            if (contactCollection.Length > 0)
            {
                foreach (var contact in contactCollection)
                {
                    // add user that will be receiving invitation to the invited list
                    _interface.AddUserToInvitedList(contact.Name);
                }
            }
            _interface.SessionName = sessionName;
            _interface.InviteUsers(inviteType);
        }

        public void SendPictureFromFile(string filePath)
        {
        }

        public void AnswerCall()
        {
            log.Info("AnswerCall.");
            if (_interface == null)
            {
                log.Error("COM interface is null.");
                return;
            }

            _interface.CallAnswer();
        }

        public void EndAndAnswerCall()
        {
            log.Info("EndAndAnswerCall.");
            if (_interface == null)
            {
                log.Error("COM interface is null.");
                return;
            }

            // Ends every session with a call in progress without leaving it and closes their
            // windows. The calling thread is then blocked for one second before answering.
            foreach (var session in SessionFactory.Sessions.GetSessionsWithCallInProgress())
            {
                session.DestroySession(false);
            }
            Thread.Sleep(1000);

            _interface.CallAnswer();
        }

        public void HangupCall()
        {
            log.Info("HangupCall.");
            if (_interface == null)
            {
                log.Error("COM interface is null.");
                return;
            }

            _interface.CallHangup();
        }

        public void InviteRetry()
        {
            log.Info("InviteRetry.");
            if (_interface == null)
            {
                log.Error("COM interface is null.");
                return;
            }

            _interface.Retry();
        }

        #endregion PTT Interaction Methods

        /// <summary>
        /// The chained constructor subscribes to events before _gui is assigned.
        /// </summary>
        public Session(PttSession sessionIFace, IConfForm confForm)
            : this(sessionIFace)
        {
            _gui = confForm;
        }

        /// <summary>
        /// Field initializers run before any constructor body, so the list exists before
        /// SetEventHandlers hooks up the handlers that fill it.
        /// </summary>
        private List<PttContact> _sessionList = new List<PttContact>();

        /// <summary>
        /// A null session object throws InvalidDataException, so every constructed Session starts
        /// with an interface and with its handlers attached.
        /// </summary>
        public Session(PttSession sessionIFace)
        {
            _interface = sessionIFace;
            if (_interface == null)
            {
                log.Fatal("Unable to query COM interface for session");
                throw new InvalidDataException("Unable to create object for session.");
            }

            SetEventHandlers();
        }

        #region Utilities and Strategies

        public void NotifyClientInviteFailed(string userData, EExtendedUserDataTypes userDataType,
                EClientInviteCnfCausality cause)
        {
            string message = String.Empty;
            // For eNoOneToInvite the user data may carry a fallback: a GSM number is put into the
            // message, and an SMS notice gets its own text, and both return early. Other user data
            // types fall through to the cause mapping below.
            if (cause == EClientInviteCnfCausality.eNoOneToInvite)
            {
                switch (userDataType)
                {
                    case EExtendedUserDataTypes.eEudtGsmNumber:
                        message = String.Format(Resources.UserIsntOnlineYouCanContactHimOnThisNumber, userData);
                        MainForm.Instance.ShowSystemTrayNotification(message);
                        return;

                    case EExtendedUserDataTypes.eEudtSmsNotified:
                        message = Resources.UserIsntOnlineNotifiedBySMS;
                        MainForm.Instance.ShowSystemTrayNotification(message);
                        return;
                }
            }

            // Maps each known cause to its resource text; an unknown cause is logged and gets the
            // general failure text.
            switch (cause)
            {
                case EClientInviteCnfCausality.eNoOneToInvite:
                    message = Resources.ClientInviteFailed_NoOneToInvite;
                    break;

                case EClientInviteCnfCausality.eUsersInSessionLimitReached:
                    message = Resources.ClientInviteFailed_MaxUsersLimitReached;
                    break;

                case EClientInviteCnfCausality.eCLIENT_INVITE_CNF_YOU_ARE_IN_CONF:
                    message = Resources.ClientInviteFailed_AlreadyInCall;
                    break;

                case EClientInviteCnfCausality.eCLIENT_INVITE_CNF_JOIN_NO_CONF:
                    message = Resources.ClientInviteFailed_NoCallToJoin;
                    break;

                case EClientInviteCnfCausality.eSessionNotExist:
                    message = Resources.ClientInviteFailed_SessionNotExist;
                    break;

                case EClientInviteCnfCausality.eAlreadyInvitedForThisSession:
                    message = Resources.ClientInviteFailed_AlreadyInvited;
                    break;

                case EClientInviteCnfCausality.eNoConnectionCICC:
                    message = Resources.ClientInviteFailed_NoConnection;
                    break;

                // nepoznato
                default:
                    log.ErrorFormat("NotifyClientInviteFailed error. cause: {0}", cause);
                    message = Resources.ClientInviteFailed_General;
                    break;
            }

            MainForm.Instance.ShowSystemTrayNotification(message);
        }

        /// <summary>
        /// Sorts _sessionList in place by PttAddr, then builds the title from the custom session
        /// name or, without one, from the nicks joined by commas. The hash always covers the sorted
        /// addresses, prefixed by the custom name when there is one. With addresses b and a, nicks
        /// Bo and Al and no custom name, the title is "Al, Bo" and the hash is that of "ab"; with
        /// the name Team, the title is "Team" and the hash is that of "Teamab".
        /// </summary>
        public void UpdateSessionNameAndUsersHash()
        {
            System.Text.StringBuilder sbHash = new StringBuilder();
            System.Text.StringBuilder sbTitle = new StringBuilder();

            // Needs an active interface, so it must not run after DestroySession.
            string custSessName = _interface.SessionName;
            SessionList.Sort(delegate(PttContact item1, PttContact item2)
            {
                // string.Compare uses the current culture's rules, so the order, and with it the
                // hash, can differ between cultures.
                return string.Compare(item1.PttAddr, item2.PttAddr);
            });

            if (!String.IsNullOrEmpty(custSessName))
            {
                sbHash.Append(custSessName);
                sbTitle.Append(custSessName);
            }
            else
            {
                for (int i = 0; i < SessionList.Count; i++)
                {
                    sbTitle.Append(SessionList[i].Nick);
                    if (i < SessionList.Count - 1)
                        sbTitle.Append(", ");
                }
            }

            // create users hash
            for (int i = 0; i < SessionList.Count; i++)
            {
                sbHash.Append(SessionList[i].PttAddr);
            }

            SessionUsersHash = sbHash.ToString().GetHashCode();

            _sessionName = sbTitle.ToString();
        }

        /// <summary>
        /// The audio and volume callbacks do nothing here; the other Update callbacks act only when
        /// a window exists.
        /// </summary>
        public virtual void UpdateAudioActive(CreatedSessions sender, AudioActiveEventArgs e)
        {
        }

        public virtual void UpdateMicrophoneVolume(CreatedSessions sender, MicrophoneVolumeEventArgs e)
        {
        }

        public virtual void UpdateWaveOutVolume(CreatedSessions sender, WaveOutVolumeEventArgs e)
        {
        }

        public virtual void UpdateSignOff(CreatedSessions sender, SignOffEventArgs e)
        {
            if (Gui != null)
                Gui.CloseForm();
        }

        public virtual void UpdateCloseGui(CreatedSessions sender, CloseGuiEventArgs e)
        {
            if (Gui != null)
                Gui.CloseForm();
        }

        public virtual void UpdateDisableGui(CreatedSessions sender, DisableGuiEventArgs e)
        {
            if (Gui != null)
                Gui.DisableForm();
        }

        public virtual void UpdateTopMost(CreatedSessions sender, TopMostEventArgs e)
        {
            if (Gui != null)
                Gui.TopMost = e.AlwaysOnTop;
        }

        public virtual void UpdateContactChanged(CreatedSessions sender, ContactChangedEventArgs e)
        {
            if (Gui != null)
                Gui.UpdateContactsChanged(e.ContactItem);
        }

        public bool SaveSessionData()
        {
            return true;
        }

        public void CreateSessionTempDirectory()
        {
            // Keeps the folder path created by the encrypted storage; DeleteSessionTempDirectory
            // passes this same path back, so it expects this method to have run first.
            _tempStorageFolder = MainForm.Instance.EncryptedStorage.CreateSessionTempDirectory();
        }

        public void DeleteSessionTempDirectory()
        {
            MainForm.Instance.EncryptedStorage.DeleteSessionTempDirectory(_tempStorageFolder);
        }
        #endregion Utilities and Strategies

        #endregion Methods
    }
}
