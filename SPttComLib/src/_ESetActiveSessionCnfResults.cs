/*
 * Set active session confirmation results: unknown, ok or failed.
 */
namespace SPttComLib {
    public enum _ESetActiveSessionCnfResults : int {
        eUnknownSASCR = 0,
        eOkSASCR = 1,
        eFailedSASCR = 2,
    }
}
