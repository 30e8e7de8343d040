namespace TellaVo.ServiceAspelMX_Sellado {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceAspelMX_Sellado.IsrvCFD")]
    public interface IsrvCFD {
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#RecibeXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_Sellado.RecibeXmlResponse RecibeXml(TellaVo.ServiceAspelMX_Sellado.RecibeXmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#RecibeXml", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sellado.RecibeXmlResponse> RecibeXmlAsync(TellaVo.ServiceAspelMX_Sellado.RecibeXmlRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#DevuelveTOS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_Sellado.DevuelveTOSResponse DevuelveTOS(TellaVo.ServiceAspelMX_Sellado.DevuelveTOSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#DevuelveTOS", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sellado.DevuelveTOSResponse> DevuelveTOSAsync(TellaVo.ServiceAspelMX_Sellado.DevuelveTOSRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#FirmaContrato", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_Sellado.FirmaContratoResponse FirmaContrato(TellaVo.ServiceAspelMX_Sellado.FirmaContratoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#FirmaContrato", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sellado.FirmaContratoResponse> FirmaContratoAsync(TellaVo.ServiceAspelMX_Sellado.FirmaContratoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#ObtenerInfoSW", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_Sellado.ObtenerInfoSWResponse ObtenerInfoSW(TellaVo.ServiceAspelMX_Sellado.ObtenerInfoSWRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#ObtenerInfoSW", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sellado.ObtenerInfoSWResponse> ObtenerInfoSWAsync(TellaVo.ServiceAspelMX_Sellado.ObtenerInfoSWRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#ConsultaUUID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_Sellado.ConsultaUUIDResponse ConsultaUUID(TellaVo.ServiceAspelMX_Sellado.ConsultaUUIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#ConsultaUUID", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sellado.ConsultaUUIDResponse> ConsultaUUIDAsync(TellaVo.ServiceAspelMX_Sellado.ConsultaUUIDRequest request);
    }
}
