namespace CAManager.OpenTrustCAService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class OTPKIRAConnectorSOAPPortTypeClient : System.ServiceModel.ClientBase<CAManager.OpenTrustCAService.OTPKIRAConnectorSOAPPortType>, CAManager.OpenTrustCAService.OTPKIRAConnectorSOAPPortType {
        
        public OTPKIRAConnectorSOAPPortTypeClient() {
        }
        
        public OTPKIRAConnectorSOAPPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OTPKIRAConnectorSOAPPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OTPKIRAConnectorSOAPPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OTPKIRAConnectorSOAPPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public CAManager.OpenTrustCAService.OTMessageType version(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.version(InputParameter);
        }
        
        public System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> versionAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.versionAsync(InputParameter);
        }
        
        public CAManager.OpenTrustCAService.OTMessageType enroll(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.enroll(InputParameter);
        }
        
        public System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> enrollAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.enrollAsync(InputParameter);
        }
        
        public CAManager.OpenTrustCAService.OTMessageType list_profiles(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.list_profiles(InputParameter);
        }
        
        public System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> list_profilesAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.list_profilesAsync(InputParameter);
        }
        
        public CAManager.OpenTrustCAService.OTMessageType profile_properties(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.profile_properties(InputParameter);
        }
        
        public System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> profile_propertiesAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.profile_propertiesAsync(InputParameter);
        }
        
        public CAManager.OpenTrustCAService.OTMessageType revoke(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.revoke(InputParameter);
        }
        
        public System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> revokeAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.revokeAsync(InputParameter);
        }
        
        public CAManager.OpenTrustCAService.OTMessageType recover(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.recover(InputParameter);
        }
        
        public System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> recoverAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.recoverAsync(InputParameter);
        }
        
        public CAManager.OpenTrustCAService.OTMessageType renew(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.renew(InputParameter);
        }
        
        public System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> renewAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.renewAsync(InputParameter);
        }
        
        public CAManager.OpenTrustCAService.OTMessageType hold(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.hold(InputParameter);
        }
        
        public System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> holdAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.holdAsync(InputParameter);
        }
        
        public CAManager.OpenTrustCAService.OTMessageType resume(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.resume(InputParameter);
        }
        
        public System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> resumeAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.resumeAsync(InputParameter);
        }
        
        public CAManager.OpenTrustCAService.OTMessageType retrieve_cert_authorities(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.retrieve_cert_authorities(InputParameter);
        }
        
        public System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> retrieve_cert_authoritiesAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.retrieve_cert_authoritiesAsync(InputParameter);
        }
        
        public CAManager.OpenTrustCAService.OTMessageType certificate_search_properties(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.certificate_search_properties(InputParameter);
        }
        
        public System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> certificate_search_propertiesAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.certificate_search_propertiesAsync(InputParameter);
        }
        
        public CAManager.OpenTrustCAService.OTMessageType search_for_certificates(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.search_for_certificates(InputParameter);
        }
        
        public System.Threading.Tasks.Task<CAManager.OpenTrustCAService.OTMessageType> search_for_certificatesAsync(CAManager.OpenTrustCAService.OTMessageType InputParameter) {
            return base.Channel.search_for_certificatesAsync(InputParameter);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opentrust.com/OpenTrust/XML/Message/1.2")]
    public partial class OTMessageType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Message messageField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Message Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
                this.RaisePropertyChanged("Message");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opentrust.com/OpenTrust/XML/Message/1.2")]
    public partial class Message : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private ItemChoiceType itemElementNameField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Array", typeof(Item[]), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("HashTable", typeof(Item[]), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
                this.RaisePropertyChanged("ItemElementName");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opentrust.com/OpenTrust/XML/Message/1.2")]
    public partial class Item : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object item1Field;
        
        private Item1ChoiceType item1ElementNameField;
        
        private string keyField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Array", typeof(Item[]), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("HashTable", typeof(Item[]), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
                this.RaisePropertyChanged("Item1");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType Item1ElementName {
            get {
                return this.item1ElementNameField;
            }
            set {
                this.item1ElementNameField = value;
                this.RaisePropertyChanged("Item1ElementName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
                this.RaisePropertyChanged("key");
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
