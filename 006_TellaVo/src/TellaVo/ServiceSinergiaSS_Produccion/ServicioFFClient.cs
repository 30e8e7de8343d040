namespace TellaVo.ServiceSinergiaSS_Produccion {
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceSinergiaSS_Produccion.IServicioFF")]
    public interface IServicioFF {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServicioFF/recepcionComprobante", ReplyAction="http://tempuri.org/IServicioFF/recepcionComprobanteResponse")]
        string recepcionComprobante(TellaVo.ServiceSinergiaSS_Produccion.CredencialesUsuario credenciales, string xml, string correo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServicioFF/consultarComprobante", ReplyAction="http://tempuri.org/IServicioFF/consultarComprobanteResponse")]
        string consultarComprobante(TellaVo.ServiceSinergiaSS_Produccion.CredencialesUsuario credenciales, string tipoComprobante, string claveAcceso);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServicioFFClient : System.ServiceModel.ClientBase<TellaVo.ServiceSinergiaSS_Produccion.IServicioFF>, TellaVo.ServiceSinergiaSS_Produccion.IServicioFF {
        
        public ServicioFFClient() {
        }
        
        public ServicioFFClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServicioFFClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServicioFFClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServicioFFClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string recepcionComprobante(TellaVo.ServiceSinergiaSS_Produccion.CredencialesUsuario credenciales, string xml, string correo) {
            return base.Channel.recepcionComprobante(credenciales, xml, correo);
        }
        
        public string consultarComprobante(TellaVo.ServiceSinergiaSS_Produccion.CredencialesUsuario credenciales, string tipoComprobante, string claveAcceso) {
            return base.Channel.consultarComprobante(credenciales, tipoComprobante, claveAcceso);
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CredencialesUsuario", Namespace="http://schemas.datacontract.org/2004/07/ServicioFF")]
    public partial class CredencialesUsuario : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string claveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nombreUsuarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string rucClienteField;
        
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
        public string clave {
            get {
                return this.claveField;
            }
            set {
                if ((object.ReferenceEquals(this.claveField, value) != true)) {
                    this.claveField = value;
                    this.RaisePropertyChanged("clave");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nombreUsuario {
            get {
                return this.nombreUsuarioField;
            }
            set {
                if ((object.ReferenceEquals(this.nombreUsuarioField, value) != true)) {
                    this.nombreUsuarioField = value;
                    this.RaisePropertyChanged("nombreUsuario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string rucCliente {
            get {
                return this.rucClienteField;
            }
            set {
                if ((object.ReferenceEquals(this.rucClienteField, value) != true)) {
                    this.rucClienteField = value;
                    this.RaisePropertyChanged("rucCliente");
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
