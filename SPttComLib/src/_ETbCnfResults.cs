/*
 * TB confirmation results, where 2 means queued rather than ok or failed.
 */
namespace SPttComLib {
    public enum _ETbCnfResults : int {
        eUnknownTCR = 0,
        eOkTCR = 1,
        eInQueueTCR = 2,
        eFailedTCR = 3,
    }
}
