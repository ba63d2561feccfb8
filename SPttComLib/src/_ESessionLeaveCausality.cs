/*
 * Reasons a user left a session, as int codes.
 */
namespace SPttComLib {
    public enum _ESessionLeaveCausality : int {
        eUnknownSLC = 0,
        eUserLeftSessionSLC = 1,
        eRejectedByUserSLC = 2,
        eNotReadyYetSLC = 3,
        eNoSoundDeviceAvailableSLC = 4,
        eNoAnswerFromUserSLC = 5,
        eOperationNotAllowedSLC = 6,
        eUnsupportedCodecSLC = 7,
        ePowerUserLeftSLC = 8,
        eNoIncomingDataSLC = 9,
        eBadQualitySLC = 10,
        eAlreadyInAnotherCallSLC = 11,
        /// <summary>
        /// The two timeout variants of no answer, ringing and server, sit at 1001 and 1002, apart
        /// from the general no answer code 5.
        /// </summary>
        eNoAnswerFromUserRingingTimeoutSLC = 1001,
        eNoAnswerFromUserServerTimeoutSLC = 1002,
    }
}
