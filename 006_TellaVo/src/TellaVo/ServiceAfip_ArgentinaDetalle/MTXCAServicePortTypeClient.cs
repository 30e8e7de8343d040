namespace TellaVo.ServiceAfip_ArgentinaDetalle {
    [System.Diagnostics.DebuggerStepThroughAttribute() ]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MTXCAServicePortTypeClient : System.ServiceModel.ClientBase<MTXCAServicePortType>, MTXCAServicePortType {
        
        public MTXCAServicePortTypeClient() {
        }
        
        public MTXCAServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MTXCAServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MTXCAServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MTXCAServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        dummyResponse MTXCAServicePortType.dummy(dummyRequest request) {
            return base.Channel.dummy(request);
        }
        
        public string dummy(out string authserver, out string dbserver) {
            dummyRequest inValue = new dummyRequest();
            dummyResponse retVal = ((MTXCAServicePortType)(this)).dummy(inValue);
            authserver = retVal.authserver;
            dbserver = retVal.dbserver;
            return retVal.appserver;
        }
        
        public System.Threading.Tasks.Task<dummyResponse> dummyAsync(dummyRequest request) {
            return base.Channel.dummyAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        autorizarComprobanteResponse MTXCAServicePortType.autorizarComprobante(autorizarComprobanteRequest request) {
            return base.Channel.autorizarComprobante(request);
        }
        
        public ResultadoSimpleType autorizarComprobante(AuthRequestType authRequest, ComprobanteType comprobanteCAERequest, out ComprobanteCAEResponseType comprobanteResponse, out CodigoDescripcionType[] arrayObservaciones, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            autorizarComprobanteRequest inValue = new autorizarComprobanteRequest();
            inValue.authRequest = authRequest;
            inValue.comprobanteCAERequest = comprobanteCAERequest;
            autorizarComprobanteResponse retVal = ((MTXCAServicePortType)(this)).autorizarComprobante(inValue);
            comprobanteResponse = retVal.comprobanteResponse;
            arrayObservaciones = retVal.arrayObservaciones;
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.resultado;
        }
        
        public System.Threading.Tasks.Task<autorizarComprobanteResponse> autorizarComprobanteAsync(autorizarComprobanteRequest request) {
            return base.Channel.autorizarComprobanteAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        solicitarCAEAResponse MTXCAServicePortType.solicitarCAEA(solicitarCAEARequest request) {
            return base.Channel.solicitarCAEA(request);
        }
        
        public CAEAResponseType solicitarCAEA(AuthRequestType authRequest, SolicitudCAEAType solicitudCAEA, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            solicitarCAEARequest inValue = new solicitarCAEARequest();
            inValue.authRequest = authRequest;
            inValue.solicitudCAEA = solicitudCAEA;
            solicitarCAEAResponse retVal = ((MTXCAServicePortType)(this)).solicitarCAEA(inValue);
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.CAEAResponse;
        }
        
        public System.Threading.Tasks.Task<solicitarCAEAResponse> solicitarCAEAAsync(solicitarCAEARequest request) {
            return base.Channel.solicitarCAEAAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        informarComprobanteCAEAResponse MTXCAServicePortType.informarComprobanteCAEA(informarComprobanteCAEARequest request) {
            return base.Channel.informarComprobanteCAEA(request);
        }
        
        public ResultadoSimpleType informarComprobanteCAEA(AuthRequestType authRequest, ComprobanteType comprobanteCAEARequest, out System.DateTime fechaProceso, out ComprobanteCAEAResponseType comprobanteCAEAResponse, out CodigoDescripcionType[] arrayObservaciones, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            informarComprobanteCAEARequest inValue = new informarComprobanteCAEARequest();
            inValue.authRequest = authRequest;
            inValue.comprobanteCAEARequest = comprobanteCAEARequest;
            informarComprobanteCAEAResponse retVal = ((MTXCAServicePortType)(this)).informarComprobanteCAEA(inValue);
            fechaProceso = retVal.fechaProceso;
            comprobanteCAEAResponse = retVal.comprobanteCAEAResponse;
            arrayObservaciones = retVal.arrayObservaciones;
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.resultado;
        }
        
        public System.Threading.Tasks.Task<informarComprobanteCAEAResponse> informarComprobanteCAEAAsync(informarComprobanteCAEARequest request) {
            return base.Channel.informarComprobanteCAEAAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarUltimoComprobanteAutorizadoResponse MTXCAServicePortType.consultarUltimoComprobanteAutorizado(consultarUltimoComprobanteAutorizadoRequest request) {
            return base.Channel.consultarUltimoComprobanteAutorizado(request);
        }
        
        public long consultarUltimoComprobanteAutorizado(AuthRequestType authRequest, ConsultaUltimoComprobanteAutorizadoRequestType consultaUltimoComprobanteAutorizadoRequest, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            consultarUltimoComprobanteAutorizadoRequest inValue = new consultarUltimoComprobanteAutorizadoRequest();
            inValue.authRequest = authRequest;
            inValue.consultaUltimoComprobanteAutorizadoRequest = consultaUltimoComprobanteAutorizadoRequest;
            consultarUltimoComprobanteAutorizadoResponse retVal = ((MTXCAServicePortType)(this)).consultarUltimoComprobanteAutorizado(inValue);
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.numeroComprobante;
        }
        
        public System.Threading.Tasks.Task<consultarUltimoComprobanteAutorizadoResponse> consultarUltimoComprobanteAutorizadoAsync(consultarUltimoComprobanteAutorizadoRequest request) {
            return base.Channel.consultarUltimoComprobanteAutorizadoAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarComprobanteResponse MTXCAServicePortType.consultarComprobante(consultarComprobanteRequest request) {
            return base.Channel.consultarComprobante(request);
        }
        
        public ComprobanteType consultarComprobante(AuthRequestType authRequest, ConsultaComprobanteRequestType consultaComprobanteRequest, out CodigoDescripcionType[] arrayObservaciones, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            consultarComprobanteRequest inValue = new consultarComprobanteRequest();
            inValue.authRequest = authRequest;
            inValue.consultaComprobanteRequest = consultaComprobanteRequest;
            consultarComprobanteResponse retVal = ((MTXCAServicePortType)(this)).consultarComprobante(inValue);
            arrayObservaciones = retVal.arrayObservaciones;
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.comprobante;
        }
        
        public System.Threading.Tasks.Task<consultarComprobanteResponse> consultarComprobanteAsync(consultarComprobanteRequest request) {
            return base.Channel.consultarComprobanteAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarTiposComprobanteResponse MTXCAServicePortType.consultarTiposComprobante(consultarTiposComprobanteRequest request) {
            return base.Channel.consultarTiposComprobante(request);
        }
        
        public CodigoDescripcionType[] consultarTiposComprobante(AuthRequestType authRequest, out CodigoDescripcionType evento) {
            consultarTiposComprobanteRequest inValue = new consultarTiposComprobanteRequest();
            inValue.authRequest = authRequest;
            consultarTiposComprobanteResponse retVal = ((MTXCAServicePortType)(this)).consultarTiposComprobante(inValue);
            evento = retVal.evento;
            return retVal.arrayTiposComprobante;
        }
        
        public System.Threading.Tasks.Task<consultarTiposComprobanteResponse> consultarTiposComprobanteAsync(consultarTiposComprobanteRequest request) {
            return base.Channel.consultarTiposComprobanteAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarTiposDocumentoResponse MTXCAServicePortType.consultarTiposDocumento(consultarTiposDocumentoRequest request) {
            return base.Channel.consultarTiposDocumento(request);
        }
        
        public CodigoDescripcionType[] consultarTiposDocumento(AuthRequestType authRequest, out CodigoDescripcionType evento) {
            consultarTiposDocumentoRequest inValue = new consultarTiposDocumentoRequest();
            inValue.authRequest = authRequest;
            consultarTiposDocumentoResponse retVal = ((MTXCAServicePortType)(this)).consultarTiposDocumento(inValue);
            evento = retVal.evento;
            return retVal.arrayTiposDocumento;
        }
        
        public System.Threading.Tasks.Task<consultarTiposDocumentoResponse> consultarTiposDocumentoAsync(consultarTiposDocumentoRequest request) {
            return base.Channel.consultarTiposDocumentoAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarAlicuotasIVAResponse MTXCAServicePortType.consultarAlicuotasIVA(consultarAlicuotasIVARequest request) {
            return base.Channel.consultarAlicuotasIVA(request);
        }
        
        public CodigoDescripcionType[] consultarAlicuotasIVA(AuthRequestType authRequest, out CodigoDescripcionType evento) {
            consultarAlicuotasIVARequest inValue = new consultarAlicuotasIVARequest();
            inValue.authRequest = authRequest;
            consultarAlicuotasIVAResponse retVal = ((MTXCAServicePortType)(this)).consultarAlicuotasIVA(inValue);
            evento = retVal.evento;
            return retVal.arrayAlicuotasIVA;
        }
        
        public System.Threading.Tasks.Task<consultarAlicuotasIVAResponse> consultarAlicuotasIVAAsync(consultarAlicuotasIVARequest request) {
            return base.Channel.consultarAlicuotasIVAAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarCondicionesIVAResponse MTXCAServicePortType.consultarCondicionesIVA(consultarCondicionesIVARequest request) {
            return base.Channel.consultarCondicionesIVA(request);
        }
        
        public CodigoDescripcionType[] consultarCondicionesIVA(AuthRequestType authRequest, out CodigoDescripcionType evento) {
            consultarCondicionesIVARequest inValue = new consultarCondicionesIVARequest();
            inValue.authRequest = authRequest;
            consultarCondicionesIVAResponse retVal = ((MTXCAServicePortType)(this)).consultarCondicionesIVA(inValue);
            evento = retVal.evento;
            return retVal.arrayCondicionesIVA;
        }
        
        public System.Threading.Tasks.Task<consultarCondicionesIVAResponse> consultarCondicionesIVAAsync(consultarCondicionesIVARequest request) {
            return base.Channel.consultarCondicionesIVAAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarMonedasResponse MTXCAServicePortType.consultarMonedas(consultarMonedasRequest request) {
            return base.Channel.consultarMonedas(request);
        }
        
        public CodigoDescripcionStringType[] consultarMonedas(AuthRequestType authRequest, out CodigoDescripcionType evento) {
            consultarMonedasRequest inValue = new consultarMonedasRequest();
            inValue.authRequest = authRequest;
            consultarMonedasResponse retVal = ((MTXCAServicePortType)(this)).consultarMonedas(inValue);
            evento = retVal.evento;
            return retVal.arrayMonedas;
        }
        
        public System.Threading.Tasks.Task<consultarMonedasResponse> consultarMonedasAsync(consultarMonedasRequest request) {
            return base.Channel.consultarMonedasAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarCotizacionMonedaResponse MTXCAServicePortType.consultarCotizacionMoneda(consultarCotizacionMonedaRequest request) {
            return base.Channel.consultarCotizacionMoneda(request);
        }
        
        public decimal consultarCotizacionMoneda(AuthRequestType authRequest, string codigoMoneda, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            consultarCotizacionMonedaRequest inValue = new consultarCotizacionMonedaRequest();
            inValue.authRequest = authRequest;
            inValue.codigoMoneda = codigoMoneda;
            consultarCotizacionMonedaResponse retVal = ((MTXCAServicePortType)(this)).consultarCotizacionMoneda(inValue);
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.cotizacionMoneda;
        }
        
        public System.Threading.Tasks.Task<consultarCotizacionMonedaResponse> consultarCotizacionMonedaAsync(consultarCotizacionMonedaRequest request) {
            return base.Channel.consultarCotizacionMonedaAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarUnidadesMedidaResponse MTXCAServicePortType.consultarUnidadesMedida(consultarUnidadesMedidaRequest request) {
            return base.Channel.consultarUnidadesMedida(request);
        }
        
        public CodigoDescripcionType[] consultarUnidadesMedida(AuthRequestType authRequest, out CodigoDescripcionType evento) {
            consultarUnidadesMedidaRequest inValue = new consultarUnidadesMedidaRequest();
            inValue.authRequest = authRequest;
            consultarUnidadesMedidaResponse retVal = ((MTXCAServicePortType)(this)).consultarUnidadesMedida(inValue);
            evento = retVal.evento;
            return retVal.arrayUnidadesMedida;
        }
        
        public System.Threading.Tasks.Task<consultarUnidadesMedidaResponse> consultarUnidadesMedidaAsync(consultarUnidadesMedidaRequest request) {
            return base.Channel.consultarUnidadesMedidaAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarTiposTributoResponse MTXCAServicePortType.consultarTiposTributo(consultarTiposTributoRequest request) {
            return base.Channel.consultarTiposTributo(request);
        }
        
        public CodigoDescripcionType[] consultarTiposTributo(AuthRequestType authRequest, out CodigoDescripcionType evento) {
            consultarTiposTributoRequest inValue = new consultarTiposTributoRequest();
            inValue.authRequest = authRequest;
            consultarTiposTributoResponse retVal = ((MTXCAServicePortType)(this)).consultarTiposTributo(inValue);
            evento = retVal.evento;
            return retVal.arrayTiposTributo;
        }
        
        public System.Threading.Tasks.Task<consultarTiposTributoResponse> consultarTiposTributoAsync(consultarTiposTributoRequest request) {
            return base.Channel.consultarTiposTributoAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarPuntosVentaResponse MTXCAServicePortType.consultarPuntosVenta(consultarPuntosVentaRequest request) {
            return base.Channel.consultarPuntosVenta(request);
        }
        
        public PuntoVentaType[] consultarPuntosVenta(AuthRequestType authRequest, out CodigoDescripcionType evento) {
            consultarPuntosVentaRequest inValue = new consultarPuntosVentaRequest();
            inValue.authRequest = authRequest;
            consultarPuntosVentaResponse retVal = ((MTXCAServicePortType)(this)).consultarPuntosVenta(inValue);
            evento = retVal.evento;
            return retVal.arrayPuntosVenta;
        }
        
        public System.Threading.Tasks.Task<consultarPuntosVentaResponse> consultarPuntosVentaAsync(consultarPuntosVentaRequest request) {
            return base.Channel.consultarPuntosVentaAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarPuntosVentaCAEResponse MTXCAServicePortType.consultarPuntosVentaCAE(consultarPuntosVentaCAERequest request) {
            return base.Channel.consultarPuntosVentaCAE(request);
        }
        
        public PuntoVentaType[] consultarPuntosVentaCAE(AuthRequestType authRequest, out CodigoDescripcionType evento) {
            consultarPuntosVentaCAERequest inValue = new consultarPuntosVentaCAERequest();
            inValue.authRequest = authRequest;
            consultarPuntosVentaCAEResponse retVal = ((MTXCAServicePortType)(this)).consultarPuntosVentaCAE(inValue);
            evento = retVal.evento;
            return retVal.arrayPuntosVenta;
        }
        
        public System.Threading.Tasks.Task<consultarPuntosVentaCAEResponse> consultarPuntosVentaCAEAsync(consultarPuntosVentaCAERequest request) {
            return base.Channel.consultarPuntosVentaCAEAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarPuntosVentaCAEAResponse MTXCAServicePortType.consultarPuntosVentaCAEA(consultarPuntosVentaCAEARequest request) {
            return base.Channel.consultarPuntosVentaCAEA(request);
        }
        
        public PuntoVentaType[] consultarPuntosVentaCAEA(AuthRequestType authRequest, out CodigoDescripcionType evento) {
            consultarPuntosVentaCAEARequest inValue = new consultarPuntosVentaCAEARequest();
            inValue.authRequest = authRequest;
            consultarPuntosVentaCAEAResponse retVal = ((MTXCAServicePortType)(this)).consultarPuntosVentaCAEA(inValue);
            evento = retVal.evento;
            return retVal.arrayPuntosVenta;
        }
        
        public System.Threading.Tasks.Task<consultarPuntosVentaCAEAResponse> consultarPuntosVentaCAEAAsync(consultarPuntosVentaCAEARequest request) {
            return base.Channel.consultarPuntosVentaCAEAAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        informarCAEANoUtilizadoResponse MTXCAServicePortType.informarCAEANoUtilizado(informarCAEANoUtilizadoRequest request) {
            return base.Channel.informarCAEANoUtilizado(request);
        }
        
        public ResultadoSimpleType informarCAEANoUtilizado(AuthRequestType authRequest, ref long CAEA, out System.DateTime fechaProceso, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            informarCAEANoUtilizadoRequest inValue = new informarCAEANoUtilizadoRequest();
            inValue.authRequest = authRequest;
            inValue.CAEA = CAEA;
            informarCAEANoUtilizadoResponse retVal = ((MTXCAServicePortType)(this)).informarCAEANoUtilizado(inValue);
            fechaProceso = retVal.fechaProceso;
            CAEA = retVal.CAEA;
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.resultado;
        }
        
        public System.Threading.Tasks.Task<informarCAEANoUtilizadoResponse> informarCAEANoUtilizadoAsync(informarCAEANoUtilizadoRequest request) {
            return base.Channel.informarCAEANoUtilizadoAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        informarCAEANoUtilizadoPtoVtaResponse MTXCAServicePortType.informarCAEANoUtilizadoPtoVta(informarCAEANoUtilizadoPtoVtaRequest request) {
            return base.Channel.informarCAEANoUtilizadoPtoVta(request);
        }
        
        public ResultadoSimpleType informarCAEANoUtilizadoPtoVta(AuthRequestType authRequest, ref long CAEA, ref int numeroPuntoVenta, out System.DateTime fechaProceso, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            informarCAEANoUtilizadoPtoVtaRequest inValue = new informarCAEANoUtilizadoPtoVtaRequest();
            inValue.authRequest = authRequest;
            inValue.CAEA = CAEA;
            inValue.numeroPuntoVenta = numeroPuntoVenta;
            informarCAEANoUtilizadoPtoVtaResponse retVal = ((MTXCAServicePortType)(this)).informarCAEANoUtilizadoPtoVta(inValue);
            fechaProceso = retVal.fechaProceso;
            CAEA = retVal.CAEA;
            numeroPuntoVenta = retVal.numeroPuntoVenta;
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.resultado;
        }
        
        public System.Threading.Tasks.Task<informarCAEANoUtilizadoPtoVtaResponse> informarCAEANoUtilizadoPtoVtaAsync(informarCAEANoUtilizadoPtoVtaRequest request) {
            return base.Channel.informarCAEANoUtilizadoPtoVtaAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarPtosVtaCAEANoInformadosResponse MTXCAServicePortType.consultarPtosVtaCAEANoInformados(consultarPtosVtaCAEANoInformadosRequest request) {
            return base.Channel.consultarPtosVtaCAEANoInformados(request);
        }
        
        public PuntoVentaType[] consultarPtosVtaCAEANoInformados(AuthRequestType authRequest, long CAEA, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            consultarPtosVtaCAEANoInformadosRequest inValue = new consultarPtosVtaCAEANoInformadosRequest();
            inValue.authRequest = authRequest;
            inValue.CAEA = CAEA;
            consultarPtosVtaCAEANoInformadosResponse retVal = ((MTXCAServicePortType)(this)).consultarPtosVtaCAEANoInformados(inValue);
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.arrayPuntosVenta;
        }
        
        public System.Threading.Tasks.Task<consultarPtosVtaCAEANoInformadosResponse> consultarPtosVtaCAEANoInformadosAsync(consultarPtosVtaCAEANoInformadosRequest request) {
            return base.Channel.consultarPtosVtaCAEANoInformadosAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarCAEAResponse MTXCAServicePortType.consultarCAEA(consultarCAEARequest request) {
            return base.Channel.consultarCAEA(request);
        }
        
        public CAEAResponseType consultarCAEA(AuthRequestType authRequest, long CAEA, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            consultarCAEARequest inValue = new consultarCAEARequest();
            inValue.authRequest = authRequest;
            inValue.CAEA = CAEA;
            consultarCAEAResponse retVal = ((MTXCAServicePortType)(this)).consultarCAEA(inValue);
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.CAEAResponse;
        }
        
        public System.Threading.Tasks.Task<consultarCAEAResponse> consultarCAEAAsync(consultarCAEARequest request) {
            return base.Channel.consultarCAEAAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarCAEAEntreFechasResponse MTXCAServicePortType.consultarCAEAEntreFechas(consultarCAEAEntreFechasRequest request) {
            return base.Channel.consultarCAEAEntreFechas(request);
        }
        
        public CAEAResponseType[] consultarCAEAEntreFechas(AuthRequestType authRequest, System.DateTime fechaDesde, System.DateTime fechaHasta, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            consultarCAEAEntreFechasRequest inValue = new consultarCAEAEntreFechasRequest();
            inValue.authRequest = authRequest;
            inValue.fechaDesde = fechaDesde;
            inValue.fechaHasta = fechaHasta;
            consultarCAEAEntreFechasResponse retVal = ((MTXCAServicePortType)(this)).consultarCAEAEntreFechas(inValue);
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.arrayCAEAResponse;
        }
        
        public System.Threading.Tasks.Task<consultarCAEAEntreFechasResponse> consultarCAEAEntreFechasAsync(consultarCAEAEntreFechasRequest request) {
            return base.Channel.consultarCAEAEntreFechasAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        autorizarAjusteIVAResponse MTXCAServicePortType.autorizarAjusteIVA(autorizarAjusteIVARequest request) {
            return base.Channel.autorizarAjusteIVA(request);
        }
        
        public ResultadoSimpleType autorizarAjusteIVA(AuthRequestType authRequest, ComprobanteType comprobanteCAERequest, out ComprobanteCAEResponseType comprobanteResponse, out CodigoDescripcionType[] arrayObservaciones, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            autorizarAjusteIVARequest inValue = new autorizarAjusteIVARequest();
            inValue.authRequest = authRequest;
            inValue.comprobanteCAERequest = comprobanteCAERequest;
            autorizarAjusteIVAResponse retVal = ((MTXCAServicePortType)(this)).autorizarAjusteIVA(inValue);
            comprobanteResponse = retVal.comprobanteResponse;
            arrayObservaciones = retVal.arrayObservaciones;
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.resultado;
        }
        
        public System.Threading.Tasks.Task<autorizarAjusteIVAResponse> autorizarAjusteIVAAsync(autorizarAjusteIVARequest request) {
            return base.Channel.autorizarAjusteIVAAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        informarAjusteIVACAEAResponse MTXCAServicePortType.informarAjusteIVACAEA(informarAjusteIVACAEARequest request) {
            return base.Channel.informarAjusteIVACAEA(request);
        }
        
        public ResultadoSimpleType informarAjusteIVACAEA(AuthRequestType authRequest, ComprobanteType comprobanteCAEARequest, out System.DateTime fechaProceso, out ComprobanteCAEAResponseType comprobanteCAEAResponse, out CodigoDescripcionType[] arrayObservaciones, out CodigoDescripcionType[] arrayErrores, out CodigoDescripcionType evento) {
            informarAjusteIVACAEARequest inValue = new informarAjusteIVACAEARequest();
            inValue.authRequest = authRequest;
            inValue.comprobanteCAEARequest = comprobanteCAEARequest;
            informarAjusteIVACAEAResponse retVal = ((MTXCAServicePortType)(this)).informarAjusteIVACAEA(inValue);
            fechaProceso = retVal.fechaProceso;
            comprobanteCAEAResponse = retVal.comprobanteCAEAResponse;
            arrayObservaciones = retVal.arrayObservaciones;
            arrayErrores = retVal.arrayErrores;
            evento = retVal.evento;
            return retVal.resultado;
        }
        
        public System.Threading.Tasks.Task<informarAjusteIVACAEAResponse> informarAjusteIVACAEAAsync(informarAjusteIVACAEARequest request) {
            return base.Channel.informarAjusteIVACAEAAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarTiposDatosAdicionalesResponse MTXCAServicePortType.consultarTiposDatosAdicionales(consultarTiposDatosAdicionalesRequest request) {
            return base.Channel.consultarTiposDatosAdicionales(request);
        }
        
        public CodigoDescripcionType[] consultarTiposDatosAdicionales(AuthRequestType authRequest, out CodigoDescripcionType evento) {
            consultarTiposDatosAdicionalesRequest inValue = new consultarTiposDatosAdicionalesRequest();
            inValue.authRequest = authRequest;
            consultarTiposDatosAdicionalesResponse retVal = ((MTXCAServicePortType)(this)).consultarTiposDatosAdicionales(inValue);
            evento = retVal.evento;
            return retVal.arrayTiposDatosAdicionales;
        }
        
        public System.Threading.Tasks.Task<consultarTiposDatosAdicionalesResponse> consultarTiposDatosAdicionalesAsync(consultarTiposDatosAdicionalesRequest request) {
            return base.Channel.consultarTiposDatosAdicionalesAsync(request);
        }
    }
}
