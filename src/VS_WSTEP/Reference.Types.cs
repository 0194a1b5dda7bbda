namespace CAManager.VS_WSTEP {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SecurityTokenServiceClient : System.ServiceModel.ClientBase<CAManager.VS_WSTEP.SecurityTokenService>, CAManager.VS_WSTEP.SecurityTokenService {
        
        public SecurityTokenServiceClient() {
        }
        
        public SecurityTokenServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SecurityTokenServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SecurityTokenServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SecurityTokenServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public CAManager.VS_WSTEP.SecurityTokenResponse RequestSecurityToken(CAManager.VS_WSTEP.RequestSecurityToken request) {
            return base.Channel.RequestSecurityToken(request);
        }
        
        public System.Threading.Tasks.Task<CAManager.VS_WSTEP.SecurityTokenResponse> RequestSecurityTokenAsync(CAManager.VS_WSTEP.RequestSecurityToken request) {
            return base.Channel.RequestSecurityTokenAsync(request);
        }
        
        public CAManager.VS_WSTEP.SecurityTokenResponse2 RequestSecurityToken2(CAManager.VS_WSTEP.RequestSecurityToken request) {
            return base.Channel.RequestSecurityToken2(request);
        }
        
        public System.Threading.Tasks.Task<CAManager.VS_WSTEP.SecurityTokenResponse2> RequestSecurityToken2Async(CAManager.VS_WSTEP.RequestSecurityToken request) {
            return base.Channel.RequestSecurityToken2Async(request);
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RequestSecurityToken {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RequestSecurityToken", Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RequestSecurityToken", Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/")]
        public CAManager.VS_WSTEP.RequestSecurityTokenType RequestSecurityToken1;
        
        public RequestSecurityToken() {
        }
        
        public RequestSecurityToken(CAManager.VS_WSTEP.RequestSecurityTokenType RequestSecurityToken1) {
            this.RequestSecurityToken1 = RequestSecurityToken1;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RequestSecurityTokenCollection {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RequestSecurityTokenCollection", Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute("RequestSecurityTokenCollection", Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/")]
        [System.Xml.Serialization.XmlArrayItemAttribute("RequestSecurityToken", IsNullable=false)]
        public CAManager.VS_WSTEP.RequestSecurityTokenType[] RequestSecurityTokenCollection1;
        
        public RequestSecurityTokenCollection() {
        }
        
        public RequestSecurityTokenCollection(CAManager.VS_WSTEP.RequestSecurityTokenType[] RequestSecurityTokenCollection1) {
            this.RequestSecurityTokenCollection1 = RequestSecurityTokenCollection1;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SecurityTokenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/")]
        public CAManager.VS_WSTEP.RequestSecurityTokenResponseType RequestSecurityTokenResponse;
        
        public SecurityTokenResponse() {
        }
        
        public SecurityTokenResponse(CAManager.VS_WSTEP.RequestSecurityTokenResponseType RequestSecurityTokenResponse) {
            this.RequestSecurityTokenResponse = RequestSecurityTokenResponse;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SecurityTokenResponse2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/")]
        [System.Xml.Serialization.XmlArrayItemAttribute("RequestSecurityTokenResponse", IsNullable=false)]
        public CAManager.VS_WSTEP.RequestSecurityTokenResponseType[] RequestSecurityTokenResponseCollection;
        
        public SecurityTokenResponse2() {
        }
        
        public SecurityTokenResponse2(CAManager.VS_WSTEP.RequestSecurityTokenResponseType[] RequestSecurityTokenResponseCollection) {
            this.RequestSecurityTokenResponseCollection = RequestSecurityTokenResponseCollection;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/")]
    public partial class RequestSecurityTokenType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RequestVSSecurityTokenEnrollmentType itemField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("requestVSSecurityToken", Namespace="http://schemas.verisign.com/pkiservices/2009/07/enrollment", Order=0)]
        public RequestVSSecurityTokenEnrollmentType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Combine(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Remove(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
        }

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/enrollment")]
    public partial class RequestVSSecurityTokenEnrollmentType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string clientTransactionIDField;
        
        private string certificateProfileIDField;
        
        private RequestTypeEnum requestTypeField;
        
        private string versionField;
        
        private TokenType tokenTypeField;
        
        private BinarySecurityTokenType[] binarySecurityTokenField;
        
        private NameValueType[] nameValuePairField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string clientTransactionID {
            get {
                return this.clientTransactionIDField;
            }
            set {
                this.clientTransactionIDField = value;
                this.RaisePropertyChanged("clientTransactionID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string certificateProfileID {
            get {
                return this.certificateProfileIDField;
            }
            set {
                this.certificateProfileIDField = value;
                this.RaisePropertyChanged("certificateProfileID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RequestTypeEnum requestType {
            get {
                return this.requestTypeField;
            }
            set {
                this.requestTypeField = value;
                this.RaisePropertyChanged("requestType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("version");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TokenType tokenType {
            get {
                return this.tokenTypeField;
            }
            set {
                this.tokenTypeField = value;
                this.RaisePropertyChanged("tokenType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("binarySecurityToken", Order=5)]
        public BinarySecurityTokenType[] binarySecurityToken {
            get {
                return this.binarySecurityTokenField;
            }
            set {
                this.binarySecurityTokenField = value;
                this.RaisePropertyChanged("binarySecurityToken");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nameValuePair", Order=6)]
        public NameValueType[] nameValuePair {
            get {
                return this.nameValuePairField;
            }
            set {
                this.nameValuePairField = value;
                this.RaisePropertyChanged("nameValuePair");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Combine(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Remove(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
        }

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/enrollment")]
    public partial class NameValueType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string valueField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("value");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Combine(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Remove(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
        }

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EncodedString))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
    public partial class AttributedString : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string valueField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Combine(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Remove(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
        }

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BinarySecurityTokenType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
    public partial class EncodedString : AttributedString {
        
        private string encodingTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string EncodingType {
            get {
                return this.encodingTypeField;
            }
            set {
                this.encodingTypeField = value;
                this.RaisePropertyChanged("EncodingType");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
    public partial class BinarySecurityTokenType : EncodedString {
        
        private string valueTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string ValueType {
            get {
                return this.valueTypeField;
            }
            set {
                this.valueTypeField = value;
                this.RaisePropertyChanged("ValueType");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/ws-sx/ws-trust/200512/")]
    public partial class RequestSecurityTokenResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RequestVSSecurityTokenResponseEnrollmentType itemField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("requestVSSecurityTokenResponse", Namespace="http://schemas.verisign.com/pkiservices/2009/07/enrollment", Order=0)]
        public RequestVSSecurityTokenResponseEnrollmentType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Combine(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Remove(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
        }

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/enrollment")]
    public partial class RequestVSSecurityTokenResponseEnrollmentType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RequestedVSSecurityTokenType requestedVSSecurityTokenField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RequestedVSSecurityTokenType requestedVSSecurityToken {
            get {
                return this.requestedVSSecurityTokenField;
            }
            set {
                this.requestedVSSecurityTokenField = value;
                this.RaisePropertyChanged("requestedVSSecurityToken");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Combine(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Remove(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
        }

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/enrollment")]
    public partial class RequestedVSSecurityTokenType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("binarySecurityToken", typeof(BinarySecurityTokenType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("pKCS12Password", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("pendingTokenReferenceID", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
                this.RaisePropertyChanged("ItemsElementName");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Combine(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler eventArgs;
                do {
                    eventArgs = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Remove(eventArgs, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, handler2, eventArgs);
                } while ((handler != eventArgs));
            }
        }

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
