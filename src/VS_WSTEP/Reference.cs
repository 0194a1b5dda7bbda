namespace CAManager.VS_WSTEP {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/", ConfigurationName="VS_WSTEP.SecurityTokenService")]
    public interface SecurityTokenService {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.verisign.com/pkiservices/2009/07/enrollment/requestSecurityToken", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CAManager.VS_WSTEP.AttributedString))]
        CAManager.VS_WSTEP.SecurityTokenResponse RequestSecurityToken(CAManager.VS_WSTEP.RequestSecurityToken request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.verisign.com/pkiservices/2009/07/enrollment/requestSecurityToken", ReplyAction="*")]
        System.Threading.Tasks.Task<CAManager.VS_WSTEP.SecurityTokenResponse> RequestSecurityTokenAsync(CAManager.VS_WSTEP.RequestSecurityToken request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.verisign.com/pkiservices/2009/07/enrollment/requestSecurityToken2", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CAManager.VS_WSTEP.AttributedString))]
        CAManager.VS_WSTEP.SecurityTokenResponse2 RequestSecurityToken2(CAManager.VS_WSTEP.RequestSecurityToken request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.verisign.com/pkiservices/2009/07/enrollment/requestSecurityToken2", ReplyAction="*")]
        System.Threading.Tasks.Task<CAManager.VS_WSTEP.SecurityTokenResponse2> RequestSecurityToken2Async(CAManager.VS_WSTEP.RequestSecurityToken request);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/", ConfigurationName="VS_WSTEP.SecurityTokenRequestService")]
    public interface SecurityTokenRequestService {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://docs.oasis-open.org/ws-sx/ws-trust/200512/SecurityTokenRequestService/Req" +
            "uestSecurityToken")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CAManager.VS_WSTEP.AttributedString))]
        void RequestSecurityToken(CAManager.VS_WSTEP.RequestSecurityToken request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://docs.oasis-open.org/ws-sx/ws-trust/200512/SecurityTokenRequestService/Req" +
            "uestSecurityToken")]
        System.Threading.Tasks.Task RequestSecurityTokenAsync(CAManager.VS_WSTEP.RequestSecurityToken request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://docs.oasis-open.org/ws-sx/ws-trust/200512/SecurityTokenRequestService/Req" +
            "uestSecurityTokenCollection")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CAManager.VS_WSTEP.AttributedString))]
        void RequestSecurityTokenCollection(CAManager.VS_WSTEP.RequestSecurityTokenCollection request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://docs.oasis-open.org/ws-sx/ws-trust/200512/SecurityTokenRequestService/Req" +
            "uestSecurityTokenCollection")]
        System.Threading.Tasks.Task RequestSecurityTokenCollectionAsync(CAManager.VS_WSTEP.RequestSecurityTokenCollection request);
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/enrollment", IncludeInSchema=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    public enum ItemsChoiceType {
        
        /// <remarks/>
        binarySecurityToken,
        
        /// <remarks/>
        pKCS12Password,
        
        /// <remarks/>
        pendingTokenReferenceID,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/", ConfigurationName="VS_WSTEP.WSSecurityRequestor")]
    public interface WSSecurityRequestor {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://docs.oasis-open.org/ws-sx/ws-trust/200512/WSSecurityRequestor/Secur" +
            "ityTokenResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CAManager.VS_WSTEP.AttributedString))]
        void SecurityTokenResponse(CAManager.VS_WSTEP.SecurityTokenResponse request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://docs.oasis-open.org/ws-sx/ws-trust/200512/WSSecurityRequestor/Secur" +
            "ityTokenResponse")]
        System.Threading.Tasks.Task SecurityTokenResponseAsync(CAManager.VS_WSTEP.SecurityTokenResponse request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://docs.oasis-open.org/ws-sx/ws-trust/200512/WSSecurityRequestor/Secur" +
            "ityTokenResponse2")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CAManager.VS_WSTEP.AttributedString))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SecurityTokenResponse2(CAManager.VS_WSTEP.SecurityTokenResponse2 request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://docs.oasis-open.org/ws-sx/ws-trust/200512/WSSecurityRequestor/Secur" +
            "ityTokenResponse2")]
        System.Threading.Tasks.Task SecurityTokenResponse2Async(CAManager.VS_WSTEP.SecurityTokenResponse2 request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://docs.oasis-open.org/ws-sx/ws-trust/200512/WSSecurityRequestor/ChallengeRequest" +
            "", ReplyAction="http://docs.oasis-open.org/ws-sx/ws-trust/200512/WSSecurityRequestor/ChallengeResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CAManager.VS_WSTEP.AttributedString))]
        CAManager.VS_WSTEP.SecurityTokenResponse Challenge(CAManager.VS_WSTEP.SecurityTokenResponse request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://docs.oasis-open.org/ws-sx/ws-trust/200512/WSSecurityRequestor/ChallengeRequest" +
            "", ReplyAction="http://docs.oasis-open.org/ws-sx/ws-trust/200512/WSSecurityRequestor/ChallengeResponse")]
        System.Threading.Tasks.Task<CAManager.VS_WSTEP.SecurityTokenResponse> ChallengeAsync(CAManager.VS_WSTEP.SecurityTokenResponse request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://docs.oasis-open.org/ws-sx/ws-trust/200512/WSSecurityRequestor/Challenge2Reques" +
            "t", ReplyAction="http://docs.oasis-open.org/ws-sx/ws-trust/200512/WSSecurityRequestor/Challenge2Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CAManager.VS_WSTEP.AttributedString))]
        CAManager.VS_WSTEP.SecurityTokenResponse2 Challenge2(CAManager.VS_WSTEP.SecurityTokenResponse request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://docs.oasis-open.org/ws-sx/ws-trust/200512/WSSecurityRequestor/Challenge2Reques" +
            "t", ReplyAction="http://docs.oasis-open.org/ws-sx/ws-trust/200512/WSSecurityRequestor/Challenge2Response")]
        System.Threading.Tasks.Task<CAManager.VS_WSTEP.SecurityTokenResponse2> Challenge2Async(CAManager.VS_WSTEP.SecurityTokenResponse request);
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/enrollment")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    public enum TokenType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509v3")]
        httpdocsoasisopenorgwss200401oasis200401wssx509tokenprofile10X509v3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#PKCS7")]
        httpdocsoasisopenorgwss200401oasis200401wssx509tokenprofile10PKCS7,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://schemas.verisign.com/pkiservices/2009/07/PKCS12")]
        httpschemasverisigncompkiservices200907PKCS12,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/enrollment")]
    public enum RequestTypeEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://docs.oasis-open.org/ws-sx/ws-trust/200512/Issue")]
        httpdocsoasisopenorgwssxwstrust200512Issue,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://docs.oasis-open.org/ws-sx/ws-trust/200512/Renew")]
        httpdocsoasisopenorgwssxwstrust200512Renew,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://schemas.verisign.com/pkiservices/2009/07/QueryTokenStatus")]
        httpschemasverisigncompkiservices200907QueryTokenStatus,
    }
}
