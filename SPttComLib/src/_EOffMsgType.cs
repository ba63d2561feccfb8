/*
 * Offline message kinds; the values jump to 6, 4096 and 4097, so the codes are not contiguous.
 */
namespace SPttComLib {
    public enum _EOffMsgType : int {
        eOffMsgUnknown = 0,
        eOffMsgInbox = 1,
        eOffMsgOutbox = 2,
        eOffMsgOutboxUnableToSend = 6,
        eOffMsgUnsend = 4096,
        eOffMsgUnsendFailed = 4097,
    }
}
