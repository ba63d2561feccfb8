/*
 * Kinds of missed event as int codes, with zero reserved for unknown.
 */
namespace SPttComLib {
    public enum _EMissedEventType : int {
        eUnknownMIET = 0,
        eMissedCallMIET = 1,
        eMissedConversationMIET = 2,
        eDeletedOffMsgExpiredMIET = 3,
        eMissedOffMsgNoTokenMIET = 4,
    }
}
