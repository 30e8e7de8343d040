namespace TellaVo.TESTTelefonica_EstadoDocumento {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TESTTelefonica_EstadoDocumento.WSImpl")]
    public interface WSImpl {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TellaVo.TESTTelefonica_EstadoDocumento.ResponseAuthorizedDocs getAuthorizedDocuments(string user, string password, string ruc, string clientId, string documentId, string documentType, string accessCode, string initialDate, string finalDate);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WSImplClient : System.ServiceModel.ClientBase<TellaVo.TESTTelefonica_EstadoDocumento.WSImpl>, TellaVo.TESTTelefonica_EstadoDocumento.WSImpl {
        
        public WSImplClient() {
        }
        
        public WSImplClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WSImplClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSImplClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSImplClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public TellaVo.TESTTelefonica_EstadoDocumento.ResponseAuthorizedDocs getAuthorizedDocuments(string user, string password, string ruc, string clientId, string documentId, string documentType, string accessCode, string initialDate, string finalDate) {
            return base.Channel.getAuthorizedDocuments(user, password, ruc, clientId, documentId, documentType, accessCode, initialDate, finalDate);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ResponseAuthorizedDocs : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
