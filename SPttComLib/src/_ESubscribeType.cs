/*
 * Subscription kinds; eAllST equals 1 | 2, both change kinds combined.
 */
namespace SPttComLib {
    public enum _ESubscribeType : int {
        eNoneST = 0,
        eContactListChangeST = 1,
        eContactListStatusChangeST = 2,
        eAllST = 3,
    }
}
