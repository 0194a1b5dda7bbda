/*
 * Declares the contract for requesting certificates from several issuing back ends, each request
 * tagged with a caller-supplied Guid. The calls come in two forms: one supplies a CSR, the other
 * supplies a subject name, SAN list, hash algorithm and key length. Pending results are then read
 * back by server name and integer request ID. WorkRequest bundles one request's inputs into a
 * single value, and SymantecCertificateFields names the field reported missing when a Symantec
 * enrollment is rejected.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
using System;

namespace CAManager
{
    public interface ICaManager
    {
        /// <summary>
        /// SymantecWSHelper.EnrollCertificate takes a dictionary of this shape, keyed by profile
        /// attribute names without their leading $, and throws when it is null.
        /// </summary>
        void RequestCertificateCsrSymantec(Guid caMgrRequestId, string certificateProfileOid,
                                   string raCertificateThumbprint, Dictionary<string, string> parameters, string csr);
        
        void RequestCertificateCsrSA(Guid caMgrRequestId, string saCertificateServer, string csr);

        void RequestCertificateCsrEnt(Guid caMgrRequestId, string certificateServer, string csr,
                             string templateName);

        void RequestCertificateSymantec(Guid caMgrRequestId, string certificateProfileOid, string raCertificate,
                                        Dictionary <string, string> parameters, 
                                        string subjectName, 
                                        string subjectAlternativeNames,
                                        string hashAlgorithm, 
                                        int keyLength);

        void RequestCertificateSA(Guid caMgrRequestId, string saCertificateServer, 
                        string subjectName, 
                        string subjectAlternativeNames,
                        string hashAlgorithm,
                        int keyLength);

        void RequestCertificateEnterprise(Guid caMgrRequestId, string enterpriseCertificateServer, 
                                        string subjectName, 
                                        string subjectAlternativeNames,
                                        string hashAlgorithm,
                                        int keyLength, string templateName);

        /// <summary>
        /// The certificate comes back through an out parameter next to the bool result, so
        /// implementations must assign it on every path.
        /// </summary>
        bool GetPendingCert(string certificateServer, int requestID, out X509Certificate2 certificate);

        /// <summary>
        /// Same lookup as GetPendingCert, but also returns a password string through a second out
        /// parameter.
        /// </summary>
        bool GetPendingPFX(
                           string certificateServer, int requestID,
                           out X509Certificate2 certificate, out string password);

        /// <summary>
        /// Controls the maximum number of worker threads (i.e. concurrent certificate creations)
        /// </summary>
        int MaxThreadCount { get; set; }

        void RequestCertificateOpenTrustHPSMCsr(Guid caMgrRequestId, string certificateProfileOid, Dictionary<string, string> parameters, string subjectName, string subjectAlternativeNames, string hashAlgorithm, int keyLength);

        void RequestCertificateOpenTrustDeviceCsr(Guid caMgrRequestId, string certificateProfileOid, Dictionary<string, string> parameters, string csr);

    }

    /// <summary>
    /// A mutable value type: copying it copies every field, but NameValuePairs is a reference, so
    /// all copies share one dictionary.
    /// </summary>
    internal struct WorkRequest
    {
        internal Guid CaMgrRequestId;
        internal CaManager.RequestType RequestType;
        internal string CertificateServer;
        internal string Csr;
        internal string SubjectName;
        internal string SubjectAlternativeNames;
        internal string HashAlgorithm;
        internal string TemplateName;
        internal int KeyLength;
        internal string CertificateProfileOid;
        internal string RaCertificate;
        internal Dictionary<string, string> NameValuePairs;
    }

    /// <summary>
    /// SymantecWSHelper passes one of these to NotFoundException when a mandatory profile field has
    /// no non-empty value; dnsName, san_ipAddress and custom_encode_dnsName all map to
    /// SubjectAlternativeName.
    /// </summary>
    [Serializable]       
    public enum SymantecCertificateFields
    {
        OrganisationName,
        OrganisationUnit,
        State,
        Locality,
        Country,
        SubjectAlternativeName
    }
}
