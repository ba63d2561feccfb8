/*
 * Causes for a set active session confirmation, in blocks starting at 0, 1000 and 10000.
 */
namespace SPttComLib {
    public enum _ESetActiveSessionCnfCausality : int {
        eUnknownSASCC = 0,
        eNotInSessionSASC = 1,
        eActivateFdNotSupported = 2,
        eDeactivateFdNotSupported = 3,
        eSessionNotExistSASCC = 4,
        eUnsupportedCodecSASCC = 5,
        eSetActiveSessionOperationNotAllowed = 1000,
        eSetActiveSessionTimerExpired = 1001,
        /// <summary>
        /// eCodecBase at 10000 lies above every other cause in this enum.
        /// </summary>
        eCodecBase = 10000,
    }
}
