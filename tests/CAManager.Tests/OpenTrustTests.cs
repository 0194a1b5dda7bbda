/*
 * Sends enrollments through RequestCertificateOpenTrustDeviceCsr and
 * RequestCertificateOpenTrustHPSMCsr to the endpoint named by the OpenTrustEndPoint app setting,
 * and waits for each result through Events. The endpoint travels in the parameter dictionary with
 * the other fields. Each call gets a fresh dictionary, so a test can remove or change entries
 * without affecting another request.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using CAManager;
using Org.BouncyCastle.Crypto;
using Xunit;

namespace CAManager.Tests
{
    /// <summary>
    /// Jobs 10 and 11 against the stand-in OpenTrust RA connector that test.sh starts.
    /// </summary>
    public class OpenTrustTests
    {
        private const string ProfileOid = "1.3.6.1.4.1.99999.2.1";

        /// <summary>
        /// A new dictionary is built on every call because the tests change it. The
        /// opentrustEndPoint value is null when the app setting is absent.
        /// </summary>
        private static Dictionary<string, string> Parameters()
        {
            return new Dictionary<string, string>
            {
                { "opentrustEndPoint", ConfigurationManager.AppSettings["OpenTrustEndPoint"] },
                { "issuedTo", "CAManagerTestRA" },
                { "common_name", "printer8.example.com" },
                { "contactEmail1", "admin@example.com" },
                { "zone", "devices" },
                { "subjectAltNameIP1", "10.1.2.8" },
                { "subjectAltNameDNS1", "printer8.example.com" },
            };
        }

        [Fact]
        public void RequestCertificateOpenTrustDeviceCsrEnrollsTheCsr()
        {
            AsymmetricCipherKeyPair keyPair;
            string csr = Csr.Make("CN=printer8.example.com,O=Example", 2048, out keyPair);
            Guid id = Events.NewId();
            CaManager.Instance.RequestCertificateOpenTrustDeviceCsr(id, ProfileOid, Parameters(), csr);
            CaManagerEventArgs e = Events.Wait(id);
            // The exception text is the assertion message, so a failed enrollment reports its
            // cause.
            Assert.True(e.Status == CaManagerEventArgs.RequestStatus.Success, "" + e.Exception);
            Assert.True(e.IsOpenTrust);
            Assert.StartsWith("CN=CAManager Stand-in CA", e.Certificate.Issuer);
            Assert.True(Csr.HoldsKey(e.Certificate, keyPair));
        }

        [Fact]
        public void RequestCertificateOpenTrustHPSMCsrReturnsAPfx()
        {
            Guid id = Events.NewId();
            CaManager.Instance.RequestCertificateOpenTrustHPSMCsr(id, ProfileOid, Parameters(),
                "CN=printer9.example.com,O=Example", "dns=printer9.example.com&ipaddress=10.1.2.9", "SHA512", 2048);
            CaManagerEventArgs e = Events.Wait(id);
            Assert.True(e.Status == CaManagerEventArgs.RequestStatus.Success, "" + e.Exception);
            Assert.True(e.IsOpenTrust);
            // The subject comes back in reverse RDN order, so CN then O is read as O then CN.
            Assert.Equal("O=Example, CN=printer9.example.com", e.Certificate.Subject);
            X509Certificate2 reopened = new X509Certificate2(e.Certificate.Export(X509ContentType.Pfx, e.Password), e.Password);
            Assert.True(reopened.HasPrivateKey);
        }

        [Fact]
        public void MissingParametersAreReportedAsFailureEvents()
        {
            string csr = Csr.Make("CN=printer10.example.com", 2048, out _);
            foreach (string parameter in new[] { "zone", "opentrustEndPoint" })
            {
                Dictionary<string, string> parameters = Parameters();
                // Removing either zone or the endpoint must produce ParametersNotAvalibleException
                // in a Failure event, not an exception from the call.
                parameters.Remove(parameter);
                Guid id = Events.NewId();
                CaManager.Instance.RequestCertificateOpenTrustDeviceCsr(id, ProfileOid, parameters, csr);
                CaManagerEventArgs e = Events.Wait(id);
                Assert.Equal(CaManagerEventArgs.RequestStatus.Failure, e.Status);
                Assert.IsType<ParametersNotAvalibleException>(e.Exception);
            }
        }

        [Fact]
        public void EnrollmentsSentAtOnceGoToTheirOwnEndpoints()
        {
            string csr = Csr.Make("CN=printer12.example.com", 2048, out _);
            Dictionary<string, string> noService = Parameters();
            // Appending a path keeps the same host, but no service answers at that path, so
            // requests sent there fail.
            noService["opentrustEndPoint"] += "/none";
            Guid[] ids = new Guid[8];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = Events.NewId();
                // Even indexes get the working endpoint and odd ones the broken one, and all eight
                // are queued before any wait. If an endpoint leaked between concurrent requests,
                // an even one would fail or an odd one would succeed.
                CaManager.Instance.RequestCertificateOpenTrustDeviceCsr(ids[i], ProfileOid, i % 2 == 0 ? Parameters() : noService, csr);
            }
            for (int i = 0; i < ids.Length; i++)
            {
                CaManagerEventArgs e = Events.Wait(ids[i]);
                Assert.True(e.Status == (i % 2 == 0 ? CaManagerEventArgs.RequestStatus.Success : CaManagerEventArgs.RequestStatus.Failure), i + ": " + e.Exception);
            }
        }
    }
}
