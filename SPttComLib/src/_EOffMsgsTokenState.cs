/*
 * Int codes for the state of an offline message token, covering token lookup, password checks,
 * certificate path checks, key generation, import, export, delete and hardware PIN steps.
 */
namespace SPttComLib {
    public enum _EOffMsgsTokenState : int {
        eUnknownOffMsgsTokenState = 0,
        eBadOrNoneOffMsgsToken = 1,
        eNoOffMsgsTokenFound = 2,
        eOffMsgsTokenPwdFailed = 3,
        eGeneralOffMsgsTokenErr = 4,
        /// <summary>
        /// Codes 5 to 13 are certificate path or CRL outcomes: 5 is a valid path, 6 to 10 are
        /// unknown results and 11 to 13 are invalid results.
        /// </summary>
        eValidCertPath = 5,
        eUnknownCrlBeforeValidity = 6,
        eUnknownCrlAfterUpdate = 7,
        eUnknownInvalidCRL = 8,
        eUnknownMissingCert = 9,
        eUnknownMissingCrl = 10,
        eInvalidBeforeValid = 11,
        eInvalidAfterValid = 12,
        eInvalidCertPath = 13,
        eTimerInitOffMsgsSecurityExpired = 14,
        eTimerInitOffMsgsSecurityCanceled = 15,
        eOffMsgsStartGenerateKey = 16,
        eOffMsgsWaitForPkcsRsp = 17,
        eOperationNotAllowed = 18,
        eOffMsgsTokenReady = 19,
        eOffMsgsTokenImportedSucc = 20,
        eOffMsgsTokenImportError = 21,
        eOffMsgsTokenDeleteSucc = 22,
        eOffMsgsTokenDeleteError = 23,
        eOffMsgsTokenExportedSucc = 24,
        eOffMsgsTokenExportError = 25,
        eOffMsgsTokenEnterPwd = 26,
        eOffMsgsHwTokenNotFound = 27,
        eOffMsgsHwTokenEnterPin = 28,
        eOffMsgsHwTokenBadPin = 29,
        eOffMsgsHwTokenCardLocked = 30,
        eCaCommunicationProblem = 31,
        /// <summary>
        /// eOffMsgsTokenStateLast at 32 is the highest value and follows every other state.
        /// </summary>
        eOffMsgsTokenStateLast = 32,
    }
}
