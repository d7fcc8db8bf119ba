namespace App.Xml
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Org.BouncyCastle.Asn1.X509;
    using Org.BouncyCastle.Crypto;
    using Org.BouncyCastle.Crypto.Parameters;
    using Org.BouncyCastle.Pkcs;
    using Org.BouncyCastle.Security;
    using Org.BouncyCastle.X509;

    /// <summary>
    /// Works with SAT's files: the .cer is a DER certificate, the .key a DER PKCS#8 key encrypted
    /// with the key's password.
    /// </summary>
    internal static class SignatureService
    {
        /// <summary>
        /// Signs "rfc|fecha" with the key (RSA, SHA-256) and writes the token in base64 to a file in
        /// tempFolder, once the certificate is known to be issued to rfc and the key to belong to it.
        /// </summary>
        public static bool GetTokenTimbradoPac(string cer, string key, string passwordKey, string rfc, DateTime fecha, string tempFolder, ref string error)
        {
            try
            {
                X509Certificate certificate = new X509CertificateParser().ReadCertificate(File.ReadAllBytes(cer));
                AsymmetricKeyParameter privateKey = PrivateKeyFactory.DecryptKey(passwordKey.ToCharArray(), File.ReadAllBytes(key));
                if (!certificate.SubjectDN.GetValueList(X509Name.UniqueIdentifier).Any(value => value.StartsWith(rfc, StringComparison.OrdinalIgnoreCase)))
                {
                    error = error + "El certificado no corresponde al RFC " + rfc;
                    return false;
                }
                if (!((RsaKeyParameters)certificate.GetPublicKey()).Modulus.Equals(((RsaKeyParameters)privateKey).Modulus))
                {
                    error = error + "La llave no corresponde al certificado";
                    return false;
                }
                ISigner signer = SignerUtilities.GetSigner("SHA256withRSA");
                signer.Init(true, privateKey);
                byte[] data = Encoding.UTF8.GetBytes(rfc + "|" + fecha.ToString("s", CultureInfo.InvariantCulture));
                signer.BlockUpdate(data, 0, data.Length);
                Directory.CreateDirectory(tempFolder);
                File.WriteAllText(Path.Combine(tempFolder, rfc + ".token"), Convert.ToBase64String(signer.GenerateSignature()));
                return true;
            }
            catch (Exception ex)
            {
                error = error + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Writes a PKCS#12 file at pfxPath with the certificate and the key, protected by passwordKey.
        /// </summary>
        public static bool GetSelloCertificado(string cer, string key, ref string passwordKey, string pfxPath, ref string error, string tempFolder)
        {
            try
            {
                X509Certificate certificate = new X509CertificateParser().ReadCertificate(File.ReadAllBytes(cer));
                AsymmetricKeyParameter privateKey = PrivateKeyFactory.DecryptKey(passwordKey.ToCharArray(), File.ReadAllBytes(key));
                Pkcs12Store store = new Pkcs12StoreBuilder().Build();
                store.SetKeyEntry("cfdi", new AsymmetricKeyEntry(privateKey), new[] { new X509CertificateEntry(certificate) });
                using (FileStream stream = File.Create(pfxPath))
                {
                    store.Save(stream, passwordKey.ToCharArray(), new SecureRandom());
                }
                return true;
            }
            catch (Exception ex)
            {
                error = error + ex.Message;
                return false;
            }
        }
    }
}
