using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CAManager.CertificateEnrollmentPolicy;
using CAManager.VS_WSTEP;
using System.Security.Cryptography.X509Certificates;

namespace CAManager
{
    /// <summary>
    /// A class to handle the certificate enrollment to Symantec PKI
    /// </summary>
    public static class SymantecWSHelper
    {
        /// <summary>
        /// Both the policy and the enrollment endpoints are built from this base address. The
        /// appSettings entry SymantecWebServiceEndpoint of the host program's config file overrides it.
        /// </summary>
        private const string WEBSERVICE_ENDPOINT = "https://pki-ws.symauth.com";
        private static readonly string webServiceEndpoint = System.Configuration.ConfigurationManager.AppSettings["SymantecWebServiceEndpoint"] ?? WEBSERVICE_ENDPOINT;
        private const string PKCS10_Request = "http://schemas.verisign.com/pkiservices/2009/07/PKCS10";
        private const string BASE64BINARYFORMAT = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd#base64binary";
        private const string REQUESTVERSION = "2.0";
        /// <summary>
        /// These names must match the attribute names from the profile after the "$" is removed,
        /// because lookups against the parameters use them exactly as written.
        /// </summary>
        private const string SEAT_ID = "seat_id";
        private const string COMMON_NAME = "common_name";
        private const string ORGANISATIONAL_UNIT = "cert_org_unit";
        private const string ORGANISATION = "cert_corp_company";
        private const string CITY = "locality";
        private const string STATE = "state";
        private const string COUNTRY = "country";
        private const string SAN_IPADDRESS = "san_ipAddress";
        private const string SAN_DNSNAME = "dnsName";
        private const string SAN_DNSNAME_CUSTOM = "custom_encode_dnsName";
        private const string SAN_DNSNAME_CUSTOM_MULTI = "custom_encode_dnsName_multi";

        /// <summary>
        /// Strore the certificate thumbprint to be used to enroll the certificate
        /// </summary>
        private static string certificateCred;

        //Certificate Profile fetch Service
        private static policy policyService = null;
        /// <summary>
        /// The last profile fetched on this thread, which the enrollment parser reads right after
        /// it is fetched.
        /// </summary>
        [ThreadStatic]
        private static requestPoliciesResponse requestPoliciesResponse = null;

        //Certificate Enrollment Service
        private static SecurityTokenService securityTokenService = null;
        /// <summary>
        /// Rebuilt on every enrollment, one list for each thread, so two enrollments at the same
        /// time keep their own fields.
        /// </summary>
        [ThreadStatic]
        private static List<NameValueType> nameValueTypeList;
        private static Dictionary<string, string> inputValues = new Dictionary<string, string>();

        /// <summary>
        /// Certificate enrollment method for Symantec PKI
        /// </summary>
        /// <param name="certificateProfileOid">Certificate profile OID</param>
        /// <param name="raCertificate">RA registered certificate thumbprint. This certificate should have the analyst/manager user in its subject and the private key of this certificate is used to establish the TLS (SSL) communication</param>
        /// <param name="parameters">The name value pair used to modify the certificate values on renewal</param>
        /// <param name="csr">The certificate signing request. Set to NULL if system generated key. In case of user generated key the user CSR is sent in http://schemas.verisign.com/pkiservices/2009/07/PKCS10 format</param>
        /// <returns>The PFX string</returns>
        public static string EnrollCertificate(string certificateProfileOid, string raCertificate, Dictionary<string, string> parameters, string csr)
        {
            // Returns the Value of the first issued token item, which the caller treats as the
            // certificate. Profile fetch, field checks and submission run in this order, and any
            // step may throw before the request is sent.
            CaManager.Instance.Log.Debug("Entering enrollment request for Symantec PKI version 8.16, request version " + REQUESTVERSION + " for Certificate Profile = " + certificateProfileOid);
            string pfx = string.Empty;

            // This must be set before the connector is built, because the first build binds this
            // subject name as the TLS client certificate. Later calls keep the first certificate,
            // since the clients are created again only after one has faulted.
            certificateCred = raCertificate;

            //Initilize the Web service connection
            InitiateWebServiceConnector();

            //Fetch the certificate profile from Symantec
            GetPolicyDetails(certificateProfileOid);

            //Parse the Symantec policy object to get the n-v pair
            SymantecPolicyResponseParser policyParser = new SymantecPolicyResponseParser(requestPoliciesResponse);
            // These values are logged or computed here but are not put into the request.
            int keySize = policyParser.GetKeySize();
            CaManager.Instance.Log.Debug("The key size in the certificate profile is " + keySize);

            string keyGenAlgorithm = policyParser.GetKeyGenAlgorithmFromPolicy();
            Dictionary<string, bool?> nameValuePairs = policyParser.GetNameValuePairFromPolicy();

            // Parameters are required even when the profile marks no field as mandatory.
            if (parameters != null)
            {                
                GetTheNameValuePairsToBePassed(nameValuePairs, parameters);
            }
            else
            {
                CaManager.Instance.Log.Error("Parameters to be passed in enrollment request not found.");
                throw new ParametersNotAvalibleException();
            }

            //Initialize the certificate request
            RequestSecurityTokenType requestSecurityTokenType = new RequestSecurityTokenType();
            RequestVSSecurityTokenEnrollmentType certificateEnrollmentRequest = new RequestVSSecurityTokenEnrollmentType();
            // A fresh GUID marks each request so the server can tell retries apart.
            certificateEnrollmentRequest.clientTransactionID = Guid.NewGuid().ToString();
            certificateEnrollmentRequest.certificateProfileID = certificateProfileOid;
            certificateEnrollmentRequest.requestType = RequestTypeEnum.httpdocsoasisopenorgwssxwstrust200512Issue;
            certificateEnrollmentRequest.version = REQUESTVERSION;
            certificateEnrollmentRequest.tokenType = TokenType.httpdocsoasisopenorgwss200401oasis200401wssx509tokenprofile10PKCS7;
            BinarySecurityTokenType binarySecurityTokenType = new BinarySecurityTokenType();
            binarySecurityTokenType.ValueType = PKCS10_Request;
            binarySecurityTokenType.EncodingType = BASE64BINARYFORMAT;
            // With an empty CSR the token is sent with its type and encoding but no value, for
            // keys that the server generates.
            if (!string.IsNullOrEmpty(csr))
            {
                binarySecurityTokenType.Value = csr;
            }

            certificateEnrollmentRequest.binarySecurityToken = new BinarySecurityTokenType[1] { binarySecurityTokenType };
            certificateEnrollmentRequest.nameValuePair = nameValueTypeList.ToArray();
            requestSecurityTokenType.Item = certificateEnrollmentRequest;
            RequestSecurityTokenResponseType securityTokenResponse;

            try
            {
                RequestSecurityToken requestSecurityToken = new RequestSecurityToken();
                requestSecurityToken.RequestSecurityToken1 = requestSecurityTokenType;
                securityTokenResponse = securityTokenService.RequestSecurityToken(requestSecurityToken).RequestSecurityTokenResponse;
                
                // Only the first token item is read, and it is cast to AttributedString; any other
                // type throws InvalidCastException, which neither catch clause handles.
                pfx = ((AttributedString)securityTokenResponse.Item.requestedVSSecurityToken.Items[0]).Value;
            }
            catch (FaultException fe)
            {  
                CaManager.Instance.Log.Error("Certificate Enrollment request to symantec PKI failed, Exception = " + fe.ToString());
                throw new CertificateEnrollFaultException("Certificate Enrollment request to symantec PKI failed", fe);
            }
            catch (TimeoutException te)
            {
                
                CaManager.Instance.Log.Error("The certificate enrollment request timed out, Exception = " + te.ToString());
                // The true flag separates an enrollment timeout from a profile timeout, which
                // passes false.
                throw new RequestTimedOutException(true, "The certificate enrollment request timed out", te);
            }

            return pfx;
        }

        /// <summary>
        /// Name value pair formatting for certificate enrollment soap call to Symantec
        /// </summary>
        /// <param name="nameValuePairs"></param>
        /// <param name="parameters"></param>
        private static void GetTheNameValuePairsToBePassed(Dictionary<string, bool?> nameValuePairs, Dictionary<string, string> parameters)
        {
            
            nameValueTypeList = new List<NameValueType>();
            NameValueType nameValueType;
            foreach (KeyValuePair<string, bool?> dictionaryObject in nameValuePairs)
            {
                // Only mandatory fields are sent, plus the multi DNS name field, which is always
                // sent when it is supplied. Optional fields are dropped even when the caller gives
                // them.
                if ((dictionaryObject.Value == true) || dictionaryObject.Key == SAN_DNSNAME_CUSTOM_MULTI)
                {
                    // A key that is present but has an empty value counts as missing.
                    if (parameters.Keys.Contains(dictionaryObject.Key) && !string.IsNullOrEmpty(parameters[dictionaryObject.Key]))
                    {
                        nameValueType = new NameValueType();
                        nameValueType.name = dictionaryObject.Key;
                        nameValueType.value = parameters[dictionaryObject.Key];
                        nameValueTypeList.Add(nameValueType);
                    }
                    else
                    {
                        /*certificate name/names could either come from SAN dnsnames or from subject name in the CSR
                        handled by a statement that throws exception when the certificate name is unavailable for the generation of the device certificate*/
                        switch(dictionaryObject.Key)
                        {
                            case ORGANISATION:
                                CaManager.Instance.Log.Error("Organisation Name not found");
                                throw new NotFoundException(SymantecCertificateFields.OrganisationName);
                            case ORGANISATIONAL_UNIT:
                                CaManager.Instance.Log.Error("Organisation Unit not found");
                                throw new NotFoundException(SymantecCertificateFields.OrganisationUnit);
                            case STATE:
                                CaManager.Instance.Log.Error("State not found");
                                throw new NotFoundException(SymantecCertificateFields.State);
                            case CITY:
                                CaManager.Instance.Log.Error("City not found");
                                throw new NotFoundException(SymantecCertificateFields.Locality);
                            case COUNTRY:
                                CaManager.Instance.Log.Error("Country not found");
                                throw new NotFoundException(SymantecCertificateFields.Country);
                            case SAN_DNSNAME:
                            case SAN_IPADDRESS:
                            case SAN_DNSNAME_CUSTOM:
                                CaManager.Instance.Log.Error("SAN not found");
                                throw new NotFoundException(SymantecCertificateFields.SubjectAlternativeName);
                            case SAN_DNSNAME_CUSTOM_MULTI:
                                CaManager.Instance.Log.Error("DNS names not found for SAN");
                                // A missing multi DNS name is only logged, because the names may
                                // come from the CSR instead.
                                break;
                            default:
                                CaManager.Instance.Log.Error("Unknown error in forming the Name Value pair for Symantec certificate enrollment request for the key = " + dictionaryObject.Key);
                                // A mandatory field with no specific handling fails the whole
                                // enrollment.
                                throw new Exception();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Get Certificate Profile details from Symantec
        /// </summary>
        /// <param name="certificateProfileOid">Certificate profile OID</param>
        private static void GetPolicyDetails(string certificateProfileOid)
        {
            getPolicies policies = new getPolicies();
            policies.version = REQUESTVERSION;
            policies.clientTransactionID = Guid.NewGuid().ToString();
            RequestFilter requestFilter = new RequestFilter();
            // With no OID the filter is left empty, and the server decides which profiles to
            // return.
            if (!string.IsNullOrEmpty(certificateProfileOid))
            {
                requestFilter.policyIDs = new string[] { certificateProfileOid };
            }

            policies.requestFilter = requestFilter;
            requestPoliciesRequest requestPolicies = new requestPoliciesRequest(policies);

            try
            {
                CaManager.Instance.Log.Debug("Requesting certificate profile details from Symantec, request version = " + policies.version + ", Certificate Profile OID = " + certificateProfileOid);
                requestPoliciesResponse = policyService.requestPolicies(requestPolicies);
            }
            catch (System.ServiceModel.Security.SecurityNegotiationException se)
            {
                // The TLS handshake happens on the first call, so a client certificate whose
                // private key cannot be read shows up here rather than when the connector is
                // built.
                CaManager.Instance.Log.Error("This exception might occur when network service does not have access to the RA Certificate private key, Exception = " + se.ToString());
                throw new WebServiceConnectionException("Failure while connecting to Symantec PKI", se);
            }
            catch (System.TimeoutException te)
            {
                CaManager.Instance.Log.Error("The certificate profile request timed out, Exception = " + te.ToString());
                throw new RequestTimedOutException(false, "The certificate profile request timed out", te);
            }            
            catch (Exception e)
            {
                CaManager.Instance.Log.Error("Failure in fetching the certificate profile details from Symantec PKI" + e.ToString());
                throw new PolicyFetchException("Failure in fetching the certificate profile details from Symantec PKI", e);
            }
        }

        /// <summary>
        /// Instantiate the Policy and enrollment services. This is a sigleton methood and will only instantiate the services again when one has faulted
        /// </summary>
        private static void InitiateWebServiceConnector()
        {
            // Clients are created once, and again only when faulted; there is no lock, so callers
            // running at the same time may both build one.
            if (policyService == null || ((ICommunicationObject)policyService).State == CommunicationState.Faulted)
            {
                BasicHttpBinding policyServiceBinding = new BasicHttpBinding();
                policyServiceBinding.Name = "requestPoliciesServiceSOAP";
                policyServiceBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                policyServiceBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;

                EndpointAddress policyServiceEndpointAddress = new EndpointAddress(SymantecWSHelper.webServiceEndpoint + "/pki-ws/policyService");
                try
                {
                    policyClient policyClientObject = new CertificateEnrollmentPolicy.policyClient(policyServiceBinding, policyServiceEndpointAddress);
                    //this will throw an exception if the RA Private key is not found
                    policyClientObject.ClientCredentials.ClientCertificate.SetCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectName, certificateCred);
                    // The client is kept only after the certificate is bound, so a failure leaves
                    // this null and the next call tries again.
                    policyService = policyClientObject;
                }
                catch (Exception e)
                {
                    CaManager.Instance.Log.Error("Failure in Symantec PKI connection initialization, This may be due to failure in locating the RA certificate in the Windows certificate store, Exception = " + e.ToString());
                    throw new WebServiceConnectionInitException("Failure in Symantec PKI connection initialization", e);
                }
            }

            if (securityTokenService == null || ((ICommunicationObject)securityTokenService).State == CommunicationState.Faulted)
            {
                BasicHttpBinding securityTokenBinding = new BasicHttpBinding();
                securityTokenBinding.Name = "veriSignCertIssuingServiceSOAP";
                securityTokenBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                securityTokenBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
                
                EndpointAddress securityTokenEndPointAddress = new EndpointAddress(SymantecWSHelper.webServiceEndpoint + "/pki-ws/enrollmentService");
                try
                {
                    SecurityTokenServiceClient securityTokenServiceClient = new SecurityTokenServiceClient(securityTokenBinding, securityTokenEndPointAddress);
                    securityTokenServiceClient.ClientCredentials.ClientCertificate.SetCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectName, certificateCred);
                    securityTokenService = securityTokenServiceClient;
                }
                catch (Exception e)
                {
                    CaManager.Instance.Log.Error("Failure in Symantec PKI connection initialization, This may be due to failure in locating the RA certificate in the Windows certificate store, Exception = " + e.ToString());
                    throw new WebServiceConnectionInitException("Failure in Symantec PKI connection initialization", e);
                }
            }
        }
    }
}
