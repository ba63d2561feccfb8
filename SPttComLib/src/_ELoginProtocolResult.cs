/*
 * Login protocol outcome codes: zero is unknown, 1 is ok and 2 is failed.
 */
namespace SPttComLib {
    public enum _ELoginProtocolResult : int {
        eUnknownLPR = 0,
        eOkLPR = 1,
        eFailedLPR = 2,
    }
}
