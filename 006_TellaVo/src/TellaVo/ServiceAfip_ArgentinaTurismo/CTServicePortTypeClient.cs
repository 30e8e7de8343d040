namespace TellaVo.ServiceAfip_ArgentinaTurismo {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CTServicePortTypeClient : System.ServiceModel.ClientBase<CTServicePortType>, CTServicePortType {
        
        public CTServicePortTypeClient() {
        }
        
        public CTServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CTServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CTServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CTServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.dummyResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.dummy(TellaVo.ServiceAfip_ArgentinaTurismo.dummyRequest request) {
            return base.Channel.dummy(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.DummyReturnType dummy() {
            TellaVo.ServiceAfip_ArgentinaTurismo.dummyRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.dummyRequest();
            TellaVo.ServiceAfip_ArgentinaTurismo.dummyResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).dummy(inValue);
            return retVal.dummyReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.dummyResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.dummyAsync(TellaVo.ServiceAfip_ArgentinaTurismo.dummyRequest request) {
            return base.Channel.dummyAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.dummyResponse> dummyAsync() {
            TellaVo.ServiceAfip_ArgentinaTurismo.dummyRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.dummyRequest();
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).dummyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.autorizarComprobanteResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.autorizarComprobante(TellaVo.ServiceAfip_ArgentinaTurismo.autorizarComprobanteRequest request) {
            return base.Channel.autorizarComprobante(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.AutorizarComprobanteReturnType autorizarComprobante(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest, TellaVo.ServiceAfip_ArgentinaTurismo.ComprobanteType comprobanteRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.autorizarComprobanteRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.autorizarComprobanteRequest();
            inValue.authRequest = authRequest;
            inValue.comprobanteRequest = comprobanteRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.autorizarComprobanteResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).autorizarComprobante(inValue);
            return retVal.autorizarComprobanteReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.autorizarComprobanteResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.autorizarComprobanteAsync(TellaVo.ServiceAfip_ArgentinaTurismo.autorizarComprobanteRequest request) {
            return base.Channel.autorizarComprobanteAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.autorizarComprobanteResponse> autorizarComprobanteAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest, TellaVo.ServiceAfip_ArgentinaTurismo.ComprobanteType comprobanteRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.autorizarComprobanteRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.autorizarComprobanteRequest();
            inValue.authRequest = authRequest;
            inValue.comprobanteRequest = comprobanteRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).autorizarComprobanteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarUltimoComprobanteAutorizadoResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarUltimoComprobanteAutorizado(TellaVo.ServiceAfip_ArgentinaTurismo.consultarUltimoComprobanteAutorizadoRequest request) {
            return base.Channel.consultarUltimoComprobanteAutorizado(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarUltimoComprobanteAutorizadoReturnType consultarUltimoComprobanteAutorizado(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest, short codigoTipoComprobante, short numeroPuntoVenta) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarUltimoComprobanteAutorizadoRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarUltimoComprobanteAutorizadoRequest();
            inValue.authRequest = authRequest;
            inValue.codigoTipoComprobante = codigoTipoComprobante;
            inValue.numeroPuntoVenta = numeroPuntoVenta;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarUltimoComprobanteAutorizadoResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarUltimoComprobanteAutorizado(inValue);
            return retVal.consultarUltimoComprobanteAutorizadoReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarUltimoComprobanteAutorizadoResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarUltimoComprobanteAutorizadoAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarUltimoComprobanteAutorizadoRequest request) {
            return base.Channel.consultarUltimoComprobanteAutorizadoAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarUltimoComprobanteAutorizadoResponse> consultarUltimoComprobanteAutorizadoAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest, short codigoTipoComprobante, short numeroPuntoVenta) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarUltimoComprobanteAutorizadoRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarUltimoComprobanteAutorizadoRequest();
            inValue.authRequest = authRequest;
            inValue.codigoTipoComprobante = codigoTipoComprobante;
            inValue.numeroPuntoVenta = numeroPuntoVenta;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarUltimoComprobanteAutorizadoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarComprobanteTipoPVentaNroResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarComprobanteTipoPVentaNro(TellaVo.ServiceAfip_ArgentinaTurismo.consultarComprobanteTipoPVentaNroRequest request) {
            return base.Channel.consultarComprobanteTipoPVentaNro(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarComprobanteReturnType consultarComprobanteTipoPVentaNro(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest, short codigoTipoComprobante, short numeroPuntoVenta, long numeroComprobante) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarComprobanteTipoPVentaNroRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarComprobanteTipoPVentaNroRequest();
            inValue.authRequest = authRequest;
            inValue.codigoTipoComprobante = codigoTipoComprobante;
            inValue.numeroPuntoVenta = numeroPuntoVenta;
            inValue.numeroComprobante = numeroComprobante;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarComprobanteTipoPVentaNroResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarComprobanteTipoPVentaNro(inValue);
            return retVal.consultarComprobanteReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarComprobanteTipoPVentaNroResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarComprobanteTipoPVentaNroAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarComprobanteTipoPVentaNroRequest request) {
            return base.Channel.consultarComprobanteTipoPVentaNroAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarComprobanteTipoPVentaNroResponse> consultarComprobanteTipoPVentaNroAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest, short codigoTipoComprobante, short numeroPuntoVenta, long numeroComprobante) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarComprobanteTipoPVentaNroRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarComprobanteTipoPVentaNroRequest();
            inValue.authRequest = authRequest;
            inValue.codigoTipoComprobante = codigoTipoComprobante;
            inValue.numeroPuntoVenta = numeroPuntoVenta;
            inValue.numeroComprobante = numeroComprobante;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarComprobanteTipoPVentaNroAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarPuntosVentaResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarPuntosVenta(TellaVo.ServiceAfip_ArgentinaTurismo.consultarPuntosVentaRequest request) {
            return base.Channel.consultarPuntosVenta(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarPuntosVentaReturnType consultarPuntosVenta(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarPuntosVentaRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarPuntosVentaRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarPuntosVentaResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarPuntosVenta(inValue);
            return retVal.consultarPuntosVentaReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarPuntosVentaResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarPuntosVentaAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarPuntosVentaRequest request) {
            return base.Channel.consultarPuntosVentaAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarPuntosVentaResponse> consultarPuntosVentaAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarPuntosVentaRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarPuntosVentaRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarPuntosVentaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposComprobantesResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposComprobantes(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposComprobantesRequest request) {
            return base.Channel.consultarTiposComprobantes(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarTiposComprobantesReturnType consultarTiposComprobantes(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposComprobantesRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposComprobantesRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposComprobantesResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposComprobantes(inValue);
            return retVal.consultarTiposComprobantesReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposComprobantesResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposComprobantesAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposComprobantesRequest request) {
            return base.Channel.consultarTiposComprobantesAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposComprobantesResponse> consultarTiposComprobantesAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposComprobantesRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposComprobantesRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposComprobantesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarMonedasResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarMonedas(TellaVo.ServiceAfip_ArgentinaTurismo.consultarMonedasRequest request) {
            return base.Channel.consultarMonedas(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarMonedasReturnType consultarMonedas(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarMonedasRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarMonedasRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarMonedasResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarMonedas(inValue);
            return retVal.consultarMonedasReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarMonedasResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarMonedasAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarMonedasRequest request) {
            return base.Channel.consultarMonedasAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarMonedasResponse> consultarMonedasAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarMonedasRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarMonedasRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarMonedasAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarCotizacionResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarCotizacion(TellaVo.ServiceAfip_ArgentinaTurismo.consultarCotizacionRequest request) {
            return base.Channel.consultarCotizacion(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarCotizacionReturnType consultarCotizacion(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest, string codigoMoneda) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarCotizacionRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarCotizacionRequest();
            inValue.authRequest = authRequest;
            inValue.codigoMoneda = codigoMoneda;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarCotizacionResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarCotizacion(inValue);
            return retVal.consultarCotizacionReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarCotizacionResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarCotizacionAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarCotizacionRequest request) {
            return base.Channel.consultarCotizacionAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarCotizacionResponse> consultarCotizacionAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest, string codigoMoneda) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarCotizacionRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarCotizacionRequest();
            inValue.authRequest = authRequest;
            inValue.codigoMoneda = codigoMoneda;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarCotizacionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDocumentoResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposDocumento(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDocumentoRequest request) {
            return base.Channel.consultarTiposDocumento(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarTiposDocumentoReturnType consultarTiposDocumento(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDocumentoRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDocumentoRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDocumentoResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposDocumento(inValue);
            return retVal.consultarTiposDocumentoReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDocumentoResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposDocumentoAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDocumentoRequest request) {
            return base.Channel.consultarTiposDocumentoAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDocumentoResponse> consultarTiposDocumentoAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDocumentoRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDocumentoRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposDocumentoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarPaisesResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarPaises(TellaVo.ServiceAfip_ArgentinaTurismo.consultarPaisesRequest request) {
            return base.Channel.consultarPaises(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarPaisesReturnType consultarPaises(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarPaisesRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarPaisesRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarPaisesResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarPaises(inValue);
            return retVal.consultarPaisesReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarPaisesResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarPaisesAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarPaisesRequest request) {
            return base.Channel.consultarPaisesAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarPaisesResponse> consultarPaisesAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarPaisesRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarPaisesRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarPaisesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarCUITsPaisesResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarCUITsPaises(TellaVo.ServiceAfip_ArgentinaTurismo.consultarCUITsPaisesRequest request) {
            return base.Channel.consultarCUITsPaises(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarCuitPaisesReturnType consultarCUITsPaises(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarCUITsPaisesRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarCUITsPaisesRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarCUITsPaisesResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarCUITsPaises(inValue);
            return retVal.consultarCUITsPaisesReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarCUITsPaisesResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarCUITsPaisesAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarCUITsPaisesRequest request) {
            return base.Channel.consultarCUITsPaisesAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarCUITsPaisesResponse> consultarCUITsPaisesAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarCUITsPaisesRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarCUITsPaisesRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarCUITsPaisesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposIVAResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposIVA(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposIVARequest request) {
            return base.Channel.consultarTiposIVA(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarTiposIVAReturnType consultarTiposIVA(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposIVARequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposIVARequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposIVAResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposIVA(inValue);
            return retVal.consultarTiposIVAReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposIVAResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposIVAAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposIVARequest request) {
            return base.Channel.consultarTiposIVAAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposIVAResponse> consultarTiposIVAAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposIVARequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposIVARequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposIVAAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDatosAdicionalesResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposDatosAdicionales(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDatosAdicionalesRequest request) {
            return base.Channel.consultarTiposDatosAdicionales(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarTiposDatosAdicionalesReturnType consultarTiposDatosAdicionales(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDatosAdicionalesRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDatosAdicionalesRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDatosAdicionalesResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposDatosAdicionales(inValue);
            return retVal.consultarTiposDatosAdicionalesReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDatosAdicionalesResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposDatosAdicionalesAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDatosAdicionalesRequest request) {
            return base.Channel.consultarTiposDatosAdicionalesAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDatosAdicionalesResponse> consultarTiposDatosAdicionalesAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDatosAdicionalesRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposDatosAdicionalesRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposDatosAdicionalesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTributoResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposTributo(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTributoRequest request) {
            return base.Channel.consultarTiposTributo(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarTiposTributoReturnType consultarTiposTributo(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTributoRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTributoRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTributoResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposTributo(inValue);
            return retVal.consultarTiposTributoReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTributoResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposTributoAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTributoRequest request) {
            return base.Channel.consultarTiposTributoAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTributoResponse> consultarTiposTributoAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTributoRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTributoRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposTributoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarCondicionesIVAResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarCondicionesIVA(TellaVo.ServiceAfip_ArgentinaTurismo.consultarCondicionesIVARequest request) {
            return base.Channel.consultarCondicionesIVA(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarCondicionesIVAReturnType consultarCondicionesIVA(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarCondicionesIVARequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarCondicionesIVARequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarCondicionesIVAResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarCondicionesIVA(inValue);
            return retVal.consultarCondicionesIVAReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarCondicionesIVAResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarCondicionesIVAAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarCondicionesIVARequest request) {
            return base.Channel.consultarCondicionesIVAAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarCondicionesIVAResponse> consultarCondicionesIVAAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarCondicionesIVARequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarCondicionesIVARequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarCondicionesIVAAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarNovedadesResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarNovedades(TellaVo.ServiceAfip_ArgentinaTurismo.consultarNovedadesRequest request) {
            return base.Channel.consultarNovedades(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarNovedadesReturnType consultarNovedades(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarNovedadesRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarNovedadesRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarNovedadesResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarNovedades(inValue);
            return retVal.ConsultarNovedadesReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarNovedadesResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarNovedadesAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarNovedadesRequest request) {
            return base.Channel.consultarNovedadesAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarNovedadesResponse> consultarNovedadesAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarNovedadesRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarNovedadesRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarNovedadesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarFormasPagoResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarFormasPago(TellaVo.ServiceAfip_ArgentinaTurismo.consultarFormasPagoRequest request) {
            return base.Channel.consultarFormasPago(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarFormasPagoReturnType consultarFormasPago(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarFormasPagoRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarFormasPagoRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarFormasPagoResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarFormasPago(inValue);
            return retVal.consultarFormasPagoReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarFormasPagoResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarFormasPagoAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarFormasPagoRequest request) {
            return base.Channel.consultarFormasPagoAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarFormasPagoResponse> consultarFormasPagoAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarFormasPagoRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarFormasPagoRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarFormasPagoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposItemResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposItem(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposItemRequest request) {
            return base.Channel.consultarTiposItem(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarTiposItemReturnType consultarTiposItem(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposItemRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposItemRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposItemResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposItem(inValue);
            return retVal.consultarTiposItemReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposItemResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposItemAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposItemRequest request) {
            return base.Channel.consultarTiposItemAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposItemResponse> consultarTiposItemAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposItemRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposItemRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposItemAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarCodigosItemTurismoResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarCodigosItemTurismo(TellaVo.ServiceAfip_ArgentinaTurismo.consultarCodigosItemTurismoRequest request) {
            return base.Channel.consultarCodigosItemTurismo(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarCodigosItemTurismoReturnType consultarCodigosItemTurismo(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarCodigosItemTurismoRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarCodigosItemTurismoRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarCodigosItemTurismoResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarCodigosItemTurismo(inValue);
            return retVal.consultarCodigosItemTurismoReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarCodigosItemTurismoResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarCodigosItemTurismoAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarCodigosItemTurismoRequest request) {
            return base.Channel.consultarCodigosItemTurismoAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarCodigosItemTurismoResponse> consultarCodigosItemTurismoAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarCodigosItemTurismoRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarCodigosItemTurismoRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarCodigosItemTurismoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarRelacionEmisorReceptorResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarRelacionEmisorReceptor(TellaVo.ServiceAfip_ArgentinaTurismo.consultarRelacionEmisorReceptorRequest request) {
            return base.Channel.consultarRelacionEmisorReceptor(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarRelacionEmisorReceptorReturnType consultarRelacionEmisorReceptor(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarRelacionEmisorReceptorRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarRelacionEmisorReceptorRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarRelacionEmisorReceptorResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarRelacionEmisorReceptor(inValue);
            return retVal.consultarRelacionEmisorReceptorReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarRelacionEmisorReceptorResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarRelacionEmisorReceptorAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarRelacionEmisorReceptorRequest request) {
            return base.Channel.consultarRelacionEmisorReceptorAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarRelacionEmisorReceptorResponse> consultarRelacionEmisorReceptorAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarRelacionEmisorReceptorRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarRelacionEmisorReceptorRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarRelacionEmisorReceptorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposCuentaResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposCuenta(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposCuentaRequest request) {
            return base.Channel.consultarTiposCuenta(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarTiposCuentaReturnType consultarTiposCuenta(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposCuentaRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposCuentaRequest();
            inValue.authRequest = authRequest;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposCuentaResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposCuenta(inValue);
            return retVal.consultarTiposCuentaReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposCuentaResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposCuentaAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposCuentaRequest request) {
            return base.Channel.consultarTiposCuentaAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposCuentaResponse> consultarTiposCuentaAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposCuentaRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposCuentaRequest();
            inValue.authRequest = authRequest;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposCuentaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTarjetaResponse TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposTarjeta(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTarjetaRequest request) {
            return base.Channel.consultarTiposTarjeta(request);
        }
        
        public TellaVo.ServiceAfip_ArgentinaTurismo.ConsultarTiposTarjetaReturnType consultarTiposTarjeta(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest, short formaPago) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTarjetaRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTarjetaRequest();
            inValue.authRequest = authRequest;
            inValue.formaPago = formaPago;
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTarjetaResponse retVal = ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposTarjeta(inValue);
            return retVal.consultarTiposTarjetaReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTarjetaResponse> TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType.consultarTiposTarjetaAsync(TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTarjetaRequest request) {
            return base.Channel.consultarTiposTarjetaAsync(request);
        }
        
        public System.Threading.Tasks.Task<TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTarjetaResponse> consultarTiposTarjetaAsync(TellaVo.ServiceAfip_ArgentinaTurismo.AuthRequestType authRequest, short formaPago) {
            TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTarjetaRequest inValue = new TellaVo.ServiceAfip_ArgentinaTurismo.consultarTiposTarjetaRequest();
            inValue.authRequest = authRequest;
            inValue.formaPago = formaPago;
            return ((TellaVo.ServiceAfip_ArgentinaTurismo.CTServicePortType)(this)).consultarTiposTarjetaAsync(inValue);
        }
    }
}
