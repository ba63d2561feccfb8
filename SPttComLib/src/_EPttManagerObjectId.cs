/*
 * Numeric IDs for the main manager object and for each service object, running from 0 to 69 with
 * no gaps.
 */
namespace SPttComLib {
    public enum _EPttManagerObjectId : int {
        /// <summary>
        /// Zero is the main manager object, and every service ID lies above it.
        /// </summary>
        ePttManagerMainObjectId = 0,
        /// <summary>
        /// IDs 1 to 5 are the client invite services, one for each session kind: ad hoc voice, ad
        /// hoc chat, chat room, standard call and high security call.
        /// </summary>
        ePttClientInviteServiceAdHocVoiceObjectId = 1,
        ePttClientInviteServiceAdHocChatObjectId = 2,
        ePttClientInviteServiceChatRoomObjectId = 3,
        ePttClientInviteServiceCallStandardObjectId = 4,
        ePttClientInviteServiceCallHighSecurityObjectId = 5,
        ePttDeregisterServiceObjectId = 6,
        ePttDeviceInitServiceObjectId = 7,
        ePttGetContactsServiceObjectId = 8,
        ePttGetSessionsServiceObjectId = 9,
        ePttSendDataMTSServiceObjectId = 10,
        ePttSendDataSTMServiceObjectId = 11,
        ePttSendTextMsgServiceObjectId = 12,
        ePttServerInviteServiceObjectId = 13,
        ePttStatusChangedServiceObjectId = 14,
        /// <summary>
        /// IDs 15 to 18 are the TB services: assigned, released, release and request.
        /// </summary>
        ePttTBAssignedServiceObjectId = 15,
        ePttTBReleasedServiceObjectId = 16,
        ePttTBReleaseServiceObjectId = 17,
        ePttTBRequestServiceObjectId = 18,
        ePttUserJoinedServiceObjectId = 19,
        ePttUserLeaveServiceObjectId = 20,
        ePttUserLeavedServiceObjectId = 21,
        ePttChangePasswordServiceObjectId = 22,
        ePttStopPttServiceObjectId = 23,
        ePttSetActiveSessionServiceObjectId = 24,
        ePttSessionStatusChangedServiceObjectId = 25,
        ePttSetPresenceStatusServiceObjectId = 26,
        ePttLoginServiceProtocolObjectId = 27,
        ePttChagePinServiceObjectId = 28,
        ePttGetAddressServiceObjectId = 29,
        ePttSendXformServiceObjectId = 30,
        /// <summary>
        /// IDs 31 to 38 are offline message services: send, receive, get, delete, status report,
        /// read, send unsent and security init.
        /// </summary>
        ePttSendOffMsgServiceObjectId = 31,
        ePttReceiveOffMsgServiceObjectId = 32,
        ePttGetOffMsgServiceObjectId = 33,
        ePttDeleteMsgServiceObjectId = 34,
        ePttStatusReportOffMsgStMIndServiceObjectId = 35,
        ePttReadOffMsgServiceObjectId = 36,
        ePttSendUnsendOffMsgServiceObjectId = 37,
        ePttInitOffMsgSecurityServiceObjectId = 38,
        ePttAppExImportTokenServiceObjectId = 39,
        ePttAppExDeleteTokenServiceObjectId = 40,
        ePttAppExExportTokenServiceObjectId = 41,
        ePttGpsDeviceObjectId = 42,
        ePttVerifySignOffMsgServiceObjectId = 43,
        ePttUpdateCrlIndServiceObjectId = 44,
        ePttGetCertificateByMsgIdServiceObjectId = 45,
        ePttGetCertificateByRIDServiceObjectId = 46,
        /// <summary>
        /// IDs 47 to 57 include the attachment upload, download and delete services, and several of
        /// these names lack the ePtt prefix.
        /// </summary>
        eSubscribeToNotificationsServiceObjectId = 47,
        eUploadAttachmentServiceObjectId = 48,
        eDownloadAttachmentServiceObjectId = 49,
        eDeleteAttachmentServiceObjectId = 50,
        ePttDownloadAttachmentServiceObjectId = 51,
        ePttDeleteUnsendOffMsgServiceObjectId = 52,
        ePttCheckConnectionServiceObjectId = 53,
        eUploadConfAttachmentServiceObjectId = 54,
        ePttClientInviteServiceConfChatObjectId = 55,
        ePttDownloadConfAttachmentServiceObjectId = 56,
        ePttDeleteConfAttachmentServiceObjectId = 57,
        /// <summary>
        /// IDs 58 to 61 handle missed events: the event itself, fetching, marking as read and
        /// clearing.
        /// </summary>
        ePttMissedEventServiceObjectId = 58,
        ePttGetMissedEventsServiceObjectId = 59,
        ePttSetReadMissedEventServiceObjectId = 60,
        ePttClearMissedEventsServiceObjectId = 61,
        ePttRtpConnectionLostServiceObjectId = 62,
        ePttSendUnsendSetAsReadServiceObjectId = 63,
        ePttTestMethodServiceObjectId = 64,
        /// <summary>
        /// IDs 65 to 67 end in ServiceId rather than ServiceObjectId, while 68 and 69 return to
        /// ServiceObjectId.
        /// </summary>
        ePttChangeSharedKeyServiceId = 65,
        ePttDeregisterByServerServiceId = 66,
        ePttUserPreferencesMtSReqServiceId = 67,
        ePttRegisterPushIdServiceObjectId = 68,
        /// <summary>
        /// ePttLastServiceObjectId at 69 is the highest value, one above the final service ID, so a
        /// loop bounded exclusively by it covers 0 to 68.
        /// </summary>
        ePttLastServiceObjectId = 69,
    }
}
