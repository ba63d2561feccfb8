// Stand-in for the native engine's session object (PttSession: a call or conference). Sessions come
// with their own issue; until then nothing makes one (PttComClass.CreateSession).
using System;

namespace SPttComLib
{
    public sealed class PttSessionClass : PttSession
    {
        internal PttSessionClass()
        {
        }

        private static Exception NotYet()
        {
            return new NotImplementedException("Sessions are not in the engine stand-in yet.");
        }

        public event _IPttSessionEvents_OnTBAssignedEventHandler OnTBAssigned;
        public event _IPttSessionEvents_OnTBReleasedEventHandler OnTBReleased;
        public event _IPttSessionEvents_OnClientInviteCnfEventHandler OnClientInviteCnf;
        public event _IPttSessionEvents_OnClientInviteFailedEventHandler OnClientInviteFailed;
        public event _IPttSessionEvents_OnUserJoinedEventHandler OnUserJoined;
        public event _IPttSessionEvents_OnUserLeavedEventHandler OnUserLeaved;
        public event _IPttSessionEvents_OnChatMsgReceivedEventHandler OnChatMsgReceived;
        public event _IPttSessionEvents_OnPictureReceivedEventHandler OnPictureReceived;
        public event _IPttSessionEvents_OnTBConfirmEventHandler OnTBConfirm;
        public event _IPttSessionEvents_OnSessionActivatedEventHandler OnSessionActivated;
        public event _IPttSessionEvents_OnRecoveryEventHandler OnRecovery;
        public event _IPttSessionEvents_OnMyStatusChangedExEventHandler OnMyStatusChangedEx;
        public event _IPttSessionEvents_OnFileReceivedEventHandler OnFileReceived;
        public event _IPttSessionEvents_OnAttachmentNotifyReceivedEventHandler OnAttachmentNotifyReceived;
        public event _IPttSessionEvents_OnAttachmentReceivedEventHandler OnAttachmentReceived;
        public event _IPttSessionEvents_OnAttachmentChangedEventHandler OnAttachmentChanged;
        public event _IPttSessionEvents_OnAttachmentRemoveEventHandler OnAttachmentRemove;
        public event _IPttSessionEvents_OnGetConfAttachmentEventHandler OnGetConfAttachment;
        public event _IPttSessionEvents_OnCallStateChangedEventHandler OnCallStateChanged;
        public event _IPttSessionEvents_OnInviteUsersCnfEventHandler OnInviteUsersCnf;
        public event _IPttSessionEvents_OnParticipantListChangedEventHandler OnParticipantListChanged;

        public string Id { get { throw NotYet(); } }
        public string Originator { get { throw NotYet(); } }
        public string SessionName { get { throw NotYet(); } set { throw NotYet(); } }
        public int ParticipantsInCall { get { throw NotYet(); } }

        public void AddUserToInvitedList(string aPttAddr) { throw NotYet(); }
        public void ResetInvitedList() { throw NotYet(); }
        public void TBRequest() { throw NotYet(); }
        public void TBRelease() { throw NotYet(); }
        public void LeaveSession() { throw NotYet(); }
        public void SendChatMsg(string aMessage) { throw NotYet(); }
        public void SendPicture(Array aData) { throw NotYet(); }
        public void MuteSound(bool aMuteOn) { throw NotYet(); }
        public void AcceptInvite(bool aAccept, ESessionLeaveCausality aCausality) { throw NotYet(); }
        public void InviteUsers() { throw NotYet(); }
        public void SetSessionActive(bool aActivate) { throw NotYet(); }
        public void SendXForm(Array aData, string aName) { throw NotYet(); }
        public void SendConfAttachment(Array aAttachmentList) { throw NotYet(); }
        public void DownloadConfAttachment(uint aAttachmentId, string aAttachmentPath) { throw NotYet(); }
        public void DeleteConfAttachment(uint aAttachmentId) { throw NotYet(); }
        public void GetConfAttachment(uint aAttachmentId) { throw NotYet(); }
        public void InviteUsers(EInviteType aInviteType) { throw NotYet(); }
        public void CallAnswer() { throw NotYet(); }
        public void CallHangup() { throw NotYet(); }
        public void Retry() { throw NotYet(); }
        public void Leave() { throw NotYet(); }
    }
}
