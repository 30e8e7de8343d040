namespace TellaVo.TESTTelefonica_CargarDocumento {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TESTTelefonica_CargarDocumento.ReceiveDocVoucher")]
    public interface ReceiveDocVoucher {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ebilling(string user, string password, string application, byte[] xml, string fileName, string[] typeReturn);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ReceiveDocVoucherClient : System.ServiceModel.ClientBase<TellaVo.TESTTelefonica_CargarDocumento.ReceiveDocVoucher>, TellaVo.TESTTelefonica_CargarDocumento.ReceiveDocVoucher {
        
        public ReceiveDocVoucherClient() {
        }
        
        public ReceiveDocVoucherClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ReceiveDocVoucherClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ReceiveDocVoucherClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ReceiveDocVoucherClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string ebilling(string user, string password, string application, byte[] xml, string fileName, string[] typeReturn) {
            return base.Channel.ebilling(user, password, application, xml, fileName, typeReturn);
        }
    }
}
