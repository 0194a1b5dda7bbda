using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using CERTCLILib;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace CAManager
{
    /// <summary>
    /// The back end of CaManager. It makes keys and certificate requests, submits them to the
    /// Microsoft CA through the certificate-request client, or to Symantec PKI and OpenTrust
    /// through their web-service helpers, and turns the answers into certificates or into the
    /// exception types of CAManagerException.cs.
    /// </summary>
    internal class CaManagerBE
    {
        #region Constants
        // Flags and dispositions of the certificate-request client
        private const int CR_IN_BASE64 = 0x1;
        private const int CR_IN_PKCS10 = 0x100;
        private const int CR_OUT_BASE64 = 0x1;
        private const int CR_DISP_INCOMPLETE = 0;
        private const int CR_DISP_DENIED = 2;
        private const int CR_DISP_ISSUED = 3;
        private const int CR_DISP_ISSUED_OUT_OF_BAND = 4;
        private const int CR_DISP_UNDER_SUBMISSION = 5;

        // Status codes the CA answers with
        private const int ERROR_ACCESS_DENIED = unchecked((int)0x80070005);
        private const int ERROR_INVALID_TEMPLATE = unchecked((int)0x801c0023);
        private const int CERTSRV_E_BAD_REQUESTSUBJECT = unchecked((int)0x80094801);
        private const int CERTSRV_E_KEY_LENGTH = unchecked((int)0x8009480b);
        private const int RPC_S_SERVER_UNAVAILABLE = unchecked((int)0x800706BA);

        /// <summary>
        /// Key length used by the enterprise overload that takes none.
        /// </summary>
        private const int DEFAULT_KEY_LENGTH = 2048;

        /// <summary>
        /// The web services give no request number, so a certificate that came back from them is
        /// reported under this id; ProcessRequest reports a certificate only for a non-zero id.
        /// </summary>
        private const int WEB_SERVICE_REQUEST_ID = 1;
        #endregion

        #region Private members
        private static readonly SecureRandom random = new SecureRandom();

        /// <summary>
        /// Private keys of requests that the CA holds pending, by server and request id, until
        /// RetrievePendingCertificate finishes them.
        /// </summary>
        private readonly Dictionary<string, AsymmetricKeyParameter> pendingKeys = new Dictionary<string, AsymmetricKeyParameter>();
        #endregion

        #region Microsoft CA
        /// <summary>
        /// Returns the CA's own certificate, base64 encoded.
        /// </summary>
        public string GetCAPublicCert(string certificateServer)
        {
            CCertRequest certRequest = new CCertRequest();
            try
            {
                return certRequest.GetCACertificate(0, certificateServer, CR_OUT_BASE64);
            }
            catch (COMException e)
            {
                throw TranslateStatus(e.ErrorCode, e.Message, false, e) ?? new CertificateAuthorityNameException(e.Message, e);
            }
        }

        /// <summary>
        /// Enterprise CA with a template, with a key of the default length.
        /// </summary>
        public bool GetJetdirectIdentityCert(string certificateServer, string templateName, string subjectName,
            string subjectAlternativeNames, string hashAlgorithm,
            out X509Certificate2 certificate, out string password, out int caRequestId, out string certRequest)
        {
            return this.GetJetdirectIdentityCert(certificateServer, templateName, subjectName, subjectAlternativeNames,
                hashAlgorithm, DEFAULT_KEY_LENGTH, out certificate, out password, out caRequestId, out certRequest);
        }

        /// <summary>
        /// Standalone CA, which takes no template. The request is normally held pending.
        /// </summary>
        public bool GetJetdirectIdentityCert(string certificateServer, string subjectName,
            string subjectAlternativeNames, string hashAlgorithm, int keyLength,
            out X509Certificate2 certificate, out string password, out int caRequestId, out string certRequest)
        {
            return this.GetJetdirectIdentityCert(certificateServer, null, subjectName, subjectAlternativeNames,
                hashAlgorithm, keyLength, out certificate, out password, out caRequestId, out certRequest);
        }

        /// <summary>
        /// Makes a key and a request, and submits it to the CA, with the template when one is
        /// given. Issued: true with the certificate and its key as a PFX. Pending: false with the
        /// request id, and the key is kept for RetrievePendingCertificate.
        /// </summary>
        public bool GetJetdirectIdentityCert(string certificateServer, string templateName, string subjectName,
            string subjectAlternativeNames, string hashAlgorithm, int keyLength,
            out X509Certificate2 certificate, out string password, out int caRequestId, out string certRequest)
        {
            certificate = null;
            password = string.Empty;
            AsymmetricCipherKeyPair keyPair = GenerateKeyPair(keyLength);
            certRequest = CreateRequest(keyPair, subjectName, subjectAlternativeNames, hashAlgorithm);

            string issued;
            bool success = Submit(certificateServer, certRequest, templateName, out caRequestId, out issued);
            if (success)
            {
                certificate = CreatePfx(ParseCertificate(issued), keyPair.Private, out password);
            }
            else
            {
                lock (this.pendingKeys)
                {
                    this.pendingKeys[PendingKeyName(certificateServer, caRequestId)] = keyPair.Private;
                }
            }
            CaManager.Instance.Log.Debug("GetJetdirectIdentityCert: success=" + success + ", caRequestId=" + caRequestId);
            return success;
        }

        /// <summary>
        /// Submits the caller's CSR, with the template when one is given. Issued: the certificate
        /// and true. Pending: false and the request id.
        /// </summary>
        public bool GetJetdirectIdentityCertUsingJetdirectRequest(string certificateServer, string csr, string templateName,
            out X509Certificate2 certificate, out int caRequestId, out string certRequest)
        {
            certificate = null;
            certRequest = csr;
            string issued;
            bool success = Submit(certificateServer, csr, templateName, out caRequestId, out issued);
            if (success)
            {
                certificate = new X509Certificate2(ParseCertificate(issued).GetEncoded());
            }
            CaManager.Instance.Log.Debug("GetJetdirectIdentityCertUsingJetdirectRequest: success=" + success + ", caRequestId=" + caRequestId);
            return success;
        }

        /// <summary>
        /// Asks the CA about a pending CSR request. Issued: the certificate and true. Still
        /// pending: false.
        /// </summary>
        public bool RetrievePendingCertificateJetdirectCsr(string certificateServer, int requestId, out X509Certificate2 certificate)
        {
            certificate = null;
            string issued;
            if (!RetrievePending(certificateServer, requestId, out issued))
            {
                return false;
            }
            certificate = new X509Certificate2(ParseCertificate(issued).GetEncoded());
            return true;
        }

        /// <summary>
        /// Asks the CA about a pending request whose key was made here. Issued: the certificate
        /// with the kept key as a PFX, its password and true. Still pending: false.
        /// </summary>
        public bool RetrievePendingCertificate(string certificateServer, int requestId, out X509Certificate2 certificate, out string password)
        {
            certificate = null;
            password = string.Empty;
            string issued;
            if (!RetrievePending(certificateServer, requestId, out issued))
            {
                return false;
            }

            string keyName = PendingKeyName(certificateServer, requestId);
            AsymmetricKeyParameter privateKey;
            lock (this.pendingKeys)
            {
                if (!this.pendingKeys.TryGetValue(keyName, out privateKey))
                {
                    throw new CaManagerRequestIdException("No private key is kept for request " + requestId + " of " + certificateServer);
                }
                this.pendingKeys.Remove(keyName);
            }
            certificate = CreatePfx(ParseCertificate(issued), privateKey, out password);
            return true;
        }
        #endregion

        #region Symantec PKI and OpenTrust
        /// <summary>
        /// Enrolls the caller's CSR at Symantec PKI.
        /// </summary>
        public bool GetSymantecCertificate(string certificateProfileOid, string raCertificate, Dictionary<string, string> parameters,
            string csr, out X509Certificate2 certificate, out int caRequestId)
        {
            string issued = SymantecWSHelper.EnrollCertificate(certificateProfileOid, raCertificate, parameters, csr);
            certificate = new X509Certificate2(ParseCertificate(issued).GetEncoded());
            caRequestId = WEB_SERVICE_REQUEST_ID;
            return true;
        }

        /// <summary>
        /// Makes a key and a request, enrolls it at Symantec PKI and returns the PFX.
        /// </summary>
        public bool GetSymantecCertificate(string certificateProfileOid, string raCertificate, string subjectName,
            string subjectAlternativeNames, string hashAlgorithm, int keyLength, Dictionary<string, string> parameters,
            out X509Certificate2 certificate, out string password, out int caRequestId, out string certRequest)
        {
            AsymmetricCipherKeyPair keyPair = GenerateKeyPair(keyLength);
            certRequest = CreateRequest(keyPair, subjectName, subjectAlternativeNames, hashAlgorithm);
            string issued = SymantecWSHelper.EnrollCertificate(certificateProfileOid, raCertificate, parameters, certRequest);
            certificate = CreatePfx(ParseCertificate(issued), keyPair.Private, out password);
            caRequestId = WEB_SERVICE_REQUEST_ID;
            return true;
        }

        /// <summary>
        /// Enrolls the caller's CSR at OpenTrust.
        /// </summary>
        public bool GetOpenTrustCertificateDeviceCSR(string certificateProfileOid, Dictionary<string, string> parameters,
            string csr, out X509Certificate2 certificate, out int caRequestId)
        {
            string issued = OpenTrustWSHelper.EnrollCertificate(certificateProfileOid, parameters, csr);
            certificate = new X509Certificate2(ParseCertificate(issued).GetEncoded());
            caRequestId = WEB_SERVICE_REQUEST_ID;
            return true;
        }

        /// <summary>
        /// Makes a key and a request, enrolls it at OpenTrust and returns the PFX.
        /// </summary>
        public bool GetOpenTrustCertificateHPSMCSR(string certificateProfileOid, string subjectName,
            string subjectAlternativeNames, string hashAlgorithm, int keyLength, Dictionary<string, string> parameters,
            out X509Certificate2 certificate, out string password, out int caRequestId, out string certRequest)
        {
            AsymmetricCipherKeyPair keyPair = GenerateKeyPair(keyLength);
            certRequest = CreateRequest(keyPair, subjectName, subjectAlternativeNames, hashAlgorithm);
            string issued = OpenTrustWSHelper.EnrollCertificate(certificateProfileOid, parameters, certRequest);
            certificate = CreatePfx(ParseCertificate(issued), keyPair.Private, out password);
            caRequestId = WEB_SERVICE_REQUEST_ID;
            return true;
        }
        #endregion

        #region Private methods
        private static string PendingKeyName(string certificateServer, int requestId)
        {
            return certificateServer.ToLowerInvariant() + "|" + requestId;
        }

        /// <summary>
        /// Makes an RSA key. A key whose private exponent or CRT values are shorter, in bytes,
        /// than the modulus or its half is made again: Mono exports such a key into a PFX whose
        /// key does not open again, so the caller could not pass the certificate on as a PFX.
        /// </summary>
        private static AsymmetricCipherKeyPair GenerateKeyPair(int keyLength)
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(random, keyLength));
            for (;;)
            {
                AsymmetricCipherKeyPair keyPair = generator.GenerateKeyPair();
                RsaPrivateCrtKeyParameters key = (RsaPrivateCrtKeyParameters)keyPair.Private;
                int length = ByteLength(key.Modulus);
                if (ByteLength(key.Exponent) >= length && ByteLength(key.DP) >= length / 2 &&
                    ByteLength(key.DQ) >= length / 2 && ByteLength(key.QInv) >= length / 2)
                {
                    return keyPair;
                }
            }
        }

        private static int ByteLength(Org.BouncyCastle.Math.BigInteger value)
        {
            return (value.BitLength + 7) / 8;
        }

        /// <summary>
        /// Makes a base64 PKCS#10 request for the subject and SAN, signed with the hash algorithm
        /// (SHA1 to SHA512).
        /// </summary>
        private static string CreateRequest(AsymmetricCipherKeyPair keyPair, string subjectName, string subjectAlternativeNames, string hashAlgorithm)
        {
            // An empty set, not null, so that the request keeps its attributes field.
            DerSet attributes = new DerSet();
            GeneralNames names = ParseSubjectAlternativeNames(subjectAlternativeNames);
            if (names != null)
            {
                X509ExtensionsGenerator extensions = new X509ExtensionsGenerator();
                extensions.AddExtension(X509Extensions.SubjectAlternativeName, false, names);
                attributes = new DerSet(new AttributePkcs(PkcsObjectIdentifiers.Pkcs9AtExtensionRequest, new DerSet(extensions.Generate())));
            }
            Pkcs10CertificationRequest request = new Pkcs10CertificationRequest(
                new Asn1SignatureFactory(hashAlgorithm + "WITHRSA", keyPair.Private, random),
                new X509Name(subjectName), keyPair.Public, attributes);
            return Convert.ToBase64String(request.GetEncoded());
        }

        /// <summary>
        /// Reads the CA's SAN attribute syntax: entries joined by "&amp;", each "dns=NAME" or
        /// "ipaddress=ADDRESS". Empty or null means none.
        /// </summary>
        private static GeneralNames ParseSubjectAlternativeNames(string subjectAlternativeNames)
        {
            if (string.IsNullOrEmpty(subjectAlternativeNames))
            {
                return null;
            }
            List<GeneralName> names = new List<GeneralName>();
            foreach (string entry in subjectAlternativeNames.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int separator = entry.IndexOf('=');
                string value = entry.Substring(separator + 1).Trim();
                switch (separator < 0 ? string.Empty : entry.Substring(0, separator).Trim().ToLowerInvariant())
                {
                    case "dns":
                        names.Add(new GeneralName(GeneralName.DnsName, value));
                        break;
                    case "ipaddress":
                        names.Add(new GeneralName(GeneralName.IPAddress, value));
                        break;
                    default:
                        throw new BadRequestSubjectException("The subject alternative name is not valid: " + entry);
                }
            }
            return new GeneralNames(names.ToArray());
        }

        /// <summary>
        /// Submits a base64 request to the CA. True when issued, with the certificate text; false
        /// when pending.
        /// </summary>
        private static bool Submit(string certificateServer, string csr, string templateName, out int caRequestId, out string certificate)
        {
            CCertRequest certRequest = new CCertRequest();
            string attributes = templateName == null ? string.Empty : "CertificateTemplate:" + templateName;
            try
            {
                int disposition = certRequest.Submit(CR_IN_BASE64 | CR_IN_PKCS10, csr, attributes, certificateServer);
                return ReadDisposition(certRequest, disposition, templateName != null, out caRequestId, out certificate);
            }
            catch (COMException e)
            {
                throw TranslateStatus(e.ErrorCode, e.Message, templateName != null, e) ?? new SubmissionFailureException(e.Message, e);
            }
        }

        private static bool RetrievePending(string certificateServer, int requestId, out string certificate)
        {
            CCertRequest certRequest = new CCertRequest();
            try
            {
                int disposition = certRequest.RetrievePending(requestId, certificateServer);
                int caRequestId;
                return ReadDisposition(certRequest, disposition, false, out caRequestId, out certificate);
            }
            catch (COMException e)
            {
                throw TranslateStatus(e.ErrorCode, e.Message, false, e) ?? new SubmissionFailureException(e.Message, e);
            }
        }

        /// <summary>
        /// Issued: true and the certificate. Pending: false. Anything else throws the exception
        /// that the CA's status or the disposition maps to, with the CA's message.
        /// </summary>
        private static bool ReadDisposition(CCertRequest certRequest, int disposition, bool template, out int caRequestId, out string certificate)
        {
            caRequestId = certRequest.GetRequestId();
            certificate = null;
            switch (disposition)
            {
                case CR_DISP_ISSUED:
                case CR_DISP_ISSUED_OUT_OF_BAND:
                    certificate = certRequest.GetCertificate(CR_OUT_BASE64);
                    return true;
                case CR_DISP_UNDER_SUBMISSION:
                    if (caRequestId == 0)
                    {
                        throw new PendingRequestIdException("The CA returned request id 0 for a pending request");
                    }
                    return false;
            }

            string message = certRequest.GetDispositionMessage();
            CaManager.Instance.Log.Error("ReadDisposition: disposition=" + disposition + ", caRequestId=" + caRequestId + ", message=" + message);
            CAManagerException mapped = TranslateStatus(certRequest.GetLastStatus(), message, template, null);
            if (mapped != null)
            {
                throw mapped;
            }
            if (disposition == CR_DISP_DENIED)
            {
                throw new SubmissionFailureDeniedException(message);
            }
            if (disposition == CR_DISP_INCOMPLETE)
            {
                throw new SubmissionFailureIncompleteException(message);
            }
            throw new SubmissionFailureException(message);
        }

        /// <summary>
        /// The exception for a status code of the CA, or null when the code has none of its own.
        /// </summary>
        private static CAManagerException TranslateStatus(int status, string message, bool template, Exception innerException)
        {
            switch (status)
            {
                case ERROR_ACCESS_DENIED:
                    return template ? (CAManagerException)new TemplateDeniedException(message, innerException) : new EnrollDeniedException(message, innerException);
                case ERROR_INVALID_TEMPLATE:
                    return new UnsupportedCertTemplateException(message, innerException);
                case CERTSRV_E_BAD_REQUESTSUBJECT:
                    return new BadRequestSubjectException(message, innerException);
                case CERTSRV_E_KEY_LENGTH:
                    return new KeyLengthException(message, innerException);
                case RPC_S_SERVER_UNAVAILABLE:
                    return new ServerUnavailableException(message, innerException);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Decodes certificate text, base64 with or without PEM lines, holding a PKCS#7 or one
        /// certificate. Of a chain, the end-entity certificate is taken.
        /// </summary>
        private static Org.BouncyCastle.X509.X509Certificate ParseCertificate(string text)
        {
            string base64 = string.Concat(text.Split('\n').Where(line => !line.StartsWith("-----")));
            IList<Org.BouncyCastle.X509.X509Certificate> certificates = new X509CertificateParser().ReadCertificates(Convert.FromBase64String(base64));
            return certificates.FirstOrDefault(c => c.GetBasicConstraints() < 0) ?? certificates.First();
        }

        /// <summary>
        /// Joins the certificate and its private key into a PFX under a new random password.
        /// </summary>
        private static X509Certificate2 CreatePfx(Org.BouncyCastle.X509.X509Certificate certificate, AsymmetricKeyParameter privateKey, out string password)
        {
            byte[] secret = new byte[18];
            random.NextBytes(secret);
            password = Convert.ToBase64String(secret);

            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("key", new AsymmetricKeyEntry(privateKey), new[] { new X509CertificateEntry(certificate) });
            using (MemoryStream stream = new MemoryStream())
            {
                store.Save(stream, password.ToCharArray(), random);
                return new X509Certificate2(stream.ToArray(), password, X509KeyStorageFlags.Exportable);
            }
        }
        #endregion
    }
}
