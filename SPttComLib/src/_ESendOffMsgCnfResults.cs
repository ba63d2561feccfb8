/*
 * Send offline message confirmation results: unknown, ok or failed.
 */
namespace SPttComLib {
    public enum _ESendOffMsgCnfResults : int {
        eUnknownSOMR = 0,
        eOkSOMR = 1,
        eFailedSOMR = 2,
    }
}
