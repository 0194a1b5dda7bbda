// Stand-in for the Windows CertEnroll COM interop (NETcertenroll over CertEnroll.dll), which
// exists only on Windows. It is not the real thing: it carries just the members CaManager uses
// (X.500 name validation and PKCS #10 request decoding for logging), built on BouncyCastle.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X500;
using Org.BouncyCastle.Operators.Utilities;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;

namespace NETcertenroll
{
    /// <summary>
    /// Flags for <see cref="CX500DistinguishedName.Encode"/>. Only the default is provided.
    /// </summary>
    public enum X500NameFlags
    {
        XCN_CERT_NAME_STR_NONE = 0
    }

    /// <summary>
    /// String encodings of binary data, with their Windows values.
    /// </summary>
    public enum EncodingType
    {
        XCN_CRYPT_STRING_BASE64HEADER = 0,
        XCN_CRYPT_STRING_BASE64 = 1,
        XCN_CRYPT_STRING_BASE64REQUESTHEADER = 3
    }

    /// <summary>
    /// An X.500 distinguished name such as "CN=printer1,O=Example,OU=IT,L=Town,S=State,C=US".
    /// </summary>
    public class CX500DistinguishedName
    {
        private const int CRYPT_E_INVALID_X500_STRING = unchecked((int)0x80092023);

        /// <summary>
        /// Windows attribute keys and their OIDs; the first key of an OID is the one displayed.
        /// </summary>
        private static readonly string[,] Keys =
        {
            { "CN", "2.5.4.3" }, { "L", "2.5.4.7" }, { "O", "2.5.4.10" }, { "OU", "2.5.4.11" },
            { "E", "1.2.840.113549.1.9.1" }, { "Email", "1.2.840.113549.1.9.1" }, { "C", "2.5.4.6" },
            { "S", "2.5.4.8" }, { "ST", "2.5.4.8" }, { "STREET", "2.5.4.9" }, { "T", "2.5.4.12" },
            { "Title", "2.5.4.12" }, { "G", "2.5.4.42" }, { "GivenName", "2.5.4.42" },
            { "I", "2.5.4.43" }, { "Initials", "2.5.4.43" }, { "SN", "2.5.4.4" },
            { "DC", "0.9.2342.19200300.100.1.25" }, { "SERIALNUMBER", "2.5.4.5" },
            { "Description", "2.5.4.13" }, { "PostalCode", "2.5.4.17" }, { "POBox", "2.5.4.18" },
            { "Phone", "2.5.4.20" }
        };

        private static readonly Regex DottedOid = new Regex(@"^(OID\.)?([0-2](\.\d+)+)$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Creates an empty name, to be filled by <see cref="Encode"/>.
        /// </summary>
        public CX500DistinguishedName()
        {
        }

        internal CX500DistinguishedName(X509Name name)
        {
            List<string> rdns = new List<string>();
            foreach (Asn1Encodable rdn in Asn1Sequence.GetInstance(name.ToAsn1Object()))
            {
                List<string> parts = new List<string>();
                foreach (Asn1Encodable element in Asn1Set.GetInstance(rdn))
                {
                    AttributeTypeAndValue pair = AttributeTypeAndValue.GetInstance(element);
                    IAsn1String text = pair.Value as IAsn1String;
                    parts.Add(Format(pair.Type.Id, text != null ? text.GetString() : pair.Value.ToString()));
                }
                rdns.Add(string.Join(" + ", parts));
            }
            this.Name = string.Join(", ", rdns);
        }

        /// <summary>
        /// The name as text, in Windows form ("CN=printer1, O=Example, S=State, C=US").
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Parses an X.500 name string. RDNs are separated by ',' or ';', multi-valued RDNs
        /// joined with '+'; values may be double-quoted (with "" for a quote). Keys are the
        /// Windows ones (CN, O, OU, L, S or ST, C, E, ...), "OID.n.n.n" or a dotted OID.
        /// </summary>
        /// <param name="strName">The name, e.g. "CN=printer1,O=Example,C=US".</param>
        /// <param name="NameFlags">Ignored; only the default is supported.</param>
        /// <exception cref="COMException">CRYPT_E_INVALID_X500_STRING (0x80092023) on a malformed name.</exception>
        public void Encode(string strName, X500NameFlags NameFlags)
        {
            if (strName == null || strName.Trim().Length == 0)
            {
                throw Invalid(strName, "the name is empty");
            }

            StringBuilder text = new StringBuilder();
            int pos = 0;
            while (true)
            {
                int equals = strName.IndexOf('=', pos);
                if (equals < 0)
                {
                    throw Invalid(strName, "'=' is missing after \"" + strName.Substring(pos).Trim() + "\"");
                }
                string key = strName.Substring(pos, equals - pos).Trim();
                string oid = OidOf(key);
                if (oid == null)
                {
                    throw Invalid(strName, "unknown attribute type \"" + key + "\"");
                }

                string value;
                pos = equals + 1;
                while (pos < strName.Length && char.IsWhiteSpace(strName[pos]))
                {
                    pos++;
                }
                if (pos < strName.Length && strName[pos] == '"')
                {
                    StringBuilder quoted = new StringBuilder();
                    for (pos++; ; pos++)
                    {
                        if (pos >= strName.Length)
                        {
                            throw Invalid(strName, "unterminated quoted value for " + key);
                        }
                        if (strName[pos] == '"')
                        {
                            if (pos + 1 < strName.Length && strName[pos + 1] == '"')
                            {
                                pos++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        quoted.Append(strName[pos]);
                    }
                    value = quoted.ToString();
                    for (pos++; pos < strName.Length && char.IsWhiteSpace(strName[pos]); pos++)
                    {
                    }
                    if (pos < strName.Length && ",;+".IndexOf(strName[pos]) < 0)
                    {
                        throw Invalid(strName, "text after the quoted value of " + key);
                    }
                }
                else
                {
                    int end = strName.IndexOfAny(new[] { ',', ';', '+', '"' }, pos);
                    if (end < 0)
                    {
                        end = strName.Length;
                    }
                    else if (strName[end] == '"')
                    {
                        throw Invalid(strName, "misplaced quote in the value of " + key);
                    }
                    value = strName.Substring(pos, end - pos).Trim();
                    pos = end;
                }

                text.Append(Format(oid, value));
                if (pos >= strName.Length)
                {
                    break;
                }
                text.Append(strName[pos] == '+' ? " + " : ", ");
                pos++;
            }
            this.Name = text.ToString();
        }

        private static string OidOf(string key)
        {
            for (int i = 0; i < Keys.GetLength(0); i++)
            {
                if (string.Equals(Keys[i, 0], key, StringComparison.OrdinalIgnoreCase))
                {
                    return Keys[i, 1];
                }
            }
            Match match = DottedOid.Match(key);
            return match.Success ? match.Groups[2].Value : null;
        }

        private static string Format(string oid, string value)
        {
            string key = oid;
            for (int i = 0; i < Keys.GetLength(0); i++)
            {
                if (Keys[i, 1] == oid)
                {
                    key = Keys[i, 0];
                    break;
                }
            }
            bool quote = value.Length == 0 || value.Trim().Length != value.Length || value.IndexOfAny(",+=\"\r\n<>#;".ToCharArray()) >= 0;
            return key + "=" + (quote ? "\"" + value.Replace("\"", "\"\"") + "\"" : value);
        }

        private static COMException Invalid(string name, string reason)
        {
            return new COMException(
                "The string contains an invalid X500 name attribute key, oid, value or delimiter. 0x80092023 (CRYPT_E_INVALID_X500_STRING): "
                + reason + " in \"" + name + "\"",
                CRYPT_E_INVALID_X500_STRING);
        }
    }

    /// <summary>
    /// An object identifier, known here by its Windows friendly name.
    /// </summary>
    public class CObjectId
    {
        internal CObjectId(string friendlyName)
        {
            this.FriendlyName = friendlyName;
        }

        /// <summary>
        /// The Windows friendly name, e.g. "RSA" or "sha256"; the dotted OID when unknown.
        /// </summary>
        public string FriendlyName { get; private set; }
    }

    /// <summary>
    /// The public key of a decoded request.
    /// </summary>
    public class CX509PublicKey
    {
        internal CX509PublicKey(CObjectId algorithm, int length)
        {
            this.Algorithm = algorithm;
            this.Length = length;
        }

        /// <summary>
        /// The key algorithm ("RSA", "ECC" or "DSA").
        /// </summary>
        public CObjectId Algorithm { get; private set; }

        /// <summary>
        /// The key size in bits.
        /// </summary>
        public int Length { get; private set; }
    }

    /// <summary>
    /// The signature details of a decoded request.
    /// </summary>
    public class CX509SignatureInformation
    {
        internal CX509SignatureInformation(CObjectId hashAlgorithm)
        {
            this.HashAlgorithm = hashAlgorithm;
        }

        /// <summary>
        /// The hash algorithm of the signature, e.g. "sha256".
        /// </summary>
        public CObjectId HashAlgorithm { get; private set; }
    }

    /// <summary>
    /// A PKCS #10 certificate request, read with <see cref="InitializeDecode"/>. Its properties
    /// are null until a decode succeeds.
    /// </summary>
    public class CX509CertificateRequestPkcs10
    {
        private const int CRYPT_E_ASN1_BADTAG = unchecked((int)0x8009310B);

        private static readonly Regex PemLine = new Regex(@"-----(BEGIN|END)[A-Z0-9 ]*-----|\s");

        /// <summary>
        /// The public key of the request.
        /// </summary>
        public CX509PublicKey PublicKey { get; private set; }

        /// <summary>
        /// The hash algorithm the request is signed with.
        /// </summary>
        public CObjectId HashAlgorithm { get; private set; }

        /// <summary>
        /// The signature details of the request.
        /// </summary>
        public CX509SignatureInformation SignatureInformation { get; private set; }

        /// <summary>
        /// The subject of the request.
        /// </summary>
        public CX500DistinguishedName Subject { get; private set; }

        /// <summary>
        /// Decodes a base64 PKCS #10 request. Whatever <paramref name="Encoding"/> says, a PEM
        /// header ("-----BEGIN CERTIFICATE REQUEST-----" or "NEW CERTIFICATE REQUEST") is
        /// optional and line breaks are allowed. The signature is not checked.
        /// </summary>
        /// <param name="strEncodedData">The base64 request.</param>
        /// <param name="Encoding">The declared encoding.</param>
        /// <exception cref="COMException">CRYPT_E_ASN1_BADTAG (0x8009310B) when the data is not a request.</exception>
        public void InitializeDecode(string strEncodedData, EncodingType Encoding)
        {
            Pkcs10CertificationRequest request = Decode(strEncodedData);
            CertificationRequestInfo info = request.GetCertificationRequestInfo();
            AsymmetricKeyParameter key = request.GetPublicKey();

            string keyAlgorithm = info.SubjectPublicKeyInfo.Algorithm.Algorithm.Id;
            int length = 0;
            if (key is RsaKeyParameters)
            {
                keyAlgorithm = "RSA";
                length = ((RsaKeyParameters)key).Modulus.BitLength;
            }
            else if (key is ECPublicKeyParameters)
            {
                keyAlgorithm = "ECC";
                length = ((ECPublicKeyParameters)key).Parameters.Curve.FieldSize;
            }
            else if (key is DsaPublicKeyParameters)
            {
                keyAlgorithm = "DSA";
                length = ((DsaPublicKeyParameters)key).Parameters.P.BitLength;
            }

            string hash = request.SignatureAlgorithm.Algorithm.Id;
            try
            {
                AlgorithmIdentifier digest = DefaultDigestAlgorithmFinder.Instance.Find(request.SignatureAlgorithm);
                hash = DigestUtilities.GetAlgorithmName(digest.Algorithm).Replace("-", string.Empty).ToLowerInvariant();
            }
            catch (Exception)
            {
                // Unknown signature algorithm: the dotted OID stays as the name.
            }

            this.PublicKey = new CX509PublicKey(new CObjectId(keyAlgorithm), length);
            this.HashAlgorithm = new CObjectId(hash);
            this.SignatureInformation = new CX509SignatureInformation(new CObjectId(hash));
            this.Subject = new CX500DistinguishedName(info.Subject);
        }

        /// <summary>
        /// Reads a base64 request, with or without PEM header lines. Shared with CERTCLILib.
        /// </summary>
        internal static Pkcs10CertificationRequest Decode(string encoded)
        {
            try
            {
                Pkcs10CertificationRequest request = new Pkcs10CertificationRequest(Convert.FromBase64String(PemLine.Replace(encoded, string.Empty)));
                request.GetPublicKey();
                return request;
            }
            catch (Exception e)
            {
                throw new COMException("ASN1 bad tag value met. 0x8009310b (CRYPT_E_ASN1_BADTAG): not a base64 PKCS #10 request (" + e.Message + ")", CRYPT_E_ASN1_BADTAG);
            }
        }
    }
}
