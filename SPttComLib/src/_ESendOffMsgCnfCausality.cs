/*
 * Causes for a send offline message confirmation; a separate block starts at 1000, leaving 6 to
 * 999 unassigned.
 */
namespace SPttComLib {
    public enum _ESendOffMsgCnfCausality : int {
        eUnknownSOMC = 0,
        eOfflineMessageIdNotFoundSOMC = 1,
        eIncorrectFileIdSOMC = 2,
        eFileIdNotFoundSOMC = 3,
        eFileNotUploadedCompletlySOMC = 4,
        eStorageErrorSOMC = 5,
        eOperationNotAllowedSOMC = 1000,
    }
}
