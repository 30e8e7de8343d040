namespace TellaVo.ServiceFreeRiskCargarDocumento {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LoadsDocumentsPortTypeClient : System.ServiceModel.ClientBase<TellaVo.ServiceFreeRiskCargarDocumento.LoadsDocumentsPortType>, TellaVo.ServiceFreeRiskCargarDocumento.LoadsDocumentsPortType {
        
        public LoadsDocumentsPortTypeClient() {
        }
        
        public LoadsDocumentsPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LoadsDocumentsPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LoadsDocumentsPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LoadsDocumentsPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceFreeRiskCargarDocumento.publishDocumentResponse TellaVo.ServiceFreeRiskCargarDocumento.LoadsDocumentsPortType.publishDocument(TellaVo.ServiceFreeRiskCargarDocumento.publishDocumentRequest request) {
            return base.Channel.publishDocument(request);
        }
        
        public TellaVo.ServiceFreeRiskCargarDocumento.GeneralResultType publishDocument(TellaVo.ServiceFreeRiskCargarDocumento.LoadsDocument LoadsDocument) {
            TellaVo.ServiceFreeRiskCargarDocumento.publishDocumentRequest inValue = new TellaVo.ServiceFreeRiskCargarDocumento.publishDocumentRequest();
            inValue.LoadsDocument = LoadsDocument;
            TellaVo.ServiceFreeRiskCargarDocumento.publishDocumentResponse retVal = ((TellaVo.ServiceFreeRiskCargarDocumento.LoadsDocumentsPortType)(this)).publishDocument(inValue);
            return retVal.GeneralResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class publishDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/LoadsDocuments/", Order=0)]
        public TellaVo.ServiceFreeRiskCargarDocumento.LoadsDocument LoadsDocument;
        
        public publishDocumentRequest() {
        }
        
        public publishDocumentRequest(TellaVo.ServiceFreeRiskCargarDocumento.LoadsDocument LoadsDocument) {
            this.LoadsDocument = LoadsDocument;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class publishDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/LoadsDocuments/", Order=0)]
        public TellaVo.ServiceFreeRiskCargarDocumento.GeneralResultType GeneralResult;
        
        public publishDocumentResponse() {
        }
        
        public publishDocumentResponse(TellaVo.ServiceFreeRiskCargarDocumento.GeneralResultType GeneralResult) {
            this.GeneralResult = GeneralResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/LoadsDocuments/")]
    public partial class LoadsDocument : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TellaVo.ServiceFreeRiskCargarDocumento.TaxIdentificationType TaxIdentificationField;
        
        private string EFacturaServiceField;
        
        private string ReferenceField;
        
        private TellaVo.ServiceFreeRiskCargarDocumento.DocumentFileType[] DocumentListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TellaVo.ServiceFreeRiskCargarDocumento.TaxIdentificationType TaxIdentification {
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
        public string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                this.ReferenceField = value;
                this.RaisePropertyChanged("Reference");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DocumentList", Order=3)]
        public TellaVo.ServiceFreeRiskCargarDocumento.DocumentFileType[] DocumentList {
            get {
                return this.DocumentListField;
            }
            set {
                this.DocumentListField = value;
                this.RaisePropertyChanged("DocumentList");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/LoadsDocuments/")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/LoadsDocuments/")]
    public partial class DocumentFileType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string TypeField;
        
        private string FileNameField;
        
        private string FileMimeTypeField;
        
        private byte[] FileDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                this.FileNameField = value;
                this.RaisePropertyChanged("FileName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string FileMimeType {
            get {
                return this.FileMimeTypeField;
            }
            set {
                this.FileMimeTypeField = value;
                this.RaisePropertyChanged("FileMimeType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=3)]
        public byte[] FileData {
            get {
                return this.FileDataField;
            }
            set {
                this.FileDataField = value;
                this.RaisePropertyChanged("FileData");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/LoadsDocuments/")]
    public partial class GeneralResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int ResultCodeField;
        
        private string ResultMessageField;
        
        private string ObservationsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ResultCode {
            get {
                return this.ResultCodeField;
            }
            set {
                this.ResultCodeField = value;
                this.RaisePropertyChanged("ResultCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Observations {
            get {
                return this.ObservationsField;
            }
            set {
                this.ObservationsField = value;
                this.RaisePropertyChanged("Observations");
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
