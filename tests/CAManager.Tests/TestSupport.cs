/*
 * Events routes every CaManagerEvent into a per-id TaskCompletionSource so that a test can wait
 * for one request. Csr builds PEM PKCS#10 requests with BouncyCastle and reads keys and SANs back
 * from certificates. Parallel test runs are turned off for the whole assembly, so no two tests run
 * at once against the single CaManager.Instance whose MaxThreadCount one test changes.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using CAManager;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CAManager.Tests
{
    /// <summary>
    /// Waits for the CaManagerEvent of one request, by its CAManager request id.
    /// </summary>
    internal static class Events
    {
        /// <summary>
        /// Holds one source per request id. Whichever of NewId, Wait or the handler comes first
        /// creates it, so an event that arrives before Wait is kept.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, TaskCompletionSource<CaManagerEventArgs>> requests =
            new ConcurrentDictionary<Guid, TaskCompletionSource<CaManagerEventArgs>>();

        static Events()
        {
            // The handler is subscribed once, on first use of Events. TrySetResult ignores any
            // later event for the same id, so the first result stays.
            CaManager.Instance.CaManagerEvent += (sender, e) => requests.GetOrAdd(e.CaManagerRequestId, NewSource).TrySetResult(e);
        }

        public static Guid NewId()
        {
            Guid id = Guid.NewGuid();
            requests.GetOrAdd(id, NewSource);
            return id;
        }

        public static CaManagerEventArgs Wait(Guid id)
        {
            Task<CaManagerEventArgs> task = requests.GetOrAdd(id, NewSource).Task;
            // Each wait is bounded at two minutes. On timeout the assertion names the id instead
            // of hanging the run.
            Assert.True(task.Wait(TimeSpan.FromMinutes(2)), "no CaManagerEvent for " + id);
            return task.Result;
        }

        private static TaskCompletionSource<CaManagerEventArgs> NewSource(Guid id)
        {
            return new TaskCompletionSource<CaManagerEventArgs>();
        }
    }

    /// <summary>
    /// Makes device CSRs as a device would.
    /// </summary>
    internal static class Csr
    {
        public static string Make(string subject, int keyLength, out AsymmetricCipherKeyPair keyPair)
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), keyLength));
            keyPair = generator.GenerateKeyPair();
            Pkcs10CertificationRequest request = new Pkcs10CertificationRequest(
                new Asn1SignatureFactory("SHA256WITHRSA", keyPair.Private), new X509Name(subject), keyPair.Public, new DerSet());
            string base64 = Convert.ToBase64String(request.GetEncoded());
            // The base64 is one unwrapped line, framed by PEM header and footer lines with CRLF
            // endings.
            return "-----BEGIN CERTIFICATE REQUEST-----\r\n" + base64 + "\r\n-----END CERTIFICATE REQUEST-----";
        }

        public static string[] SubjectAlternativeNames(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
        {
            // Each BouncyCastle entry is a list of type and value. Index 1 keeps only the value,
            // so DNS names and IPs come out as plain strings in certificate order.
            return DotNetUtilities.FromX509Certificate(certificate).GetSubjectAlternativeNames().Select(name => name[1].ToString()).ToArray();
        }

        /// <summary>
        /// True when the certificate holds the public key of the key pair.
        /// </summary>
        public static bool HoldsKey(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate, AsymmetricCipherKeyPair keyPair)
        {
            // The key parameters are compared by value, e.g. modulus and exponent for RSA.
            return DotNetUtilities.FromX509Certificate(certificate).GetPublicKey().Equals(keyPair.Public);
        }
    }
}
