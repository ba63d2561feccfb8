using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Utils
{
    /// <summary>
    /// Checks the embedded Authenticode signatures of the program's files the way WinVerifyTrust
    /// does: the PE image hash must match the signed hash, the signature must verify with the
    /// signer's certificate, and that certificate must chain to a trusted root for code signing.
    /// Written in managed code so that it also runs where wintrust.dll does not exist (Mono). Like
    /// WinVerifyTrust's default, revocation is not checked; a timestamp is not looked at, so the
    /// signer's certificate must be valid now.
    /// </summary>
    public static class WinTrustWrapper
    {
        private const ushort WIN_CERT_TYPE_PKCS_SIGNED_DATA = 0x0002;
        private const string CodeSigningOid = "1.3.6.1.5.5.7.3.3";
        private const string MessageDigestOid = "1.2.840.113549.1.9.4";

        /// <summary>
        /// Each file is looked up in the folder of the entry assembly; the list uses backslashes,
        /// which are mapped to this system's separator. Returns false at the first file that is
        /// missing or not validly signed, and gives back that file as it is named in the list.
        /// </summary>
        public static bool VerifyEmbeddedSignature(string[] files, out string corruptedFile)
        {
            string folder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            foreach (string file in files)
            {
                string path = Path.Combine(folder, file.Replace('\\', Path.DirectorySeparatorChar));
                if (!File.Exists(path) || !VerifyFile(path))
                {
                    corruptedFile = file;
                    return false;
                }
            }
            corruptedFile = string.Empty;
            return true;
        }

        private static bool VerifyFile(string path)
        {
            try
            {
                byte[] image = File.ReadAllBytes(path);
                // e_lfanew points to "PE\0\0"; the optional header follows the 20-byte file header.
                int pe = BitConverter.ToInt32(image, 0x3C);
                if (BitConverter.ToUInt32(image, pe) != 0x00004550)
                    return false;
                int optional = pe + 24;
                int checksum = optional + 64;
                // The security entry is data directory 4: at 128 in a PE32 header, 144 in PE32+.
                int securityEntry = optional + (BitConverter.ToUInt16(image, optional) == 0x20B ? 144 : 128);
                int certTable = BitConverter.ToInt32(image, securityEntry);
                int certSize = BitConverter.ToInt32(image, securityEntry + 4);
                if (certTable <= securityEntry || certSize <= 8 || certTable + certSize > image.Length
                    || BitConverter.ToUInt16(image, certTable + 6) != WIN_CERT_TYPE_PKCS_SIGNED_DATA)
                    return false;
                // WIN_CERTIFICATE: dwLength, wRevision, wCertificateType, then PKCS #7 SignedData.
                byte[] p7 = Slice(image, certTable + 8, certTable + BitConverter.ToInt32(image, certTable));

                int end;
                int signedData = Contents(p7, Contents(p7, Next(p7, Contents(p7, 0, out end)), out end), out end);
                int encapsulated = Next(p7, Next(p7, signedData));        // after version, digestAlgorithms
                // SpcIndirectDataContent: { data, DigestInfo { AlgorithmIdentifier, digest } }
                int spcEnd;
                int spc = Contents(p7, Contents(p7, Next(p7, Contents(p7, encapsulated, out end)), out end), out spcEnd);
                int digestInfo = Contents(p7, Next(p7, spc), out end);
                string imageHashName = HashName(ReadOid(p7, Contents(p7, digestInfo, out end)));
                byte[] signedImageHash = Value(p7, Next(p7, digestInfo));

                X509Certificate2Collection certificates = new X509Certificate2Collection();
                int p = Next(p7, encapsulated);
                if (p7[p] == 0xA0)
                {
                    int certsEnd;
                    for (int c = Contents(p7, p, out certsEnd); c < certsEnd; c = Next(p7, c))
                        certificates.Add(new X509Certificate2(Slice(p7, c, Next(p7, c))));
                    p = certsEnd;
                }
                if (p7[p] == 0xA1)
                    p = Next(p7, p);                                       // crls

                // The first SignerInfo: version, issuerAndSerialNumber, digestAlgorithm,
                // [0] authenticatedAttributes, digestEncryptionAlgorithm, encryptedDigest.
                int signer = Next(p7, Next(p7, Contents(p7, Contents(p7, p, out end), out end)));
                string signerHashName = HashName(ReadOid(p7, Contents(p7, signer, out end)));
                int attributes = Next(p7, signer);
                if (p7[attributes] != 0xA0)
                    return false;
                int attributesEnd = Next(p7, attributes);
                byte[] messageDigest = null;
                for (int a = Contents(p7, attributes, out end); a < attributesEnd; a = Next(p7, a))
                {
                    int oid = Contents(p7, a, out end);
                    if (ReadOid(p7, oid) == MessageDigestOid)
                        messageDigest = Value(p7, Contents(p7, Next(p7, oid), out end));
                }
                byte[] signature = Value(p7, Next(p7, attributesEnd));
                // The attributes are signed as a SET OF, not with their [0] tag.
                byte[] signedAttributes = Slice(p7, attributes, attributesEnd);
                signedAttributes[0] = 0x31;

                if (imageHashName == null || signerHashName == null || messageDigest == null)
                    return false;
                using (HashAlgorithm imageHash = HashAlgorithm.Create(imageHashName))
                using (HashAlgorithm signerHash = HashAlgorithm.Create(signerHashName))
                {
                    // The image hash leaves out the checksum, the security entry and the
                    // certificate table itself.
                    int[] ranges = { 0, checksum, checksum + 4, securityEntry, securityEntry + 8, certTable, certTable + certSize, image.Length };
                    for (int i = 0; i < ranges.Length; i += 2)
                        imageHash.TransformBlock(image, ranges[i], ranges[i + 1] - ranges[i], null, 0);
                    imageHash.TransformFinalBlock(image, 0, 0);
                    if (!imageHash.Hash.SequenceEqual(signedImageHash)
                        || !signerHash.ComputeHash(p7, spc, spcEnd - spc).SequenceEqual(messageDigest))
                        return false;

                    byte[] attributesHash = signerHash.ComputeHash(signedAttributes);
                    foreach (X509Certificate2 certificate in certificates)
                    {
                        RSA key = certificate.GetRSAPublicKey();
                        if (key != null && key.VerifyHash(attributesHash, signature,
                                new HashAlgorithmName(signerHashName), RSASignaturePadding.Pkcs1))
                            return IsTrusted(certificate, certificates);
                    }
                }
            }
            catch (Exception)
            {
                // A file that cannot be read or parsed is not validly signed.
            }
            return false;
        }

        private static bool IsTrusted(X509Certificate2 certificate, X509Certificate2Collection certificates)
        {
            X509Chain chain = new X509Chain();
            // The certificates carried in the signature may supply intermediates, not the root.
            chain.ChainPolicy.ExtraStore.AddRange(certificates);
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            chain.ChainPolicy.ApplicationPolicy.Add(new Oid(CodeSigningOid));
            return chain.Build(certificate);
        }

        private static string HashName(string oid)
        {
            switch (oid)
            {
                case "1.2.840.113549.2.5": return "MD5";
                case "1.3.14.3.2.26": return "SHA1";
                case "2.16.840.1.101.3.4.2.1": return "SHA256";
                case "2.16.840.1.101.3.4.2.2": return "SHA384";
                case "2.16.840.1.101.3.4.2.3": return "SHA512";
                default: return null;
            }
        }

        /// <summary>
        /// Start of the contents of the DER element at pos; end is set past its last byte.
        /// </summary>
        private static int Contents(byte[] data, int pos, out int end)
        {
            int length = data[pos + 1];
            int start = pos + 2;
            if ((length & 0x80) != 0)
            {
                int count = length & 0x7F;
                for (length = 0; count > 0; count--)
                    length = (length << 8) | data[start++];
            }
            end = start + length;
            if (end > data.Length)
                throw new FormatException();
            return start;
        }

        private static int Next(byte[] data, int pos)
        {
            int end;
            Contents(data, pos, out end);
            return end;
        }

        private static byte[] Value(byte[] data, int pos)
        {
            int end;
            int start = Contents(data, pos, out end);
            return Slice(data, start, end);
        }

        private static byte[] Slice(byte[] data, int start, int end)
        {
            byte[] slice = new byte[end - start];
            Array.Copy(data, start, slice, 0, slice.Length);
            return slice;
        }

        private static string ReadOid(byte[] data, int pos)
        {
            int end;
            int p = Contents(data, pos, out end);
            StringBuilder oid = new StringBuilder().Append(data[p] / 40).Append('.').Append(data[p] % 40);
            long arc = 0;
            for (p++; p < end; p++)
            {
                arc = (arc << 7) | (uint)(data[p] & 0x7F);
                if ((data[p] & 0x80) == 0)
                {
                    oid.Append('.').Append(arc);
                    arc = 0;
                }
            }
            return oid.ToString();
        }
    }
}
