namespace TellaVo.ServiceFendaDorCargarDocumento {
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceFendaDorCargarDocumento.ws_edpSoap")]
    public interface ws_edpSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DocumentoXml", ReplyAction="*")]
        string DocumentoXml(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultaAutXml", ReplyAction="*")]
        string ConsultaAutXml(string claveAcceso);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ws_edpSoapClient : System.ServiceModel.ClientBase<TellaVo.ServiceFendaDorCargarDocumento.ws_edpSoap>, TellaVo.ServiceFendaDorCargarDocumento.ws_edpSoap {
        
        public ws_edpSoapClient() {
        }
        
        public ws_edpSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ws_edpSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ws_edpSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ws_edpSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string DocumentoXml(string xml) {
            return base.Channel.DocumentoXml(xml);
        }
        
        public string ConsultaAutXml(string claveAcceso) {
            return base.Channel.ConsultaAutXml(claveAcceso);
        }
    }
}
