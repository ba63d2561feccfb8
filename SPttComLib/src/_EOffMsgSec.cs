/*
 * Offline message security error codes; eOffMsgSecLast at 4 is the highest value and ends the
 * list.
 */
namespace SPttComLib {
    public enum _EOffMsgSec : int {
        eOffMsgSecNone = 0,
        eOffMsgSecMissingRemoteCert = 1,
        eOffMsgSecInvalidRemoteCert = 2,
        eOffMsgSecDecryptFailed = 3,
        eOffMsgSecLast = 4,
    }
}
