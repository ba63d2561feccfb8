/*
 * Signature check results for an offline message as int codes, running from unknown at zero
 * through not signed, valid, invalid, incomplete and cannot validate.
 */
namespace SPttComLib {
    public enum _EOffMsgSignStatus : int {
        eOffMsgSignedStatusUnknown = 0,
        eOffMsgNotSigned = 1,
        eOffMsgSignedValidActualCrl = 2,
        eOffMsgSignedValidConfirmedCrl = 3,
        eOffMsgSignedInvalid = 4,
        eOffMsgSignedIncompleteValidation = 5,
        eOffMsgSignedCannotValidate = 6,
    }
}
