namespace TellaVo.ServiceAfip_ArgentinaCreditoMiPymes {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FECredServicePortTypeClient : System.ServiceModel.ClientBase<FECredServicePortType>, FECredServicePortType {
        
        public FECredServicePortTypeClient() {
        }
        
        public FECredServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FECredServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FECredServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FECredServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        dummyResponse FECredServicePortType.dummy(dummyRequest request) {
            return base.Channel.dummy(request);
        }
        
        public DummyReturnType dummy() {
            dummyRequest inValue = new dummyRequest();
            dummyResponse retVal = ((FECredServicePortType)(this)).dummy(inValue);
            return retVal.dummyReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<dummyResponse> FECredServicePortType.dummyAsync(dummyRequest request) {
            return base.Channel.dummyAsync(request);
        }
        
        public System.Threading.Tasks.Task<dummyResponse> dummyAsync() {
            dummyRequest inValue = new dummyRequest();
            return ((FECredServicePortType)(this)).dummyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarComprobantesResponse FECredServicePortType.consultarComprobantes(consultarComprobantesRequest request) {
            return base.Channel.consultarComprobantes(request);
        }
        
        public ConsultarCmpReturnType consultarComprobantes(AuthRequestType authRequest, RolSimpleType rolCUITRepresentada, long CUITContraparte, short codTipoCmp, EstadoCmpSimpleType estadoCmp, FiltroFechaType fecha, long codCtaCte, EstadoCtaCteSimpleType estadoCtaCte) {
            consultarComprobantesRequest inValue = new consultarComprobantesRequest();
            inValue.authRequest = authRequest;
            inValue.rolCUITRepresentada = rolCUITRepresentada;
            inValue.CUITContraparte = CUITContraparte;
            inValue.codTipoCmp = codTipoCmp;
            inValue.estadoCmp = estadoCmp;
            inValue.fecha = fecha;
            inValue.codCtaCte = codCtaCte;
            inValue.estadoCtaCte = estadoCtaCte;
            consultarComprobantesResponse retVal = ((FECredServicePortType)(this)).consultarComprobantes(inValue);
            return retVal.consultarCmpReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarComprobantesResponse> FECredServicePortType.consultarComprobantesAsync(consultarComprobantesRequest request) {
            return base.Channel.consultarComprobantesAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarComprobantesResponse> consultarComprobantesAsync(AuthRequestType authRequest, RolSimpleType rolCUITRepresentada, long CUITContraparte, short codTipoCmp, EstadoCmpSimpleType estadoCmp, FiltroFechaType fecha, long codCtaCte, EstadoCtaCteSimpleType estadoCtaCte) {
            consultarComprobantesRequest inValue = new consultarComprobantesRequest();
            inValue.authRequest = authRequest;
            inValue.rolCUITRepresentada = rolCUITRepresentada;
            inValue.CUITContraparte = CUITContraparte;
            inValue.codTipoCmp = codTipoCmp;
            inValue.estadoCmp = estadoCmp;
            inValue.fecha = fecha;
            inValue.codCtaCte = codCtaCte;
            inValue.estadoCtaCte = estadoCtaCte;
            return ((FECredServicePortType)(this)).consultarComprobantesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        rechazarNotaDCResponse FECredServicePortType.rechazarNotaDC(rechazarNotaDCRequest request) {
            return base.Channel.rechazarNotaDC(request);
        }
        
        public RechazarNotaDCReturnType rechazarNotaDC(AuthRequestType authRequest, IdComprobanteType idComprobante, MotivoRechazoType[] arrayMotivosRechazo) {
            rechazarNotaDCRequest inValue = new rechazarNotaDCRequest();
            inValue.authRequest = authRequest;
            inValue.idComprobante = idComprobante;
            inValue.arrayMotivosRechazo = arrayMotivosRechazo;
            rechazarNotaDCResponse retVal = ((FECredServicePortType)(this)).rechazarNotaDC(inValue);
            return retVal.rechazarNotaDCReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<rechazarNotaDCResponse> FECredServicePortType.rechazarNotaDCAsync(rechazarNotaDCRequest request) {
            return base.Channel.rechazarNotaDCAsync(request);
        }
        
        public System.Threading.Tasks.Task<rechazarNotaDCResponse> rechazarNotaDCAsync(AuthRequestType authRequest, IdComprobanteType idComprobante, MotivoRechazoType[] arrayMotivosRechazo) {
            rechazarNotaDCRequest inValue = new rechazarNotaDCRequest();
            inValue.authRequest = authRequest;
            inValue.idComprobante = idComprobante;
            inValue.arrayMotivosRechazo = arrayMotivosRechazo;
            return ((FECredServicePortType)(this)).rechazarNotaDCAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarCtasCtesResponse FECredServicePortType.consultarCtasCtes(consultarCtasCtesRequest request) {
            return base.Channel.consultarCtasCtes(request);
        }
        
        public ConsultarCtasCtesReturnType consultarCtasCtes(AuthRequestType authRequest, RolSimpleType rolCUITRepresentada, long CUITContraparte, FiltroFechaType fecha, EstadoCtaCteSimpleType estadoCtaCte) {
            consultarCtasCtesRequest inValue = new consultarCtasCtesRequest();
            inValue.authRequest = authRequest;
            inValue.rolCUITRepresentada = rolCUITRepresentada;
            inValue.CUITContraparte = CUITContraparte;
            inValue.fecha = fecha;
            inValue.estadoCtaCte = estadoCtaCte;
            consultarCtasCtesResponse retVal = ((FECredServicePortType)(this)).consultarCtasCtes(inValue);
            return retVal.consultarCtasCtesReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarCtasCtesResponse> FECredServicePortType.consultarCtasCtesAsync(consultarCtasCtesRequest request) {
            return base.Channel.consultarCtasCtesAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarCtasCtesResponse> consultarCtasCtesAsync(AuthRequestType authRequest, RolSimpleType rolCUITRepresentada, long CUITContraparte, FiltroFechaType fecha, EstadoCtaCteSimpleType estadoCtaCte) {
            consultarCtasCtesRequest inValue = new consultarCtasCtesRequest();
            inValue.authRequest = authRequest;
            inValue.rolCUITRepresentada = rolCUITRepresentada;
            inValue.CUITContraparte = CUITContraparte;
            inValue.fecha = fecha;
            inValue.estadoCtaCte = estadoCtaCte;
            return ((FECredServicePortType)(this)).consultarCtasCtesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarCtaCteResponse FECredServicePortType.consultarCtaCte(consultarCtaCteRequest request) {
            return base.Channel.consultarCtaCte(request);
        }
        
        public ConsultarCtaCteReturnType consultarCtaCte(AuthRequestType authRequest, IdCtaCteType idCtaCte) {
            consultarCtaCteRequest inValue = new consultarCtaCteRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            consultarCtaCteResponse retVal = ((FECredServicePortType)(this)).consultarCtaCte(inValue);
            return retVal.consultarCtaCteReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarCtaCteResponse> FECredServicePortType.consultarCtaCteAsync(consultarCtaCteRequest request) {
            return base.Channel.consultarCtaCteAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarCtaCteResponse> consultarCtaCteAsync(AuthRequestType authRequest, IdCtaCteType idCtaCte) {
            consultarCtaCteRequest inValue = new consultarCtaCteRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            return ((FECredServicePortType)(this)).consultarCtaCteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        informarCancelacionTotalFECredResponse FECredServicePortType.informarCancelacionTotalFECred(informarCancelacionTotalFECredRequest request) {
            return base.Channel.informarCancelacionTotalFECred(request);
        }
        
        public OperacionFECredReturnType informarCancelacionTotalFECred(AuthRequestType authRequest, IdCtaCteType idCtaCte, CodigoDescripcionType[] arrayFormasCancelacion, decimal importeCancelacion) {
            informarCancelacionTotalFECredRequest inValue = new informarCancelacionTotalFECredRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            inValue.arrayFormasCancelacion = arrayFormasCancelacion;
            inValue.importeCancelacion = importeCancelacion;
            informarCancelacionTotalFECredResponse retVal = ((FECredServicePortType)(this)).informarCancelacionTotalFECred(inValue);
            return retVal.operacionFECredReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<informarCancelacionTotalFECredResponse> FECredServicePortType.informarCancelacionTotalFECredAsync(informarCancelacionTotalFECredRequest request) {
            return base.Channel.informarCancelacionTotalFECredAsync(request);
        }
        
        public System.Threading.Tasks.Task<informarCancelacionTotalFECredResponse> informarCancelacionTotalFECredAsync(AuthRequestType authRequest, IdCtaCteType idCtaCte, CodigoDescripcionType[] arrayFormasCancelacion, decimal importeCancelacion) {
            informarCancelacionTotalFECredRequest inValue = new informarCancelacionTotalFECredRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            inValue.arrayFormasCancelacion = arrayFormasCancelacion;
            inValue.importeCancelacion = importeCancelacion;
            return ((FECredServicePortType)(this)).informarCancelacionTotalFECredAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        aceptarFECredResponse FECredServicePortType.aceptarFECred(aceptarFECredRequest request) {
            return base.Channel.aceptarFECred(request);
        }
        
        public OperacionFECredReturnType aceptarFECred(AuthRequestType authRequest, IdCtaCteType idCtaCte, ConfirmarNotaDCType[] arrayConfirmarNotasDC, CodigoDescripcionType[] arrayFormasCancelacion, RetencionType[] arrayRetenciones, AjusteOperacionType[] arrayAjustesOperacion, TipoCancelacionSimpleType tipoCancelacion, decimal importeCancelado, decimal importeTotalRetPesos, decimal importeEmbargoPesos, decimal saldoAceptado, string codMoneda, decimal cotizacionMonedaUlt) {
            aceptarFECredRequest inValue = new aceptarFECredRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            inValue.arrayConfirmarNotasDC = arrayConfirmarNotasDC;
            inValue.arrayFormasCancelacion = arrayFormasCancelacion;
            inValue.arrayRetenciones = arrayRetenciones;
            inValue.arrayAjustesOperacion = arrayAjustesOperacion;
            inValue.tipoCancelacion = tipoCancelacion;
            inValue.importeCancelado = importeCancelado;
            inValue.importeTotalRetPesos = importeTotalRetPesos;
            inValue.importeEmbargoPesos = importeEmbargoPesos;
            inValue.saldoAceptado = saldoAceptado;
            inValue.codMoneda = codMoneda;
            inValue.cotizacionMonedaUlt = cotizacionMonedaUlt;
            aceptarFECredResponse retVal = ((FECredServicePortType)(this)).aceptarFECred(inValue);
            return retVal.operacionFECredReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<aceptarFECredResponse> FECredServicePortType.aceptarFECredAsync(aceptarFECredRequest request) {
            return base.Channel.aceptarFECredAsync(request);
        }
        
        public System.Threading.Tasks.Task<aceptarFECredResponse> aceptarFECredAsync(AuthRequestType authRequest, IdCtaCteType idCtaCte, ConfirmarNotaDCType[] arrayConfirmarNotasDC, CodigoDescripcionType[] arrayFormasCancelacion, RetencionType[] arrayRetenciones, AjusteOperacionType[] arrayAjustesOperacion, TipoCancelacionSimpleType tipoCancelacion, decimal importeCancelado, decimal importeTotalRetPesos, decimal importeEmbargoPesos, decimal saldoAceptado, string codMoneda, decimal cotizacionMonedaUlt) {
            aceptarFECredRequest inValue = new aceptarFECredRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            inValue.arrayConfirmarNotasDC = arrayConfirmarNotasDC;
            inValue.arrayFormasCancelacion = arrayFormasCancelacion;
            inValue.arrayRetenciones = arrayRetenciones;
            inValue.arrayAjustesOperacion = arrayAjustesOperacion;
            inValue.tipoCancelacion = tipoCancelacion;
            inValue.importeCancelado = importeCancelado;
            inValue.importeTotalRetPesos = importeTotalRetPesos;
            inValue.importeEmbargoPesos = importeEmbargoPesos;
            inValue.saldoAceptado = saldoAceptado;
            inValue.codMoneda = codMoneda;
            inValue.cotizacionMonedaUlt = cotizacionMonedaUlt;
            return ((FECredServicePortType)(this)).aceptarFECredAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        rechazarFECredResponse FECredServicePortType.rechazarFECred(rechazarFECredRequest request) {
            return base.Channel.rechazarFECred(request);
        }
        
        public OperacionFECredReturnType rechazarFECred(AuthRequestType authRequest, IdCtaCteType idCtaCte, MotivoRechazoType[] arrayMotivosRechazo) {
            rechazarFECredRequest inValue = new rechazarFECredRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            inValue.arrayMotivosRechazo = arrayMotivosRechazo;
            rechazarFECredResponse retVal = ((FECredServicePortType)(this)).rechazarFECred(inValue);
            return retVal.operacionFECredReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<rechazarFECredResponse> FECredServicePortType.rechazarFECredAsync(rechazarFECredRequest request) {
            return base.Channel.rechazarFECredAsync(request);
        }
        
        public System.Threading.Tasks.Task<rechazarFECredResponse> rechazarFECredAsync(AuthRequestType authRequest, IdCtaCteType idCtaCte, MotivoRechazoType[] arrayMotivosRechazo) {
            rechazarFECredRequest inValue = new rechazarFECredRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            inValue.arrayMotivosRechazo = arrayMotivosRechazo;
            return ((FECredServicePortType)(this)).rechazarFECredAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        informarFacturaAgtDptoCltvResponse FECredServicePortType.informarFacturaAgtDptoCltv(informarFacturaAgtDptoCltvRequest request) {
            return base.Channel.informarFacturaAgtDptoCltv(request);
        }
        
        public OperacionFECredReturnType informarFacturaAgtDptoCltv(AuthRequestType authRequest, IdCtaCteType idCtaCte, CuentaComitenteType ctaComitente) {
            informarFacturaAgtDptoCltvRequest inValue = new informarFacturaAgtDptoCltvRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            inValue.ctaComitente = ctaComitente;
            informarFacturaAgtDptoCltvResponse retVal = ((FECredServicePortType)(this)).informarFacturaAgtDptoCltv(inValue);
            return retVal.operacionFECredReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<informarFacturaAgtDptoCltvResponse> FECredServicePortType.informarFacturaAgtDptoCltvAsync(informarFacturaAgtDptoCltvRequest request) {
            return base.Channel.informarFacturaAgtDptoCltvAsync(request);
        }
        
        public System.Threading.Tasks.Task<informarFacturaAgtDptoCltvResponse> informarFacturaAgtDptoCltvAsync(AuthRequestType authRequest, IdCtaCteType idCtaCte, CuentaComitenteType ctaComitente) {
            informarFacturaAgtDptoCltvRequest inValue = new informarFacturaAgtDptoCltvRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            inValue.ctaComitente = ctaComitente;
            return ((FECredServicePortType)(this)).informarFacturaAgtDptoCltvAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarFacturasAgtDptoCltvResponse FECredServicePortType.consultarFacturasAgtDptoCltv(consultarFacturasAgtDptoCltvRequest request) {
            return base.Channel.consultarFacturasAgtDptoCltv(request);
        }
        
        public ConsultarFacturasAgtDptoCltvReturnType consultarFacturasAgtDptoCltv(AuthRequestType authRequest, IdCtaCteType idCtaCte, FiltroFechaType filtroFecha) {
            consultarFacturasAgtDptoCltvRequest inValue = new consultarFacturasAgtDptoCltvRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            inValue.filtroFecha = filtroFecha;
            consultarFacturasAgtDptoCltvResponse retVal = ((FECredServicePortType)(this)).consultarFacturasAgtDptoCltv(inValue);
            return retVal.consultarFacturasAgtDptoCltvReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarFacturasAgtDptoCltvResponse> FECredServicePortType.consultarFacturasAgtDptoCltvAsync(consultarFacturasAgtDptoCltvRequest request) {
            return base.Channel.consultarFacturasAgtDptoCltvAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarFacturasAgtDptoCltvResponse> consultarFacturasAgtDptoCltvAsync(AuthRequestType authRequest, IdCtaCteType idCtaCte, FiltroFechaType filtroFecha) {
            consultarFacturasAgtDptoCltvRequest inValue = new consultarFacturasAgtDptoCltvRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            inValue.filtroFecha = filtroFecha;
            return ((FECredServicePortType)(this)).consultarFacturasAgtDptoCltvAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarCuentasComitenteResponse FECredServicePortType.consultarCuentasComitente(consultarCuentasComitenteRequest request) {
            return base.Channel.consultarCuentasComitente(request);
        }
        
        public ConsultarCuentasComitenteReturnType consultarCuentasComitente(AuthRequestType authRequest) {
            consultarCuentasComitenteRequest inValue = new consultarCuentasComitenteRequest();
            inValue.authRequest = authRequest;
            consultarCuentasComitenteResponse retVal = ((FECredServicePortType)(this)).consultarCuentasComitente(inValue);
            return retVal.consultarCuentasComitenteReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarCuentasComitenteResponse> FECredServicePortType.consultarCuentasComitenteAsync(consultarCuentasComitenteRequest request) {
            return base.Channel.consultarCuentasComitenteAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarCuentasComitenteResponse> consultarCuentasComitenteAsync(AuthRequestType authRequest) {
            consultarCuentasComitenteRequest inValue = new consultarCuentasComitenteRequest();
            inValue.authRequest = authRequest;
            return ((FECredServicePortType)(this)).consultarCuentasComitenteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarObligadoRecepcionResponse FECredServicePortType.consultarObligadoRecepcion(consultarObligadoRecepcionRequest request) {
            return base.Channel.consultarObligadoRecepcion(request);
        }
        
        public consultarObligadoRecepcionReturnType consultarObligadoRecepcion(AuthRequestType authRequest, long cuitConsultada) {
            consultarObligadoRecepcionRequest inValue = new consultarObligadoRecepcionRequest();
            inValue.authRequest = authRequest;
            inValue.cuitConsultada = cuitConsultada;
            consultarObligadoRecepcionResponse retVal = ((FECredServicePortType)(this)).consultarObligadoRecepcion(inValue);
            return retVal.consultarObligadoRecepcionReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarObligadoRecepcionResponse> FECredServicePortType.consultarObligadoRecepcionAsync(consultarObligadoRecepcionRequest request) {
            return base.Channel.consultarObligadoRecepcionAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarObligadoRecepcionResponse> consultarObligadoRecepcionAsync(AuthRequestType authRequest, long cuitConsultada) {
            consultarObligadoRecepcionRequest inValue = new consultarObligadoRecepcionRequest();
            inValue.authRequest = authRequest;
            inValue.cuitConsultada = cuitConsultada;
            return ((FECredServicePortType)(this)).consultarObligadoRecepcionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarTiposRetencionesResponse FECredServicePortType.consultarTiposRetenciones(consultarTiposRetencionesRequest request) {
            return base.Channel.consultarTiposRetenciones(request);
        }
        
        public ConsultarTiposRetencionesReturnType consultarTiposRetenciones(AuthRequestType authRequest) {
            consultarTiposRetencionesRequest inValue = new consultarTiposRetencionesRequest();
            inValue.authRequest = authRequest;
            consultarTiposRetencionesResponse retVal = ((FECredServicePortType)(this)).consultarTiposRetenciones(inValue);
            return retVal.consultarTiposRetencionesReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarTiposRetencionesResponse> FECredServicePortType.consultarTiposRetencionesAsync(consultarTiposRetencionesRequest request) {
            return base.Channel.consultarTiposRetencionesAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarTiposRetencionesResponse> consultarTiposRetencionesAsync(AuthRequestType authRequest) {
            consultarTiposRetencionesRequest inValue = new consultarTiposRetencionesRequest();
            inValue.authRequest = authRequest;
            return ((FECredServicePortType)(this)).consultarTiposRetencionesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarTiposMotivosRechazoResponse FECredServicePortType.consultarTiposMotivosRechazo(consultarTiposMotivosRechazoRequest request) {
            return base.Channel.consultarTiposMotivosRechazo(request);
        }
        
        public ConsultarCodigoDescripcionReturnType consultarTiposMotivosRechazo(AuthRequestType authRequest) {
            consultarTiposMotivosRechazoRequest inValue = new consultarTiposMotivosRechazoRequest();
            inValue.authRequest = authRequest;
            consultarTiposMotivosRechazoResponse retVal = ((FECredServicePortType)(this)).consultarTiposMotivosRechazo(inValue);
            return retVal.codigoDescripcionReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarTiposMotivosRechazoResponse> FECredServicePortType.consultarTiposMotivosRechazoAsync(consultarTiposMotivosRechazoRequest request) {
            return base.Channel.consultarTiposMotivosRechazoAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarTiposMotivosRechazoResponse> consultarTiposMotivosRechazoAsync(AuthRequestType authRequest) {
            consultarTiposMotivosRechazoRequest inValue = new consultarTiposMotivosRechazoRequest();
            inValue.authRequest = authRequest;
            return ((FECredServicePortType)(this)).consultarTiposMotivosRechazoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarTiposFormasCancelacionResponse FECredServicePortType.consultarTiposFormasCancelacion(consultarTiposFormasCancelacionRequest request) {
            return base.Channel.consultarTiposFormasCancelacion(request);
        }
        
        public ConsultarCodigoDescripcionReturnType consultarTiposFormasCancelacion(AuthRequestType authRequest) {
            consultarTiposFormasCancelacionRequest inValue = new consultarTiposFormasCancelacionRequest();
            inValue.authRequest = authRequest;
            consultarTiposFormasCancelacionResponse retVal = ((FECredServicePortType)(this)).consultarTiposFormasCancelacion(inValue);
            return retVal.codigoDescripcionReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarTiposFormasCancelacionResponse> FECredServicePortType.consultarTiposFormasCancelacionAsync(consultarTiposFormasCancelacionRequest request) {
            return base.Channel.consultarTiposFormasCancelacionAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarTiposFormasCancelacionResponse> consultarTiposFormasCancelacionAsync(AuthRequestType authRequest) {
            consultarTiposFormasCancelacionRequest inValue = new consultarTiposFormasCancelacionRequest();
            inValue.authRequest = authRequest;
            return ((FECredServicePortType)(this)).consultarTiposFormasCancelacionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        obtenerRemitosResponse FECredServicePortType.obtenerRemitos(obtenerRemitosRequest request) {
            return base.Channel.obtenerRemitos(request);
        }
        
        public ObtenerRemitosReturnType obtenerRemitos(AuthRequestType authRequest, IdComprobanteType idComprobante) {
            obtenerRemitosRequest inValue = new obtenerRemitosRequest();
            inValue.authRequest = authRequest;
            inValue.idComprobante = idComprobante;
            obtenerRemitosResponse retVal = ((FECredServicePortType)(this)).obtenerRemitos(inValue);
            return retVal.obtenerRemitosReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<obtenerRemitosResponse> FECredServicePortType.obtenerRemitosAsync(obtenerRemitosRequest request) {
            return base.Channel.obtenerRemitosAsync(request);
        }
        
        public System.Threading.Tasks.Task<obtenerRemitosResponse> obtenerRemitosAsync(AuthRequestType authRequest, IdComprobanteType idComprobante) {
            obtenerRemitosRequest inValue = new obtenerRemitosRequest();
            inValue.authRequest = authRequest;
            inValue.idComprobante = idComprobante;
            return ((FECredServicePortType)(this)).obtenerRemitosAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarHistorialEstadosComprobanteResponse FECredServicePortType.consultarHistorialEstadosComprobante(consultarHistorialEstadosComprobanteRequest request) {
            return base.Channel.consultarHistorialEstadosComprobante(request);
        }
        
        public ConsultarHistorialEstadosComprobanteReturnType consultarHistorialEstadosComprobante(AuthRequestType authRequest, IdComprobanteType idComprobante) {
            consultarHistorialEstadosComprobanteRequest inValue = new consultarHistorialEstadosComprobanteRequest();
            inValue.authRequest = authRequest;
            inValue.idComprobante = idComprobante;
            consultarHistorialEstadosComprobanteResponse retVal = ((FECredServicePortType)(this)).consultarHistorialEstadosComprobante(inValue);
            return retVal.consultarHistorialEstadosComprobanteReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarHistorialEstadosComprobanteResponse> FECredServicePortType.consultarHistorialEstadosComprobanteAsync(consultarHistorialEstadosComprobanteRequest request) {
            return base.Channel.consultarHistorialEstadosComprobanteAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarHistorialEstadosComprobanteResponse> consultarHistorialEstadosComprobanteAsync(AuthRequestType authRequest, IdComprobanteType idComprobante) {
            consultarHistorialEstadosComprobanteRequest inValue = new consultarHistorialEstadosComprobanteRequest();
            inValue.authRequest = authRequest;
            inValue.idComprobante = idComprobante;
            return ((FECredServicePortType)(this)).consultarHistorialEstadosComprobanteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarHistorialEstadosCtaCteResponse FECredServicePortType.consultarHistorialEstadosCtaCte(consultarHistorialEstadosCtaCteRequest request) {
            return base.Channel.consultarHistorialEstadosCtaCte(request);
        }
        
        public consultarHistorialEstadosCtaCteReturnType consultarHistorialEstadosCtaCte(AuthRequestType authRequest, IdCtaCteType idCtaCte) {
            consultarHistorialEstadosCtaCteRequest inValue = new consultarHistorialEstadosCtaCteRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            consultarHistorialEstadosCtaCteResponse retVal = ((FECredServicePortType)(this)).consultarHistorialEstadosCtaCte(inValue);
            return retVal.consultarHistorialEstadosCtaCteReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarHistorialEstadosCtaCteResponse> FECredServicePortType.consultarHistorialEstadosCtaCteAsync(consultarHistorialEstadosCtaCteRequest request) {
            return base.Channel.consultarHistorialEstadosCtaCteAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarHistorialEstadosCtaCteResponse> consultarHistorialEstadosCtaCteAsync(AuthRequestType authRequest, IdCtaCteType idCtaCte) {
            consultarHistorialEstadosCtaCteRequest inValue = new consultarHistorialEstadosCtaCteRequest();
            inValue.authRequest = authRequest;
            inValue.idCtaCte = idCtaCte;
            return ((FECredServicePortType)(this)).consultarHistorialEstadosCtaCteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarTiposAjustesOperacionResponse FECredServicePortType.consultarTiposAjustesOperacion(consultarTiposAjustesOperacionRequest request) {
            return base.Channel.consultarTiposAjustesOperacion(request);
        }
        
        public ConsultarCodigoDescripcionReturnType consultarTiposAjustesOperacion(AuthRequestType authRequest) {
            consultarTiposAjustesOperacionRequest inValue = new consultarTiposAjustesOperacionRequest();
            inValue.authRequest = authRequest;
            consultarTiposAjustesOperacionResponse retVal = ((FECredServicePortType)(this)).consultarTiposAjustesOperacion(inValue);
            return retVal.codigoDescripcionReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarTiposAjustesOperacionResponse> FECredServicePortType.consultarTiposAjustesOperacionAsync(consultarTiposAjustesOperacionRequest request) {
            return base.Channel.consultarTiposAjustesOperacionAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarTiposAjustesOperacionResponse> consultarTiposAjustesOperacionAsync(AuthRequestType authRequest) {
            consultarTiposAjustesOperacionRequest inValue = new consultarTiposAjustesOperacionRequest();
            inValue.authRequest = authRequest;
            return ((FECredServicePortType)(this)).consultarTiposAjustesOperacionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        consultarMontoObligadoRecepcionResponse FECredServicePortType.consultarMontoObligadoRecepcion(consultarMontoObligadoRecepcionRequest request) {
            return base.Channel.consultarMontoObligadoRecepcion(request);
        }
        
        public ConsultarMontoObligadoRecepcionReturnType consultarMontoObligadoRecepcion(AuthRequestType authRequest, long cuitConsultada, System.DateTime fechaEmision) {
            consultarMontoObligadoRecepcionRequest inValue = new consultarMontoObligadoRecepcionRequest();
            inValue.authRequest = authRequest;
            inValue.cuitConsultada = cuitConsultada;
            inValue.fechaEmision = fechaEmision;
            consultarMontoObligadoRecepcionResponse retVal = ((FECredServicePortType)(this)).consultarMontoObligadoRecepcion(inValue);
            return retVal.consultarMontoObligadoRecepcionReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<consultarMontoObligadoRecepcionResponse> FECredServicePortType.consultarMontoObligadoRecepcionAsync(consultarMontoObligadoRecepcionRequest request) {
            return base.Channel.consultarMontoObligadoRecepcionAsync(request);
        }
        
        public System.Threading.Tasks.Task<consultarMontoObligadoRecepcionResponse> consultarMontoObligadoRecepcionAsync(AuthRequestType authRequest, long cuitConsultada, System.DateTime fechaEmision) {
            consultarMontoObligadoRecepcionRequest inValue = new consultarMontoObligadoRecepcionRequest();
            inValue.authRequest = authRequest;
            inValue.cuitConsultada = cuitConsultada;
            inValue.fechaEmision = fechaEmision;
            return ((FECredServicePortType)(this)).consultarMontoObligadoRecepcionAsync(inValue);
        }
    }
}
