namespace TellaVo.ServiceAfip_ArgentinaCreditoMiPymes {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ar.gob.afip.wsfecred/FECredService/", ConfigurationName="ServiceAfip_ArgentinaCreditoMiPymes.FECredServicePortType")]
    public interface FECredServicePortType
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/dummy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        dummyResponse dummy(dummyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/dummy", ReplyAction="*")]
        System.Threading.Tasks.Task<dummyResponse> dummyAsync(dummyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarComprobantes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarComprobantesResponse consultarComprobantes(consultarComprobantesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarComprobantes", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarComprobantesResponse> consultarComprobantesAsync(consultarComprobantesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/rechazarNotaDC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        rechazarNotaDCResponse rechazarNotaDC(rechazarNotaDCRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/rechazarNotaDC", ReplyAction="*")]
        System.Threading.Tasks.Task<rechazarNotaDCResponse> rechazarNotaDCAsync(rechazarNotaDCRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarCtasCtes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarCtasCtesResponse consultarCtasCtes(consultarCtasCtesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarCtasCtes", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarCtasCtesResponse> consultarCtasCtesAsync(consultarCtasCtesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarCtaCte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarCtaCteResponse consultarCtaCte(consultarCtaCteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarCtaCte", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarCtaCteResponse> consultarCtaCteAsync(consultarCtaCteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/informarCancelacionTotalFECred", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        informarCancelacionTotalFECredResponse informarCancelacionTotalFECred(informarCancelacionTotalFECredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/informarCancelacionTotalFECred", ReplyAction="*")]
        System.Threading.Tasks.Task<informarCancelacionTotalFECredResponse> informarCancelacionTotalFECredAsync(informarCancelacionTotalFECredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/aceptarFECred", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        aceptarFECredResponse aceptarFECred(aceptarFECredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/aceptarFECred", ReplyAction="*")]
        System.Threading.Tasks.Task<aceptarFECredResponse> aceptarFECredAsync(aceptarFECredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/rechazarFECred", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        rechazarFECredResponse rechazarFECred(rechazarFECredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/rechazarFECred", ReplyAction="*")]
        System.Threading.Tasks.Task<rechazarFECredResponse> rechazarFECredAsync(rechazarFECredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/informarFacturaAgtDptoCltv", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        informarFacturaAgtDptoCltvResponse informarFacturaAgtDptoCltv(informarFacturaAgtDptoCltvRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/informarFacturaAgtDptoCltv", ReplyAction="*")]
        System.Threading.Tasks.Task<informarFacturaAgtDptoCltvResponse> informarFacturaAgtDptoCltvAsync(informarFacturaAgtDptoCltvRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarFacturasAgtDptoCltv", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarFacturasAgtDptoCltvResponse consultarFacturasAgtDptoCltv(consultarFacturasAgtDptoCltvRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarFacturasAgtDptoCltv", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarFacturasAgtDptoCltvResponse> consultarFacturasAgtDptoCltvAsync(consultarFacturasAgtDptoCltvRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarCuentasComitente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarCuentasComitenteResponse consultarCuentasComitente(consultarCuentasComitenteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarCuentasComitente", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarCuentasComitenteResponse> consultarCuentasComitenteAsync(consultarCuentasComitenteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarObligadoRecepcion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarObligadoRecepcionResponse consultarObligadoRecepcion(consultarObligadoRecepcionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarObligadoRecepcion", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarObligadoRecepcionResponse> consultarObligadoRecepcionAsync(consultarObligadoRecepcionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarTiposRetenciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposRetencionesResponse consultarTiposRetenciones(consultarTiposRetencionesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarTiposRetenciones", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposRetencionesResponse> consultarTiposRetencionesAsync(consultarTiposRetencionesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarTiposMotivosRechazo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposMotivosRechazoResponse consultarTiposMotivosRechazo(consultarTiposMotivosRechazoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarTiposMotivosRechazo", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposMotivosRechazoResponse> consultarTiposMotivosRechazoAsync(consultarTiposMotivosRechazoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarTiposFormasCancelacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposFormasCancelacionResponse consultarTiposFormasCancelacion(consultarTiposFormasCancelacionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarTiposFormasCancelacion", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposFormasCancelacionResponse> consultarTiposFormasCancelacionAsync(consultarTiposFormasCancelacionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/obtenerRemitos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        obtenerRemitosResponse obtenerRemitos(obtenerRemitosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/obtenerRemitos", ReplyAction="*")]
        System.Threading.Tasks.Task<obtenerRemitosResponse> obtenerRemitosAsync(obtenerRemitosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarHistorialEstadosComprobante", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarHistorialEstadosComprobanteResponse consultarHistorialEstadosComprobante(consultarHistorialEstadosComprobanteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarHistorialEstadosComprobante", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarHistorialEstadosComprobanteResponse> consultarHistorialEstadosComprobanteAsync(consultarHistorialEstadosComprobanteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarHistorialEstadosCtaCte", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarHistorialEstadosCtaCteResponse consultarHistorialEstadosCtaCte(consultarHistorialEstadosCtaCteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarHistorialEstadosCtaCte", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarHistorialEstadosCtaCteResponse> consultarHistorialEstadosCtaCteAsync(consultarHistorialEstadosCtaCteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarTiposAjustesOperacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposAjustesOperacionResponse consultarTiposAjustesOperacion(consultarTiposAjustesOperacionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarTiposAjustesOperacion", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposAjustesOperacionResponse> consultarTiposAjustesOperacionAsync(consultarTiposAjustesOperacionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarMontoObligadoRecepcion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarMontoObligadoRecepcionResponse consultarMontoObligadoRecepcion(consultarMontoObligadoRecepcionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsfecred/FECredService/consultarMontoObligadoRecepcion", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarMontoObligadoRecepcionResponse> consultarMontoObligadoRecepcionAsync(consultarMontoObligadoRecepcionRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gob.afip.wsfecred/FECredService/")]
    public enum TipoCodAutorizacionType {
        
        A,
        
        E,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gob.afip.wsfecred/FECredService/")]
    public enum TipoFechaSimpleType {
        
        Emision,
        
        PuestaDispo,
        
        VenPago,
        
        VenAcep,
        
        Acep,
        
        InfoAgDptoCltv,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gob.afip.wsfecred/FECredService/")]
    public enum RolSimpleType {
        
        Emisor,
        
        Receptor,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gob.afip.wsfecred/FECredService/")]
    public enum EstadoCtaCteSimpleType {
        
        Modificable,
        
        Aceptada,
        
        Rechazada,
        
        CanceladaTotal,
        
        InformadaAgDpto,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gob.afip.wsfecred/FECredService/")]
    public enum EstadoCmpSimpleType {
        
        PendienteRecepcion,
        
        Recepcionado,
        
        Aceptado,
        
        Rechazado,
        
        InformadaAgDpto,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gob.afip.wsfecred/FECredService/")]
    public enum TipoAceptacionSimpleType {
        
        Tacita,
        
        Expresa,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gob.afip.wsfecred/FECredService/")]
    public enum ResultadoSimpleType {
        
        A,
        
        O,
        
        R,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gob.afip.wsfecred/FECredService/")]
    public enum SiNoSimpleType {
        
        S,
        
        N,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ar.gob.afip.wsfecred/FECredService/")]
    public enum TipoCancelacionSimpleType {
        
        PAR,
        
        TOT,
    }
}
