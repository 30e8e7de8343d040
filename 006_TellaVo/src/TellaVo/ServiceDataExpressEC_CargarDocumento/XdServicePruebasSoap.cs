namespace TellaVo.ServiceDataExpressEC_CargarDocumento {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceDataExpressEC_CargarDocumento.XdServicePruebasSoap")]
    public interface XdServicePruebasSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/recibeInfo", ReplyAction="*")]
        TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoResponse recibeInfo(TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/recibeInfoXML", ReplyAction="*")]
        TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoXMLResponse recibeInfoXML(TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoXMLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/recibeInfoTXT", ReplyAction="*")]
        TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoTXTResponse recibeInfoTXT(TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoTXTRequest request);
    }
}
