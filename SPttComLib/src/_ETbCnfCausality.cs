/*
 * Causes for a TB confirmation; the block from 1000 upward holds no active session, not allowed
 * and timer expiry.
 */
namespace SPttComLib {
    public enum _ETbCnfCausality : int {
        eUnknownTCC = 0,
        eAlreadyTalking = 1,
        eNotUsingTbQueue = 2,
        eOnlyOneUser = 3,
        eModeratorNotSet = 4,
        eIncorrectSession = 5,
        eNoActiveSession = 1000,
        eOperationNotAllowedTCC = 1001,
        eTbServiceTimerExpired = 1002,
    }
}
