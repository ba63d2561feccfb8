/*
 * Reserved certificate slot IDs: last server, user crypt and user sign certificates.
 */
namespace SPttComLib {
    public enum _EReservedCertificateID : int {
        eLastServerCertificate = 0,
        eUserCryptCertificate = 1,
        eUserSignCertificate = 2,
    }
}
