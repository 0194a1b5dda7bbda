/*
 * Carries the outcome of one certificate request to event handlers. Code in the same assembly
 * fills the internal fields, and outside code can only read them back through the getters. Until a
 * field is set, it keeps its default: an empty Guid, request id 0, and null request text,
 * password, certificate and exception.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace CAManager
{
    /// <summary>
    /// CaManager Event arguments
    /// </summary>
    public class CaManagerEventArgs : EventArgs
    {
        #region internal variables
        internal Guid caManagerRequestId = Guid.Empty;
        internal String certRequest = null;
        /// <summary>
        /// Has no initializer, so it reads as Success, the first enum member, until the assembly
        /// assigns it.
        /// </summary>
        internal RequestStatus status;
        internal X509Certificate2 certificate;
        internal string password = null;
        internal int caRequestId = 0;
        internal Exception exception;
        #endregion

        public enum RequestStatus
        {
            Success,
            Pending,
            Failure
        }

        #region Exposed getters
        public Guid CaManagerRequestId
        {
            get { return caManagerRequestId; }
        }

        public String CertRequest
        {
            get { return certRequest; }
        }

        public RequestStatus Status
        {
            get { return status; }
        }

        public X509Certificate2 Certificate
        {
            get { return certificate; }
        }

        public string Password
        {
            get { return password; }
        }

        public int CaRequestId
        {
            get { return caRequestId; }
        }

        public Exception Exception
        {
            get { return exception; }
        }
        #endregion
        #region internal variables

        /// <summary>
        /// Both default to false and are independent flags, so an instance may have neither set.
        /// </summary>
        internal bool isSymantec;
        internal bool isOpenTrust;

        #endregion

        #region Exposed getters
        public bool IsSymantec
        {
            get { return isSymantec; }
        }
        public bool IsOpenTrust
        {
            get { return isOpenTrust; }
        }
        #endregion
    }
}
