namespace TellaVo.TESTFreeRisk_EstDocumento {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DocumentsState/", ConfigurationName="TESTFreeRisk_EstDocumento.DocumentsStatePortType")]
    public interface DocumentsStatePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.seres.com/wsdl/2013/06/01/DocumentsState/DocumentsStatePortType/getDocume" +
            "ntsStateRequest", ReplyAction="http://ws.seres.com/wsdl/2013/06/01/DocumentsState/DocumentsStatePortType/getDocume" +
            "ntsStateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getDocumentsStateResponse")]
        TellaVo.TESTFreeRisk_EstDocumento.getDocumentsStateResponse getDocumentsState(TellaVo.TESTFreeRisk_EstDocumento.getDocumentsStateRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DocumentsStatePortTypeClient : System.ServiceModel.ClientBase<TellaVo.TESTFreeRisk_EstDocumento.DocumentsStatePortType>, TellaVo.TESTFreeRisk_EstDocumento.DocumentsStatePortType {
        
        public DocumentsStatePortTypeClient() {
        }
        
        public DocumentsStatePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DocumentsStatePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DocumentsStatePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DocumentsStatePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.TESTFreeRisk_EstDocumento.getDocumentsStateResponse TellaVo.TESTFreeRisk_EstDocumento.DocumentsStatePortType.getDocumentsState(TellaVo.TESTFreeRisk_EstDocumento.getDocumentsStateRequest request) {
            return base.Channel.getDocumentsState(request);
        }
        
        public TellaVo.TESTFreeRisk_EstDocumento.DoccumentsStateResultType getDocumentsState(TellaVo.TESTFreeRisk_EstDocumento.DocumentsState DocumentsState) {
            TellaVo.TESTFreeRisk_EstDocumento.getDocumentsStateRequest inValue = new TellaVo.TESTFreeRisk_EstDocumento.getDocumentsStateRequest();
            inValue.DocumentsState = DocumentsState;
            TellaVo.TESTFreeRisk_EstDocumento.getDocumentsStateResponse retVal = ((TellaVo.TESTFreeRisk_EstDocumento.DocumentsStatePortType)(this)).getDocumentsState(inValue);
            return retVal.getDocumentsStateResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDocumentsStateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DocumentsState/", Order=0)]
        public TellaVo.TESTFreeRisk_EstDocumento.DocumentsState DocumentsState;
        
        public getDocumentsStateRequest() {
        }
        
        public getDocumentsStateRequest(TellaVo.TESTFreeRisk_EstDocumento.DocumentsState DocumentsState) {
            this.DocumentsState = DocumentsState;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDocumentsStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getDocumentsStateResponse", Namespace="http://ws.seres.com/wsdl/2013/06/01/DocumentsState/", Order=0)]
        public TellaVo.TESTFreeRisk_EstDocumento.DoccumentsStateResultType getDocumentsStateResponse1;
        
        public getDocumentsStateResponse() {
        }
        
        public getDocumentsStateResponse(TellaVo.TESTFreeRisk_EstDocumento.DoccumentsStateResultType getDocumentsStateResponse1) {
            this.getDocumentsStateResponse1 = getDocumentsStateResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DocumentsState/")]
    public partial class DocumentsState : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TellaVo.TESTFreeRisk_EstDocumento.TaxIdentificationType TaxIdentificationField;
        
        private string EFacturaServiceField;
        
        private string DocTypeField;
        
        private string DocIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TellaVo.TESTFreeRisk_EstDocumento.TaxIdentificationType TaxIdentification {
            get {
                return this.TaxIdentificationField;
            }
            set {
                this.TaxIdentificationField = value;
                this.RaisePropertyChanged("TaxIdentification");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string EFacturaService {
            get {
                return this.EFacturaServiceField;
            }
            set {
                this.EFacturaServiceField = value;
                this.RaisePropertyChanged("EFacturaService");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DocType {
            get {
                return this.DocTypeField;
            }
            set {
                this.DocTypeField = value;
                this.RaisePropertyChanged("DocType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DocId {
            get {
                return this.DocIdField;
            }
            set {
                this.DocIdField = value;
                this.RaisePropertyChanged("DocId");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DocumentsState/")]
    public partial class TaxIdentificationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string TaxIdCountryField;
        
        private string TaxIdNumberField;
        
        private string TaxIdTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TaxIdCountry {
            get {
                return this.TaxIdCountryField;
            }
            set {
                this.TaxIdCountryField = value;
                this.RaisePropertyChanged("TaxIdCountry");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TaxIdNumber {
            get {
                return this.TaxIdNumberField;
            }
            set {
                this.TaxIdNumberField = value;
                this.RaisePropertyChanged("TaxIdNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TaxIdType {
            get {
                return this.TaxIdTypeField;
            }
            set {
                this.TaxIdTypeField = value;
                this.RaisePropertyChanged("TaxIdType");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DocumentsState/")]
    public partial class DoccumentsStateResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ResultMessageField;
        
        private string ObservationsField;
        
        private string AuthorizationNumberField;
        
        private string AccessCodeField;
        
        private string UrlField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ResultMessage {
            get {
                return this.ResultMessageField;
            }
            set {
                this.ResultMessageField = value;
                this.RaisePropertyChanged("ResultMessage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Observations {
            get {
                return this.ObservationsField;
            }
            set {
                this.ObservationsField = value;
                this.RaisePropertyChanged("Observations");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AuthorizationNumber {
            get {
                return this.AuthorizationNumberField;
            }
            set {
                this.AuthorizationNumberField = value;
                this.RaisePropertyChanged("AuthorizationNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AccessCode {
            get {
                return this.AccessCodeField;
            }
            set {
                this.AccessCodeField = value;
                this.RaisePropertyChanged("AccessCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Url {
            get {
                return this.UrlField;
            }
            set {
                this.UrlField = value;
                this.RaisePropertyChanged("Url");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
