/*
 * Drives the request methods of CaManager against the CA at Server and collects results from
 * CaManagerEvent through Events, keyed by request id. Requests are started first and awaited
 * afterwards, so several can be in flight. The Enterprise and CsrEnt paths end in Success with a
 * certificate. The SA paths end in Pending and are completed with GetPendingPFX or GetPendingCert,
 * using the CA request id from the event. Argument errors are expected as exceptions from the call
 * itself, while CA refusals are expected as Failure events.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using CAManager;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Xunit;

namespace CAManager.Tests
{
    /// <summary>
    /// Jobs 1-7 and 12 against the stand-in Microsoft CA, through CaManager.Instance and its event.
    /// </summary>
    public class MicrosoftCaTests
    {
        /// <summary>
        /// The form is host and CA name joined by a backslash. CaRefusalsAreReportedAsFailureEvents
        /// uses the same form for an unreachable CA.
        /// </summary>
        private const string Server = @"localhost\CAManagerTestCA";
        private const string Subject = "CN=printer1,OU=Devices,O=Example";
        /// <summary>
        /// Entries are type=value pairs joined with '&amp;'. The SAN assertion expects this to
        /// yield the DNS name first and then the IP address.
        /// </summary>
        private const string San = "dns=printer1.example.com&ipaddress=10.1.2.3";

        private static X509Certificate2 CaCertificate()
        {
            // GetCAPublicCertificate returns base64 DER text, which is decoded here into a
            // certificate.
            return new X509Certificate2(Convert.FromBase64String(CaManager.Instance.GetCAPublicCertificate(Server)));
        }

        private static void AssertIssuedByCa(X509Certificate2 certificate)
        {
            X509Certificate2 ca = CaCertificate();
            Assert.Equal(ca.Subject, certificate.Issuer);
            // BouncyCastle's Verify throws when the signature doesn't check against the CA key,
            // and that failure fails the test. There is no return value to assert.
            DotNetUtilities.FromX509Certificate(certificate).Verify(DotNetUtilities.FromX509Certificate(ca).GetPublicKey());
        }

        private static int KeyBits(X509Certificate2 certificate)
        {
            // The key size is taken as the bit length of the RSA modulus, e.g. 3072 for the
            // request that asked for 3072. The cast throws for a non-RSA key.
            return ((RsaKeyParameters)DotNetUtilities.FromX509Certificate(certificate).GetPublicKey()).Modulus.BitLength;
        }

        private static void AssertPfx(CaManagerEventArgs e)
        {
            // Exporting with the event's password and reopening the result proves two things: the
            // password matches, and the private key travels inside the PFX.
            X509Certificate2 reopened = new X509Certificate2(e.Certificate.Export(X509ContentType.Pfx, e.Password), e.Password);
            Assert.True(reopened.HasPrivateKey);
            Assert.Equal(e.Certificate.Thumbprint, reopened.Thumbprint);
        }

        [Fact]
        public void GetCAPublicCertificateReturnsTheCasOwnCertificate()
        {
            X509Certificate2 ca = CaCertificate();
            Assert.Equal("CN=CAManagerTestCA", ca.Subject);
            Assert.Equal(ca.Subject, ca.Issuer);
            // A second call must return the very same certificate.
            Assert.Equal(ca.Thumbprint, CaCertificate().Thumbprint);
        }

        [Fact]
        public void RequestCertificateEnterpriseIssuesAPfxForSubjectAndSan()
        {
            Guid withKeyLength = Events.NewId();
            Guid withoutKeyLength = Events.NewId();
            CaManager.Instance.RequestCertificateEnterprise(withKeyLength, Server, Subject, San, "SHA256", 3072, "WebServer");
            // This overload takes no key length. The assertion below expects it to produce 2048
            // bits.
            CaManager.Instance.RequestCertificateEnterprise(withoutKeyLength, Server, Subject, San, "SHA1", "WebServer");

            foreach (CaManagerEventArgs e in new[] { Events.Wait(withKeyLength), Events.Wait(withoutKeyLength) })
            {
                Assert.Equal(CaManagerEventArgs.RequestStatus.Success, e.Status);
                Assert.NotEqual(0, e.CaRequestId);
                Assert.False(string.IsNullOrEmpty(e.CertRequest));
                // X509Certificate2.Subject lists the RDNs in reverse of the order given, so CN,
                // OU, O comes back as O, OU, CN.
                Assert.Equal("O=Example, OU=Devices, CN=printer1", e.Certificate.Subject);
                Assert.Equal(new[] { "printer1.example.com", "10.1.2.3" }, Csr.SubjectAlternativeNames(e.Certificate));
                AssertIssuedByCa(e.Certificate);
                AssertPfx(e);
            }
            // Wait returns the already completed result again, so each event can be read a second
            // time here.
            Assert.Equal(3072, KeyBits(Events.Wait(withKeyLength).Certificate));
            Assert.Equal(2048, KeyBits(Events.Wait(withoutKeyLength).Certificate));
        }

        [Fact]
        public void RequestCertificateSAIsPendingUntilGetPendingPFX()
        {
            Guid id = Events.NewId();
            CaManager.Instance.RequestCertificateSA(id, Server, Subject, San, "SHA384", 2048);
            CaManagerEventArgs e = Events.Wait(id);
            // An SA request stops at Pending. Its event carries the CA request id but no
            // certificate.
            Assert.Equal(CaManagerEventArgs.RequestStatus.Pending, e.Status);
            Assert.Null(e.Certificate);

            X509Certificate2 certificate;
            string password;
            // The password returned here protects the PFX re-export that is checked below.
            Assert.True(CaManager.Instance.GetPendingPFX(Server, e.CaRequestId, out certificate, out password));
            Assert.True(certificate.HasPrivateKey);
            Assert.Equal("O=Example, OU=Devices, CN=printer1", certificate.Subject);
            AssertIssuedByCa(certificate);
            Assert.True(new X509Certificate2(certificate.Export(X509ContentType.Pfx, password), password).HasPrivateKey);
        }

        [Fact]
        public void RequestCertificateCsrEntSignsTheDevicesCsr()
        {
            AsymmetricCipherKeyPair keyPair;
            string csr = Csr.Make("CN=printer2,O=Example", 2048, out keyPair);
            Guid id = Events.NewId();
            CaManager.Instance.RequestCertificateCsrEnt(id, Server, csr, "WebServer");
            CaManagerEventArgs e = Events.Wait(id);
            Assert.Equal(CaManagerEventArgs.RequestStatus.Success, e.Status);
            Assert.Equal("O=Example, CN=printer2", e.Certificate.Subject);
            // The certificate must carry the CSR's own public key, which shows the CA signed the
            // device's request instead of making a new key.
            Assert.True(Csr.HoldsKey(e.Certificate, keyPair));
            AssertIssuedByCa(e.Certificate);
        }

        [Fact]
        public void RequestCertificateCsrSAIsPendingUntilGetPendingCert()
        {
            AsymmetricCipherKeyPair keyPair;
            string csr = Csr.Make("CN=printer3,O=Example", 2048, out keyPair);
            Guid id = Events.NewId();
            CaManager.Instance.RequestCertificateCsrSA(id, Server, csr);
            CaManagerEventArgs e = Events.Wait(id);
            Assert.Equal(CaManagerEventArgs.RequestStatus.Pending, e.Status);

            X509Certificate2 certificate;
            Assert.True(CaManager.Instance.GetPendingCert(Server, e.CaRequestId, out certificate));
            Assert.True(Csr.HoldsKey(certificate, keyPair));
            AssertIssuedByCa(certificate);
        }

        [Fact]
        public void QueuedRequestsAreAllReportedUnderMaxThreadCountOne()
        {
            int before = CaManager.Instance.MaxThreadCount;
            // With one worker the three requests must queue behind each other, yet every one must
            // still raise an event. The old value is restored because CaManager.Instance is shared
            // by all tests.
            CaManager.Instance.MaxThreadCount = 1;
            try
            {
                Guid[] ids = Enumerable.Range(0, 3).Select(i => Events.NewId()).ToArray();
                foreach (Guid id in ids)
                {
                    CaManager.Instance.RequestCertificateEnterprise(id, Server, Subject, null, "SHA256", 1024, "WebServer");
                }
                Assert.All(ids, id => Assert.Equal(CaManagerEventArgs.RequestStatus.Success, Events.Wait(id).Status));
            }
            finally
            {
                CaManager.Instance.MaxThreadCount = before;
            }
        }

        [Fact]
        public void ValidatorsRejectBadArguments()
        {
            string csr = Csr.Make("CN=printer4", 1024, out _);
            CaManager m = CaManager.Instance;
            // Each of these inputs makes the call itself throw, with no event: an empty id, a
            // lowercase hash name, a key length of 65535, a blank subject, a subject without
            // attribute=, a blank template, an empty CA name, a CSR of only a line break, and a
            // pending id of 0.
            Assert.Throws<CaManagerRequestIdException>(() => m.RequestCertificateSA(Guid.Empty, Server, Subject, San, "SHA256", 2048));
            Assert.Throws<HashAlgorithmNameException>(() => m.RequestCertificateSA(Guid.NewGuid(), Server, Subject, San, "sha256", 2048));
            Assert.Throws<KeyLengthException>(() => m.RequestCertificateSA(Guid.NewGuid(), Server, Subject, San, "SHA256", 65535));
            Assert.Throws<BadRequestSubjectException>(() => m.RequestCertificateSA(Guid.NewGuid(), Server, " ", San, "SHA256", 2048));
            Assert.Throws<BadRequestSubjectException>(() => m.RequestCertificateSA(Guid.NewGuid(), Server, "printer1 without attribute", San, "SHA256", 2048));
            Assert.Throws<TemplateDeniedException>(() => m.RequestCertificateEnterprise(Guid.NewGuid(), Server, Subject, San, "SHA256", " "));
            Assert.Throws<CertificateAuthorityNameException>(() => m.RequestCertificateCsrSA(Guid.NewGuid(), "", csr));
            Assert.Throws<CsrException>(() => m.RequestCertificateCsrEnt(Guid.NewGuid(), Server, "\r\n", "WebServer"));
            X509Certificate2 certificate;
            Assert.Throws<PendingRequestIdException>(() => m.GetPendingCert(Server, 0, out certificate));
        }

        [Fact]
        public void CaRefusalsAreReportedAsFailureEvents()
        {
            Guid undecodable = Events.NewId();
            Guid shortKey = Events.NewId();
            Guid otherHost = Events.NewId();
            // These three pass the synchronous checks, so their refusals arrive as Failure events.
            // The CA refuses the request body, 512 bits is rejected as a key length, and the
            // .invalid host never resolves.
            CaManager.Instance.RequestCertificateCsrEnt(undecodable, Server, "bm90IGEgcmVxdWVzdA==", "WebServer");
            CaManager.Instance.RequestCertificateEnterprise(shortKey, Server, Subject, San, "SHA256", 512, "WebServer");
            CaManager.Instance.RequestCertificateEnterprise(otherHost, @"ca.example.invalid\OtherCA", Subject, San, "SHA256", 2048, "WebServer");

            AssertFailure<SubmissionFailureDeniedException>(Events.Wait(undecodable));
            AssertFailure<KeyLengthException>(Events.Wait(shortKey));
            AssertFailure<ServerUnavailableException>(Events.Wait(otherHost));
        }

        [Fact]
        public void GetPendingCertOfAnUnknownRequestThrows()
        {
            X509Certificate2 certificate;
            // An id the CA never issued makes the call throw SubmissionFailureException instead of
            // returning false.
            Assert.Throws<SubmissionFailureException>(() => CaManager.Instance.GetPendingCert(Server, 999999, out certificate));
        }

        private static void AssertFailure<T>(CaManagerEventArgs e) where T : CAManagerException
        {
            Assert.Equal(CaManagerEventArgs.RequestStatus.Failure, e.Status);
            Assert.IsType<T>(e.Exception);
            Assert.Null(e.Certificate);
            // A failed request never got a CA request id, so the id stays 0.
            Assert.Equal(0, e.CaRequestId);
        }
    }
}
