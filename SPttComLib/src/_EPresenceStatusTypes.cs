/*
 * Presence status codes, with zero as unknown followed by four named states.
 */
namespace SPttComLib {
    public enum _EPresenceStatusTypes : int {
        eUnknownPST = 0,
        eOnlinePST = 1,
        eAwayPST = 2,
        eDontDisturbPST = 3,
        eInvisiblePST = 4,
    }
}
