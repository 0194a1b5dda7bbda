/*
 * Sends a PKCS#10 request to an OpenTrust RA SOAP service and returns the issued certificate as
 * base64 text without its PEM header and footer. EnrollCertificate first builds this thread's
 * client from the endpoint and RA certificate subject in the parameters, then builds the message,
 * calls enroll, and aborts the client in a finally block. Building the client must come before the
 * call, because enroll uses the thread-static field set there. Missing values and service failures
 * come back to the caller as CAManager exceptions.
 */
using System;
using System.Collections.Generic;
using CAManager.OpenTrustCAService;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;

namespace CAManager
{
    /// <summary>
    /// This class is used to handle requests for OpenTrust Web Services.
    /// OpenTrust Web services are used to perform Enrollment of certificates from a Certificate Authority(RA).
    /// </summary>
    public static class OpenTrustWSHelper
    {
        #region private variables
        /// <summary>
        /// Each thread has its own client, made again on every enrollment and released when it
        /// ends, so calls made at the same time on other threads don't overwrite it.
        /// </summary>
        [ThreadStatic]
        private static OTPKIRAConnectorSOAPPortTypeClient openTrustConnectorService = null;
        /// <summary>
        /// Key looked up in the parameters dictionary for the service URL.
        /// </summary>
        private const string OPENTRUST_ENDPOINT = "opentrustEndPoint";
        /// <summary>
        /// Key used inside the outgoing message. Its value is read from the dictionary under
        /// COMMON_NAME_PARAM, so the two names differ on purpose.
        /// </summary>
        private const string COMMON_NAME = "commonName1";
        private const string COMMON_NAME_PARAM = "common_name";
        /// <summary>
        /// This key and the ZONE and subject-alternative-name keys each serve both as the
        /// dictionary key and as the message key.
        /// </summary>
        private const string CONTACT_EMAIL = "contactEmail1";
        private const string SUBALTNAME_DNS = "subjectAltNameDNS1";
        private const string SUBALTNAME_IP = "subjectAltNameIP1";
        private const string ZONE = "zone";
        private const string ISSUEDBY = "issuedBy";
        private const string ISSUEDTO = "issuedTo";
        #endregion

        #region Private Methods

        /// <summary>
        /// Initialize the service connection when web service is been called.
        /// </summary>
        /// <param name="endPoint">EndPoint URL</param>
        /// <param name="issuedTo">Name of RAOperator certificate name</param>
        private static void InitiateWebServiceConnector(string endPoint, string issuedTo)
        {
            // Transport security means HTTPS. The client certificate set below authenticates this
            // client in the TLS handshake.
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.Name = "OTPKIRAConnectorSOAPBinding";
            binding.Security.Mode = BasicHttpSecurityMode.Transport;
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;

            //Creating the endpoint address for the OpenTrust service
            EndpointAddress address = new EndpointAddress(endPoint);
            // The address is built outside the try, so a malformed URL fails here and does not
            // become WebServiceConnectionInitException.
            try
            {
                openTrustConnectorService = new OTPKIRAConnectorSOAPPortTypeClient(binding, address);
                // Searches the LocalMachine Personal store by subject name. If the search fails,
                // the exception is caught below and wrapped.
                openTrustConnectorService.ClientCredentials.ClientCertificate.SetCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectName, issuedTo);
            }
            catch (Exception e)
            {
                CaManager.Instance.Log.Error("Failure in Opentrust PKI connection initialization, This may be due to failure in locating the RA certificate in the Windows certificate store, "
                    + "Exception = " + e.ToString());
                throw new WebServiceConnectionInitException("Failure in OpenTrust PKI connection initialization", e);
            }
        }

        /// <summary>
        /// Construct a soap message to send to Opentrust server using the given paramters
        /// </summary>
        /// <param name="certificateProfileOid"></param>
        /// <param name="parameters"></param>
        /// <param name="csrCertString"></param>
        /// <returns></returns>
        private static OTMessageType ConstructEnrollmentOTMessage(string certificateProfileOid, Dictionary<string, string> parameters, string csrCertString)
        {
            // The message is a top-level array of two items: key "0" holds the profile OID, and
            // key "1" holds a hashtable of six fields.
            OTMessageType otMessageType = new OTMessageType();
            otMessageType.Message = new Message();
            try
            {
                Item item0 = new Item();
                item0.key = "0";
                item0.Item1ElementName = Item1ChoiceType.Value;
                item0.Item1 = certificateProfileOid;

                Item item1 = new Item();
                item1.key = COMMON_NAME;
                item1.Item1ElementName = Item1ChoiceType.Value;
                // getParamValue throws when a value is missing or empty. The catch below turns
                // that into a new ParametersNotAvalibleException wrapping it, so all five
                // dictionary fields are required.
                item1.Item1 = getParamValue(parameters, COMMON_NAME_PARAM);

                Item item2 = new Item();
                item2.key = CONTACT_EMAIL;
                item2.Item1ElementName = Item1ChoiceType.Value;
                item2.Item1 = getParamValue(parameters, CONTACT_EMAIL);

                Item item3 = new Item();
                item3.key = ZONE;
                item3.Item1ElementName = Item1ChoiceType.Value;
                item3.Item1 = getParamValue(parameters, ZONE);

                Item item4 = new Item();
                item4.key = SUBALTNAME_IP;
                item4.Item1ElementName = Item1ChoiceType.Value;
                item4.Item1 = getParamValue(parameters, SUBALTNAME_IP);

                Item item5 = new Item();
                item5.key = SUBALTNAME_DNS;
                item5.Item1ElementName = Item1ChoiceType.Value;
                item5.Item1 = getParamValue(parameters, SUBALTNAME_DNS);

                Item item6 = new Item();
                item6.key = "pkcs10";
                item6.Item1ElementName = Item1ChoiceType.Value;
                // The CSR is not checked through getParamValue, so it is passed on as given.
                item6.Item1 = csrCertString;

                Item item7 = new Item();
                item7.key = "1";
                item7.Item1ElementName = Item1ChoiceType.HashTable;
                // The hashtable is in this order: common name, email, zone, pkcs10, IP, DNS.
                item7.Item1 = new[] { item1, item2, item3, item6, item4, item5 };

                otMessageType.Message.Item = new[] { item0, item7 };
                otMessageType.Message.ItemElementName = ItemChoiceType.Array;
            }
            catch (Exception e)
            {
                CaManager.Instance.Log.Error("Certificate Enrollment request to Opentrust PKI failed, "
                    + "Exception = " + e.ToString());
                throw new ParametersNotAvalibleException("Certificate Enrollment request to Opentrust PKI failed due to invalid message request", e);
            }
            return otMessageType;
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// The Service method used by the Microsoft CA Manager to handle a Request for Issue of a Certificate. 
        /// </summary>
        /// <param name="parameters">Required parameters</param>
        /// <param name="csr">Certificate Signing Request(CSR) which is base64 encoded request</param>
        /// <returns>certificate string</returns>
        public static string EnrollCertificate(string certificateProfileOid, Dictionary<string, string> parameters, string csr)
        {
            CaManager.Instance.Log.Debug("Entering enrollment request for Open Trust PKI request for Certificate Profile = " + certificateProfileOid);
            string certString = string.Empty;

            // Failures here happen before the try. Their exceptions reach the caller unchanged,
            // and the finally Abort does not run for them.
            InitiateWebServiceConnector(getParamValue(parameters, OPENTRUST_ENDPOINT), getParamValue(parameters, ISSUEDTO));
            OTMessageType otMessageType = ConstructEnrollmentOTMessage(certificateProfileOid, parameters, csr);
            
            try
            {
                OTMessageType replyMessage = openTrustConnectorService.enroll(otMessageType);
                // If the reply item is not an Item[], the cast yields null. The index then throws,
                // and the general catch reports it as CertificateEnrollFaultException.
                Item[] itemResult = replyMessage.Message.Item as Item[];
                certString = itemResult[0].Item1.ToString().Trim();
                // Trim runs first so the footer match still works when the reply ends with a line
                // break. For example, "-----BEGIN CERTIFICATE-----\nMIIB...\n-----END
                // CERTIFICATE-----" becomes "MIIB...". Only "\n" line breaks next to the markers
                // are matched.
                certString = certString.Replace("-----BEGIN CERTIFICATE-----\n", "");
                certString = certString.Replace("\n-----END CERTIFICATE-----","");
            }
            catch (System.ServiceModel.Security.SecurityNegotiationException e)
            {
                CaManager.Instance.Log.Error("This exception might occur when network service does not have access to the RA Certificate private key, "
                    + "Exception = " + e.ToString());
                throw new WebServiceConnectionException("Failure while connecting to Opentrust PKI", e);
            }
            catch (FaultException e) 
            {
                CaManager.Instance.Log.Error("Certificate Enrollment request to Opentrust PKI failed, " 
                    + "Exception = " + e.ToString());
                throw new CertificateEnrollFaultException("Certificate Enrollment request to Opentrust PKI failed", e);
            }
            catch (TimeoutException e)
            {
                CaManager.Instance.Log.Error("The certificate profile request timed out, " 
                    + "Exception = " + e.ToString());
                // false sets IsCertificateRequest on the exception.
                throw new RequestTimedOutException(false, "The certificate profile request timed out", e);
            }
            catch (Exception e)
            {
                CaManager.Instance.Log.Error("Failure in fetching the certificate profile details from Opentrust PKI" + e.ToString());
                throw new CertificateEnrollFaultException("Failure in fetching the certificate profile details from Opentrust PKI", e);
            }
            finally
            {
                // Runs on success and on every failure after the call. Abort tears the channel
                // down at once instead of closing it cleanly.
                openTrustConnectorService.Abort();
            }
            return certString;
        }

        /// <summary>
        /// TryGetValue leaves the value null when the key is absent, so a missing key and an empty
        /// value are both rejected the same way.
        /// </summary>
        private static string getParamValue(Dictionary<string, string> parameters, string paramKey)
        {
            string paramValue;
            parameters.TryGetValue(paramKey, out paramValue);
            if (string.IsNullOrEmpty(paramValue))
            {
                    CaManager.Instance.Log.Error("Certificate Enrollment request to Opentrust PKI failed due to invalid/missing params");
                throw new ParametersNotAvalibleException("Certificate Enrollment request to Opentrust PKI failed due to invalid message request due to invalid/missing params");
            }
            return paramValue;
        }
        #endregion
    }
}
