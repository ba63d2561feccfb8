/*
 * Int codes giving the cause behind a login protocol outcome, grouped in numbered blocks from 0 to
 * 15, then blocks starting at 1000, 2000 and 3000.
 */
namespace SPttComLib {
    public enum _ELoginProtocolCausality : int {
        eUnknownLPC = 0,
        eWrongCredentialsLPC = 1,
        eUserNameAsGroupLPC = 2,
        eConflictDataLPC = 3,
        eLockedLPC = 4,
        eLoginDataProcessingErrorLPC = 5,
        eLoginTimeoutExpiredLPC = 6,
        eTrialExpiredLPC = 7,
        eNotValidYetLPC = 8,
        eNoConnectionForUserLPC = 9,
        eUnknownLoginMethodLPC = 10,
        eNoLoginDataLPC = 11,
        /// <summary>
        /// eNoErrorLPC is 12, not 0, so a zero cause reads as unknown rather than as success.
        /// </summary>
        eNoErrorLPC = 12,
        eGeneralLPC = 13,
        eNewRegistrationFromDifferentLocationLPC = 14,
        eUnsupportedProtocolVersionLPC = 15,
        /// <summary>
        /// A new block starts at 1000, so values 16 to 999 are unassigned, and any range check on
        /// these causes has to allow for the gaps.
        /// </summary>
        eSipDisconnectedLPC = 1000,
        eNotAlowedLPC = 1001,
        eInvalidServerCertLPC = 1002,
        eServiceCanceledByUserLPC = 1003,
        eInavlidAddressFormatLPC = 1004,
        eLoginProtocolErrorLPC = 2000,
        eLoginResultCertificateServerLPC = 2001,
        eLoginResultBadUserNameOrPasswordLPC = 2002,
        eLoginResultBadUserCertificateLPC = 2003,
        eLoginResultLockedByOperatorLPC = 2004,
        eAppErrCardLockLPC = 3000,
        eAppErrCardErrorLPC = 3001,
    }
}
