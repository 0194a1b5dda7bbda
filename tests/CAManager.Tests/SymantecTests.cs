/*
 * Enrolls through RequestCertificateCsrSymantec and RequestCertificateSymantec using a profile
 * OID, an RA certificate name and a field dictionary, and waits for each result through Events. A
 * missing field, a null dictionary and an unknown profile must each come back as a Failure event
 * of a specific exception type. The last test feeds hand-built policy XML to
 * SymantecPolicyResponseParser and checks the key size, key algorithm, renewal period and
 * name-value pairs it extracts.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using CAManager;
using Org.BouncyCastle.Crypto;
using Xunit;

namespace CAManager.Tests
{
    /// <summary>
    /// Jobs 8, 9 and 13 against the stand-in Symantec PKI services that test.sh starts.
    /// </summary>
    public class SymantecTests
    {
        private const string ProfileOid = "1.3.6.1.4.1.99999.1.1";
        private const string RaCertificate = "CAManagerTestRA";

        /// <summary>
        /// The keys are the field names the profile asks for. Removing cert_corp_company below must
        /// be reported as the OrganisationName field.
        /// </summary>
        private static Dictionary<string, string> Parameters()
        {
            return new Dictionary<string, string>
            {
                { "common_name", "printer5.example.com" },
                { "cert_corp_company", "Example" },
                { "country", "US" },
                { "dnsName", "printer5.example.com" },
            };
        }

        [Fact]
        public void RequestCertificateCsrSymantecEnrollsTheCsr()
        {
            AsymmetricCipherKeyPair keyPair;
            string csr = Csr.Make("CN=printer5.example.com,O=Example,C=US", 2048, out keyPair);
            Guid id = Events.NewId();
            CaManager.Instance.RequestCertificateCsrSymantec(id, ProfileOid, RaCertificate, Parameters(), csr);
            CaManagerEventArgs e = Events.Wait(id);
            Assert.True(e.Status == CaManagerEventArgs.RequestStatus.Success, "" + e.Exception);
            Assert.True(e.IsSymantec);
            // The RDNs come back reversed, so CN, O, C as given is read as C, O, CN.
            Assert.Equal("C=US, O=Example, CN=printer5.example.com", e.Certificate.Subject);
            Assert.StartsWith("CN=CAManager Stand-in CA", e.Certificate.Issuer);
            Assert.True(Csr.HoldsKey(e.Certificate, keyPair));
        }

        [Fact]
        public void RequestCertificateSymantecReturnsAPfx()
        {
            Guid id = Events.NewId();
            CaManager.Instance.RequestCertificateSymantec(id, ProfileOid, RaCertificate, Parameters(),
                "CN=printer6.example.com,O=Example,C=US", "dns=printer6.example.com", "SHA256", 2048);
            CaManagerEventArgs e = Events.Wait(id);
            Assert.True(e.Status == CaManagerEventArgs.RequestStatus.Success, "" + e.Exception);
            Assert.True(e.IsSymantec);
            // Only a dns= entry was given, so the certificate must carry exactly one SAN.
            Assert.Equal(new[] { "printer6.example.com" }, Csr.SubjectAlternativeNames(e.Certificate));
            X509Certificate2 reopened = new X509Certificate2(e.Certificate.Export(X509ContentType.Pfx, e.Password), e.Password);
            Assert.True(reopened.HasPrivateKey);
        }

        [Fact]
        public void MissingParametersAndUnknownProfilesAreReportedAsFailureEvents()
        {
            string csr = Csr.Make("CN=printer7.example.com", 2048, out _);
            Dictionary<string, string> withoutCompany = Parameters();
            withoutCompany.Remove("cert_corp_company");
            // One at a time: Mono's WCF client can fail the first calls of a new client that run at once.
            Guid missingField = Events.NewId();
            CaManager.Instance.RequestCertificateCsrSymantec(missingField, ProfileOid, RaCertificate, withoutCompany, csr);
            CaManagerEventArgs e = Events.Wait(missingField);
            Assert.Equal(CaManagerEventArgs.RequestStatus.Failure, e.Status);
            // Assert.IsType returns the typed exception, which lets the test read which
            // certificate field was missing.
            Assert.Equal(SymantecCertificateFields.OrganisationName, Assert.IsType<NotFoundException>(e.Exception).CertificateField);

            Guid noParameters = Events.NewId();
            // Passing null instead of a dictionary must fail with ParametersNotAvalibleException
            // rather than a different error.
            CaManager.Instance.RequestCertificateCsrSymantec(noParameters, ProfileOid, RaCertificate, null, csr);
            e = Events.Wait(noParameters);
            Assert.Equal(CaManagerEventArgs.RequestStatus.Failure, e.Status);
            Assert.IsType<ParametersNotAvalibleException>(e.Exception);

            Guid unknownProfile = Events.NewId();
            // This OID differs from ProfileOid, so no policy matches and the failure must be a
            // PolicyFetchException.
            CaManager.Instance.RequestCertificateCsrSymantec(unknownProfile, "1.3.6.1.4.1.99999.9.9", RaCertificate, Parameters(), csr);
            e = Events.Wait(unknownProfile);
            Assert.Equal(CaManagerEventArgs.RequestStatus.Failure, e.Status);
            Assert.IsType<PolicyFetchException>(e.Exception);
        }

        [Fact]
        public void PolicyResponseParserReadsAProfile()
        {
            // The key algorithm is given only as reference 7, which the parser has to resolve
            // through the oIDs list. That list also holds an entry with reference 3, which must
            // not be picked.
            string profile =
                "<getPoliciesResponse xmlns='http://schemas.verisign.com/pkiservices/2009/07/policy'><response><policies><policy><attributes>" +
                "<certificateValidity><renewalPeriodDays>45</renewalPeriodDays></certificateValidity>" +
                "<privateKeyAttributes><keysize>3072</keysize><algorithmOIDReference>7</algorithmOIDReference></privateKeyAttributes>" +
                "<subjectNameInfo><subjectNameAttribute>" +
                Pair("subjectNameAttributeNameValuePair", "$common_name", "true") +
                Pair("subjectNameAttributeNameValuePair", "cert_org_unit", "false") +
                "</subjectNameAttribute></subjectNameInfo>" +
                "<extensions><extension><extensionSyntax>" +
                Pair("extensionAttributeNameValuePair", "$common_name", "false") +
                Pair("extensionAttributeNameValuePair", "$dnsName", "true") +
                "</extensionSyntax></extension></extensions>" +
                "</attributes></policy></policies></response>" +
                "<oIDs><oID><value>1.2.840.10045.2.1</value><oIDReferenceID>3</oIDReferenceID></oID>" +
                "<oID><value>1.2.840.113549.1.1.1</value><oIDReferenceID>7</oIDReferenceID></oID></oIDs></getPoliciesResponse>";

            SymantecPolicyResponseParser parser = new SymantecPolicyResponseParser(profile);

            Assert.Equal(3072, parser.GetKeySize());
            // Reference 7 resolves to the second oID value, not the first.
            Assert.Equal("1.2.840.113549.1.1.1", parser.GetKeyGenAlgorithmFromPolicy());
            // The renewal period is read from certificateValidity and returned as an unsigned
            // long, so 45 compares as 45UL.
            Assert.Equal(45UL, parser.GetRenewalPeriodDays());
            // Names come from both the subject attributes and the extensions, with the leading $
            // removed. common_name appears in both lists, first as true and then as false, and
            // must come out once as true. dnsName comes only from the extensions.
            Assert.Equal(new Dictionary<string, bool?> { { "common_name", true }, { "cert_org_unit", false }, { "dnsName", true } },
                parser.GetNameValuePairFromPolicy());
        }

        /// <summary>
        /// Builds one name-value element: attributeNameValue holds the name, and the nested
        /// mandatory element holds the flag text exactly as given.
        /// </summary>
        private static string Pair(string element, string name, string mandatory)
        {
            return "<" + element + "><attributeNameValue>" + name + "</attributeNameValue><attributeNameValueProperty><mandatory>" +
                mandatory + "</mandatory></attributeNameValueProperty></" + element + ">";
        }
    }
}
