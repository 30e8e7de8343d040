namespace TellaVo.ServiceAfip_ArgentinaDetalle {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://impl.service.wsmtxca.afip.gov.ar/service/", ConfigurationName="ServiceAfip_ArgentinaDetalle.MTXCAServicePortType")]
    public interface MTXCAServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/dummy", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/dummy", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        dummyResponse dummy(dummyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/dummy", ReplyAction="*")]
        System.Threading.Tasks.Task<dummyResponse> dummyAsync(dummyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/autorizarComprobante", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/autorizarComprobante", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        autorizarComprobanteResponse autorizarComprobante(autorizarComprobanteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/autorizarComprobante", ReplyAction="*")]
        System.Threading.Tasks.Task<autorizarComprobanteResponse> autorizarComprobanteAsync(autorizarComprobanteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/solicitarCAEA", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/solicitarCAEA", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        solicitarCAEAResponse solicitarCAEA(solicitarCAEARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/solicitarCAEA", ReplyAction="*")]
        System.Threading.Tasks.Task<solicitarCAEAResponse> solicitarCAEAAsync(solicitarCAEARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/informarComprobanteCAEA", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/informarComprobanteCAEA", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        informarComprobanteCAEAResponse informarComprobanteCAEA(informarComprobanteCAEARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/informarComprobanteCAEA", ReplyAction="*")]
        System.Threading.Tasks.Task<informarComprobanteCAEAResponse> informarComprobanteCAEAAsync(informarComprobanteCAEARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarUltimoComprobanteAutorizado", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarUltimoComprobanteAutorizado", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarUltimoComprobanteAutorizadoResponse consultarUltimoComprobanteAutorizado(consultarUltimoComprobanteAutorizadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarUltimoComprobanteAutorizado", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarUltimoComprobanteAutorizadoResponse> consultarUltimoComprobanteAutorizadoAsync(consultarUltimoComprobanteAutorizadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarComprobante", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarComprobante", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarComprobanteResponse consultarComprobante(consultarComprobanteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarComprobante", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarComprobanteResponse> consultarComprobanteAsync(consultarComprobanteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarTiposComprobante", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarTiposComprobante", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposComprobanteResponse consultarTiposComprobante(consultarTiposComprobanteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarTiposComprobante", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposComprobanteResponse> consultarTiposComprobanteAsync(consultarTiposComprobanteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarTiposDocumento", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarTiposDocumento", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposDocumentoResponse consultarTiposDocumento(consultarTiposDocumentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarTiposDocumento", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposDocumentoResponse> consultarTiposDocumentoAsync(consultarTiposDocumentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarAlicuotasIVA", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarAlicuotasIVA", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarAlicuotasIVAResponse consultarAlicuotasIVA(consultarAlicuotasIVARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarAlicuotasIVA", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarAlicuotasIVAResponse> consultarAlicuotasIVAAsync(consultarAlicuotasIVARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarCondicionesIVA", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarCondicionesIVA", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarCondicionesIVAResponse consultarCondicionesIVA(consultarCondicionesIVARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarCondicionesIVA", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarCondicionesIVAResponse> consultarCondicionesIVAAsync(consultarCondicionesIVARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarMonedas", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarMonedas", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarMonedasResponse consultarMonedas(consultarMonedasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarMonedas", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarMonedasResponse> consultarMonedasAsync(consultarMonedasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarCotizacionMoneda", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarCotizacionMoneda", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarCotizacionMonedaResponse consultarCotizacionMoneda(consultarCotizacionMonedaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarCotizacionMoneda", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarCotizacionMonedaResponse> consultarCotizacionMonedaAsync(consultarCotizacionMonedaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarUnidadesMedida", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarUnidadesMedida", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarUnidadesMedidaResponse consultarUnidadesMedida(consultarUnidadesMedidaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarUnidadesMedida", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarUnidadesMedidaResponse> consultarUnidadesMedidaAsync(consultarUnidadesMedidaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarTiposTributo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarTiposTributo", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposTributoResponse consultarTiposTributo(consultarTiposTributoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarTiposTributo", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposTributoResponse> consultarTiposTributoAsync(consultarTiposTributoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarPuntosVenta", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarPuntosVenta", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarPuntosVentaResponse consultarPuntosVenta(consultarPuntosVentaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarPuntosVenta", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarPuntosVentaResponse> consultarPuntosVentaAsync(consultarPuntosVentaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarPuntosVentaCAE", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarPuntosVentaCAE", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarPuntosVentaCAEResponse consultarPuntosVentaCAE(consultarPuntosVentaCAERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarPuntosVentaCAE", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarPuntosVentaCAEResponse> consultarPuntosVentaCAEAsync(consultarPuntosVentaCAERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarPuntosVentaCAEA", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarPuntosVentaCAEA", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarPuntosVentaCAEAResponse consultarPuntosVentaCAEA(consultarPuntosVentaCAEARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarPuntosVentaCAEA", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarPuntosVentaCAEAResponse> consultarPuntosVentaCAEAAsync(consultarPuntosVentaCAEARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/informarCAEANoUtilizado", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/informarCAEANoUtilizado", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        informarCAEANoUtilizadoResponse informarCAEANoUtilizado(informarCAEANoUtilizadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/informarCAEANoUtilizado", ReplyAction="*")]
        System.Threading.Tasks.Task<informarCAEANoUtilizadoResponse> informarCAEANoUtilizadoAsync(informarCAEANoUtilizadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/informarCAEANoUtilizadoPtoVta", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/informarCAEANoUtilizadoPtoVta", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        informarCAEANoUtilizadoPtoVtaResponse informarCAEANoUtilizadoPtoVta(informarCAEANoUtilizadoPtoVtaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/informarCAEANoUtilizadoPtoVta", ReplyAction="*")]
        System.Threading.Tasks.Task<informarCAEANoUtilizadoPtoVtaResponse> informarCAEANoUtilizadoPtoVtaAsync(informarCAEANoUtilizadoPtoVtaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarPtosVtaCAEANoInformados", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarPtosVtaCAEANoInformados", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarPtosVtaCAEANoInformadosResponse consultarPtosVtaCAEANoInformados(consultarPtosVtaCAEANoInformadosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarPtosVtaCAEANoInformados", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarPtosVtaCAEANoInformadosResponse> consultarPtosVtaCAEANoInformadosAsync(consultarPtosVtaCAEANoInformadosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarCAEA", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarCAEA", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarCAEAResponse consultarCAEA(consultarCAEARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarCAEA", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarCAEAResponse> consultarCAEAAsync(consultarCAEARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarCAEAEntreFechas", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarCAEAEntreFechas", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarCAEAEntreFechasResponse consultarCAEAEntreFechas(consultarCAEAEntreFechasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarCAEAEntreFechas", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarCAEAEntreFechasResponse> consultarCAEAEntreFechasAsync(consultarCAEAEntreFechasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/autorizarAjusteIVA", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/autorizarAjusteIVA", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        autorizarAjusteIVAResponse autorizarAjusteIVA(autorizarAjusteIVARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/autorizarAjusteIVA", ReplyAction="*")]
        System.Threading.Tasks.Task<autorizarAjusteIVAResponse> autorizarAjusteIVAAsync(autorizarAjusteIVARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/informarAjusteIVACAEA", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/informarAjusteIVACAEA", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        informarAjusteIVACAEAResponse informarAjusteIVACAEA(informarAjusteIVACAEARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/informarAjusteIVACAEA", ReplyAction="*")]
        System.Threading.Tasks.Task<informarAjusteIVACAEAResponse> informarAjusteIVACAEAAsync(informarAjusteIVACAEARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarTiposDatosAdicionales", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionResponseType), Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarTiposDatosAdicionales", Name="exceptionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposDatosAdicionalesResponse consultarTiposDatosAdicionales(consultarTiposDatosAdicionalesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://impl.service.wsmtxca.afip.gov.ar/service/consultarTiposDatosAdicionales", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposDatosAdicionalesResponse> consultarTiposDatosAdicionalesAsync(consultarTiposDatosAdicionalesRequest request);
    }
}
