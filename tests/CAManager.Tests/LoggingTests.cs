using System;
using System.IO;
using CAManager;
using Xunit;

namespace CAManager.Tests
{
    /// <summary>
    /// Job 14: CaManagerLog writes through the appenders of CAManagerLogConfig.xml to files in the
    /// log folder, named after the appenders.
    /// </summary>
    public class LoggingTests
    {
        [Fact]
        public void EverythingGoesToCAManagerLogAndErrorsAlsoToCAManagerErrorLog()
        {
            Guid id = Guid.NewGuid();
            string hashAlgorithm = "MD5-" + Guid.NewGuid();
            Assert.Throws<HashAlgorithmNameException>(() =>
                CaManager.Instance.RequestCertificateSA(id, @"localhost\CAManagerTestCA", "CN=printer11", null, hashAlgorithm, 2048));

            string all = Read(CaManagerLog.LoggingDirectory + "CAManager.log");
            string errors = Read(CaManagerLog.LoggingDirectory + "CAManagerError.log");
            Assert.Contains("DEBUG CAManager - RequestCertificateSA: Started. caMgrRequestId=" + id, all);
            Assert.Contains("ERROR CAManager - ValidateHashAlgorithmName: ArgumentOutOfRangeException: hashAlgorithm=" + hashAlgorithm, all);
            Assert.Contains("ERROR CAManager - ValidateHashAlgorithmName: ArgumentOutOfRangeException: hashAlgorithm=" + hashAlgorithm, errors);
            Assert.DoesNotContain(id.ToString(), errors);
        }

        private static string Read(string path)
        {
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
