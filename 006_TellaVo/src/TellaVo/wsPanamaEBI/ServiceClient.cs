namespace TellaVo.wsPanamaEBI {
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="wsPanamaEBI.IService")]
    public interface IService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/Enviar", ReplyAction="http://tempuri.org/IService/EnviarResponse")]
        TellaVo.wsPanamaEBI.EnviarResponse Enviar(string tokenEmpresa, string tokenPassword, TellaVo.wsPanamaEBI.DocumentoElectronico documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/EstadoDocumento", ReplyAction="http://tempuri.org/IService/EstadoDocumentoResponse")]
        TellaVo.wsPanamaEBI.EstadoDocumentoResponse EstadoDocumento(string tokenEmpresa, string tokenPassword, TellaVo.wsPanamaEBI.DatosDocumento datosDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DescargaPDF", ReplyAction="http://tempuri.org/IService/DescargaPDFResponse")]
        TellaVo.wsPanamaEBI.DescargaPDFResponse DescargaPDF(string tokenEmpresa, string tokenPassword, TellaVo.wsPanamaEBI.DatosDocumento datosDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DescargaXML", ReplyAction="http://tempuri.org/IService/DescargaXMLResponse")]
        TellaVo.wsPanamaEBI.DescargaXMLResponse DescargaXML(string tokenEmpresa, string tokenPassword, TellaVo.wsPanamaEBI.DatosDocumento datosDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ConsultarRucDV", ReplyAction="http://tempuri.org/IService/ConsultarRucDVResponse")]
        TellaVo.wsPanamaEBI.ConsultarRucDVResponse ConsultarRucDV(TellaVo.wsPanamaEBI.consultarRucDVRequest consultarRucDVRequest);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceClient : System.ServiceModel.ClientBase<TellaVo.wsPanamaEBI.IService>, TellaVo.wsPanamaEBI.IService {
        
        public ServiceClient() {
        }
        
        public ServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public TellaVo.wsPanamaEBI.EnviarResponse Enviar(string tokenEmpresa, string tokenPassword, TellaVo.wsPanamaEBI.DocumentoElectronico documento) {
            return base.Channel.Enviar(tokenEmpresa, tokenPassword, documento);
        }
        
        public TellaVo.wsPanamaEBI.EstadoDocumentoResponse EstadoDocumento(string tokenEmpresa, string tokenPassword, TellaVo.wsPanamaEBI.DatosDocumento datosDocumento) {
            return base.Channel.EstadoDocumento(tokenEmpresa, tokenPassword, datosDocumento);
        }
        
        public TellaVo.wsPanamaEBI.DescargaPDFResponse DescargaPDF(string tokenEmpresa, string tokenPassword, TellaVo.wsPanamaEBI.DatosDocumento datosDocumento) {
            return base.Channel.DescargaPDF(tokenEmpresa, tokenPassword, datosDocumento);
        }
        
        public TellaVo.wsPanamaEBI.DescargaXMLResponse DescargaXML(string tokenEmpresa, string tokenPassword, TellaVo.wsPanamaEBI.DatosDocumento datosDocumento) {
            return base.Channel.DescargaXML(tokenEmpresa, tokenPassword, datosDocumento);
        }
        
        public TellaVo.wsPanamaEBI.ConsultarRucDVResponse ConsultarRucDV(TellaVo.wsPanamaEBI.consultarRucDVRequest consultarRucDVRequest) {
            return base.Channel.ConsultarRucDV(consultarRucDVRequest);
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DatosDocumento", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class DatosDocumento : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string codigoSucursalEmisorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numeroDocumentoFiscalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string puntoFacturacionFiscalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string serialDispositivoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoDocumentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoEmisionField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string codigoSucursalEmisor {
            get {
                return this.codigoSucursalEmisorField;
            }
            set {
                if ((object.ReferenceEquals(this.codigoSucursalEmisorField, value) != true)) {
                    this.codigoSucursalEmisorField = value;
                    this.RaisePropertyChanged("codigoSucursalEmisor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numeroDocumentoFiscal {
            get {
                return this.numeroDocumentoFiscalField;
            }
            set {
                if ((object.ReferenceEquals(this.numeroDocumentoFiscalField, value) != true)) {
                    this.numeroDocumentoFiscalField = value;
                    this.RaisePropertyChanged("numeroDocumentoFiscal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string puntoFacturacionFiscal {
            get {
                return this.puntoFacturacionFiscalField;
            }
            set {
                if ((object.ReferenceEquals(this.puntoFacturacionFiscalField, value) != true)) {
                    this.puntoFacturacionFiscalField = value;
                    this.RaisePropertyChanged("puntoFacturacionFiscal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string serialDispositivo {
            get {
                return this.serialDispositivoField;
            }
            set {
                if ((object.ReferenceEquals(this.serialDispositivoField, value) != true)) {
                    this.serialDispositivoField = value;
                    this.RaisePropertyChanged("serialDispositivo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoDocumento {
            get {
                return this.tipoDocumentoField;
            }
            set {
                if ((object.ReferenceEquals(this.tipoDocumentoField, value) != true)) {
                    this.tipoDocumentoField = value;
                    this.RaisePropertyChanged("tipoDocumento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoEmision {
            get {
                return this.tipoEmisionField;
            }
            set {
                if ((object.ReferenceEquals(this.tipoEmisionField, value) != true)) {
                    this.tipoEmisionField = value;
                    this.RaisePropertyChanged("tipoEmision");
                }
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnviarResponse", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class EnviarResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cufeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fechaRecepcionDGIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mensajeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string qrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string resultadoField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cufe {
            get {
                return this.cufeField;
            }
            set {
                if ((object.ReferenceEquals(this.cufeField, value) != true)) {
                    this.cufeField = value;
                    this.RaisePropertyChanged("cufe");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fechaRecepcionDGI {
            get {
                return this.fechaRecepcionDGIField;
            }
            set {
                if ((object.ReferenceEquals(this.fechaRecepcionDGIField, value) != true)) {
                    this.fechaRecepcionDGIField = value;
                    this.RaisePropertyChanged("fechaRecepcionDGI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mensaje {
            get {
                return this.mensajeField;
            }
            set {
                if ((object.ReferenceEquals(this.mensajeField, value) != true)) {
                    this.mensajeField = value;
                    this.RaisePropertyChanged("mensaje");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string qr {
            get {
                return this.qrField;
            }
            set {
                if ((object.ReferenceEquals(this.qrField, value) != true)) {
                    this.qrField = value;
                    this.RaisePropertyChanged("qr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string resultado {
            get {
                return this.resultadoField;
            }
            set {
                if ((object.ReferenceEquals(this.resultadoField, value) != true)) {
                    this.resultadoField = value;
                    this.RaisePropertyChanged("resultado");
                }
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EstadoDocumentoResponse", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class EstadoDocumentoResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cufeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string estatusDocumentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mensajeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string resultadoField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cufe {
            get {
                return this.cufeField;
            }
            set {
                if ((object.ReferenceEquals(this.cufeField, value) != true)) {
                    this.cufeField = value;
                    this.RaisePropertyChanged("cufe");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string estatusDocumento {
            get {
                return this.estatusDocumentoField;
            }
            set {
                if ((object.ReferenceEquals(this.estatusDocumentoField, value) != true)) {
                    this.estatusDocumentoField = value;
                    this.RaisePropertyChanged("estatusDocumento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mensaje {
            get {
                return this.mensajeField;
            }
            set {
                if ((object.ReferenceEquals(this.mensajeField, value) != true)) {
                    this.mensajeField = value;
                    this.RaisePropertyChanged("mensaje");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string resultado {
            get {
                return this.resultadoField;
            }
            set {
                if ((object.ReferenceEquals(this.resultadoField, value) != true)) {
                    this.resultadoField = value;
                    this.RaisePropertyChanged("resultado");
                }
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DescargaPDFResponse", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class DescargaPDFResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string documentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mensajeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string resultadoField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string documento {
            get {
                return this.documentoField;
            }
            set {
                if ((object.ReferenceEquals(this.documentoField, value) != true)) {
                    this.documentoField = value;
                    this.RaisePropertyChanged("documento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mensaje {
            get {
                return this.mensajeField;
            }
            set {
                if ((object.ReferenceEquals(this.mensajeField, value) != true)) {
                    this.mensajeField = value;
                    this.RaisePropertyChanged("mensaje");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string resultado {
            get {
                return this.resultadoField;
            }
            set {
                if ((object.ReferenceEquals(this.resultadoField, value) != true)) {
                    this.resultadoField = value;
                    this.RaisePropertyChanged("resultado");
                }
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DescargaXMLResponse", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class DescargaXMLResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string documentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mensajeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string resultadoField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string documento {
            get {
                return this.documentoField;
            }
            set {
                if ((object.ReferenceEquals(this.documentoField, value) != true)) {
                    this.documentoField = value;
                    this.RaisePropertyChanged("documento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mensaje {
            get {
                return this.mensajeField;
            }
            set {
                if ((object.ReferenceEquals(this.mensajeField, value) != true)) {
                    this.mensajeField = value;
                    this.RaisePropertyChanged("mensaje");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string resultado {
            get {
                return this.resultadoField;
            }
            set {
                if ((object.ReferenceEquals(this.resultadoField, value) != true)) {
                    this.resultadoField = value;
                    this.RaisePropertyChanged("resultado");
                }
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="consultarRucDVRequest", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class consultarRucDVRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string rucField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoRucField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tokenEmpresaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tokenPasswordField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ruc {
            get {
                return this.rucField;
            }
            set {
                if ((object.ReferenceEquals(this.rucField, value) != true)) {
                    this.rucField = value;
                    this.RaisePropertyChanged("ruc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoRuc {
            get {
                return this.tipoRucField;
            }
            set {
                if ((object.ReferenceEquals(this.tipoRucField, value) != true)) {
                    this.tipoRucField = value;
                    this.RaisePropertyChanged("tipoRuc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tokenEmpresa {
            get {
                return this.tokenEmpresaField;
            }
            set {
                if ((object.ReferenceEquals(this.tokenEmpresaField, value) != true)) {
                    this.tokenEmpresaField = value;
                    this.RaisePropertyChanged("tokenEmpresa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tokenPassword {
            get {
                return this.tokenPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.tokenPasswordField, value) != true)) {
                    this.tokenPasswordField = value;
                    this.RaisePropertyChanged("tokenPassword");
                }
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConsultarRucDVResponse", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class ConsultarRucDVResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.infoRuc infoRucField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mensajeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string resultadoField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TellaVo.wsPanamaEBI.infoRuc infoRuc {
            get {
                return this.infoRucField;
            }
            set {
                if ((object.ReferenceEquals(this.infoRucField, value) != true)) {
                    this.infoRucField = value;
                    this.RaisePropertyChanged("infoRuc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mensaje {
            get {
                return this.mensajeField;
            }
            set {
                if ((object.ReferenceEquals(this.mensajeField, value) != true)) {
                    this.mensajeField = value;
                    this.RaisePropertyChanged("mensaje");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string resultado {
            get {
                return this.resultadoField;
            }
            set {
                if ((object.ReferenceEquals(this.resultadoField, value) != true)) {
                    this.resultadoField = value;
                    this.RaisePropertyChanged("resultado");
                }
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="infoRuc", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class infoRuc : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string afiliadoFEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dvField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string afiliadoFE {
            get {
                return this.afiliadoFEField;
            }
            set {
                if ((object.ReferenceEquals(this.afiliadoFEField, value) != true)) {
                    this.afiliadoFEField = value;
                    this.RaisePropertyChanged("afiliadoFE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string dv {
            get {
                return this.dvField;
            }
            set {
                if ((object.ReferenceEquals(this.dvField, value) != true)) {
                    this.dvField = value;
                    this.RaisePropertyChanged("dv");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="listaDescBonificacion", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName="descBonificacion")]
    [System.SerializableAttribute()]
    public class listaDescBonificacion : System.Collections.Generic.List<descBonificacion> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="listaFormaPago", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName="formaPago")]
    [System.SerializableAttribute()]
    public class listaFormaPago : System.Collections.Generic.List<formaPago> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="listaPagoPlazo", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName="pagoPlazo")]
    [System.SerializableAttribute()]
    public class listaPagoPlazo : System.Collections.Generic.List<pagoPlazo> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="listaTotalOTI", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName="totalOti")]
    [System.SerializableAttribute()]
    public class listaTotalOTI : System.Collections.Generic.List<Oti> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="listaNumeroAceptacion", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0", ItemName="nroAceptacion")]
    [System.SerializableAttribute()]
    public class listaNumeroAceptacion : System.Collections.Generic.List<string> {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="descBonificacion", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class descBonificacion : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string descDescuentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string montoDescuentoField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string descDescuento {
            get {
                return this.descDescuentoField;
            }
            set {
                if ((object.ReferenceEquals(this.descDescuentoField, value) != true)) {
                    this.descDescuentoField = value;
                    this.RaisePropertyChanged("descDescuento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string montoDescuento {
            get {
                return this.montoDescuentoField;
            }
            set {
                if ((object.ReferenceEquals(this.montoDescuentoField, value) != true)) {
                    this.montoDescuentoField = value;
                    this.RaisePropertyChanged("montoDescuento");
                }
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="formaPago", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class formaPago : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string formaPagoFactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string descFormaPagoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string valorCuotaPagadaField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string formaPagoFact {
            get {
                return this.formaPagoFactField;
            }
            set {
                if ((object.ReferenceEquals(this.formaPagoFactField, value) != true)) {
                    this.formaPagoFactField = value;
                    this.RaisePropertyChanged("formaPagoFact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string descFormaPago {
            get {
                return this.descFormaPagoField;
            }
            set {
                if ((object.ReferenceEquals(this.descFormaPagoField, value) != true)) {
                    this.descFormaPagoField = value;
                    this.RaisePropertyChanged("descFormaPago");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string valorCuotaPagada {
            get {
                return this.valorCuotaPagadaField;
            }
            set {
                if ((object.ReferenceEquals(this.valorCuotaPagadaField, value) != true)) {
                    this.valorCuotaPagadaField = value;
                    this.RaisePropertyChanged("valorCuotaPagada");
                }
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="pagoPlazo", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class pagoPlazo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fechaVenceCuotaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string valorCuotaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string infoPagoCuotaField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fechaVenceCuota {
            get {
                return this.fechaVenceCuotaField;
            }
            set {
                if ((object.ReferenceEquals(this.fechaVenceCuotaField, value) != true)) {
                    this.fechaVenceCuotaField = value;
                    this.RaisePropertyChanged("fechaVenceCuota");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string valorCuota {
            get {
                return this.valorCuotaField;
            }
            set {
                if ((object.ReferenceEquals(this.valorCuotaField, value) != true)) {
                    this.valorCuotaField = value;
                    this.RaisePropertyChanged("valorCuota");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string infoPagoCuota {
            get {
                return this.infoPagoCuotaField;
            }
            set {
                if ((object.ReferenceEquals(this.infoPagoCuotaField, value) != true)) {
                    this.infoPagoCuotaField = value;
                    this.RaisePropertyChanged("infoPagoCuota");
                }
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Extra", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class Extra : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nombreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string valorField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nombre {
            get {
                return this.nombreField;
            }
            set {
                if ((object.ReferenceEquals(this.nombreField, value) != true)) {
                    this.nombreField = value;
                    this.RaisePropertyChanged("nombre");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string valor {
            get {
                return this.valorField;
            }
            set {
                if ((object.ReferenceEquals(this.valorField, value) != true)) {
                    this.valorField = value;
                    this.RaisePropertyChanged("valor");
                }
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
