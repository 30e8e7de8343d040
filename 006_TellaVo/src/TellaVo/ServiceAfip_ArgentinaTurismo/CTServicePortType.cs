namespace TellaVo.ServiceAfip_ArgentinaTurismo {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ar.gob.afip.wsct/CTService/", ConfigurationName="ServiceAfip_ArgentinaTurismo.CTServicePortType")]
    public interface CTServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/dummy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        dummyResponse dummy(dummyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/dummy", ReplyAction="*")]
        System.Threading.Tasks.Task<dummyResponse> dummyAsync(dummyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/autorizarComprobante", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        autorizarComprobanteResponse autorizarComprobante(autorizarComprobanteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/autorizarComprobante", ReplyAction="*")]
        System.Threading.Tasks.Task<autorizarComprobanteResponse> autorizarComprobanteAsync(autorizarComprobanteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarUltimoComprobanteAutorizado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarUltimoComprobanteAutorizadoResponse consultarUltimoComprobanteAutorizado(consultarUltimoComprobanteAutorizadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarUltimoComprobanteAutorizado", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarUltimoComprobanteAutorizadoResponse> consultarUltimoComprobanteAutorizadoAsync(consultarUltimoComprobanteAutorizadoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarComprobanteTipoPVentaNro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarComprobanteTipoPVentaNroResponse consultarComprobanteTipoPVentaNro(consultarComprobanteTipoPVentaNroRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarComprobanteTipoPVentaNro", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarComprobanteTipoPVentaNroResponse> consultarComprobanteTipoPVentaNroAsync(consultarComprobanteTipoPVentaNroRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarPuntosVenta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarPuntosVentaResponse consultarPuntosVenta(consultarPuntosVentaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarPuntosVenta", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarPuntosVentaResponse> consultarPuntosVentaAsync(consultarPuntosVentaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposComprobantes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposComprobantesResponse consultarTiposComprobantes(consultarTiposComprobantesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposComprobantes", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposComprobantesResponse> consultarTiposComprobantesAsync(consultarTiposComprobantesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarMonedas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarMonedasResponse consultarMonedas(consultarMonedasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarMonedas", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarMonedasResponse> consultarMonedasAsync(consultarMonedasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarCotizacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarCotizacionResponse consultarCotizacion(consultarCotizacionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarCotizacion", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarCotizacionResponse> consultarCotizacionAsync(consultarCotizacionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposDocumento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposDocumentoResponse consultarTiposDocumento(consultarTiposDocumentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposDocumento", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposDocumentoResponse> consultarTiposDocumentoAsync(consultarTiposDocumentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarPaises", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarPaisesResponse consultarPaises(consultarPaisesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarPaises", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarPaisesResponse> consultarPaisesAsync(consultarPaisesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarCUITsPaises", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarCUITsPaisesResponse consultarCUITsPaises(consultarCUITsPaisesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarCUITsPaises", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarCUITsPaisesResponse> consultarCUITsPaisesAsync(consultarCUITsPaisesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposIVA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposIVAResponse consultarTiposIVA(consultarTiposIVARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposIVA", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposIVAResponse> consultarTiposIVAAsync(consultarTiposIVARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposDatosAdicionales", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposDatosAdicionalesResponse consultarTiposDatosAdicionales(consultarTiposDatosAdicionalesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposDatosAdicionales", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposDatosAdicionalesResponse> consultarTiposDatosAdicionalesAsync(consultarTiposDatosAdicionalesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposTributo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposTributoResponse consultarTiposTributo(consultarTiposTributoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposTributo", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposTributoResponse> consultarTiposTributoAsync(consultarTiposTributoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarCondicionesIVA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarCondicionesIVAResponse consultarCondicionesIVA(consultarCondicionesIVARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarCondicionesIVA", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarCondicionesIVAResponse> consultarCondicionesIVAAsync(consultarCondicionesIVARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarNovedades", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarNovedadesResponse consultarNovedades(consultarNovedadesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarNovedades", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarNovedadesResponse> consultarNovedadesAsync(consultarNovedadesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarFormasPago", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarFormasPagoResponse consultarFormasPago(consultarFormasPagoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarFormasPago", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarFormasPagoResponse> consultarFormasPagoAsync(consultarFormasPagoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposItem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposItemResponse consultarTiposItem(consultarTiposItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposItem", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposItemResponse> consultarTiposItemAsync(consultarTiposItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarCodigosItemTurismo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarCodigosItemTurismoResponse consultarCodigosItemTurismo(consultarCodigosItemTurismoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarCodigosItemTurismo", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarCodigosItemTurismoResponse> consultarCodigosItemTurismoAsync(consultarCodigosItemTurismoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarRelacionEmisorReceptor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarRelacionEmisorReceptorResponse consultarRelacionEmisorReceptor(consultarRelacionEmisorReceptorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarRelacionEmisorReceptor", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarRelacionEmisorReceptorResponse> consultarRelacionEmisorReceptorAsync(consultarRelacionEmisorReceptorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposCuenta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposCuentaResponse consultarTiposCuenta(consultarTiposCuentaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposCuenta", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposCuentaResponse> consultarTiposCuentaAsync(consultarTiposCuentaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposTarjeta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        consultarTiposTarjetaResponse consultarTiposTarjeta(consultarTiposTarjetaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gob.afip.wsct/CTService/consultarTiposTarjeta", ReplyAction="*")]
        System.Threading.Tasks.Task<consultarTiposTarjetaResponse> consultarTiposTarjetaAsync(consultarTiposTarjetaRequest request);
    }
}
