/*
 * Login method codes as int values; zero marks an unknown method.
 */
namespace SPttComLib {
    public enum _ELoginMethodType : int {
        eUnknownLMT = 0,
        ePasswordLMT = 1,
        eCertificateLMT = 2,
    }
}
