/*
 * Checks logging through CaManagerLog. One test provokes a validation failure and reads back both
 * log files. The other reads the logger for the first time on two threads at once, inside a fresh
 * application domain, and counts how many threads get it.
 */
using System;
using System.IO;
using System.Threading;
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
            // The random suffix makes the name invalid and unique, so the ERROR line found in the
            // logs can only come from this call.
            string hashAlgorithm = "MD5-" + Guid.NewGuid();
            Assert.Throws<HashAlgorithmNameException>(() =>
                CaManager.Instance.RequestCertificateSA(id, @"localhost\CAManagerTestCA", "CN=printer11", null, hashAlgorithm, 2048));

            // Read opens the file with FileShare.ReadWrite because the appenders may still hold it
            // open for writing.
            string all = Read(CaManagerLog.LoggingDirectory + "CAManager.log");
            string errors = Read(CaManagerLog.LoggingDirectory + "CAManagerError.log");
            Assert.Contains("DEBUG CAManager - RequestCertificateSA: Started. caMgrRequestId=" + id, all);
            Assert.Contains("ERROR CAManager - ValidateHashAlgorithmName: ArgumentOutOfRangeException: hashAlgorithm=" + hashAlgorithm, all);
            Assert.Contains("ERROR CAManager - ValidateHashAlgorithmName: ArgumentOutOfRangeException: hashAlgorithm=" + hashAlgorithm, errors);
            // The DEBUG start line carries the id, so this requires that DEBUG entries stay out of
            // the error log.
            Assert.DoesNotContain(id.ToString(), errors);
        }

        [Fact]
        public void TwoThreadsThatReadTheLoggerFirstBothGetIt()
        {
            // A new application domain, so that the logger is read there for the first time.
            AppDomain domain = AppDomain.CreateDomain("first use", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(ReadTheLoggerOnTwoThreads);
                // The count crosses the domain boundary through SetData and GetData. A result of 2
                // means both threads saw a non-null logger.
                Assert.Equal(2, (int)domain.GetData("loggers"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void ReadTheLoggerOnTwoThreads()
        {
            // The barrier releases both threads together, so their first reads of
            // CaManagerLog.CAManagerLog race.
            Barrier start = new Barrier(2);
            int loggers = 0;
            ThreadStart read = () =>
            {
                start.SignalAndWait();
                if (CaManagerLog.CAManagerLog != null)
                {
                    // Both threads may increment at the same moment. A plain ++ could lose one
                    // update and report 1.
                    Interlocked.Increment(ref loggers);
                }
            };
            Thread first = new Thread(read);
            Thread second = new Thread(read);
            first.Start();
            second.Start();
            first.Join();
            second.Join();
            AppDomain.CurrentDomain.SetData("loggers", loggers);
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
