using CAManager.CertificateEnrollmentPolicy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace CAManager
{
    /// <summary>
    /// Reads one certificate profile response. Every getter uses only policies[0], so the response
    /// must hold at least one policy or the getters throw; a filtered request for one profile OID
    /// yields that profile first.
    /// </summary>
    public class SymantecPolicyResponseParser
    {
        /// <summary>
        /// The policyXML string returned from Symantec. It will be null if the objects are already serialised
        /// </summary>
        public string PolicyXML { get; set; }

        /// <summary>
        /// The serialized get policies response. It will be null if the XML string is passed in the constructor
        /// </summary>
        public getPoliciesResponse GetPoliciesResponse { get; set; }

        /// <summary>
        /// The SymantecPolicyResponseParser Constructor
        /// </summary>
        /// <param name="response">requestPoliciesResponse request parameter type. Should not be null</param>
        public SymantecPolicyResponseParser(requestPoliciesResponse response)
        {
            // Both constructors fill both properties, so after construction PolicyXML and
            // GetPoliciesResponse are set whichever form was passed in.
            GetPoliciesResponse = response.getPoliciesResponse;
            PolicyXML = this.GetPolicyAsString(response);
        }
       
        /// <summary>
        /// Overloaded constructor that takes the xml as the parameter
        /// </summary>
        /// <param name="policyXML">The xml String value</param>
        public SymantecPolicyResponseParser(string policyXML)
        {
            // A null or malformed string makes the deserializer throw here, so a bad policy fails
            // at construction rather than in a getter.
            this.PolicyXML = policyXML;
            this.GetPoliciesResponse = this.GetPolicyAsObject(policyXML);
        }

        /// <summary>
        /// Get the Certificate keygen Algorithm
        /// </summary>        
        /// <returns>The keygen algorythm form the policy. The OID id from the certiff template</returns>
        public string GetKeyGenAlgorithmFromPolicy()
        {
            // Only the first policy is read; further policies in the response are ignored.
            CertificateEnrollmentPolicy.CertificateEnrollmentPolicy defaultPolicy = this.GetPoliciesResponse.response.policies[0];
            int? keygenAlgorithmReferenceId = defaultPolicy.attributes.privateKeyAttributes.algorithmOIDReference;

            // A profile with no key algorithm reference gives null, and callers must accept a
            // missing algorithm.
            if (keygenAlgorithmReferenceId == null)
            {
                return null;
            }

            //Get the OID value from the keyType id mentioned in the templates
            foreach (OID oid in this.GetPoliciesResponse.oIDs)
            {
                // The attributes hold only a numeric reference, so the OID string is looked up in
                // the response's OID table; the first match wins, and no match also gives null.
                if (oid.oIDReferenceID == keygenAlgorithmReferenceId)
                {
                    return oid.value;
                }
            }
            return null;
        }

        /// <summary>
        /// Get the Name Value Pairs for the Certificate attributes embedded in thec certificate template
        /// </summary>        
        /// <returns>The Dictionary with Certificate attribute name and mandatory flag</returns>
        public Dictionary<string, bool?> GetNameValuePairFromPolicy()
        {
            // Keys are attribute names with any leading "$" removed, and values are the mandatory
            // flags, which may be null when the profile leaves them unset.
            Dictionary<string, bool?> nameValuePairs = new Dictionary<string, bool?>();
            CertificateEnrollmentPolicy.CertificateEnrollmentPolicy defaultPolicy = this.GetPoliciesResponse.response.policies[0];
            CertificateEnrollmentPolicy.Attributes attributes = defaultPolicy.attributes;

            if (attributes != null)
            {
                //Get the fixed Subject Name attributes like Email address etc
                string nameOrValue;
                if (attributes.subjectNameInfo != null)
                {
                    foreach (subjectNameAttribute subjectName in attributes.subjectNameInfo.subjectNameAttribute)
                    {
                        foreach (AttributeNameValuePairType attributeNameValuePairType in subjectName.subjectNameAttributeNameValuePair)
                        {
                            // A name written as "$common_name" becomes "common_name", so it
                            // matches the keys callers pass in their parameters.
                            nameOrValue = attributeNameValuePairType.attributeNameValue.Value.StartsWith("$") ? attributeNameValuePairType.attributeNameValue.Value.Substring(1) : attributeNameValuePairType.attributeNameValue.Value;

                            // Subject names are added first and with Add, so a name repeated among
                            // the subject attributes throws ArgumentException.
                            nameValuePairs.Add(nameOrValue, attributeNameValuePairType.attributeNameValueProperty.mandatory);
                        }
                    }
                }
                
                //Get the fixed name value attributes like UPN etc
                if (attributes.extensions != null)
                {
                    foreach (Extension extension in attributes.extensions)
                    {
                        foreach (AttributeNameValuePairType extensionNameValuePair in extension.extensionSyntax.Items)
                        {
                            nameOrValue = extensionNameValuePair.attributeNameValue.Value.StartsWith("$") ? extensionNameValuePair.attributeNameValue.Value.Substring(1) : extensionNameValuePair.attributeNameValue.Value;
                            bool? mandatoryFlag = false;
                            // The TryGetValue half runs only when the key is already present,
                            // where it always succeeds, so this adds a name only if it is not yet
                            // present. A name already taken from the subject keeps its earlier
                            // mandatory flag.
                            if (!nameValuePairs.ContainsKey(nameOrValue) || !nameValuePairs.TryGetValue(nameOrValue, out mandatoryFlag))
                            {
                                nameValuePairs.Add(nameOrValue, extensionNameValuePair.attributeNameValueProperty.mandatory);
                            }
                        }
                    }

                }


                if (attributes.seatIdInfo != null)
                {
                    // Unlike the other sections, the seat ID name keeps any leading "$".
                    string seatIDNameOrValue = attributes.seatIdInfo.attributeNameValue.Value;
                    bool? seatMandatoryFlag = false;

                    if (!nameValuePairs.ContainsKey(seatIDNameOrValue) || !nameValuePairs.TryGetValue(seatIDNameOrValue, out seatMandatoryFlag))
                    {
                        nameValuePairs.Add(attributes.seatIdInfo.attributeNameValue.Value, attributes.seatIdInfo.attributeNameValueProperty.mandatory);
                    }
                }

                // The same first-wins rule applies here, so search data never overrides a flag
                // already set by the subject, extensions or seat ID.
                if (attributes.systemInfo != null && attributes.systemInfo.searchCertificateData != null && attributes.systemInfo.searchCertificateData.Count() != 0)
                {
                    // DNS name
                    foreach (AttributeNameValuePairType systemData in attributes.systemInfo.searchCertificateData)
                    {
                        nameOrValue = systemData.attributeNameValue.Value.StartsWith("$") ? systemData.attributeNameValue.Value.Substring(1) : systemData.attributeNameValue.Value;
                        bool? systemDataMandatoryFlag = false;

                        if (!nameValuePairs.ContainsKey(nameOrValue) || !nameValuePairs.TryGetValue(nameOrValue, out systemDataMandatoryFlag))
                        {
                            nameValuePairs.Add(nameOrValue, systemData.attributeNameValueProperty.mandatory);
                        }
                    }
                }
            }

            // With no attributes block this is empty, and no fields are then required.
            return nameValuePairs;
        }

        /// <summary>
        /// Converts the policy XML string value to the getPoliciesResponse class object
        /// </summary>
        /// <param name="policyXML">Policy XML string obtained from Symantec</param>
        /// <returns>Serialized getPoliciesResponse obbject</returns>
        private getPoliciesResponse GetPolicyAsObject(string policyXML)
        {
            // The reader and serializer are not disposed; a StringReader holds no unmanaged
            // resources.
            StringReader stringReader = new StringReader(policyXML);
            XmlSerializer serializer = new XmlSerializer(typeof(getPoliciesResponse));
            return serializer.Deserialize(stringReader) as getPoliciesResponse;
        }

        /// <summary>
        /// Gets the xml string for a given getPoliciesResponse class object
        /// </summary>
        /// <param name="response">The get policies object</param>
        /// <returns>The XML as a string</returns>
        private string GetPolicyAsString(requestPoliciesResponse response)
        {
            // The whole response wrapper is serialized, not just getPoliciesResponse, so PolicyXML
            // here has a different root from the XML the string constructor expects.
            StringWriter stringWriter = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(response.GetType());
            serializer.Serialize(stringWriter, response);
            return stringWriter.ToString();
        }

        public int GetKeySize()
        {
            // This throws NullReferenceException if the profile has no private key attributes.
            return this.GetPoliciesResponse.response.policies[0].attributes.privateKeyAttributes.keysize;
        }

        public ulong GetRenewalPeriodDays()
        {
            return this.GetPoliciesResponse.response.policies[0].attributes.certificateValidity.renewalPeriodDays;
        }

        private static string POLICY_PACKAGE_NAMES = "com.verisign.schemas.pkiservices._2009._07.policy";
    }
}
