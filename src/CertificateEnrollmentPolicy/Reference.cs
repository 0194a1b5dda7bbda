namespace CAManager.CertificateEnrollmentPolicy {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class policyClient : System.ServiceModel.ClientBase<CAManager.CertificateEnrollmentPolicy.policy>, CAManager.CertificateEnrollmentPolicy.policy {
        
        public policyClient() {
        }
        
        public policyClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public policyClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public policyClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public policyClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public CAManager.CertificateEnrollmentPolicy.requestPoliciesResponse requestPolicies(CAManager.CertificateEnrollmentPolicy.requestPoliciesRequest request) {
            return base.Channel.requestPolicies(request);
        }
        
        public System.Threading.Tasks.Task<CAManager.CertificateEnrollmentPolicy.requestPoliciesResponse> requestPoliciesAsync(CAManager.CertificateEnrollmentPolicy.requestPoliciesRequest request) {
            return base.Channel.requestPoliciesAsync(request);
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class requestPoliciesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
        public CAManager.CertificateEnrollmentPolicy.getPolicies getPolicies;
        
        public requestPoliciesRequest() {
        }
        
        public requestPoliciesRequest(CAManager.CertificateEnrollmentPolicy.getPolicies getPolicies) {
            this.getPolicies = getPolicies;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class requestPoliciesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
        public CAManager.CertificateEnrollmentPolicy.getPoliciesResponse getPoliciesResponse;
        
        public requestPoliciesResponse() {
        }
        
        public requestPoliciesResponse(CAManager.CertificateEnrollmentPolicy.getPoliciesResponse getPoliciesResponse) {
            this.getPoliciesResponse = getPoliciesResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy", IsNullable=false)]
    public partial class getPoliciesResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Response responseField;
        
        private OID[] oIDsField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Response response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
                this.RaisePropertyChanged("response");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("oID", IsNullable=false)]
        public OID[] oIDs {
            get {
                return this.oIDsField;
            }
            set {
                this.oIDsField = value;
                this.RaisePropertyChanged("oIDs");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class Response : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CertificateEnrollmentPolicy[] policiesField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("policy", IsNullable=false)]
        public CertificateEnrollmentPolicy[] policies {
            get {
                return this.policiesField;
            }
            set {
                this.policiesField = value;
                this.RaisePropertyChanged("policies");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class RequestFilter : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] policyIDsField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("policyID", IsNullable=false)]
        public string[] policyIDs {
            get {
                return this.policyIDsField;
            }
            set {
                this.policyIDsField = value;
                this.RaisePropertyChanged("policyIDs");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class CertificateEnrollmentPolicy : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Attributes attributesField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Attributes attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
                this.RaisePropertyChanged("attributes");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class Attributes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CertificateValidity certificateValidityField;
        
        private PrivateKeyAttributes privateKeyAttributesField;
        
        private SubjectNameInfo subjectNameInfoField;
        
        private Extension[] extensionsField;
        
        private AttributeNameValuePairType seatIdInfoField;
        
        private SystemInfo systemInfoField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CertificateValidity certificateValidity {
            get {
                return this.certificateValidityField;
            }
            set {
                this.certificateValidityField = value;
                this.RaisePropertyChanged("certificateValidity");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PrivateKeyAttributes privateKeyAttributes {
            get {
                return this.privateKeyAttributesField;
            }
            set {
                this.privateKeyAttributesField = value;
                this.RaisePropertyChanged("privateKeyAttributes");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SubjectNameInfo subjectNameInfo {
            get {
                return this.subjectNameInfoField;
            }
            set {
                this.subjectNameInfoField = value;
                this.RaisePropertyChanged("subjectNameInfo");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("extension", IsNullable=false)]
        public Extension[] extensions {
            get {
                return this.extensionsField;
            }
            set {
                this.extensionsField = value;
                this.RaisePropertyChanged("extensions");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AttributeNameValuePairType seatIdInfo {
            get {
                return this.seatIdInfoField;
            }
            set {
                this.seatIdInfoField = value;
                this.RaisePropertyChanged("seatIdInfo");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public SystemInfo systemInfo {
            get {
                return this.systemInfoField;
            }
            set {
                this.systemInfoField = value;
                this.RaisePropertyChanged("systemInfo");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class CertificateValidity : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ulong renewalPeriodDaysField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ulong renewalPeriodDays {
            get {
                return this.renewalPeriodDaysField;
            }
            set {
                this.renewalPeriodDaysField = value;
                this.RaisePropertyChanged("renewalPeriodDays");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class PrivateKeyAttributes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int keysizeField;
        
        private System.Nullable<int> algorithmOIDReferenceField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int keysize {
            get {
                return this.keysizeField;
            }
            set {
                this.keysizeField = value;
                this.RaisePropertyChanged("keysize");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> algorithmOIDReference {
            get {
                return this.algorithmOIDReferenceField;
            }
            set {
                this.algorithmOIDReferenceField = value;
                this.RaisePropertyChanged("algorithmOIDReference");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class SubjectNameInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private subjectNameAttribute[] subjectNameAttributeField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subjectNameAttribute", Order=0)]
        public subjectNameAttribute[] subjectNameAttribute {
            get {
                return this.subjectNameAttributeField;
            }
            set {
                this.subjectNameAttributeField = value;
                this.RaisePropertyChanged("subjectNameAttribute");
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class subjectNameAttribute : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AttributeNameValuePairType[] subjectNameAttributeNameValuePairField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subjectNameAttributeNameValuePair", Order=0)]
        public AttributeNameValuePairType[] subjectNameAttributeNameValuePair {
            get {
                return this.subjectNameAttributeNameValuePairField;
            }
            set {
                this.subjectNameAttributeNameValuePairField = value;
                this.RaisePropertyChanged("subjectNameAttributeNameValuePair");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class Extension : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ExtensionSyntax extensionSyntaxField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ExtensionSyntax extensionSyntax {
            get {
                return this.extensionSyntaxField;
            }
            set {
                this.extensionSyntaxField = value;
                this.RaisePropertyChanged("extensionSyntax");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class ExtensionSyntax : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AttributeNameValuePairType[] itemsField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("extensionAttributeNameValuePair", Order=0)]
        public AttributeNameValuePairType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class SystemInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AttributeNameValuePairType[] searchCertificateDataField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCertificateData", Order=0)]
        public AttributeNameValuePairType[] searchCertificateData {
            get {
                return this.searchCertificateDataField;
            }
            set {
                this.searchCertificateDataField = value;
                this.RaisePropertyChanged("searchCertificateData");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class AttributeNameValuePairType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private attributeNameValue attributeNameValueField;
        
        private attributeNameValueProperty attributeNameValuePropertyField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public attributeNameValue attributeNameValue {
            get {
                return this.attributeNameValueField;
            }
            set {
                this.attributeNameValueField = value;
                this.RaisePropertyChanged("attributeNameValue");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public attributeNameValueProperty attributeNameValueProperty {
            get {
                return this.attributeNameValuePropertyField;
            }
            set {
                this.attributeNameValuePropertyField = value;
                this.RaisePropertyChanged("attributeNameValueProperty");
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class attributeNameValue : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.verisign.com/pkiservices/2009/07/policy")]
    public partial class attributeNameValueProperty : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<bool> mandatoryField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<bool> mandatory {
            get {
                return this.mandatoryField;
            }
            set {
                this.mandatoryField = value;
                this.RaisePropertyChanged("mandatory");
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
