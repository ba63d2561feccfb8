/*
 * Declares the integer codes and the change-PIN object that managed code shares with a COM
 * component. Each enum carries a Guid for its type-library entry, and each member's numeric value
 * is what crosses the boundary. Members without an explicit value take the previous value plus
 * one, so inserting one in the middle renumbers every member after it. Many causality enums keep a
 * low block counted from 0 and further blocks that restart at fixed bases such as 1000, 2000 or
 * 3000. The closing interface, class and co-class interface follow the runtime's COM import
 * pattern. Warning 1591, about public members without XML comments, is off for the file and
 * restored at its end.
 */
#pragma warning disable 1591

namespace SPttComLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("B78A8688-B652-4500-984A-945A7C3CBC49")]
    public enum EAnswerFlags
    {
        /// <summary>
        /// Values run 0, 1, 2 and then 3. The explicit 0x3 equals what auto-numbering would give,
        /// and it is also eAFAutoAnswer | eAFManualAnswer. No Flags attribute is declared, so
        /// ToString on 3 prints eAFAutoHang.
        /// </summary>
        eAFUnknown,
        eAFAutoAnswer,
        eAFManualAnswer,
        eAFAutoHang = 0x3
    }

    [Guid("022A2046-FE54-440C-96C4-F368378618F9")]
    public enum EAttachmentFailedCausality
    {
        /// <summary>
        /// The low block is counted up from this 0, so eQuotaReachedOnUserEAFC ends it at 6.
        /// </summary>
        eUnknownEAFC = 0,
        eInvalidFileIdEAFC,
        eInvalidBlockIndexEAFC,
        eStorageErrorEAFC,
        eQuotaReachedUnknownEAFC,
        eQuotaReachedOnServerEAFC,
        eQuotaReachedOnUserEAFC,
        /// <summary>
        /// A second block restarts at 0x3E8 (1000), so eSecurityFailedEAFC is 1001 and
        /// eCannotOpenOutputFileEAFC is 1002. Values 7 to 999 name no member.
        /// </summary>
        eCannotOpenInputFileEAFC = 0x3E8,
        eSecurityFailedEAFC,
        eCannotOpenOutputFileEAFC
    }

    [Guid("CAF9130E-5443-48F8-86BB-CA20069222F3")]
    public enum EAttachmentState
    {
        /// <summary>
        /// Numbered 0 through 9 in declaration order. eUploadCanceledAS at 9 has no download
        /// counterpart.
        /// </summary>
        eIdleAS = 0,
        eUploadQueuedAS,
        eDownloadQueuedAS,
        eUploadingAS,
        eDownloadingAS,
        eUploadCompleteAS,
        eDownloadCompleteAS,
        eUploadFailedAS,
        eDownloadFailedAS,
        eUploadCanceledAS
    }

    [Guid("BA144AF3-1831-410D-AF49-983C198DF441")]
    public enum EBckgModeNtfCausality
    {
        /// <summary>
        /// eUnknownBMNC is 0 and the others are single bits 1, 2, 4 and 8, so several can be ORed
        /// into one value. For example, eDownldFileInProgressBMNC | eSendingMsgInProgressBMNC gives
        /// 1 | 4 = 5. With no Flags attribute, ToString on 5 prints the number.
        /// </summary>
        eUnknownBMNC = 0,
        eDownldFileInProgressBMNC = 1,
        eUploadFileInProgressBMNC = 2,
        eSendingMsgInProgressBMNC = 4,
        ePttServiceInProgressBMNC = 8
    }

    [Guid("FE2C71CE-2A87-486C-B9B6-7718F48CA5AD")]
    public enum EBckgModeNtfResult
    {
        eUnknownBMNR,
        eCompletedBMNR,
        eNotCompletedBMNR
    }

    [Guid("DDF32ABD-9D4D-4D91-A869-B2A170A56369")]
    public enum ECardStatus
    {
        eCardStatusUnknown,
        eCardStatusInserted,
        eCardStatusRemoved
    }

    [Guid("0F6F660E-1100-4B72-928E-398774FC4245")]
    public enum EChangePasswordCnfCausality
    {
        eUnknownCHPCC,
        ePasswordNotCorrect,
        eUnableSetPassword,
        ePasswordPolicyNotMet,
        /// <summary>
        /// Jumps from 3 to 0x3E8 (1000), the base that several other causality enums here use for
        /// their second block.
        /// </summary>
        eChangePasswordOperationNotAllowed = 0x3E8
    }

    [Guid("8B020317-4A07-4CFE-B1A2-545DB211A082")]
    public enum EChangePasswordCnfResults
    {
        /// <summary>
        /// Like most Results enums in this file, 0 is the unknown value, 1 the Ok value and 2 the
        /// Failed value.
        /// </summary>
        eUnknownCHPCR,
        eOkCHPCR,
        eFailedCHPCR
    }

    [Guid("FB598DB6-5C88-4345-8636-87EC280BE6E4")]
    public enum EChangePinCnfCausality
    {
        /// <summary>
        /// Numbered 0 through 5. eChangePinNotAllowed stays in the low block at 5 rather than
        /// sitting at 1000 as the not-allowed codes of several other causality enums do.
        /// </summary>
        eChangePinUnknownCausality = 0,
        eChangePinGeneralError,
        eChangePinErrCardLock,
        eChangePinErrBadPin,
        eChangePinErrCardError,
        eChangePinNotAllowed
    }

    [Guid("D3235CF0-828D-40B6-BF28-0B8DE35F8B3A")]
    public enum EChangePinCnfResult
    {
        eChangePinUnknownResult,
        eChangePinOk,
        eChangePinFailed
    }

    [Guid("EC8F86F9-DB10-4BB2-8E4D-A1C744A8C90E")]
    public enum EClientInviteCnfCausality
    {
        /// <summary>
        /// The low block runs from 0 here to eNotFullDuplexSession at 16. The two explicit members
        /// at the end therefore take 17 and 18 without colliding with anything.
        /// </summary>
        eUnknownCICC = 0,
        eSessionNotExist,
        eUserNotInSession,
        eNoOneToInvite,
        eIncorrectChatroomName,
        eServerError,
        eOnly2UsersForFd,
        eInvitedUserAlreadyInFd,
        eInviteToFdNotSupported,
        eUnableToInviteChatroom,
        eUnknownSessionType,
        eInviteToChatroomNotSupported,
        eAlreadyInvitedForThisSession,
        eUserCertificateNotAvailable,
        eUsersInSessionLimitReached,
        eHostOnlyInvite,
        eNotFullDuplexSession,
        /// <summary>
        /// Restarts at 1000, so the four members through eNoConnectionCICC are 1000 to 1003. The
        /// members declared after them have explicit values and do not continue this count.
        /// </summary>
        eOperationNotAllowedCICC = 0x3E8,
        eTeamTalkErrUnknownUserOrGroupName,
        eTimerExpiredCICC,
        eNoConnectionCICC,
        /// <summary>
        /// Named as the client names them; no member above means them.
        /// </summary>
        eCLIENT_INVITE_CNF_YOU_ARE_IN_CONF = 17,
        eCLIENT_INVITE_CNF_JOIN_NO_CONF = 18
    }

    [Guid("6BE15C7A-5B6C-411C-8A1D-F1D50945B283")]
    public enum EClientInviteCnfResults
    {
        eUnknownCICR,
        eOkCICR,
        eFailedCICR
    }

    [Guid("0AF77DA9-3E12-4578-8E18-B3D7C1CE47DD")]
    public enum EClientType
    {
        eCtUnknown,
        /// <summary>
        /// eCtMin is 1 by auto-numbering and eCtWin32 is set to the same 1, so both names denote
        /// one value. Enum.GetName or ToString on 1 can return either name.
        /// </summary>
        eCtMin,
        eCtWin32 = 1,
        eCtWindowsMobile,
        eCtSymbian,
        eCtAndroid,
        eCtiPhone,
        cCtBlackBerry,
        /// <summary>
        /// eCtMax is reset to 5, the value of eCtiPhone, so cCtBlackBerry at 6, Psp at 7 and Other
        /// at 8 all lie above it. A range test from eCtMin to eCtMax admits only 1 to 5.
        /// </summary>
        eCtMax = 5,
        /// <summary>
        /// Named as the client names them; no member above means them.
        /// </summary>
        Psp = 7,
        Other = 8
    }

    [Guid("9A9B1BF8-39ED-4BE6-8A0D-9DA88847910E")]
    public enum EConnectionState
    {
        eUnknownCS,
        eDisconnectedCS,
        eGettingContactsCS,
        eStartingShortReconnectCS,
        eStartingLongReconnectCS,
        eReconnectUnableToConnectCS,
        eReconnectConnectedCS,
        eServerNotReachableCS,
        eRegisterReconnectFailedCS
    }

    [Guid("7FF54F27-41DE-4E98-B723-E36D5C33232A")]
    public enum EConnectionStatusTypes
    {
        eUnknownCST,
        eOnline,
        eOffline,
        eReconnecting,
        eConnectionLost
    }

    [Guid("96F4F9F4-EA1C-48BA-B3D0-8D6E3B1F9879")]
    public enum EControlType
    {
        /// <summary>
        /// There is no unknown member: the types are numbered 0 to 10 from here. As a result, a
        /// default-initialized EControlType reads as eMSCCardPermitted.
        /// </summary>
        eMSCCardPermitted,
        eConfVoicePermitted,
        eConfChatPermitted,
        eConfChatFileTransferPermitted,
        eCallPermitted,
        eOffMsgPermitted,
        eOffMsgFileTransferPermitted,
        eSetPresenceStatusPermitted,
        eGpsPermitted,
        eXformTransferPermitted,
        eLifespanValuesPermitted,
        /// <summary>
        /// eControlTypeLast is 11, equal to the number of members before it, so it can serve as a
        /// count or array length for this enum. Adding a member ahead of it raises that value.
        /// </summary>
        eControlTypeLast
    }

    [Guid("312EDDDA-6100-430B-A152-0FB08506A402")]
    public enum EDeleteOffMsgCnfCause
    {
        eUnknownDMCC = 0,
        eWrongIdDMCC,
        eUnableToDeleteDMCC,
        eOperationNotAllowedDMCC = 0x3E8
    }

    [Guid("4E25D321-8926-4F16-AC34-56C6270AE75A")]
    public enum EDeleteOffMsgCnfResult
    {
        eUnknownDMCR,
        eOkDMCR,
        eFailedDMCR,
        /// <summary>
        /// A fourth result value, 3, which the other Results enums here do not have.
        /// </summary>
        eExpiredOnServerDMCR
    }

    [Guid("32B09267-E03F-43D5-A141-AC5448FD58D9")]
    public enum EDeregisterByServerReqReason
    {
        eUnknownDBSRR = 0,
        eLoginTimeoutExpiredDBSRR,
        eTrialExpiredDBSRR,
        eNewRegistrationFromDifferentLocationDBSRR,
        eSupportedFeaturesLimitReachedDBSRR,
        eDeregisterByOperatorDBSRR,
        eServerAlreadyWaitingForCryptoReadyCnfDBSRR,
        eRegisteredUserLimitReachedDBSRR,
        /// <summary>
        /// The implicit members end here at 8. The explicit 9, 10 and 11 that follow continue the
        /// same sequence with no gap.
        /// </summary>
        eNoDataForReconnectDBSRR,
        /// <summary>
        /// Named as the client names them; no member above means them.
        /// </summary>
        eConnectionLimitReached = 9,
        eLockedByAnotherOperator = 10,
        eInternalError = 11
    }

    [Guid("C6C9B40E-B449-47E0-9CF5-B5B4FF9716C2")]
    public enum EExtendedUserDataTypes
    {
        eEudtUnknown = 0,
        eEudtGsmNumber,
        eEudtSmsNotified
    }

    [Guid("257A5ED7-4172-4216-A9C8-F7DEDB20F672")]
    public enum EGetAddressCnfCausality
    {
        eGetAddressCnfUnknownCausality = 0,
        eGetAddressCnfGeneralError,
        eGetAddressCnfNotAllowed,
        eGetAddressCnfBadCertificate,
        eGetAddressCnfCardNotPresent
    }

    [Guid("395E8AFA-C80E-4C54-8E27-D178E86E5B08")]
    public enum EGetAddressCnfResult
    {
        eGetAddressCnfUnknownResult,
        eGetAddressOk,
        eGetAddressFailed
    }

    [Guid("6D1A8702-05D3-41BE-BBC9-A585E93B6023")]
    public enum ELoginMethodType
    {
        eUnknownLMT,
        ePasswordLMT,
        eCertificateLMT
    }

    [Guid("FBEC2B71-6E32-4AA3-BCF3-497EAB9DDE8A")]
    public enum ELoginProtocolCausality
    {
        /// <summary>
        /// The first block runs 0 to 15. eNoErrorLPC is 12, not 0, so a zero value means
        /// eUnknownLPC.
        /// </summary>
        eUnknownLPC = 0,
        eWrongCredentialsLPC,
        eUserNameAsGroupLPC,
        eConflictDataLPC,
        eLockedLPC,
        eLoginDataProcessingErrorLPC,
        eLoginTimeoutExpiredLPC,
        eTrialExpiredLPC,
        eNotValidYetLPC,
        eNoConnectionForUserLPC,
        eUnknownLoginMethodLPC,
        eNoLoginDataLPC,
        eNoErrorLPC,
        eGeneralLPC,
        eNewRegistrationFromDifferentLocationLPC,
        eUnsupportedProtocolVersionLPC,
        /// <summary>
        /// A second block from 0x3E8: eSipDisconnectedLPC is 1000 and eInavlidAddressFormatLPC is
        /// 1004.
        /// </summary>
        eSipDisconnectedLPC = 0x3E8,
        eNotAlowedLPC,
        eInvalidServerCertLPC,
        eServiceCanceledByUserLPC,
        eInavlidAddressFormatLPC,
        /// <summary>
        /// A third block from 0x7D0, running 2000 through 2004.
        /// </summary>
        eLoginProtocolErrorLPC = 0x7D0,
        eLoginResultCertificateServerLPC,
        eLoginResultBadUserNameOrPasswordLPC,
        eLoginResultBadUserCertificateLPC,
        eLoginResultLockedByOperatorLPC,
        /// <summary>
        /// A fourth block from 0xBB8, so eAppErrCardLockLPC is 3000 and eAppErrCardErrorLPC is
        /// 3001.
        /// </summary>
        eAppErrCardLockLPC = 0xBB8,
        eAppErrCardErrorLPC
    }

    [Guid("BB54E207-B45A-48FD-8F5D-E27FCE935FF4")]
    public enum ELoginProtocolResult
    {
        eUnknownLPR,
        eOkLPR,
        eFailedLPR
    }

    [Guid("537DC438-2990-47FD-AF6F-D6EDD8DA8D4F")]
    public enum EMissedEventType
    {
        eUnknownMIET = 0,
        eMissedCallMIET,
        eMissedConversationMIET,
        eDeletedOffMsgExpiredMIET,
        eMissedOffMsgNoTokenMIET
    }

    [Guid("25FA665F-7C5E-405D-9985-029616389558")]
    public enum EOffMsgSec
    {
        eOffMsgSecNone = 0,
        eOffMsgSecMissingRemoteCert = 1,
        eOffMsgSecInvalidRemoteCert = 2,
        eOffMsgSecDecryptFailed = 3,
        /// <summary>
        /// eOffMsgSecLast is 4, yet the explicit members after it take 5, 6 and 7. Last is
        /// therefore not the largest value and does not bound the whole enum.
        /// </summary>
        eOffMsgSecLast = 4,
        /// <summary>
        /// Named as the client names them; no member above means them.
        /// </summary>
        ESigned = 5,
        smsUnknownSecurityWithConfidentialContent = 6,
        smsUnknownSecurityWithNotConfidentialContent = 7
    }

    [Guid("A3AD230C-7BA2-44FF-AAB7-5ACA205E16C7")]
    public enum EOffMsgSignStatus
    {
        /// <summary>
        /// The implicit values run 0 to 6 and end at eOffMsgSignedCannotValidate. The explicit
        /// members below start at 7 and continue without a gap.
        /// </summary>
        eOffMsgSignedStatusUnknown = 0,
        eOffMsgNotSigned,
        eOffMsgSignedValidActualCrl,
        eOffMsgSignedValidConfirmedCrl,
        eOffMsgSignedInvalid,
        eOffMsgSignedIncompleteValidation,
        eOffMsgSignedCannotValidate,
        /// <summary>
        /// Named as the client names them; no member above means them.
        /// </summary>
        ENotExists = 7,
        ENotVerified = 8,
        EVerifyError = 9,
        EExpired = 10
    }

    [Guid("61BA4C9D-20C1-48A3-A450-C79611CB0836")]
    public enum EOffMsgStatus
    {
        eOffMsgStatusNone = 0,
        eNotifyDelivery,
        eNotifyRead,
        /// <summary>
        /// eNotifyDelivery is 1 and eNotifyRead is 2. This member, reached by auto-numbering as 3,
        /// equals their bitwise OR, so masking with it keeps both bits.
        /// </summary>
        eOffMsgStatusMaskAll
    }

    [Guid("6428EA2C-6C8B-4687-BAF0-0FF70B4A5046")]
    public enum EOffMsgType
    {
        eOffMsgUnknown = 0,
        eOffMsgInbox = 1,
        eOffMsgOutbox = 2,
        /// <summary>
        /// The values are not in declaration order: 0, 1, 2 and 6 here, then 0x1000 (4096) and
        /// 4097, then 3 and 4098. Sorted by value, InMessageError falls between eOffMsgOutbox and
        /// this member.
        /// </summary>
        eOffMsgOutboxUnableToSend = 6,
        eOffMsgUnsend = 0x1000,
        /// <summary>
        /// Counts on from 0x1000 to 4097. EUnsendInProgress at 4098 continues that sequence.
        /// </summary>
        eOffMsgUnsendFailed,
        /// <summary>
        /// Named as the client names them; no member above means them.
        /// </summary>
        InMessageError = 3,
        EUnsendInProgress = 4098
    }

    [Guid("BD4687E9-74F5-48BA-89ED-955D9A9F5E20")]
    public enum EOffMsgsTokenState
    {
        eUnknownOffMsgsTokenState = 0,
        eBadOrNoneOffMsgsToken,
        eNoOffMsgsTokenFound,
        eOffMsgsTokenPwdFailed,
        eGeneralOffMsgsTokenErr,
        eValidCertPath,
        eUnknownCrlBeforeValidity,
        eUnknownCrlAfterUpdate,
        eUnknownInvalidCRL,
        eUnknownMissingCert,
        eUnknownMissingCrl,
        eInvalidBeforeValid,
        eInvalidAfterValid,
        eInvalidCertPath,
        eTimerInitOffMsgsSecurityExpired,
        eTimerInitOffMsgsSecurityCanceled,
        eOffMsgsStartGenerateKey,
        eOffMsgsWaitForPkcsRsp,
        eOperationNotAllowed,
        eOffMsgsTokenReady,
        eOffMsgsTokenImportedSucc,
        eOffMsgsTokenImportError,
        eOffMsgsTokenDeleteSucc,
        eOffMsgsTokenDeleteError,
        eOffMsgsTokenExportedSucc,
        eOffMsgsTokenExportError,
        eOffMsgsTokenEnterPwd,
        eOffMsgsHwTokenNotFound,
        eOffMsgsHwTokenEnterPin,
        eOffMsgsHwTokenBadPin,
        eOffMsgsHwTokenCardLocked,
        eCaCommunicationProblem,
        /// <summary>
        /// The implicit values run 0 to 32 and end here. The explicit 33 to 44 that follow sit
        /// above this member, so it is not the maximum.
        /// </summary>
        eOffMsgsTokenStateLast,
        /// <summary>
        /// Named as the client names them; no member above means them.
        /// </summary>
        EOMTS_TokenImportReading = 33,
        EOMTS_CertInvalidated = 34,
        EOMTS_UnSupportedAlgorithm = 35,
        EOMTS_CertificateRevoked = 36,
        EOMTS_OcspNotAvaliable = 37,
        EOMTS_OthersCertError = 38,
        EOMTS_ValidationIncomplite = 39,
        EOMTS_AnErrorOnCADebugging = 40,
        EOMTS_CADebuggingFinish = 41,
        EOMTS_DebugingWaiting = 42,
        EOMTS_NoError = 43,
        EOMTS_ToResertCardClicked = 44
    }

    [Guid("72EC98B6-0C18-47D5-84CC-3A65CE7F0015")]
    public enum EOffMsgsTokenType
    {
        eUnknownOffMsgsTokenType = 0,
        eSwOffMsgTokenType = 1,
        eHwOffMsgTokenType = 2
    }

    [Guid("907893CA-36AB-4FD1-B619-CEF8A6C0B459")]
    public enum EPresenceStatusTypes
    {
        eUnknownPST,
        eOnlinePST,
        eAwayPST,
        eDontDisturbPST,
        eInvisiblePST,
        /// <summary>
        /// Named as the client names it; no member above means it.
        /// </summary>
        PresenceStatusOffline = 5
    }

    [Guid("758D64FA-C7DA-4A53-9532-8AD8D57388D4")]
    public enum EPttContactType
    {
        /// <summary>
        /// There is no unknown member: ePttGroup is 0, so a default-initialized value reads as
        /// ePttGroup. eUser and eChatRoom follow as 1 and 2.
        /// </summary>
        ePttGroup,
        ePttUser,
        ePttChatRoom,
        ePttContactTypeLast
    }

    [Guid("3114AF86-76C8-4907-8256-A512D2A85626")]
    public enum EPttManagerObjectId
    {
        /// <summary>
        /// Every member is implicit, 0 through 69, so each id is fixed only by its position in this
        /// list.
        /// </summary>
        ePttManagerMainObjectId,
        ePttClientInviteServiceAdHocVoiceObjectId,
        ePttClientInviteServiceAdHocChatObjectId,
        ePttClientInviteServiceChatRoomObjectId,
        ePttClientInviteServiceCallStandardObjectId,
        ePttClientInviteServiceCallHighSecurityObjectId,
        ePttDeregisterServiceObjectId,
        ePttDeviceInitServiceObjectId,
        ePttGetContactsServiceObjectId,
        ePttGetSessionsServiceObjectId,
        ePttSendDataMTSServiceObjectId,
        ePttSendDataSTMServiceObjectId,
        ePttSendTextMsgServiceObjectId,
        ePttServerInviteServiceObjectId,
        ePttStatusChangedServiceObjectId,
        ePttTBAssignedServiceObjectId,
        ePttTBReleasedServiceObjectId,
        ePttTBReleaseServiceObjectId,
        ePttTBRequestServiceObjectId,
        ePttUserJoinedServiceObjectId,
        ePttUserLeaveServiceObjectId,
        ePttUserLeavedServiceObjectId,
        ePttChangePasswordServiceObjectId,
        ePttStopPttServiceObjectId,
        ePttSetActiveSessionServiceObjectId,
        ePttSessionStatusChangedServiceObjectId,
        ePttSetPresenceStatusServiceObjectId,
        ePttLoginServiceProtocolObjectId,
        ePttChagePinServiceObjectId,
        ePttGetAddressServiceObjectId,
        ePttSendXformServiceObjectId,
        ePttSendOffMsgServiceObjectId,
        ePttReceiveOffMsgServiceObjectId,
        ePttGetOffMsgServiceObjectId,
        ePttDeleteMsgServiceObjectId,
        ePttStatusReportOffMsgStMIndServiceObjectId,
        ePttReadOffMsgServiceObjectId,
        ePttSendUnsendOffMsgServiceObjectId,
        ePttInitOffMsgSecurityServiceObjectId,
        ePttAppExImportTokenServiceObjectId,
        ePttAppExDeleteTokenServiceObjectId,
        ePttAppExExportTokenServiceObjectId,
        ePttGpsDeviceObjectId,
        ePttVerifySignOffMsgServiceObjectId,
        ePttUpdateCrlIndServiceObjectId,
        ePttGetCertificateByMsgIdServiceObjectId,
        ePttGetCertificateByRIDServiceObjectId,
        eSubscribeToNotificationsServiceObjectId,
        eUploadAttachmentServiceObjectId,
        eDownloadAttachmentServiceObjectId,
        eDeleteAttachmentServiceObjectId,
        ePttDownloadAttachmentServiceObjectId,
        ePttDeleteUnsendOffMsgServiceObjectId,
        ePttCheckConnectionServiceObjectId,
        eUploadConfAttachmentServiceObjectId,
        ePttClientInviteServiceConfChatObjectId,
        ePttDownloadConfAttachmentServiceObjectId,
        ePttDeleteConfAttachmentServiceObjectId,
        ePttMissedEventServiceObjectId,
        ePttGetMissedEventsServiceObjectId,
        ePttSetReadMissedEventServiceObjectId,
        ePttClearMissedEventsServiceObjectId,
        ePttRtpConnectionLostServiceObjectId,
        ePttSendUnsendSetAsReadServiceObjectId,
        ePttTestMethodServiceObjectId,
        ePttChangeSharedKeyServiceId,
        ePttDeregisterByServerServiceId,
        ePttUserPreferencesMtSReqServiceId,
        ePttRegisterPushIdServiceObjectId,
        /// <summary>
        /// Equals 69, the number of ids before it. It shifts if an id is added ahead of it.
        /// </summary>
        ePttLastServiceObjectId
    }

    [Guid("192FCCCF-E1AA-4D04-8E5E-D77A5776FC7E")]
    public enum EReservedCertificateID
    {
        eLastServerCertificate = 0,
        eUserCryptCertificate = 1,
        eUserSignCertificate = 2
    }

    [Guid("B50BC2E7-63D7-44DD-BCE2-8A97E56D6D5F")]
    public enum ESendOffMsgCnfCausality
    {
        eUnknownSOMC = 0,
        eOfflineMessageIdNotFoundSOMC = 1,
        eIncorrectFileIdSOMC = 2,
        eFileIdNotFoundSOMC = 3,
        eFileNotUploadedCompletlySOMC = 4,
        eStorageErrorSOMC = 5,
        /// <summary>
        /// The low block 0 to 5 is numbered explicitly. eOperationNotAllowedSOMC alone sits at
        /// 0x3E8 (1000).
        /// </summary>
        eOperationNotAllowedSOMC = 0x3E8
    }

    [Guid("90E3DB97-0324-46F3-9C75-5FBC31B6E0E6")]
    public enum ESendOffMsgCnfResults
    {
        eUnknownSOMR,
        eOkSOMR,
        eFailedSOMR
    }

    [Guid("38313D46-0EE9-4F60-8803-0C92A210FE9B")]
    public enum ESessionLeaveCausality
    {
        eUnknownSLC = 0,
        eUserLeftSessionSLC,
        eRejectedByUserSLC,
        eNotReadyYetSLC,
        eNoSoundDeviceAvailableSLC,
        eNoAnswerFromUserSLC,
        eOperationNotAllowedSLC,
        eUnsupportedCodecSLC,
        ePowerUserLeftSLC,
        eNoIncomingDataSLC,
        eBadQualitySLC,
        eAlreadyInAnotherCallSLC,
        /// <summary>
        /// The low block ends at eAlreadyInAnotherCallSLC = 11. The second block starts at 0x3E9
        /// (1001), not 1000, and eNoAnswerFromUserServerTimeoutSLC follows at 1002.
        /// </summary>
        eNoAnswerFromUserRingingTimeoutSLC = 0x3E9,
        eNoAnswerFromUserServerTimeoutSLC
    }

    [Guid("FA5154E6-F7CB-4900-8AA0-7C150407B79E")]
    public enum ESessionTypes
    {
        /// <summary>
        /// Numbered 0 to 5 in declaration order. eSTConfChat is 5, after the two call types.
        /// </summary>
        eSTUnknown,
        eSTConfVoice,
        eSTConfChatRoom,
        eSTCallStd,
        eSTCallHiSec,
        eSTConfChat
    }

    [Guid("FD19CC8E-6B1E-4EF6-BD78-2FAC02123B38")]
    public enum ESetActiveSessionCnfCausality
    {
        eUnknownSASCC = 0,
        eNotInSessionSASC,
        eActivateFdNotSupported,
        eDeactivateFdNotSupported,
        eSessionNotExistSASCC,
        eUnsupportedCodecSASCC,
        /// <summary>
        /// eSetActiveSessionOperationNotAllowed is 1000 and eSetActiveSessionTimerExpired is 1001.
        /// eCodecBase stands apart at 0x2710, which is 10000.
        /// </summary>
        eSetActiveSessionOperationNotAllowed = 0x3E8,
        eSetActiveSessionTimerExpired,
        eCodecBase = 0x2710
    }

    [Guid("B98F249F-C9E4-4B2E-AC15-BAFD9BB9AB2A")]
    public enum ESetActiveSessionCnfResults
    {
        eUnknownSASCR,
        eOkSASCR,
        eFailedSASCR
    }

    [Guid("8FB61329-7792-42D3-907C-740650EE7CBA")]
    public enum ESubscribeType
    {
        /// <summary>
        /// eAllST at 3 is the OR of eContactListChangeST (1) and eContactListStatusChangeST (2),
        /// with eNoneST at 0. The four values therefore cover every combination of those two bits.
        /// </summary>
        eNoneST = 0,
        eContactListChangeST = 1,
        eContactListStatusChangeST = 2,
        eAllST = 3
    }

    [Guid("81CDCFCF-F64B-424F-8776-E037EB58C8B5")]
    public enum ETbCnfCausality
    {
        /// <summary>
        /// The low block runs 0 to 5. Then eNoActiveSession is 1000, eOperationNotAllowedTCC is
        /// 1001 and eTbServiceTimerExpired is 1002.
        /// </summary>
        eUnknownTCC = 0,
        eAlreadyTalking,
        eNotUsingTbQueue,
        eOnlyOneUser,
        eModeratorNotSet,
        eIncorrectSession,
        eNoActiveSession = 0x3E8,
        eOperationNotAllowedTCC,
        eTbServiceTimerExpired
    }

    [Guid("DFF5484A-5A3D-444D-9E8A-6DEB79190E8A")]
    public enum ETbCnfResults
    {
        eUnknownTCR,
        eOkTCR,
        /// <summary>
        /// eInQueueTCR takes 2 and pushes eFailedTCR to 3. In the other Results enums here, the
        /// failed value is 2.
        /// </summary>
        eInQueueTCR,
        eFailedTCR
    }

    [Guid("FD2342AF-DA6B-4939-AFD8-FC505CFE157B")]
    public enum EUserAcceptCertWithPinIndCause
    {
        eUnknownUACWPC = 0,
        eNoneUACWPC,
        eBadPinUACWPC
    }

    [Guid("AC403F8D-E98A-4BCF-80C4-8AB1190E10CA")]
    public enum EUserSessionStatusTypes
    {
        /// <summary>
        /// The implicit values 0 to 4 fit in the low three bits. A value with the 8 bit added, such
        /// as eInSession | 8 = 10, still gives back 2 (eInSession) after masking with 7.
        /// </summary>
        eUSSTUnknown = 0,
        eInvitationPending,
        eInSession,
        eNotInSession,
        eUSSTConnectionLost,
        /// <summary>
        /// Named as the client names it; no member above means it. The client tests it with
        /// HasFlag, so it takes a bit that no member above uses.
        /// </summary>
        eUserSessionStatusTypeLeftAudioActive = 8
    }

    /// <summary>
    /// An interface derived straight from IUnknown with its own IID. Its methods are called through
    /// vtable slots that follow IUnknown's three, so the method order here must match the native
    /// interface.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("08B2E568-8E24-4769-BA84-66BAA5E2A731"), TypeLibType(0x10d0)]
    public interface CAppExChangePin
    {
        /// <summary>
        /// Passes the old and new PIN as BSTRs along with the aChangeByPuk flag. With no MarshalAs,
        /// a bool on a COM interface method is marshaled as VARIANT_BOOL. A failing HRESULT
        /// surfaces as an exception because PreserveSig is not set.
        /// </summary>
        [DispId(1)]
        void Set([In, MarshalAs(UnmanagedType.BStr)] string aOldPin, [In, MarshalAs(UnmanagedType.BStr)] string aNewPin, [In] bool aChangeByPuk);
    }

    /// <summary>
    /// A ComImport class whose Guid is the CLSID the runtime uses to create the COM object when
    /// this class is instantiated. ClassInterfaceType.None exposes no generated class interface, so
    /// calls go through CAppExChangePin or ICAppExChangePin.
    /// </summary>
    [ComImport, Guid("DF24ACA4-6D0E-4DEA-9A05-C92594918FCF"), TypeLibType(2), ClassInterface(ClassInterfaceType.None)]
    public class CAppExChangePinClass : CAppExChangePin, ICAppExChangePin
    {
        /// <summary>
        /// extern with InternalCall and no body: the runtime forwards the call to Set on the
        /// wrapped COM object through the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Set([In, MarshalAs(UnmanagedType.BStr)] string aOldPin, [In, MarshalAs(UnmanagedType.BStr)] string aNewPin, [In] bool aChangeByPuk);
    }

    /// <summary>
    /// CoClass names CAppExChangePinClass, so new ICAppExChangePin() compiles and creates that
    /// class. The empty body adds no members; Set is inherited from CAppExChangePin.
    /// </summary>
    [ComImport, CoClass(typeof(CAppExChangePinClass)), Guid("04F681DC-70DB-4567-8544-6AFBD01CEF16"), TypeLibType(2)]
    public interface ICAppExChangePin : CAppExChangePin
    {
    }
}

#pragma warning restore 1591
