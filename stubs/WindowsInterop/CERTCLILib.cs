// Stand-in for the Windows certificate-request client (CERTCLILib interop over certcli.dll).
// It is not the real thing: as neither the client nor a Microsoft CA can be had off Windows, it
// also plays the CA itself, in process, with BouncyCastle keys and certificates.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using NETcertenroll;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace CERTCLILib
{
    /// <summary>
    /// Submits requests to, and fetches certificates from, a CA named by a configuration string
    /// "host\CAName". Only CAs on this machine are served ("localhost", "." or the machine
    /// name); each is made on first use and lives for the process. A request naming a template
    /// ("CertificateTemplate:NAME" attribute) is issued at once, as by an enterprise CA; any
    /// other is taken under submission and issued when next retrieved with RetrievePending.
    /// </summary>
    public class CCertRequest
    {
        #region Constants
        private const int CR_DISP_ERROR = 1;
        private const int CR_DISP_DENIED = 2;
        private const int CR_DISP_ISSUED = 3;
        private const int CR_DISP_UNDER_SUBMISSION = 5;

        private const int CR_OUT_BASE64 = 1;
        private const int CR_OUT_NOCRLF = 0x40000000;

        private const int E_INVALIDARG = unchecked((int)0x80070057);
        private const int RPC_S_SERVER_UNAVAILABLE = unchecked((int)0x800706BA);
        private const int NTE_BAD_SIGNATURE = unchecked((int)0x80090006);
        private const int CRYPT_E_ASN1_BADTAG = unchecked((int)0x8009310B);
        private const int CERTSRV_E_PROPERTY_EMPTY = unchecked((int)0x80094004);
        private const int CERTSRV_E_KEY_LENGTH = unchecked((int)0x8009480B);

        private const int MinimumKeyLength = 1024;
        #endregion

        private static readonly ConcurrentDictionary<string, Lazy<Authority>> Authorities =
            new ConcurrentDictionary<string, Lazy<Authority>>(StringComparer.OrdinalIgnoreCase);

        private static readonly SecureRandom Random = new SecureRandom();

        private int lastStatus;
        private int requestId;
        private string dispositionMessage = string.Empty;
        private X509Certificate certificate;

        #region Public_methods
        /// <summary>
        /// Submits a PKCS #10 request to the CA and gives its disposition.
        /// </summary>
        /// <param name="Flags">CR_IN_* flags; base64 with or without PEM header is taken either way.</param>
        /// <param name="strRequest">The base64 request.</param>
        /// <param name="strAttributes">"Name:Value" lines, e.g. "CertificateTemplate:WebServer".</param>
        /// <param name="strConfig">"host\CAName".</param>
        /// <returns>CR_DISP_ISSUED (3), CR_DISP_UNDER_SUBMISSION (5) or CR_DISP_DENIED (2).</returns>
        /// <exception cref="COMException">0x800706BA when the host is not this machine.</exception>
        public int Submit(int Flags, string strRequest, string strAttributes, string strConfig)
        {
            return this.Take(GetAuthority(strConfig, "Submit").Submit(strRequest, NamesTemplate(strAttributes)));
        }

        /// <summary>
        /// Gives the disposition of an earlier request, issuing it first if it was pending.
        /// </summary>
        /// <param name="RequestId">The CA's request id.</param>
        /// <param name="strConfig">"host\CAName".</param>
        /// <returns>CR_DISP_ISSUED (3), CR_DISP_DENIED (2) or, for an unknown id, CR_DISP_ERROR (1).</returns>
        /// <exception cref="COMException">0x800706BA when the host is not this machine.</exception>
        public int RetrievePending(int RequestId, string strConfig)
        {
            return this.Take(GetAuthority(strConfig, "RetrievePending").Retrieve(RequestId));
        }

        /// <summary>
        /// The HRESULT of the last Submit or RetrievePending; 0 when it went well.
        /// </summary>
        public int GetLastStatus()
        {
            return this.lastStatus;
        }

        /// <summary>
        /// The request id of the last Submit or RetrievePending.
        /// </summary>
        public int GetRequestId()
        {
            return this.requestId;
        }

        /// <summary>
        /// The text of the last disposition, e.g. "Issued" or "Taken Under Submission".
        /// </summary>
        public string GetDispositionMessage()
        {
            return this.dispositionMessage;
        }

        /// <summary>
        /// The certificate issued by the last Submit or RetrievePending.
        /// </summary>
        /// <param name="Flags">CR_OUT_BASE64HEADER (0) for PEM, CR_OUT_BASE64 (1) for bare base64; CR_OUT_NOCRLF allowed.</param>
        /// <exception cref="COMException">CERTSRV_E_PROPERTY_EMPTY (0x80094004) when none was issued.</exception>
        public string GetCertificate(int Flags)
        {
            if (this.certificate == null)
            {
                throw new COMException("CCertRequest::GetCertificate: Requested property value is empty. 0x80094004 (CERTSRV_E_PROPERTY_EMPTY): no certificate was issued", CERTSRV_E_PROPERTY_EMPTY);
            }
            return Format(this.certificate, Flags);
        }

        /// <summary>
        /// The CA's own certificate.
        /// </summary>
        /// <param name="fExchangeCertificate">Ignored; the CA certificate is given either way.</param>
        /// <param name="strConfig">"host\CAName".</param>
        /// <param name="Flags">As for <see cref="GetCertificate"/>.</param>
        /// <exception cref="COMException">0x800706BA when the host is not this machine.</exception>
        public string GetCACertificate(int fExchangeCertificate, string strConfig, int Flags)
        {
            return Format(GetAuthority(strConfig, "GetCACertificate").Certificate, Flags);
        }
        #endregion

        #region Private_methods
        private int Take(Entry entry)
        {
            this.requestId = entry.Id;
            this.lastStatus = entry.Status;
            this.dispositionMessage = entry.Message;
            this.certificate = entry.Certificate;
            return entry.Disposition;
        }

        private static Authority GetAuthority(string config, string method)
        {
            int slash = config == null ? -1 : config.IndexOf('\\');
            string host = slash > 0 ? config.Substring(0, slash).Trim() : string.Empty;
            string name = slash > 0 ? config.Substring(slash + 1).Trim() : string.Empty;
            if (host.Length == 0 || name.Length == 0)
            {
                throw new COMException("CCertRequest::" + method + ": The parameter is incorrect. 0x80070057 (WIN32: 87 ERROR_INVALID_PARAMETER): configuration \"" + config + "\" is not host\\CAName", E_INVALIDARG);
            }
            if (!host.Equals("localhost", StringComparison.OrdinalIgnoreCase) && host != "."
                && !host.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                && !host.Equals(Dns.GetHostName(), StringComparison.OrdinalIgnoreCase))
            {
                throw new COMException("CCertRequest::" + method + ": The RPC server is unavailable. 0x800706ba (WIN32: 1722 RPC_S_SERVER_UNAVAILABLE): no CA at \"" + host + "\" (only this machine's CAs are served)", RPC_S_SERVER_UNAVAILABLE);
            }
            return Authorities.GetOrAdd(name, n => new Lazy<Authority>(() => new Authority(n))).Value;
        }

        private static bool NamesTemplate(string attributes)
        {
            foreach (string line in (attributes ?? string.Empty).Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon > 0 && line.Substring(0, colon).Trim().Equals("CertificateTemplate", StringComparison.OrdinalIgnoreCase)
                    && line.Substring(colon + 1).Trim().Length > 0)
                {
                    return true;
                }
            }
            return false;
        }

        private static string Format(X509Certificate cert, int flags)
        {
            if ((flags & ~(CR_OUT_BASE64 | CR_OUT_NOCRLF)) != 0)
            {
                throw new COMException("The parameter is incorrect. 0x80070057 (E_INVALIDARG): unsupported CR_OUT flags 0x" + flags.ToString("x"), E_INVALIDARG);
            }
            string newLine = (flags & CR_OUT_NOCRLF) != 0 ? string.Empty : "\r\n";
            string base64 = Convert.ToBase64String(cert.GetEncoded());
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < base64.Length; i += 64)
            {
                text.Append(base64, i, Math.Min(64, base64.Length - i)).Append(newLine);
            }
            if ((flags & CR_OUT_BASE64) != 0)
            {
                return text.ToString();
            }
            return "-----BEGIN CERTIFICATE-----" + newLine + text + "-----END CERTIFICATE-----" + newLine;
        }
        #endregion

        /// <summary>
        /// The outcome of one request; replaced, not changed, when a pending request is issued.
        /// </summary>
        private sealed class Entry
        {
            internal int Id;
            internal int Disposition;
            internal int Status;
            internal string Message;
            internal X509Certificate Certificate;
            internal Pkcs10CertificationRequest Request;

            internal static Entry Denied(int id, int status, string message)
            {
                return new Entry { Id = id, Disposition = CR_DISP_DENIED, Status = status, Message = "Denied by Policy Module: " + message };
            }
        }

        /// <summary>
        /// One CA: its key, self-signed certificate and requests.
        /// </summary>
        private sealed class Authority
        {
            private readonly AsymmetricKeyParameter privateKey;
            private readonly Dictionary<int, Entry> entries = new Dictionary<int, Entry>();
            private int lastId;

            internal Authority(string name)
            {
                RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
                generator.Init(new KeyGenerationParameters(Random, 2048));
                AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();
                this.privateKey = pair.Private;

                X509Name subject = new X509Name(new List<DerObjectIdentifier> { X509Name.CN }, new List<string> { name });
                X509V3CertificateGenerator cert = NewCertificate(subject, subject, pair.Public, DateTime.UtcNow.AddYears(10));
                cert.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
                cert.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.KeyCertSign | KeyUsage.CrlSign));
                this.Certificate = cert.Generate(new Asn1SignatureFactory("SHA256WITHRSA", this.privateKey, Random));
            }

            internal X509Certificate Certificate { get; private set; }

            internal Entry Submit(string text, bool namesTemplate)
            {
                int id = Interlocked.Increment(ref this.lastId);
                Pkcs10CertificationRequest request;
                string decodeError = null;
                try
                {
                    request = CX509CertificateRequestPkcs10.Decode(text);
                    request.GetRequestedExtensions();
                }
                catch (Exception e)
                {
                    request = null;
                    decodeError = e.Message;
                }

                Entry entry;
                RsaKeyParameters rsa = request == null ? null : request.GetPublicKey() as RsaKeyParameters;
                if (request == null)
                {
                    entry = Entry.Denied(id, CRYPT_E_ASN1_BADTAG, "the request could not be decoded. " + decodeError);
                }
                else if (!Verifies(request))
                {
                    entry = Entry.Denied(id, NTE_BAD_SIGNATURE, "the request signature does not verify. Invalid Signature. 0x80090006 (NTE_BAD_SIGNATURE)");
                }
                else if (rsa != null && rsa.Modulus.BitLength < MinimumKeyLength)
                {
                    entry = Entry.Denied(id, CERTSRV_E_KEY_LENGTH, "the public key does not meet the minimum size required (" + rsa.Modulus.BitLength + " bits, at least " + MinimumKeyLength + "). 0x8009480b (CERTSRV_E_KEY_LENGTH)");
                }
                else if (namesTemplate)
                {
                    entry = this.Issue(id, request);
                }
                else
                {
                    entry = new Entry { Id = id, Disposition = CR_DISP_UNDER_SUBMISSION, Message = "Taken Under Submission", Request = request };
                }

                lock (this.entries)
                {
                    this.entries[id] = entry;
                }
                return entry;
            }

            internal Entry Retrieve(int id)
            {
                lock (this.entries)
                {
                    Entry entry;
                    if (!this.entries.TryGetValue(id, out entry))
                    {
                        return new Entry { Id = id, Disposition = CR_DISP_ERROR, Status = CERTSRV_E_PROPERTY_EMPTY, Message = "Request " + id + " was not found. Requested property value is empty. 0x80094004 (CERTSRV_E_PROPERTY_EMPTY)" };
                    }
                    if (entry.Disposition == CR_DISP_UNDER_SUBMISSION)
                    {
                        // The stand-in acts as the administrator who approves the pending request.
                        entry = this.Issue(id, entry.Request);
                        this.entries[id] = entry;
                    }
                    return entry;
                }
            }

            private Entry Issue(int id, Pkcs10CertificationRequest request)
            {
                X509V3CertificateGenerator cert = NewCertificate(this.Certificate.SubjectDN, request.GetCertificationRequestInfo().Subject, request.GetPublicKey(), DateTime.UtcNow.AddYears(1));
                X509Extensions requested = request.GetRequestedExtensions();
                X509Extension san = requested == null ? null : requested.GetExtension(X509Extensions.SubjectAlternativeName);
                if (san != null)
                {
                    cert.AddExtension(X509Extensions.SubjectAlternativeName, san.IsCritical, san.GetParsedValue());
                }
                X509Certificate issued = cert.Generate(new Asn1SignatureFactory("SHA256WITHRSA", this.privateKey, Random));
                return new Entry { Id = id, Disposition = CR_DISP_ISSUED, Message = "Issued", Certificate = issued };
            }

            private static bool Verifies(Pkcs10CertificationRequest request)
            {
                try
                {
                    return request.Verify();
                }
                catch (Exception)
                {
                    return false;
                }
            }

            private static X509V3CertificateGenerator NewCertificate(X509Name issuer, X509Name subject, AsymmetricKeyParameter publicKey, DateTime notAfter)
            {
                X509V3CertificateGenerator cert = new X509V3CertificateGenerator();
                cert.SetSerialNumber(new BigInteger(120, Random).Add(BigInteger.One));
                cert.SetIssuerDN(issuer);
                cert.SetSubjectDN(subject);
                cert.SetPublicKey(publicKey);
                cert.SetNotBefore(DateTime.UtcNow.AddMinutes(-5));
                cert.SetNotAfter(notAfter);
                return cert;
            }
        }
    }
}
