/*
 * Causes given with a certificate-with-PIN acceptance: unknown, none or bad PIN.
 */
namespace SPttComLib {
    public enum _EUserAcceptCertWithPinIndCause : int {
        eUnknownUACWPC = 0,
        eNoneUACWPC = 1,
        eBadPinUACWPC = 2,
    }
}
