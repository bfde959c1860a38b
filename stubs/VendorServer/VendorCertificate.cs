// Stands in for the vendor's TLS certificate of server.example and servis.example: self-signed, made here if missing.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace VendorServer
{
    public static class VendorCertificate
    {
        public const string CrtName = "vendor.crt";
        public const string KeyName = "vendor.key";

        /// <summary>
        /// Loads vendor.crt and vendor.key from the folder, creating both (PEM) when either is missing.
        /// </summary>
        public static X509Certificate2 LoadOrCreate(string folder)
        {
            Directory.CreateDirectory(folder);
            string crt = Path.Combine(folder, CrtName);
            string key = Path.Combine(folder, KeyName);

            if (!File.Exists(crt) || !File.Exists(key))
            {
                using RSA rsa = RSA.Create(2048);
                var req = new CertificateRequest("CN=server.example", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var san = new SubjectAlternativeNameBuilder();
                san.AddDnsName("server.example");
                san.AddDnsName("servis.example");
                req.CertificateExtensions.Add(san.Build());
                req.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.KeyCertSign, true));
                req.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
                using X509Certificate2 made = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(5));
                File.WriteAllText(crt, made.ExportCertificatePem() + "\n");
                File.WriteAllText(key, rsa.ExportPkcs8PrivateKeyPem() + "\n");
            }

            using X509Certificate2 pem = X509Certificate2.CreateFromPemFile(crt, key);
            // Kestrel on Linux wants a certificate whose key is not ephemeral.
            return X509CertificateLoader.LoadPkcs12(pem.Export(X509ContentType.Pkcs12), null);
        }
    }
}
