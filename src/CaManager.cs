/*
 * Accepts certificate requests from callers, checks their arguments on the caller's thread, and
 * hands the real work to a CaManagerBE back end. Lookups of the CA certificate and of pending
 * certificates run synchronously and return their results directly. Each Request method instead
 * packs its arguments into a WorkRequest, puts it on a shared queue and returns at once. Up to
 * MaxThreadCount thread-pool workers drain that queue in ProcessRequest, choose a back-end call by
 * RequestType, and report each outcome as Success, Pending or Failure through CaManagerEvent. The
 * queue and the worker count are guarded by one lock and event subscription by another, and
 * callers reach the single object through the static Instance property.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using log4net;
using NETcertenroll;

namespace CAManager
{
    /// <summary>
    /// The constructor is private, so all callers share the object behind Instance, together with
    /// its queue, worker count and event subscribers.
    /// </summary>
    public class CaManager : ICaManager
    {
        #region Public_methods

        /// <summary>
        /// Runs on the caller's thread: it validates the server name, then returns whatever string
        /// the back end gives for the CA certificate. Any exception, including a validation
        /// failure, is logged at error level and rethrown.
        /// </summary>
        public string GetCAPublicCertificate(string certificateServer)
        {
            Log.Debug("GetCAPublicCertificate: Started. certificateServer=" + certificateServer);

            try
            {
                this.ValidateCertificateServerName(certificateServer);
                string cert = caManagerBE.GetCAPublicCert(certificateServer);
                Log.Debug("GetCAPublicCertificate: Certificate:\n" + cert);
                return cert;
            }
            catch (Exception e)
            {
                Log.Error("GetCAPublicCertificate: Exception\n" + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Synchronous lookup of a pending request. The bool comes straight from
        /// RetrievePendingCertificateJetdirectCsr, and certificate may come back null, which is why
        /// the log line checks it before calling ToString. A requestID of 0 or less throws
        /// PendingRequestIdException before the back end is called.
        /// </summary>
        public bool GetPendingCert(string certificateServer, int requestID, out X509Certificate2 certificate)
        {
            Log.Debug("GetPendingCert: Started. certificateServer=" + certificateServer + ", requestID=" + requestID);

            try
            {
                this.ValidateCertificateServerName(certificateServer);
                this.ValidateRequestId(requestID);
                bool success = caManagerBE.RetrievePendingCertificateJetdirectCsr(certificateServer, requestID, out certificate);
                if (certificate == null)
                    Log.Debug("GetPendingCert: result=" + success + " certificate: null");
                else
                    Log.Debug("GetPendingCert: result=" + success + " certificate:\n" + certificate.ToString());
                return success;
            }
            catch (Exception e)
            {
                Log.Error("GetPendingCert: Exception\n" + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Same flow as GetPendingCert, but it calls RetrievePendingCertificate, which also yields
        /// a password string. If validation throws, neither out value reaches the caller.
        /// </summary>
        public bool GetPendingPFX(
            string certificateServer,
            int requestID,
            out X509Certificate2 certificate,
            out string password)
        {
            Log.Debug("GetPendingPFX: Started. certificateServer=" + certificateServer + ", requestID=" + requestID);

            try
            {
                this.ValidateCertificateServerName(certificateServer);
                this.ValidateRequestId(requestID);
                bool success = caManagerBE.RetrievePendingCertificate(certificateServer, requestID, out certificate, out password);
                if (certificate == null)
                    Log.Debug("GetPendingPFX: result=" + success + " certificate: null");
                else
                    Log.Debug("GetPendingPFX: result=" + success + " certificate:\n" + certificate.ToString());
                return success;
            }
            catch (Exception e)
            {
                Log.Error("GetPendingPFX: Exception\n" + e.ToString());
                throw;
            }
        }

        public void RequestCertificateCsrSymantec(Guid caMgrRequestId, string certificateProfileOid, string raCertificateThumbprint, Dictionary<string, string> parameters, string csr)
        {
            try
            {
                // Removes CRLF pairs so a multi-line PEM request becomes a single line before it
                // is validated and queued. A lone LF is left in place.
                csr = csr.Replace("\r\n", string.Empty);
                this.ValidateCaManagerRequestId(caMgrRequestId);
                this.ValidateCsr(csr);
                // Goes to the five-argument private overload, which tags the work item
                // RequestCertificateJetdirectCsrSymantec. No certificate server is needed on this
                // path.
                this.RequestCertificateCsr(caMgrRequestId, certificateProfileOid, raCertificateThumbprint, parameters, csr);
                // Logging happens only after the request is queued. ConvertBase64RequestToText
                // returns an empty string instead of throwing, so a request that cannot be decoded
                // still gets through these lines.
                Log.Debug("RequestCertificateCsrSymantec CSR: " + csr);
                Log.Debug("RequestCertificateCsrSymantec CSR text: " + ConvertBase64RequestToText(csr));
            }
            catch (Exception e)
            {
                Log.Error("RequestCertificateCsrSymantec: Exception\n" + e.ToString());
                throw e;
            }
        }

        /// <summary>
        /// Validates on the caller's thread and queues a request in which the back end builds the
        /// key and request itself. The outcome arrives later through CaManagerEvent.
        /// CertificateServer and Csr keep their default null in the queued item because this path
        /// never sets them.
        /// </summary>
        public void RequestCertificateSymantec(Guid caMgrRequestId, string certificateProfileOid, string raCertificate, Dictionary<string, string> parameters, string subjectName, string subjectAlternativeNames, string hashAlgorithm, int keyLength)
        {
            try
            {
                this.ValidateCaManagerRequestId(caMgrRequestId);
                this.ValidateSubjectName(subjectName);
                this.ValidateHashAlgorithmName(hashAlgorithm);
                this.ValidateKeyLength(keyLength);

                // Queue request for thread
                WorkRequest workRequest = default(WorkRequest);
                // Assigning fields after default(WorkRequest) works only because WorkRequest is a
                // value type. The queue stores its own copy of the struct, but the parameters
                // dictionary is still shared by reference with the caller.
                workRequest.RequestType = RequestType.RequestCertificateSymantec;
                workRequest.CaMgrRequestId = caMgrRequestId;
                workRequest.SubjectName = subjectName;
                workRequest.HashAlgorithm = hashAlgorithm;
                workRequest.KeyLength = keyLength;
                workRequest.SubjectAlternativeNames = subjectAlternativeNames;
                workRequest.CertificateProfileOid = certificateProfileOid;
                workRequest.RaCertificate = raCertificate;
                workRequest.NameValuePairs = parameters;
                this.QueueRequestForThread(workRequest);
            }
            catch (Exception e)
            {
                Log.Error("RequestCertificateSA: Exception\n" + e.ToString());
                throw;
            }
        }

        public void RequestCertificateCsrSA(Guid caMgrRequestId, string saCertificateServer, string csr)
        {
            try
            {
                csr = csr.Replace("\r\n", string.Empty);
                this.ValidateCaManagerRequestId(caMgrRequestId);
                this.ValidateCertificateServerName(saCertificateServer);
                this.ValidateCsr(csr);
                // Shares RequestType.RequestCertificateJetdirectCsr with RequestCertificateCsrEnt
                // and differs only in passing a null template name.
                this.RequestCertificateCsr(caMgrRequestId, saCertificateServer, csr, null);
                Log.Debug("RequestCertificateCsrSA CSR: " + csr);
                Log.Debug("RequestCertificateCsrSA CSR text: " + ConvertBase64RequestToText(csr));
            }
            catch (Exception e)
            {
                Log.Error("RequestCertificateCsrSA: Exception\n" + e.ToString());
                throw e;
            }
        }

        public void RequestCertificateCsrEnt(Guid caMgrRequestId, string certificateServer, string csr, string templateName)
        {
            // This line runs before the try and before CRLF removal, so it logs the csr exactly as
            // received, together with its decoded summary.
            Log.Debug("RequestCertificateCsr: Started. caMgrRequestId=" + caMgrRequestId + ", saCertificateServer=" + certificateServer + ", templateName=" + templateName + ", CSR=\n" + csr + "\nCSR text:\n " + ConvertBase64RequestToText(csr));
            try
            {
                csr = csr.Replace("\r\n", string.Empty);
                // The template is checked first here, so a request with both a bad template and a
                // bad server reports TemplateDeniedException.
                this.ValidateTemplateName(templateName);
                this.ValidateCaManagerRequestId(caMgrRequestId);
                this.ValidateCertificateServerName(certificateServer);
                this.ValidateCsr(csr);
                this.RequestCertificateCsr(caMgrRequestId, certificateServer, csr, templateName);
            }
            catch (Exception e)
            {
                Log.Error("RequestCertificateCsrEnt: Exception\n" + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Builds the work item for both CSR paths that name a certificate server. templateName is
        /// null when the call comes from RequestCertificateCsrSA. The worker passes these three
        /// values to GetJetdirectIdentityCertUsingJetdirectRequest.
        /// </summary>
        private void RequestCertificateCsr(
            Guid caMgrRequestId, 
            string certificateServer,
            string csr,
            string templateName)
        {
            

            // Queue request for thread
            WorkRequest workRequest = default(WorkRequest);
            workRequest.RequestType = RequestType.RequestCertificateJetdirectCsr;
            workRequest.CaMgrRequestId = caMgrRequestId;
            workRequest.CertificateServer = certificateServer;
            workRequest.Csr = csr;
            workRequest.TemplateName = templateName;
            this.QueueRequestForThread(workRequest);
        }

        /// <summary>
        /// Chosen over the other private overload by its five-argument shape. It fills only the
        /// profile OID, RA certificate, parameters and csr, which are exactly the values the worker
        /// hands to the CSR form of GetSymantecCertificate.
        /// </summary>
        private void RequestCertificateCsr(
            Guid caMgrRequestId, 
            string certificateProfileOid,
            string raCertificate,
            Dictionary<string, string> parameters,
            string csr)
        {
            

            // Queue request for thread
            WorkRequest workRequest = default(WorkRequest);
            workRequest.RequestType = RequestType.RequestCertificateJetdirectCsrSymantec;
            workRequest.CaMgrRequestId = caMgrRequestId;
            workRequest.Csr = csr;
            workRequest.CertificateProfileOid = certificateProfileOid;
            workRequest.RaCertificate = raCertificate;
            workRequest.NameValuePairs = parameters;
            this.QueueRequestForThread(workRequest);
        }

        /// <summary>
        /// Key-generating request to a standalone CA. Every argument except subjectAlternativeNames
        /// is validated, so the alternative names may be null or empty. The key length must lie in
        /// 1024 to 65534.
        /// </summary>
        public void RequestCertificateSA(
            Guid caMgrRequestId,
            string saCertificateServer, 
            string subjectName,
            string subjectAlternativeNames,
            string hashAlgorithm, 
            int keyLength)
        {
            Log.Debug("RequestCertificateSA: Started. caMgrRequestId=" + caMgrRequestId +
                ", saCertificateServer=" + saCertificateServer + ", subjectName='" + subjectName +
                "', hashAlgorithm=" + hashAlgorithm + ", keyLength=" + keyLength);

            try
            {
                this.ValidateCaManagerRequestId(caMgrRequestId);
                this.ValidateCertificateServerName(saCertificateServer);
                this.ValidateSubjectName(subjectName);
                this.ValidateHashAlgorithmName(hashAlgorithm);
                this.ValidateKeyLength(keyLength);

                // queue the request for a thread to make the request
                WorkRequest workRequest = default(WorkRequest);
                workRequest.RequestType = RequestType.RequestCertificateSA;
                workRequest.CaMgrRequestId = caMgrRequestId;
                workRequest.CertificateServer = saCertificateServer;
                workRequest.SubjectName = subjectName;
                workRequest.HashAlgorithm = hashAlgorithm;
                workRequest.KeyLength = keyLength;
                workRequest.SubjectAlternativeNames = subjectAlternativeNames;
                QueueRequestForThread(workRequest);
            }
            catch (Exception e)
            {
                Log.Error("RequestCertificateSA: Exception\n" + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Enterprise request with an explicit key length. The worker picks the back-end overload
        /// by KeyLength, so a keyLength of 0 passed here is routed the same way as the overload
        /// without a key length.
        /// </summary>
        public void RequestCertificateEnterprise(
            Guid caMgrRequestId,
            string enterpriseCertificateServer,
            string subjectName,
            string subjectAlternativeNames,
            string hashAlgorithm,
            int keyLength,
            string templateName)
        {
            Log.Debug("RequestCertificateEnterprise: Started. caMgrRequestId=" + caMgrRequestId +
                ", enterpriseCertificateServer=" + enterpriseCertificateServer + ", subjectName='" + subjectName +
                "', hashAlgorithm=" + hashAlgorithm + ", templateName=" + templateName);
            try
            {
                this.ValidateCaManagerRequestId(caMgrRequestId);
                this.ValidateCertificateServerName(enterpriseCertificateServer);
                this.ValidateSubjectName(subjectName);
                this.ValidateHashAlgorithmName(hashAlgorithm);
                this.ValidateTemplateName(templateName);


                // queue the request for a thread to make the request
                WorkRequest workRequest = default(WorkRequest);
                workRequest.RequestType = RequestType.RequestCertificateEnterprise;
                workRequest.CaMgrRequestId = caMgrRequestId;
                workRequest.CertificateServer = enterpriseCertificateServer;
                workRequest.SubjectName = subjectName;
                workRequest.HashAlgorithm = hashAlgorithm;
                workRequest.TemplateName = templateName;
                workRequest.KeyLength = keyLength;
                workRequest.SubjectAlternativeNames = subjectAlternativeNames;
                QueueRequestForThread(workRequest);
            }
            catch (Exception e)
            {
                Log.Error("RequestCertificateEnterprise: Exception\n" + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Overload without a key length. It stores KeyLength = 0, which ProcessRequest reads as
        /// the signal to call the GetJetdirectIdentityCert overload that takes no key length.
        /// </summary>
        public void RequestCertificateEnterprise(
        Guid caMgrRequestId,
        string enterpriseCertificateServer,
        string subjectName,
        string subjectAlternativeNames,
        string hashAlgorithm,
        string templateName)
        {
            Log.Debug("RequestCertificateEnterprise: Started. caMgrRequestId=" + caMgrRequestId +
                ", enterpriseCertificateServer=" + enterpriseCertificateServer + ", subjectName='" + subjectName +
                "', hashAlgorithm=" + hashAlgorithm + ", templateName=" + templateName);
            try
            {
                this.ValidateCaManagerRequestId(caMgrRequestId);
                this.ValidateCertificateServerName(enterpriseCertificateServer);
                this.ValidateSubjectName(subjectName);
                this.ValidateHashAlgorithmName(hashAlgorithm);
                this.ValidateTemplateName(templateName);


                // queue the request for a thread to make the request
                WorkRequest workRequest = default(WorkRequest);
                workRequest.RequestType = RequestType.RequestCertificateEnterprise;
                workRequest.CaMgrRequestId = caMgrRequestId;
                workRequest.CertificateServer = enterpriseCertificateServer;
                workRequest.SubjectName = subjectName;
                workRequest.HashAlgorithm = hashAlgorithm;
                workRequest.TemplateName = templateName;
                // 0 is the marker checked in ProcessRequest. ValidateKeyLength is not called in
                // this overload, and 0 would fail its 1024 lower bound.
                workRequest.KeyLength = 0;
                workRequest.SubjectAlternativeNames = subjectAlternativeNames;
                QueueRequestForThread(workRequest);
            }
            catch (Exception e)
            {
                Log.Error("RequestCertificateEnterprise: Exception\n" + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Builds its work item inline rather than through a private RequestCertificateCsr
        /// overload. ProcessRequest sends it to GetOpenTrustCertificateDeviceCSR and sets
        /// isOpenTrust on the result.
        /// </summary>
        public void RequestCertificateOpenTrustDeviceCsr(System.Guid caMgrRequestId, string certificateProfileOid, Dictionary<string, string> parameters, string csr)
        {
            try
            {
                csr = csr.Replace("\r\n", string.Empty);
                this.ValidateCaManagerRequestId(caMgrRequestId);
                this.ValidateCsr(csr);

                // Queue request for thread
                WorkRequest workRequest = default(WorkRequest);
                workRequest.RequestType = RequestType.RequestCertificateOpenTrustDeviceCsr;
                workRequest.CaMgrRequestId = caMgrRequestId;
                workRequest.Csr = csr;
                workRequest.CertificateProfileOid = certificateProfileOid;
                workRequest.NameValuePairs = parameters;
                this.QueueRequestForThread(workRequest);

                Log.Debug("RequestCertificateOpenTrustDeviceCsr CSR: " + csr);
                Log.Debug("RequestCertificateOpenTrustDeviceCsr CSR text: " + ConvertBase64RequestToText(csr));
            }
            catch (Exception e)
            {
                Log.Error("RequestCertificateOpenTrustDeviceCsr: Exception\n" + e.ToString());
                throw e;
            }
        }

        /// <summary>
        /// Despite Csr in its name, this method takes a subject name, hash algorithm and key length
        /// and queues a key-generating request. No csr is stored in the work item.
        /// </summary>
        public void RequestCertificateOpenTrustHPSMCsr(System.Guid caMgrRequestId, string certificateProfileOid, Dictionary<string, string> parameters, string subjectName, string subjectAlternativeNames, string hashAlgorithm, int keyLength)
        {
            try
            {
                this.ValidateCaManagerRequestId(caMgrRequestId);
                this.ValidateSubjectName(subjectName);
                this.ValidateHashAlgorithmName(hashAlgorithm);
                this.ValidateKeyLength(keyLength);

                // Queue request for thread
                WorkRequest workRequest = default(WorkRequest);
                workRequest.RequestType = RequestType.RequestCertificateOpenTrustHPSMCsr;
                workRequest.CaMgrRequestId = caMgrRequestId;
                workRequest.SubjectName = subjectName;
                workRequest.HashAlgorithm = hashAlgorithm;
                workRequest.KeyLength = keyLength;
                workRequest.SubjectAlternativeNames = subjectAlternativeNames;
                workRequest.CertificateProfileOid = certificateProfileOid;
                workRequest.NameValuePairs = parameters;
                this.QueueRequestForThread(workRequest);
            }
            catch (Exception e)
            {
                Log.Error("RequestCertificateSA: Exception\n" + e.ToString());
                throw;
            }
        }
        #endregion

        #region Private_methods
        /// <summary>
        /// Raises CaManagerEvent on the pool thread that finished the request, so handlers can be
        /// called concurrently from several workers.
        /// </summary>
        private void OnCompletion(CaManagerEventArgs e)
        {
            // Copying the delegate to a local first means that a handler removed on another thread
            // between the null check and the call cannot leave a null to invoke. Delegates are
            // immutable, so the read needs no eventLock.
            System.EventHandler<CaManagerEventArgs> theEvent = caManagerEvent;
            // With no subscribers the result is dropped, and nothing else records it.
            if (theEvent == null)
                return;
            theEvent(this, e);
        }

        /// <summary>
        /// Worker loop started by QueueRequestForThread. Each pass takes one request under
        /// threadLock, then calls the back end outside the lock so that other workers and enqueuers
        /// are not blocked, then raises the completion event.
        /// </summary>
        private void ProcessRequest(object state)
        {
            for (;;)
            {
                WorkRequest request;
                lock (threadLock)
                {
                    // The emptiness check and the decrement share a lock with the enqueue in
                    // QueueRequestForThread. Because of this, a request is never stranded: either
                    // this worker sees it, or the enqueuer sees the lowered counter and starts a
                    // new worker.
                    if (requestQueue.Count > 0)
                        request = requestQueue.Dequeue();
                    else
                    {
                        threadCounter--;
                        break;
                    }
                }

                // These locals are reset for every request, so values from an earlier item never
                // leak into the next event.
                bool retVal = false;
                int caRequestId = 0;
                string certRequest = string.Empty;
                string password = string.Empty;
                X509Certificate2 certificate = null;

                // A fresh args object for each request. isSymantec is set false explicitly, while
                // isOpenTrust keeps its default until one of the two cases that set it runs.
                CaManagerEventArgs requestStatus = new CaManagerEventArgs();
                requestStatus.caManagerRequestId = request.CaMgrRequestId;
                requestStatus.isSymantec = false;

                try
                {

                    switch (request.RequestType)
                    {
                        case RequestType.RequestCertificateEnterprise:
                            Log.Debug("ProcessRequest: RequestCertificateEnterprise");
                            // KeyLength 0 is the marker written by the
                            // RequestCertificateEnterprise overload without a key length. Any
                            // other value, for example 2048, goes to the overload that takes a key
                            // length.
                            if (request.KeyLength == 0)
                            {
                                retVal = caManagerBE.GetJetdirectIdentityCert(
                                    request.CertificateServer,
                                    request.TemplateName,
                                    request.SubjectName,
                                    request.SubjectAlternativeNames,
                                    request.HashAlgorithm,
                                    out certificate,
                                    out password,
                                    out caRequestId,
                                    out certRequest);
                            }
                            else
                            {
                                retVal = caManagerBE.GetJetdirectIdentityCert(
                                    request.CertificateServer,
                                    request.TemplateName,
                                    request.SubjectName,
                                    request.SubjectAlternativeNames,
                                    request.HashAlgorithm,
                                    request.KeyLength,
                                    out certificate,
                                    out password,
                                    out caRequestId,
                                    out certRequest);
                            }

                            break;

                        case RequestType.RequestCertificateSA:
                            Log.Debug("ProcessRequest: RequestCertificateSA");
                            retVal = caManagerBE.GetJetdirectIdentityCert(
                                request.CertificateServer,
                                request.SubjectName,
                                request.SubjectAlternativeNames,
                                request.HashAlgorithm,
                                request.KeyLength,
                                out certificate,
                                out password,
                                out caRequestId,
                                out certRequest);
                            break;

                        // Serves both RequestCertificateCsrEnt and RequestCertificateCsrSA, and
                        // for the latter TemplateName is null. This call yields no password, so
                        // password stays empty.
                        case RequestType.RequestCertificateJetdirectCsr:
                            Log.Debug("ProcessRequest: RequestCertificateJetdirectCsr");
                            retVal = caManagerBE.GetJetdirectIdentityCertUsingJetdirectRequest(
                                request.CertificateServer,
                                request.Csr,
                                request.TemplateName,
                                out certificate,
                                out caRequestId,
                                out certRequest);
                            break;

                        // CSR-based call. No password is produced, and certRequest stays empty
                        // because this overload does not return one.
                        case RequestType.RequestCertificateJetdirectCsrSymantec:
                            Log.Debug("ProcessRequest: RequestCertificateJetdirectCsrSymantec");
                            retVal = caManagerBE.GetSymantecCertificate(
                                request.CertificateProfileOid,
                                request.RaCertificate,
                                request.NameValuePairs,
                                request.Csr,
                                out certificate,
                                out caRequestId);
                            requestStatus.isSymantec = true;
                            break;

                        case RequestType.RequestCertificateSymantec:
                            Log.Debug("ProcessRequest: RequestCertificateSymantec");
                            retVal = caManagerBE.GetSymantecCertificate(
                                request.CertificateProfileOid,
                                request.RaCertificate,
                                request.SubjectName,
                                request.SubjectAlternativeNames,
                                request.HashAlgorithm,
                                request.KeyLength,
                                request.NameValuePairs,
                                out certificate,
                                out password,
                                out caRequestId,
                                out certRequest);
                            requestStatus.isSymantec = true;
                            break;

                        // As in the other CSR cases, only the certificate and the CA request id
                        // come back.
                        case RequestType.RequestCertificateOpenTrustDeviceCsr:
                            Log.Debug("ProcessRequest: RequestCertificateJetdirectCsrSymantec");
                            retVal = caManagerBE.GetOpenTrustCertificateDeviceCSR(
                                request.CertificateProfileOid,
                                request.NameValuePairs,
                                request.Csr,
                                out certificate,
                                out caRequestId);
                            requestStatus.isOpenTrust = true;
                            break;
                            
                        case RequestType.RequestCertificateOpenTrustHPSMCsr:
                            Log.Debug("ProcessRequest: RequestCertificateJetdirectCsrSymantec");
                            retVal = caManagerBE.GetOpenTrustCertificateHPSMCSR(
                                request.CertificateProfileOid,
                                request.SubjectName,
                                request.SubjectAlternativeNames,
                                request.HashAlgorithm,
                                request.KeyLength,
                                request.NameValuePairs,
                                out certificate,
                                out password,
                                out caRequestId,
                                out certRequest);
                            requestStatus.isOpenTrust = true;
                            break;

                        // Reached only for a RequestType value outside the seven enum members. The
                        // throw is caught below and becomes a Failure event like any back-end
                        // error.
                        default:
                            Log.Debug("ProcessRequest: Unknown request type " + request.RequestType);
                            throw new CAManagerException("Unknown RequestType for queued request");
                    }
                }
                catch (Exception e)
                {
                    // Failure path. caRequestId is forced to 0 so that the block after the catch
                    // leaves these values alone. certRequest keeps whatever an out argument
                    // received before the throw, and it stays empty for the CSR cases, which never
                    // pass it.
                    Log.Debug("ProcessRequest: Exception: " + e.ToString());
                    caRequestId = 0;
                    requestStatus.status = CaManagerEventArgs.RequestStatus.Failure;
                    requestStatus.certRequest = certRequest;
                    requestStatus.certificate = null;
                    requestStatus.password = string.Empty;
                    requestStatus.caRequestId = caRequestId;
                    requestStatus.exception = e;
                }

                // Fire completion event
                if (caRequestId != 0)
                {
                    // Status mapping after a back-end call that set a nonzero CA request id: true
                    // gives Success and false gives Pending. For example, retVal false with
                    // caRequestId 42 reports Pending with caRequestId 42 and whatever certificate
                    // the back end returned. A call that returned normally but left caRequestId at
                    // 0 skips this block, so its event carries the default status and no
                    // certificate.
                    if (retVal)
                        requestStatus.status = CaManagerEventArgs.RequestStatus.Success;
                    else
                        requestStatus.status = CaManagerEventArgs.RequestStatus.Pending;
                    requestStatus.certRequest = certRequest;
                    requestStatus.certificate = certificate;
                    requestStatus.password = password;
                    requestStatus.caRequestId = caRequestId;
                    requestStatus.exception = null;
                }
                // Fired once for each dequeued request, whatever its outcome.
                this.OnCompletion(requestStatus);
            }
        }

        /// <summary>
        /// Enqueues the request and, under the same lock, decides whether to start another pool
        /// worker. With the default limit of 100, while 100 workers are running the 101st request
        /// is only queued, and whichever worker next finds the queue non-empty picks it up. The
        /// counter is raised before the work item starts, so a burst of calls cannot start more
        /// workers than the limit.
        /// </summary>
        private void QueueRequestForThread(WorkRequest workRequest)
        {
            lock (threadLock)
            {
                requestQueue.Enqueue(workRequest);
                if (threadCounter < maxThreadCount)
                {
                    threadCounter++;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(this.ProcessRequest));
                    Log.Debug("RequestCertificateSA: request thread " + threadCounter + " started");
                }
                else
                {
                    Log.Debug("RequestCertificateSA: request queued");
                }
            }
        }

        private void ValidateCertificateServerName(string certificateServerName)
        {
            // Trim makes a whitespace-only name such as "  " count as empty.
            if (certificateServerName == null || certificateServerName.Trim().Length == 0)
            {
                Log.Error("ValidateCertificateServerName: ArgumentNullException");
                throw new CertificateAuthorityNameException("Null or empty argument");
            }
        }

        private void ValidateCsr(string csr)
        {
            if (csr == null || csr.Trim().Length == 0)
            {
                Log.Error("ValidateCsr: ArgumentNullException");
                throw new CsrException("Null or empty argument");
            }
        }

        private void ValidateCaManagerRequestId(Guid caMgrRequestId)
        {
            // Guid.Empty is the only rejected value, since a Guid cannot be null.
            if (caMgrRequestId == Guid.Empty)
            {
                Log.Error("ValidateCaManagerRequestId: ArgumentNullException");
                throw new CaManagerRequestIdException("Null or empty argument");
            }
        }

        private void ValidateHashAlgorithmName(string hashAlgorithmName)
        {
            if (hashAlgorithmName == null || hashAlgorithmName.Trim().Length == 0)
            {
                Log.Error("ValidateHashAlgorithmName: ArgumentNullException");
                throw new HashAlgorithmNameException("Null or empty argument");
            }

            // The match is exact and case-sensitive. "SHA256" passes, while "sha256", or " SHA256"
            // with a leading space, reaches the default case and throws.
            switch (hashAlgorithmName)
            {
                case "SHA1":
                case "SHA224":
                case "SHA256":
                case "SHA384":
                case "SHA512":
                    break;
                default:
                    Log.Error("ValidateHashAlgorithmName: ArgumentOutOfRangeException: hashAlgorithm=" + hashAlgorithmName);
                    throw new HashAlgorithmNameException("The hash algorithm specified is not supported: " + hashAlgorithmName);
            }
        }

        private void ValidateKeyLength(int keyLength)
        {
            // Accepts 1024 through 65534 inclusive: 2048 passes, while 1023 and 65535 both throw
            // KeyLengthException.
            if (keyLength < 1024 || keyLength >= 65535)
            {
                Log.Error("ValidateKeyLength: ArgumentOutOfRangeException: keyLength=" + keyLength);
                throw new KeyLengthException("Value out of range: " + keyLength);
            }
        }

        private void ValidateRequestId(int requestId)
        {
            // Zero and negative ids are rejected, and any positive int passes.
            if (requestId <= 0)
            {
                Log.Error("ValidateRequestId: ArgumentOutOfRangeException: requestId=" + requestId);
                throw new PendingRequestIdException("Value out of range: " + requestId);
            }
        }

        private void ValidateSubjectName(string subjectName)
        {
            if (subjectName == null || subjectName.Trim().Length == 0)
            {
                Log.Error("ValidateSubjectName: ArgumentNullException");
                throw new BadRequestSubjectException("Null or empty argument");
            }

            // Parsing is delegated to the CertEnroll CX500DistinguishedName encoder. Anything it
            // rejects is rewrapped as BadRequestSubjectException with the original as the inner
            // exception, so callers see one exception type for a bad subject.
            try
            {
                CX500DistinguishedName dnUtil = new CX500DistinguishedName();
                dnUtil.Encode(subjectName, X500NameFlags.XCN_CERT_NAME_STR_NONE);
            }
            catch (Exception e)
            {
                Log.Error("ValidateSubjectName: BadRequestSubjectException\n" + e.ToString());
                throw new BadRequestSubjectException("The subject name is not valid: " + subjectName, e);
            }
        }

        private void ValidateTemplateName(string templateName)
        {
            if (templateName == null || templateName.Trim().Length == 0)
            {
                Log.Error("ValidateTemplateName: ArgumentNullException");
                throw new TemplateDeniedException("Null or empty argument");
            }
        }

        /// <summary>
        /// Produces a readable summary of a PKCS#10 request, used only for logging. Input carrying
        /// a BEGIN CERTIFICATE REQUEST header is decoded in the header-aware mode, and anything
        /// else as bare base64. Any decoding failure is logged and yields an empty string, so
        /// callers never see an exception from here.
        /// </summary>
        private string ConvertBase64RequestToText(string certRequest)
        {
            string text = string.Empty;
            try
            {
                CX509CertificateRequestPkcs10 decoder = new CX509CertificateRequestPkcs10();
                if (certRequest.Contains("BEGIN CERTIFICATE REQUEST"))
                    decoder.InitializeDecode(certRequest, EncodingType.XCN_CRYPT_STRING_BASE64REQUESTHEADER);
                else
                    decoder.InitializeDecode(certRequest, EncodingType.XCN_CRYPT_STRING_BASE64);
                string num_bits = decoder.PublicKey.Length.ToString();
                string hashAlgor = decoder.HashAlgorithm.FriendlyName;
                string pubKeyAlgo = decoder.PublicKey.Algorithm.FriendlyName;
                string sigHashAlgo = decoder.SignatureInformation.HashAlgorithm.FriendlyName;
                string subject = decoder.Subject.Name;
                // Argument order matters: placeholders 0 to 4 are the subject, the key bit count,
                // the request hash, the public key algorithm and the signature hash.
                text = string.Format("[Subject Name]\r\n  {0}\r\n[Key Length]\r\n  {1}\r\n[Hash Algorithm]\r\n  {2}\r\n[Public Key Hash Algorithm]\r\n  {3}\r\n[Signature Hash Algorithm]\r\n  {4}", subject, num_bits, hashAlgor, pubKeyAlgo, sigHashAlgo);
            }
            catch (Exception e)
            {
                Log.Error("ConvertBase64RequestToText: ", e);
            }
            return text;
        }
        #endregion

        #region Internal_interface
        /// <summary>
        /// Read and written without threadLock. A new value is consulted only when
        /// QueueRequestForThread next decides whether to start a worker, and lowering it does not
        /// stop workers that are already running.
        /// </summary>
        public int MaxThreadCount
        {
            get { return this.maxThreadCount; }
            set { this.maxThreadCount = value; }
        }

        /// <summary>
        /// Instance access to the static logger set up by InitializeDirectories.
        /// </summary>
        internal ILog Log
        {
            get { return log; }
        }

        /// <summary>
        /// A static flag guards this method, so only the first call configures logging. The private
        /// constructor makes that first call, with null directories, when the singleton is built.
        /// </summary>
        internal static void InitializeDirectories(string configDir, string logDir)
        {
            if (!initializedDirectories)
            {
                configDirectory = configDir;
                logDirectory = logDir;
                CaManagerLog.InitializeLogging(configDirectory, logDirectory);
                log = CaManagerLog.CAManagerLog;
                initializedDirectories = true;
                log.Debug("CaManager: Logging initiated.");
            }
        }
        #endregion

        #region Public_interface
        /// <summary>
        /// Created by the static field initializer, so it exists as soon as the type is first used.
        /// </summary>
        public static CaManager Instance
        {
            get { return singletonInstance; }
        }

        /// <summary>
        /// Results of every queued request arrive here. Subscribe before queuing requests, because
        /// a result raised with no subscriber is lost.
        /// </summary>
        public event System.EventHandler<CaManagerEventArgs> CaManagerEvent
        {
            add
            {
                // Locks a critical section and ensures that the event is
                // thread-safe by preventing simultaneous access.
                lock (eventLock)
                {
                    caManagerEvent += value;
                }
            }
            remove
            {
                // Locks a critical section and ensures that the event is
                // thread-safe by preventing simultaneous access.
                lock (eventLock)
                {
                    caManagerEvent -= value;
                }
            }
        }
        #endregion

        #region Private_members
        private static ILog log = null;
        private static bool initializedDirectories = false;
        /// <summary>
        /// Static initializers run in textual order, so initializedDirectories must stay declared
        /// above this line. The constructor sets it to true, and an initializer placed after this
        /// line would reset it to false.
        /// </summary>
        private static readonly CaManager singletonInstance = new CaManager();
        private static string configDirectory;
        private static string logDirectory;
        /// <summary>
        /// Shared by callers and workers, and touched only under threadLock.
        /// </summary>
        private Queue<WorkRequest> requestQueue = new Queue<WorkRequest>();
        private readonly object threadLock = new object();
        private readonly object eventLock = new object();
        private int maxThreadCount = 100;
        /// <summary>
        /// Number of pool workers started and not yet exited. It is raised in QueueRequestForThread
        /// and lowered by a worker that finds the queue empty, both under threadLock.
        /// </summary>
        private int threadCounter = 0;

        /// <summary>
        /// Selects the back-end call in ProcessRequest, and each member has its own case there.
        /// </summary>
        internal enum RequestType
        {
            RequestCertificateJetdirectCsr,
            RequestCertificateJetdirectCsrSymantec,
            RequestCertificateSA,
            RequestCertificateEnterprise,
            RequestCertificateSymantec,
            RequestCertificateOpenTrustDeviceCsr,
            RequestCertificateOpenTrustHPSMCsr,
        }

        /// <summary>
        /// Set once in the constructor. It is used on caller threads for the synchronous lookups
        /// and on worker threads for queued requests.
        /// </summary>
        CaManagerBE caManagerBE;
        /// <summary>
        /// Backing delegate for CaManagerEvent. It is changed only under eventLock and read without
        /// that lock in OnCompletion.
        /// </summary>
        System.EventHandler<CaManagerEventArgs> caManagerEvent;
        #endregion

        #region Constructors
        /// <summary>
        /// Private, so singletonInstance is the only object. Logging is initialized before the back
        /// end is created.
        /// </summary>
        private CaManager()
        {
            InitializeDirectories(null, null);
            this.caManagerBE = new CaManagerBE();
        }
        #endregion
    }
}
