namespace TellaVo.ServiceAspelMX_FirmaContrato {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceAspelMX_FirmaContrato.IsrvCFD")]
    public interface IsrvCFD {
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#RecibeXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_FirmaContrato.RecibeXmlResponse RecibeXml(TellaVo.ServiceAspelMX_FirmaContrato.RecibeXmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#RecibeXml", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_FirmaContrato.RecibeXmlResponse> RecibeXmlAsync(TellaVo.ServiceAspelMX_FirmaContrato.RecibeXmlRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#AltaAsociado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_FirmaContrato.AltaAsociadoResponse AltaAsociado(TellaVo.ServiceAspelMX_FirmaContrato.AltaAsociadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#AltaAsociado", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_FirmaContrato.AltaAsociadoResponse> AltaAsociadoAsync(TellaVo.ServiceAspelMX_FirmaContrato.AltaAsociadoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#FirmaContrato", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_FirmaContrato.FirmaContratoResponse FirmaContrato(TellaVo.ServiceAspelMX_FirmaContrato.FirmaContratoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#FirmaContrato", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_FirmaContrato.FirmaContratoResponse> FirmaContratoAsync(TellaVo.ServiceAspelMX_FirmaContrato.FirmaContratoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#DevuelveTOS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_FirmaContrato.DevuelveTOSResponse DevuelveTOS(TellaVo.ServiceAspelMX_FirmaContrato.DevuelveTOSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#DevuelveTOS", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_FirmaContrato.DevuelveTOSResponse> DevuelveTOSAsync(TellaVo.ServiceAspelMX_FirmaContrato.DevuelveTOSRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#RegistroSerieFolio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_FirmaContrato.RegistroSerieFolioResponse RegistroSerieFolio(TellaVo.ServiceAspelMX_FirmaContrato.RegistroSerieFolioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#RegistroSerieFolio", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_FirmaContrato.RegistroSerieFolioResponse> RegistroSerieFolioAsync(TellaVo.ServiceAspelMX_FirmaContrato.RegistroSerieFolioRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#ObtenerInfoFolio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_FirmaContrato.ObtenerInfoFolioResponse ObtenerInfoFolio(TellaVo.ServiceAspelMX_FirmaContrato.ObtenerInfoFolioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#ObtenerInfoFolio", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_FirmaContrato.ObtenerInfoFolioResponse> ObtenerInfoFolioAsync(TellaVo.ServiceAspelMX_FirmaContrato.ObtenerInfoFolioRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#ObtenerInfoSW", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_FirmaContrato.ObtenerInfoSWResponse ObtenerInfoSW(TellaVo.ServiceAspelMX_FirmaContrato.ObtenerInfoSWRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#ObtenerInfoSW", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_FirmaContrato.ObtenerInfoSWResponse> ObtenerInfoSWAsync(TellaVo.ServiceAspelMX_FirmaContrato.ObtenerInfoSWRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#AltaNumSerie", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_FirmaContrato.AltaNumSerieResponse AltaNumSerie(TellaVo.ServiceAspelMX_FirmaContrato.AltaNumSerieRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#AltaNumSerie", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_FirmaContrato.AltaNumSerieResponse> AltaNumSerieAsync(TellaVo.ServiceAspelMX_FirmaContrato.AltaNumSerieRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#ConsultaUUID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_FirmaContrato.ConsultaUUIDResponse ConsultaUUID(TellaVo.ServiceAspelMX_FirmaContrato.ConsultaUUIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#ConsultaUUID", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_FirmaContrato.ConsultaUUIDResponse> ConsultaUUIDAsync(TellaVo.ServiceAspelMX_FirmaContrato.ConsultaUUIDRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#RegistraCfdisTimbreMasivo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_FirmaContrato.RegistraCfdisTimbreMasivoResponse RegistraCfdisTimbreMasivo(TellaVo.ServiceAspelMX_FirmaContrato.RegistraCfdisTimbreMasivoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#RegistraCfdisTimbreMasivo", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_FirmaContrato.RegistraCfdisTimbreMasivoResponse> RegistraCfdisTimbreMasivoAsync(TellaVo.ServiceAspelMX_FirmaContrato.RegistraCfdisTimbreMasivoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#ConsultaDocumentos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_FirmaContrato.ConsultaDocumentosResponse ConsultaDocumentos(TellaVo.ServiceAspelMX_FirmaContrato.ConsultaDocumentosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvCFD-IsrvCFD#ConsultaDocumentos", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_FirmaContrato.ConsultaDocumentosResponse> ConsultaDocumentosAsync(TellaVo.ServiceAspelMX_FirmaContrato.ConsultaDocumentosRequest request);
    }
}
