namespace TellaVo.ServiceDataExpressEC_EstadoDocumento {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceDataExpressEC_EstadoDocumento.wsValidarSoap")]
    public interface wsValidarSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/validarComprobante", ReplyAction="*")]
        TellaVo.ServiceDataExpressEC_EstadoDocumento.validarComprobanteResponse validarComprobante(TellaVo.ServiceDataExpressEC_EstadoDocumento.validarComprobanteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/validarComprobanteSecuencial", ReplyAction="*")]
        TellaVo.ServiceDataExpressEC_EstadoDocumento.validarComprobanteSecuencialResponse validarComprobanteSecuencial(TellaVo.ServiceDataExpressEC_EstadoDocumento.validarComprobanteSecuencialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/obtenerPDF", ReplyAction="*")]
        TellaVo.ServiceDataExpressEC_EstadoDocumento.obtenerPDFResponse obtenerPDF(TellaVo.ServiceDataExpressEC_EstadoDocumento.obtenerPDFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/obtenerXML", ReplyAction="*")]
        TellaVo.ServiceDataExpressEC_EstadoDocumento.obtenerXMLResponse obtenerXML(TellaVo.ServiceDataExpressEC_EstadoDocumento.obtenerXMLRequest request);
    }
}
