/*
 * Requests a certificate from the CaManager singleton and blocks until its event reports back.
 * Main subscribes a handler that stores the event args and signals a ManualResetEvent, then starts
 * the request, waits up to two minutes, and prints the status, request id, certificate details,
 * SAN entries and any exception.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CAManager;

namespace Example
{
    /// <summary>
    /// Requests a key and certificate from an enterprise CA with a template, and prints what the
    /// CaManagerEvent reports.
    /// Usage: Example.exe CA_CONFIG SUBJECT SAN TEMPLATE, for example
    /// Example.exe "localhost\ExampleCA" "CN=printer1,O=Example" "dns=printer1.example.com&amp;ipaddress=10.0.0.5" WebServer
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("Usage: Example.exe CA_CONFIG SUBJECT SAN TEMPLATE");
                return 2;
            }

            ManualResetEvent done = new ManualResetEvent(false);
            CaManagerEventArgs result = null;
            // The handler is subscribed before the request starts, so a report raised during the
            // call is still caught.
            CaManager.Instance.CaManagerEvent += (sender, e) =>
            {
                result = e;
                done.Set();
            };

            CaManager.Instance.RequestCertificateEnterprise(Guid.NewGuid(), args[0], args[1], args[2], "SHA256", 2048, args[3]);
            if (!done.WaitOne(TimeSpan.FromMinutes(2)))
            {
                Console.Error.WriteLine("No answer from CaManager");
                return 1;
            }

            Console.WriteLine("Status: " + result.Status);
            Console.WriteLine("CA request id: " + result.CaRequestId);
            if (result.Certificate != null)
            {
                Console.WriteLine("Subject: " + result.Certificate.Subject);
                Console.WriteLine("Issuer: " + result.Certificate.Issuer);
                // A null list of alternative names is replaced with an empty one, so the loop runs
                // zero times.
                foreach (IList<object> name in Org.BouncyCastle.Security.DotNetUtilities.FromX509Certificate(result.Certificate).GetSubjectAlternativeNames() ?? new List<IList<object>>())
                {
                    // Tag 2 is a DNS name; every other tag is printed as an IP address.
                    Console.WriteLine("SAN: " + (name[0].Equals(2) ? "DNS Name=" : "IP Address=") + name[1]);
                }
                Console.WriteLine("Has private key: " + result.Certificate.HasPrivateKey);
            }
            if (result.Exception != null)
            {
                Console.WriteLine("Exception: " + result.Exception);
            }
            // Only Failure maps to 1; every other status exits with 0.
            return result.Status == CaManagerEventArgs.RequestStatus.Failure ? 1 : 0;
        }
    }
}
