/*
 * Delivery and read notice flags; eOffMsgStatusMaskAll equals 1 | 2, both flags together.
 */
namespace SPttComLib {
    public enum _EOffMsgStatus : int {
        eOffMsgStatusNone = 0,
        eNotifyDelivery = 1,
        eNotifyRead = 2,
        eOffMsgStatusMaskAll = 3,
    }
}
