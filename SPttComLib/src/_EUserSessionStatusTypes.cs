/*
 * Session status of a user, ranging from a pending invitation to a lost connection.
 */
namespace SPttComLib {
    public enum _EUserSessionStatusTypes : int {
        eUSSTUnknown = 0,
        eInvitationPending = 1,
        eInSession = 2,
        eNotInSession = 3,
        eUSSTConnectionLost = 4,
    }
}
