using System;
using System.Linq;


namespace CAManager
{
    /// <summary>
    /// The base exception for CAManager exceptions
    /// </summary>
    [Serializable]
    public class CAManagerException : Exception
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Every other enrollment error type in this file derives from this class, so a single
        /// catch of CAManagerException handles all of them. This parameterless form leaves Message
        /// at the framework default.
        /// </summary>
        public CAManagerException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public CAManagerException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public CAManagerException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /*
     * Exceptions for ERROR_INVALID_TEMPLATE error (801c0023)
     * http://msdn.microsoft.com/en-us/library/dd410829(v=vs.85).aspx
     */
    /// <summary>
    /// When certificate template not found or supported
    /// </summary>
    [Serializable]
    public class UnsupportedCertTemplateException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Raised when the CA cannot find or does not support the requested template. Callers can
        /// handle it apart from the access-denied types, although both come back from the CA in the
        /// same way.
        /// </summary>
        public UnsupportedCertTemplateException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public UnsupportedCertTemplateException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public UnsupportedCertTemplateException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /*
     * Exceptions for ERROR_ACCESS_DENIED error (80070005)
     * http://msdn.microsoft.com/en-us/library/cc231198.aspx
     */
    /// <summary>
    /// When access is denied to enroll for certificate
    /// </summary>
    [Serializable]
    public class EnrollDeniedException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// This type and TemplateDeniedException share one access-denied code, so the code that
        /// throws decides which one applies. Use this one when permission to enroll at all is
        /// refused.
        /// </summary>
        public EnrollDeniedException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public EnrollDeniedException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public EnrollDeniedException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /*
     * Exceptions for ERROR_ACCESS_DENIED error (80070005)
     * http://msdn.microsoft.com/en-us/library/cc231198.aspx
     */
    /// <summary>
    /// When access is denied to use certificate template
    /// </summary>
    [Serializable]
    public class TemplateDeniedException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// This is the template-level counterpart of EnrollDeniedException. Keep the two separate
        /// so a handler can tell whether the whole request was refused or only the use of the
        /// template.
        /// </summary>
        public TemplateDeniedException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public TemplateDeniedException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public TemplateDeniedException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /*
     * Exceptions for CERTSRV_E_BAD_REQUESTSUBJECT error (80094801)
     */
    /// <summary>
    /// When CSR DN/SAN is missing/incorrect/missformed
    /// </summary>
    [Serializable]
    public class BadRequestSubjectException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Raised when the subject name or subject alternative names in the request are missing,
        /// wrong or malformed. It is the request's content that failed here, not the connection or
        /// the permissions.
        /// </summary>
        public BadRequestSubjectException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public BadRequestSubjectException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public BadRequestSubjectException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /*
     * Exceptions for CERTSRV_E_KEY_LENGTH error (8009480b)
     */
    /// <summary>
    /// When key length is missing/incorrect
    /// </summary>
    [Serializable]
    public class KeyLengthException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Raised when the key length in the request is missing or is not what the CA accepts.
        /// Resubmitting the same request will fail the same way.
        /// </summary>
        public KeyLengthException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public KeyLengthException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public KeyLengthException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /*
     * Exceptions while submitting certificate
    */
    /// <summary>
    /// Generic exception while submitting certificate
    /// </summary>
    [Serializable]
    public class SubmissionFailureException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// This is the generic submission failure. The incomplete and denied outcomes have their
        /// own types below, and those do not derive from this one.
        /// </summary>
        public SubmissionFailureException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public SubmissionFailureException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public SubmissionFailureException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /// <summary>
    /// Submission request incomplete
    /// </summary>
    [Serializable]
    public class SubmissionFailureIncompleteException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// This type derives directly from CAManagerException, not from SubmissionFailureException.
        /// A catch for SubmissionFailureException therefore does not catch it.
        /// </summary>
        public SubmissionFailureIncompleteException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public SubmissionFailureIncompleteException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public SubmissionFailureIncompleteException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /// <summary>
    /// Submission request denied
    /// </summary>
    [Serializable]
    public class SubmissionFailureDeniedException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Like the incomplete case, this derives from CAManagerException only. Handle it in its
        /// own catch if denials need separate treatment.
        /// </summary>
        public SubmissionFailureDeniedException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public SubmissionFailureDeniedException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public SubmissionFailureDeniedException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /*
     * Exceptions for unable to locate backend issuing Certificate Authority 
     */
    /// <summary>
    /// When unable to locate the issuing CA
    /// </summary>
    [Serializable]
    public class CertificateAuthorityNameException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Raised when the issuing CA named for the request cannot be located. Nothing has been
        /// submitted at that point.
        /// </summary>
        public CertificateAuthorityNameException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public CertificateAuthorityNameException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public CertificateAuthorityNameException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /*
     * Exceptions while analyzing the CSR
     */
    /// <summary>
    /// When unable to analyze the CSR
    /// </summary>
    [Serializable]
    public class CsrException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Raised when the signing request cannot be parsed or analyzed before submission.
        /// </summary>
        public CsrException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public CsrException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public CsrException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /*
     * Exceptions in fetching certificate using request id
     */
    /// <summary>
    /// When unable to fetch the certificate using request Id
    /// </summary>
    [Serializable]
    public class CaManagerRequestIdException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Raised when a certificate cannot be fetched using a CA request ID.
        /// </summary>
        public CaManagerRequestIdException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public CaManagerRequestIdException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public CaManagerRequestIdException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /*
     * Exceptions when Hashing Algorithm Name
     */
    /// <summary>
    /// When hashing algorithm is null
    /// </summary>
    [Serializable]
    public class HashAlgorithmNameException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Raised when no hashing algorithm name is available for the request.
        /// </summary>
        public HashAlgorithmNameException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public HashAlgorithmNameException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public HashAlgorithmNameException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }


    /*
     * Exceptions when server become unavailable 
     * http://msdn.microsoft.com/en-us/library/cc237440.aspx
     */
    /// <summary>
    /// When server become unavailable and operation cannot be completed
    /// </summary>
    [Serializable]
    public class ServerUnavailableException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Raised when the server becomes unavailable and the operation cannot be completed. The
        /// outcome on the CA side is then unknown to the caller.
        /// </summary>
        public ServerUnavailableException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public ServerUnavailableException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public ServerUnavailableException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /*
     * Exceptions when installing fails due to permission problem
     */
    /// <summary>
    /// When installing or keyset creation fails
    /// </summary>
    [Serializable]
    public class InstallDeniedException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Raised when installing the issued certificate, or creating its keyset, fails for lack of
        /// permission. Enrollment itself may already have succeeded by then.
        /// </summary>
        public InstallDeniedException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public InstallDeniedException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public InstallDeniedException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /// <summary>
    /// When returned request ID is 0
    /// </summary>
    [Serializable]
    public class PendingRequestIdException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Raised when the CA returns request ID 0, which leaves no ID to poll a pending request
        /// with.
        /// </summary>
        public PendingRequestIdException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public PendingRequestIdException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public PendingRequestIdException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }


    // Exceptions when CertEnroll gets Fault from Symantec
    /// <summary>
    /// When return the exception when Certificate Enroll Fault occurred 
    /// </summary>
    [Serializable]
    public class CertificateEnrollFaultException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// The OpenTrust helper throws this for fault replies from the service. It also throws it
        /// for any otherwise unclassified failure during enroll, including a reply it cannot read.
        /// </summary>
        public CertificateEnrollFaultException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public CertificateEnrollFaultException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public CertificateEnrollFaultException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /// <summary>
    /// When return the exception when nothing is found in the response
    /// </summary>
    [Serializable]
    public class NotFoundException : CAManagerException
    {
        /// <summary>
        /// Names the response field that was absent, so a handler can react per field without
        /// parsing the message text.
        /// </summary>
        public SymantecCertificateFields CertificateField { get; set; }

        /// <summary>
        /// Every constructor of this type requires the field, so it has no parameterless form.
        /// </summary>
        public NotFoundException(SymantecCertificateFields certifcateField)
        {
            this.CertificateField = certifcateField;
        }

        public NotFoundException(SymantecCertificateFields certifcateField, string message)
            : base(message)
        {
            this.CertificateField = certifcateField;
        }


        public NotFoundException(SymantecCertificateFields certifcateField, string message, Exception innerException)
            : base(message, innerException)
        {
            this.CertificateField = certifcateField;
        }
    }

    /// <summary>
    /// When return the exception while polling the policy list
    /// </summary>
    [Serializable]
    public class PolicyFetchException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// Raised when fetching the policy list fails.
        /// </summary>
        public PolicyFetchException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public PolicyFetchException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public PolicyFetchException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /// <summary>
    /// Exception when error in connecting to webservice
    /// </summary>
    [Serializable]
    public class WebServiceConnectionException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// The OpenTrust helper throws this when TLS negotiation with the service fails. The client
        /// certificate is used during that negotiation, so this type points at that certificate.
        /// </summary>
        public WebServiceConnectionException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public WebServiceConnectionException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public WebServiceConnectionException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    /// <summary>
    /// Exception when error in Search Webservice
    /// </summary>
    [Serializable]
    public class WebServiceConnectionInitException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// The OpenTrust helper throws this when it cannot build the client or cannot attach the
        /// client certificate found by subject name. No request has been sent at that point.
        /// </summary>
        public WebServiceConnectionInitException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public WebServiceConnectionInitException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public WebServiceConnectionInitException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }

    ///<summary>
    ///Exception when the input Parameters not given
    /// </summary>
    [Serializable]
    public class ParametersNotAvalibleException : CAManagerException
    {
        #region ----------- default constructor ---------
        /// <summary>
        /// The OpenTrust helper throws this when a required parameter is absent or empty, or when
        /// building the enrollment message fails.
        /// </summary>
        public ParametersNotAvalibleException() { }
        #endregion

        #region ----------- constructor with message ---------
        /// <summary>
        /// Constructs a new exception with the specified message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public ParametersNotAvalibleException(string message)
            : base(message)
        {

        }
        #endregion

        #region ----------- constructor with message and inner exception ---------
        /// <summary>
        /// Constructs a new exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public ParametersNotAvalibleException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion
    }


    /// <summary>
    /// Exception when the CA web service is timed out
    /// </summary>
    [Serializable]
    public class RequestTimedOutException : CAManagerException
    {

        /// <summary>
        /// Tells the handler whether the call that timed out was a certificate request. The
        /// OpenTrust enrollment path passes false here.
        /// </summary>
        public bool IsCertificateRequest { get; set; }

        /// <summary>
        /// Every constructor requires the flag, so a handler never has to guess it.
        /// </summary>
        public RequestTimedOutException(Boolean isCertificateRequest)
        {
            this.IsCertificateRequest = isCertificateRequest;
        }

        public RequestTimedOutException(Boolean isCertificateRequest, string message)
            : base(message)
        {
            this.IsCertificateRequest = isCertificateRequest;
        }


        public RequestTimedOutException(Boolean isCertificateRequest, string message, Exception innerException)
            : base(message, innerException)
        {
            this.IsCertificateRequest = isCertificateRequest;
        }
    }

}
