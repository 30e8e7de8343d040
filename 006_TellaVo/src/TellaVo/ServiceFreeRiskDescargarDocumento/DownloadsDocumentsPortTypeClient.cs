namespace TellaVo.ServiceFreeRiskDescargarDocumento {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DownloadsDocumentsPortTypeClient : System.ServiceModel.ClientBase<TellaVo.ServiceFreeRiskDescargarDocumento.DownloadsDocumentsPortType>, TellaVo.ServiceFreeRiskDescargarDocumento.DownloadsDocumentsPortType {
        
        public DownloadsDocumentsPortTypeClient() {
        }
        
        public DownloadsDocumentsPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DownloadsDocumentsPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DownloadsDocumentsPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DownloadsDocumentsPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceFreeRiskDescargarDocumento.getDownloadsResponse TellaVo.ServiceFreeRiskDescargarDocumento.DownloadsDocumentsPortType.getDownloads(TellaVo.ServiceFreeRiskDescargarDocumento.getDownloadsRequest request) {
            return base.Channel.getDownloads(request);
        }
        
        public TellaVo.ServiceFreeRiskDescargarDocumento.GeneralResultType getDownloads(TellaVo.ServiceFreeRiskDescargarDocumento.GetDocumentType GetDocument) {
            TellaVo.ServiceFreeRiskDescargarDocumento.getDownloadsRequest inValue = new TellaVo.ServiceFreeRiskDescargarDocumento.getDownloadsRequest();
            inValue.GetDocument = GetDocument;
            TellaVo.ServiceFreeRiskDescargarDocumento.getDownloadsResponse retVal = ((TellaVo.ServiceFreeRiskDescargarDocumento.DownloadsDocumentsPortType)(this)).getDownloads(inValue);
            return retVal.GeneralResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDownloadsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DownloadsDocuments/", Order=0)]
        public TellaVo.ServiceFreeRiskDescargarDocumento.GetDocumentType GetDocument;
        
        public getDownloadsRequest() {
        }
        
        public getDownloadsRequest(TellaVo.ServiceFreeRiskDescargarDocumento.GetDocumentType GetDocument) {
            this.GetDocument = GetDocument;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDownloadsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DownloadsDocuments/", Order=0)]
        public TellaVo.ServiceFreeRiskDescargarDocumento.GeneralResultType GeneralResult;
        
        public getDownloadsResponse() {
        }
        
        public getDownloadsResponse(TellaVo.ServiceFreeRiskDescargarDocumento.GeneralResultType GeneralResult) {
            this.GeneralResult = GeneralResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DownloadsDocuments/")]
    public partial class GetDocumentType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TellaVo.ServiceFreeRiskDescargarDocumento.TaxIdentificationType TaxIdentificationField;
        
        private string EFacturaServiceField;
        
        private string[] TypeRequestField;
        
        private TellaVo.ServiceFreeRiskDescargarDocumento.FieldFilterType FieldFilterField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TellaVo.ServiceFreeRiskDescargarDocumento.TaxIdentificationType TaxIdentification {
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
        [System.Xml.Serialization.XmlElementAttribute("TypeRequest", Order=2)]
        public string[] TypeRequest {
            get {
                return this.TypeRequestField;
            }
            set {
                this.TypeRequestField = value;
                this.RaisePropertyChanged("TypeRequest");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public TellaVo.ServiceFreeRiskDescargarDocumento.FieldFilterType FieldFilter {
            get {
                return this.FieldFilterField;
            }
            set {
                this.FieldFilterField = value;
                this.RaisePropertyChanged("FieldFilter");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DownloadsDocuments/")]
    public partial class FieldFilterType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string DocTypeField;
        
        private string DocIdentificationField;
        
        private string EnvironmentField;
        
        private TellaVo.ServiceFreeRiskDescargarDocumento.Subject SenderField;
        
        private TellaVo.ServiceFreeRiskDescargarDocumento.Subject ReceiverField;
        
        private System.DateTime DocDateBeginningField;
        
        private System.DateTime DocDateEndField;
        
        private System.DateTime SystemDateBeginningField;
        
        private System.DateTime SystemDateEndField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DocIdentification {
            get {
                return this.DocIdentificationField;
            }
            set {
                this.DocIdentificationField = value;
                this.RaisePropertyChanged("DocIdentification");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Environment {
            get {
                return this.EnvironmentField;
            }
            set {
                this.EnvironmentField = value;
                this.RaisePropertyChanged("Environment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public TellaVo.ServiceFreeRiskDescargarDocumento.Subject Sender {
            get {
                return this.SenderField;
            }
            set {
                this.SenderField = value;
                this.RaisePropertyChanged("Sender");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public TellaVo.ServiceFreeRiskDescargarDocumento.Subject Receiver {
            get {
                return this.ReceiverField;
            }
            set {
                this.ReceiverField = value;
                this.RaisePropertyChanged("Receiver");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime DocDateBeginning {
            get {
                return this.DocDateBeginningField;
            }
            set {
                this.DocDateBeginningField = value;
                this.RaisePropertyChanged("DocDateBeginning");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime DocDateEnd {
            get {
                return this.DocDateEndField;
            }
            set {
                this.DocDateEndField = value;
                this.RaisePropertyChanged("DocDateEnd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime SystemDateBeginning {
            get {
                return this.SystemDateBeginningField;
            }
            set {
                this.SystemDateBeginningField = value;
                this.RaisePropertyChanged("SystemDateBeginning");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime SystemDateEnd {
            get {
                return this.SystemDateEndField;
            }
            set {
                this.SystemDateEndField = value;
                this.RaisePropertyChanged("SystemDateEnd");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DownloadsDocuments/")]
    public partial class Subject : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TellaVo.ServiceFreeRiskDescargarDocumento.TaxIdentificationType TaxIdentificationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TellaVo.ServiceFreeRiskDescargarDocumento.TaxIdentificationType TaxIdentification {
            get {
                return this.TaxIdentificationField;
            }
            set {
                this.TaxIdentificationField = value;
                this.RaisePropertyChanged("TaxIdentification");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DownloadsDocuments/")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DownloadsDocuments/")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DownloadsDocuments/")]
    public partial class GeneralResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int ResultCodeField;
        
        private string ResultMessageField;
        
        private string ObservationsField;
        
        private TellaVo.ServiceFreeRiskDescargarDocumento.DocumentFileType[] ResultantFileListField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResultantFileList", Order=3)]
        public TellaVo.ServiceFreeRiskDescargarDocumento.DocumentFileType[] ResultantFileList {
            get {
                return this.ResultantFileListField;
            }
            set {
                this.ResultantFileListField = value;
                this.RaisePropertyChanged("ResultantFileList");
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
