/*
 * Declares the value types that a COM library exchanges with .NET code: call states, hangup
 * reasons, invite kinds, list changes, recent-item events, session kinds and the result and cause
 * of deleting a recent item. Each GUID-tagged enum has an underscore-prefixed twin with the same
 * numbers, apart from value 5 of EListChangeType, so a value can move between the two by an
 * integer cast without changing its meaning. The delegates at the end give the signatures of event
 * handlers. They take the GUID-tagged enums, COM interface pointers and BSTR strings as input-only
 * parameters, and two of them receive their items as a System.Array passed by reference.
 */
namespace SPttComLib
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// GuidAttribute pins the COM identifier of this enum instead of letting .NET derive one, so
    /// callers that look the type up by that GUID keep finding it only while the value stays
    /// unchanged.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("25844173-BC08-476A-A3D9-C356BBFF0E64")]
    public enum ECallState {
        
        /// <summary>
        /// Zero is the default of any enum, so a field or array slot of this type that was never
        /// set reads as the unknown state.
        /// </summary>
        eUnknownCallState = 0,
        
        eOutgoingBuildingCallState = 1,
        
        eOutgoingRingingCallState = 2,
        
        eOutgoingSecuringCallState = 3,
        
        eIncommingRingingCallState = 4,
        
        eIncommingSecuringCallState = 5,
        
        eInCallCallState = 6,
        
        eOnHoldCallState = 7,
        
        eNotInCallCallState = 8,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("2964A325-FB84-433E-AF86-C625C99E128D")]
    public enum EDeleteRecentItemCnfCausality {
        
        eUnknownDRICC = 0,
        
        /// <summary>
        /// The cause values are not contiguous, so code that maps causes must match 4096 exactly
        /// rather than expect a dense range after zero.
        /// </summary>
        eNoConnectionDRICC = 4096,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("59DCB50A-334B-41E2-BC91-438F5427C3DD")]
    public enum EDeleteRecentItemCnfResult {
        
        eUnknownDRICR = 0,
        
        eOkDRICR = 1,
        
        eFailedDRICR = 2,
    }
    
    /// <summary>
    /// After zero the members are single bits (1, 2, 4 up to 128), but the enum has no Flags
    /// attribute; a combined value such as eHangupHR | eBusyHR = 4 | 128 = 132 prints as 132 from
    /// ToString and fails an == test against either member, while a mask test like (value &amp;
    /// eBusyHR) != 0 still finds it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("43073DEE-4EEC-41BE-936F-68592430A6A6")]
    public enum EHangupReason {
        
        eUnknownHR = 0,
        
        eRejectHR = 1,
        
        eNoAnswerHR = 2,
        
        eHangupHR = 4,
        
        eNoSoundDeviceHR = 8,
        
        eCallEndedHR = 16,
        
        eSecuringTimedOutHR = 32,
        
        eFailedHR = 64,
        
        eBusyHR = 128,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("17A361FD-10F7-4441-84A6-C1B4078F8B79")]
    public enum EInviteType {
        
        eUnknownIT = 0,
        
        eNewConference = 1,
        
        eNewCall = 2,
        
        eJoinExistingCall = 3,
        
        eInviteToExistingCall = 4,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("904C39F6-497B-46A3-95AF-4F7B6AA01241")]
    public enum EListChangeType {
        
        eUnknownLCT = 0,
        
        eNewListLCT = 1,
        
        eAddedItemsLCT = 2,
        
        eRemovedItemsLCT = 3,
        
        eUpdatedItemsLCT = 4,
        
        /// <summary>
        /// Named as the client names it; no member above means it.
        /// </summary>
        eCHANGE_TYPE_IN_CALL_ITEMS_STATUS_CHANGE = 5,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("02DB4A27-0FF1-43F5-A903-668312B1B58A")]
    public enum ERecentEventType {
        
        eUnknownRET = 0,
        
        eIncomingRET = 1,
        
        eOutgoingRET = 2,
        
        eMissedCallRET = 3,
        
        eMissedMessageRET = 4,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("FA5154E6-F7CB-4900-8AA0-7C150407B79E")]
    public enum ESessionType {
        
        eSTUnknown = 0,
        
        eConferenceST = 1,
        
        eCallST = 2,
    }
    
    /// <summary>
    /// Carries no GuidAttribute and repeats the numbers of ECallState, so (ECallState)(int)x
    /// converts a value without changing its meaning.
    /// </summary>
    public enum _ECallState {
        
        eUnknownCallState = 0,
        
        eOutgoingBuildingCallState = 1,
        
        eOutgoingRingingCallState = 2,
        
        eOutgoingSecuringCallState = 3,
        
        eIncommingRingingCallState = 4,
        
        eIncommingSecuringCallState = 5,
        
        eInCallCallState = 6,
        
        eOnHoldCallState = 7,
        
        eNotInCallCallState = 8,
    }
    
    public enum _EDeleteRecentItemCnfCausality {
        
        eUnknownDRICC = 0,
        
        eNoConnectionDRICC = 4096,
    }
    
    public enum _EDeleteRecentItemCnfResult {
        
        eUnknownDRICR = 0,
        
        eOkDRICR = 1,
        
        eFailedDRICR = 2,
    }
    
    public enum _EHangupReason {
        
        eUnknownHR = 0,
        
        eRejectHR = 1,
        
        eNoAnswerHR = 2,
        
        eHangupHR = 4,
        
        eNoSoundDeviceHR = 8,
        
        eCallEndedHR = 16,
        
        eSecuringTimedOutHR = 32,
        
        eFailedHR = 64,
        
        eBusyHR = 128,
    }
    
    public enum _EInviteType {
        
        eUnknownIT = 0,
        
        eNewConference = 1,
        
        eNewCall = 2,
        
        eJoinExistingCall = 3,
        
        eInviteToExistingCall = 4,
    }
    
    /// <summary>
    /// Ends at 4, so casting EListChangeType value 5 to this type gives a value with no named
    /// member, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum _EListChangeType {
        
        eUnknownLCT = 0,
        
        eNewListLCT = 1,
        
        eAddedItemsLCT = 2,
        
        eRemovedItemsLCT = 3,
        
        eUpdatedItemsLCT = 4,
    }
    
    public enum _ERecentEventType {
        
        eUnknownRET = 0,
        
        eIncomingRET = 1,
        
        eOutgoingRET = 2,
        
        eMissedCallRET = 3,
        
        eMissedMessageRET = 4,
    }
    
    public enum _ESessionType {
        
        eSTUnknown = 0,
        
        eConferenceST = 1,
        
        eCallST = 2,
    }
    
    /// <summary>
    /// ComVisibleAttribute(false) leaves this delegate out of the type library exported for COM,
    /// and InAttribute marks each parameter as input only; the handler gets both the result and the
    /// cause of a recent-item deletion.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IPttComEvents_OnRecentItemDeletedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.EDeleteRecentItemCnfResult")] EDeleteRecentItemCnfResult aResult, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.EDeleteRecentItemCnfCausality")] EDeleteRecentItemCnfCausality aCause);
    
    /// <summary>
    /// Raised by PttCom.OnInviteToConference when another user invites to a call or conference.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IPttComEvents_OnInviteToConferenceEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] PttSession aSession, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.EInviteType")] EInviteType aInviteType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] PttContact aOriginator, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string aSessionName);
    
    /// <summary>
    /// The recent list comes as an untyped System.Array by reference, so this signature does not
    /// fix the element type and a handler has to cast each element itself; isFromServer arrives
    /// alongside it in the same call.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IPttComEvents_OnRecentListEventHandler([System.Runtime.InteropServices.InAttribute()] bool isFromServer, [System.Runtime.InteropServices.InAttribute()] ref System.Array aRecentList);
    
    /// <summary>
    /// A handler gets the new call state, the hangup reason and the session kind in one call, so
    /// the reason can be read together with the state it accompanies.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IPttSessionEvents_OnCallStateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.ECallState")] ECallState aCallState, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.EHangupReason")] EHangupReason aHangupReason, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.ESessionType")] ESessionType aSessionType);
    
    /// <summary>
    /// The extended value is marshalled as a BSTR, the length-prefixed COM string, and arrives with
    /// the result, the causality and the kind of extended data in a single call.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IPttSessionEvents_OnInviteUsersCnfEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.EClientInviteCnfResults")] EClientInviteCnfResults aResult, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.EClientInviteCnfCausality")] EClientInviteCnfCausality aCausality, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.EExtendedUserDataTypes")] EExtendedUserDataTypes aExtendedUserDataTypes, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string aExtendedValue);
    
    /// <summary>
    /// The change type is the GUID-tagged EListChangeType, so it can carry value 5, which the
    /// underscore twin has no member for; the participants arrive as an untyped System.Array by
    /// reference.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IPttSessionEvents_OnParticipantListChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.EListChangeType")] EListChangeType aChangeType, [System.Runtime.InteropServices.InAttribute()] ref System.Array aContactList);
}
