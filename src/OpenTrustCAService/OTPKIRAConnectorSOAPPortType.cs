namespace CAManager.OpenTrustCAService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3", ConfigurationName="OpenTrustCAService.OTPKIRAConnectorSOAPPortType")]
    public interface OTPKIRAConnectorSOAPPortType {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/version", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        CAManager.OpenTrustCAService.OTMessageType version(CAManager.OpenTrustCAService.OTMessageType InputParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/version", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> versionAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/enroll", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        CAManager.OpenTrustCAService.OTMessageType enroll(CAManager.OpenTrustCAService.OTMessageType InputParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/enroll", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> enrollAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/list_profiles", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        CAManager.OpenTrustCAService.OTMessageType list_profiles(CAManager.OpenTrustCAService.OTMessageType InputParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/list_profiles", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> list_profilesAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/profile_properties", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        CAManager.OpenTrustCAService.OTMessageType profile_properties(CAManager.OpenTrustCAService.OTMessageType InputParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/profile_properties", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> profile_propertiesAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/revoke", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        CAManager.OpenTrustCAService.OTMessageType revoke(CAManager.OpenTrustCAService.OTMessageType InputParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/revoke", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> revokeAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/recover", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        CAManager.OpenTrustCAService.OTMessageType recover(CAManager.OpenTrustCAService.OTMessageType InputParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/recover", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> recoverAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/renew", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        CAManager.OpenTrustCAService.OTMessageType renew(CAManager.OpenTrustCAService.OTMessageType InputParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/renew", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> renewAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/hold", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        CAManager.OpenTrustCAService.OTMessageType hold(CAManager.OpenTrustCAService.OTMessageType InputParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/hold", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> holdAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/resume", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        CAManager.OpenTrustCAService.OTMessageType resume(CAManager.OpenTrustCAService.OTMessageType InputParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/resume", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> resumeAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/retrieve_cert_authorities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        CAManager.OpenTrustCAService.OTMessageType retrieve_cert_authorities(CAManager.OpenTrustCAService.OTMessageType InputParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/retrieve_cert_authorities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> retrieve_cert_authoritiesAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/certificate_search_prop" +
            "erties", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        CAManager.OpenTrustCAService.OTMessageType certificate_search_properties(CAManager.OpenTrustCAService.OTMessageType InputParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/certificate_search_prop" +
            "erties", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> certificate_search_propertiesAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/search_for_certificates" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        CAManager.OpenTrustCAService.OTMessageType search_for_certificates(CAManager.OpenTrustCAService.OTMessageType InputParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.opentrust.com/OpenTrust/PKI/Connector/RA/SOAP/2.3/search_for_certificates" +
            "", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="OutputParameter")]
        System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> search_for_certificatesAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter);
    }
}
