// Stand-in for SPttCom.dll, the native push-to-talk engine the client drives over COM, and for the
// server it talks to. The server is a folder shared by every client on this machine (ServerStore);
// the smart card reader is a file (PttComClass.Card.cs). This file holds the engine's core: its
// events, how they reach the client, boot and the one-second tick.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace SPttComLib
{
    /// <summary>
    /// The engine. Its answers are events posted to the SynchronizationContext of the thread that
    /// created it (the client's UI thread), never raised inside the call, as the native engine's
    /// COM events arrive; without a context they arrive on the thread pool.
    /// </summary>
    public partial class PttComClass : PttCom
    {
        private readonly SynchronizationContext _context;
        private readonly ConcurrentQueue<Action> _pending = new ConcurrentQueue<Action>();
        private readonly ServerStore _server = new ServerStore();
        private readonly Timer _timer;
        private int _tickQueued;
        // Bumped when a login ends, so that answers still queued for it are dropped.
        private int _generation;
        private bool _booted;
        private string _clientVersion = string.Empty;
        private string _clientPlatform = string.Empty;

        public PttComClass()
        {
            _context = SynchronizationContext.Current ?? new SynchronizationContext();
            _timer = new Timer(_ =>
            {
                // One tick at a time waits in the client's queue.
                if (Interlocked.Exchange(ref _tickQueued, 1) != 0)
                    return;
                try
                {
                    Enqueue(Tick);
                }
                catch (Exception)
                {
                    // The client's thread is gone.
                    _timer.Dispose();
                }
            });
        }

        #region Events

        public event _IPttComEvents_OnContactListEventHandler OnContactList;
        public event _IPttComEvents_OnServerInviteEventHandler OnServerInvite;
        public event _IPttComEvents_OnBootCompletedEventHandler OnBootCompleted;
        public event _IPttComEvents_OnPTTNotifyIndEventHandler OnPTTNotifyInd;
        public event _IPttComEvents_OnConnectionStateChangedEventHandler OnConnectionStateChanged;
        public event _IPttComEvents_OnSendLogInfoEventHandler OnSendLogInfo;
        public event _IPttComEvents_OnNoSessionToRecoverEventHandler OnNoSessionToRecover;
        public event _IPttComEvents_OnControlFlagEventHandler OnControlFlag;
        public event _IPttComEvents_OnPasswordChangedEventHandler OnPasswordChanged;
        public event _IPttComEvents_OnLoginCompletedEventHandler OnLoginCompleted;
        public event _IPttComEvents_OnLoginWithPasswordEventHandler OnLoginWithPassword;
        public event _IPttComEvents_OnLoginWithPinEventHandler OnLoginWithPin;
        public event _IPttComEvents_OnChangePinEventHandler OnChangePin;
        public event _IPttComEvents_OnGetAddressFromCardEventHandler OnGetAddressFromCard;
        public event _IPttComEvents_OnCardStatusChangeEventHandler OnCardStatusChange;
        public event _IPttComEvents_OnMsgSendEventHandler OnMsgSend;
        public event _IPttComEvents_OnMsgDeletedEventHandler OnMsgDeleted;
        public event _IPttComEvents_OnNewMsgEventHandler OnNewMsg;
        public event _IPttComEvents_OnMsgChangedEventHandler OnMsgChanged;
        public event _IPttComEvents_OnMsgLoadedEventHandler OnMsgLoaded;
        public event _IPttComEvents_OnTokenNotifyEventHandler OnTokenNotify;
        public event _IPttComEvents_OnMsgSignStatusVerifiedEventHandler OnMsgSignStatusVerified;
        public event _IPttComEvents_OnGetCertificateByMsgIdEventHandler OnGetCertificateByMsgId;
        public event _IPttComEvents_OnGetCertificateByRIDCnfEventHandler OnGetCertificateByRIDCnf;
        public event _IPttComEvents_OnNewAppVersionAvailableEventHandler OnNewAppVersionAvailable;
        public event _IPttComEvents_OnUnsendAddMsgEventHandler OnUnsendAddMsg;
        public event _IPttComEvents_OnUnsendRemoveMsgEventHandler OnUnsendRemoveMsg;
        public event _IPttComEvents_OnAttachmentChangedEventHandler OnAttachmentChanged;
        public event _IPttComEvents_OnMyPresenceStatusChangedEventHandler OnMyPresenceStatusChanged;
        public event _IPttComEvents_OnMissedEventsChangedEventHandler OnMissedEventsChanged;
        public event _IPttComEvents_OnGetMissedEventsEventHandler OnGetMissedEvents;
        public event _IPttComEvents_OnBckgModeNtfEventHandler OnBckgModeNtf;
        public event _IPttComEvents_OnCallTryingEventHandler OnCallTrying;
        public event _IPttComEvents_OnTestMethodEventHandler OnTestMethod;
        public event _IPttComEvents_OnAcquireWakelockEventHandler OnAcquireWakelock;
        public event _IPttComEvents_OnReleaseWakelockEventHandler OnReleaseWakelock;
        public event _IPttComEvents_OnDeregisterByServerEventHandler OnDeregisterByServer;
        public event _IPttComEvents_OnRecentListEventHandler OnRecentList;
        public event _IPttComEvents_OnRecentItemDeletedEventHandler OnRecentItemDeleted;
        public event _IPttComEvents_OnInviteToConferenceEventHandler OnInviteToConference;

        /// <summary>
        /// Raises an answer of the current login later on the client's thread; it is dropped if
        /// that login has ended (cancel, logout, reset) by then.
        /// </summary>
        private void Post(Action raise)
        {
            var generation = _generation;
            Enqueue(() =>
            {
                if (generation == _generation)
                    raise();
            });
        }

        /// <summary>
        /// Raises an answer that belongs to no login (boot, the card reader) later on the client's
        /// thread.
        /// </summary>
        private void PostAlways(Action raise)
        {
            Enqueue(raise);
        }

        /// <summary>
        /// Runs action later on the client's thread, after everything queued before it. Mono's
        /// WindowsFormsSynchronizationContext does not keep posts in order, so each post runs the
        /// oldest action waiting rather than its own.
        /// </summary>
        private void Enqueue(Action action)
        {
            _pending.Enqueue(action);
            _context.Post(_ =>
            {
                Action next;
                if (_pending.TryDequeue(out next))
                    next();
            }, null);
        }

        #endregion

        public void InitializeServices(EAnswerFlags aAnsweringMode, string aTokenPath, string aVersion, string aClientPlatform, string aPcIdentityHash, string aModelId, string aSystemId)
        {
            _tokenPath = (aTokenPath ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar);
            Initialize(aVersion, aClientPlatform);
        }

        public void InitializeServices(EAnswerFlags aAnsweringMode, string aTokenPath, string aVersion, string aClientPlatform, string aDeviceId)
        {
            _tokenPath = (aTokenPath ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar);
            Initialize(aVersion, aClientPlatform);
        }

        /// <summary>
        /// Takes the client's version and platform (the client calls it again before each login);
        /// the first call boots the engine: the server folder gets its seed if empty, the card
        /// reader reports, the tick starts.
        /// </summary>
        private void Initialize(string version, string platform)
        {
            _clientVersion = version ?? string.Empty;
            _clientPlatform = platform ?? string.Empty;
            if (_booted)
                return;
            _booted = true;
            _server.Seed(Path.Combine(Path.GetDirectoryName(typeof(PttComClass).Assembly.Location), "seed"));
            _cardInserted = File.Exists(CardPath);
            var status = _cardInserted ? ECardStatus.eCardStatusInserted : ECardStatus.eCardStatusRemoved;
            // The reader reports before boot completes, and the address the client then asks for
            // (LoginControl.OnCardStatusChanged) is answered before OnBootCompleted too, so the
            // login fields hold the card's address when the client auto-connects.
            PostAlways(() =>
            {
                OnCardStatusChange?.Invoke(status);
                PostAlways(() => OnBootCompleted?.Invoke());
            });
            _timer.Change(1000, 1000);
        }

        /// <summary>
        /// Every second on the client's thread: the card reader and, while logged in, the server.
        /// </summary>
        private void Tick()
        {
            Interlocked.Exchange(ref _tickQueued, 0);
            CheckCard();
            PollServer();
            PollSessions();
            PollMessages();
        }

        #region Members the client never calls

        public void GotBckgMode(int aDurationSeconds)
        {
            throw new NotImplementedException("The client never calls GotBckgMode.");
        }

        public void ChangePasswordX(CChangePassword pPtr)
        {
            throw new NotImplementedException("The client calls ChangePassword.");
        }

        public void ChangePinX(CAppExChangePin pPtr)
        {
            throw new NotImplementedException("The client calls ChangePin.");
        }

        public void GetMissedEvents()
        {
            throw new NotImplementedException("Missed events are opened by nothing in the client.");
        }

        public void SetReadMissedEvents()
        {
            throw new NotImplementedException("Missed events are opened by nothing in the client.");
        }

        public void ClearMissedEvents()
        {
            throw new NotImplementedException("Missed events are opened by nothing in the client.");
        }

        public void TestMethod(PttTestClass aPttTestClass)
        {
            throw new NotImplementedException("The client's Tests menu is disabled.");
        }

        #endregion
    }
}
