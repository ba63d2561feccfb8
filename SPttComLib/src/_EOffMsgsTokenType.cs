/*
 * Token kinds as int codes: unknown, software or hardware token.
 */
namespace SPttComLib {
    public enum _EOffMsgsTokenType : int {
        eUnknownOffMsgsTokenType = 0,
        eSwOffMsgTokenType = 1,
        eHwOffMsgTokenType = 2,
    }
}
