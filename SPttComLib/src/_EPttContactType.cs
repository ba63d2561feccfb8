/*
 * Contact kinds; ePttGroup is zero, so a default value means group.
 */
namespace SPttComLib {
    public enum _EPttContactType : int {
        ePttGroup = 0,
        ePttUser = 1,
        ePttChatRoom = 2,
        ePttContactTypeLast = 3,
    }
}
