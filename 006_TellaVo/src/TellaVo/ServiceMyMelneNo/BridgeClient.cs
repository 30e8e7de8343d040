namespace TellaVo.ServiceMyMelneNo {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BridgeClient : System.ServiceModel.ClientBase<TellaVo.ServiceMyMelneNo.IBridge>, TellaVo.ServiceMyMelneNo.IBridge {
        
        public BridgeClient() {
        }
        
        public BridgeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BridgeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BridgeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BridgeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EnumEstadoServidor Test() {
            return base.Channel.Test();
        }
        
        public System.Threading.Tasks.Task<EnumEstadoServidor> TestAsync() {
            return base.Channel.TestAsync();
        }
        
        public DtoResponseComprobante ProcesarComprobante(string strRequerimiento, bool Comprimido) {
            return base.Channel.ProcesarComprobante(strRequerimiento, Comprimido);
        }
        
        public System.Threading.Tasks.Task<DtoResponseComprobante> ProcesarComprobanteAsync(string strRequerimiento, bool Comprimido) {
            return base.Channel.ProcesarComprobanteAsync(strRequerimiento, Comprimido);
        }
        
        public DtoResponseComprobanteCR ProcesarComprobanteCR(string strRequerimiento, bool Comprimido) {
            return base.Channel.ProcesarComprobanteCR(strRequerimiento, Comprimido);
        }
        
        public System.Threading.Tasks.Task<DtoResponseComprobanteCR> ProcesarComprobanteCRAsync(string strRequerimiento, bool Comprimido) {
            return base.Channel.ProcesarComprobanteCRAsync(strRequerimiento, Comprimido);
        }
        
        public DtoResponseComprobanteCO ProcesarComprobanteCO(string strRequerimiento, bool Comprimido) {
            return base.Channel.ProcesarComprobanteCO(strRequerimiento, Comprimido);
        }
        
        public System.Threading.Tasks.Task<DtoResponseComprobanteCO> ProcesarComprobanteCOAsync(string strRequerimiento, bool Comprimido) {
            return base.Channel.ProcesarComprobanteCOAsync(strRequerimiento, Comprimido);
        }
        
        public DtoResponseComprobante ConsultaXmlAutorizadoByID(decimal IdComprobante) {
            return base.Channel.ConsultaXmlAutorizadoByID(IdComprobante);
        }
        
        public System.Threading.Tasks.Task<DtoResponseComprobante> ConsultaXmlAutorizadoByIDAsync(decimal IdComprobante) {
            return base.Channel.ConsultaXmlAutorizadoByIDAsync(IdComprobante);
        }
        
        public DtoResponseComprobanteCR ConsultaCRXmlFechas(string fechaDesde, string fechaHasta, string cedulaEmpresa) {
            return base.Channel.ConsultaCRXmlFechas(fechaDesde, fechaHasta, cedulaEmpresa);
        }
        
        public System.Threading.Tasks.Task<DtoResponseComprobanteCR> ConsultaCRXmlFechasAsync(string fechaDesde, string fechaHasta, string cedulaEmpresa) {
            return base.Channel.ConsultaCRXmlFechasAsync(fechaDesde, fechaHasta, cedulaEmpresa);
        }
        
        public DtoResponseComprobanteCR ConsultaCRXmlAutorizadoByID(decimal IdComprobante) {
            return base.Channel.ConsultaCRXmlAutorizadoByID(IdComprobante);
        }
        
        public System.Threading.Tasks.Task<DtoResponseComprobanteCR> ConsultaCRXmlAutorizadoByIDAsync(decimal IdComprobante) {
            return base.Channel.ConsultaCRXmlAutorizadoByIDAsync(IdComprobante);
        }
        
        public DtoResponseComprobanteCO ConsultaCOXmlAutorizadoByID(decimal IdComprobante) {
            return base.Channel.ConsultaCOXmlAutorizadoByID(IdComprobante);
        }
        
        public System.Threading.Tasks.Task<DtoResponseComprobanteCO> ConsultaCOXmlAutorizadoByIDAsync(decimal IdComprobante) {
            return base.Channel.ConsultaCOXmlAutorizadoByIDAsync(IdComprobante);
        }
        
        public System.IO.Stream ConsultaPDFAutorizadoByID(decimal IdComprobante) {
            return base.Channel.ConsultaPDFAutorizadoByID(IdComprobante);
        }
        
        public System.Threading.Tasks.Task<System.IO.Stream> ConsultaPDFAutorizadoByIDAsync(decimal IdComprobante) {
            return base.Channel.ConsultaPDFAutorizadoByIDAsync(IdComprobante);
        }
        
        public System.IO.Stream ConsultaCRPDFAutorizadoByID(decimal IdComprobante) {
            return base.Channel.ConsultaCRPDFAutorizadoByID(IdComprobante);
        }
        
        public System.Threading.Tasks.Task<System.IO.Stream> ConsultaCRPDFAutorizadoByIDAsync(decimal IdComprobante) {
            return base.Channel.ConsultaCRPDFAutorizadoByIDAsync(IdComprobante);
        }
        
        public DtoResponseComprobante ConsultaXmlFechas(string fechaDesde, string fechaHasta, string rucEmpresa) {
            return base.Channel.ConsultaXmlFechas(fechaDesde, fechaHasta, rucEmpresa);
        }
        
        public System.Threading.Tasks.Task<DtoResponseComprobante> ConsultaXmlFechasAsync(string fechaDesde, string fechaHasta, string rucEmpresa) {
            return base.Channel.ConsultaXmlFechasAsync(fechaDesde, fechaHasta, rucEmpresa);
        }
        
        public DtoResponseComprobante ConsultaXmlPorFechasAutorizacion(string fechaAutorizadoDesde, string fechaAutorizadoHasta, string rucEmpresa) {
            return base.Channel.ConsultaXmlPorFechasAutorizacion(fechaAutorizadoDesde, fechaAutorizadoHasta, rucEmpresa);
        }
        
        public System.Threading.Tasks.Task<DtoResponseComprobante> ConsultaXmlPorFechasAutorizacionAsync(string fechaAutorizadoDesde, string fechaAutorizadoHasta, string rucEmpresa) {
            return base.Channel.ConsultaXmlPorFechasAutorizacionAsync(fechaAutorizadoDesde, fechaAutorizadoHasta, rucEmpresa);
        }
        
        public DtoResponseComprobante ConsultaXmlAutorizado(EnumTipoDocumentoSRI tipoComprobante, string numeroComprobante, string nemonicoEmisor) {
            return base.Channel.ConsultaXmlAutorizado(tipoComprobante, numeroComprobante, nemonicoEmisor);
        }
        
        public System.Threading.Tasks.Task<DtoResponseComprobante> ConsultaXmlAutorizadoAsync(EnumTipoDocumentoSRI tipoComprobante, string numeroComprobante, string nemonicoEmisor) {
            return base.Channel.ConsultaXmlAutorizadoAsync(tipoComprobante, numeroComprobante, nemonicoEmisor);
        }
        
        public DtoResponseComprobanteCR ConsultaCRXmlAutorizado(EnumTipoDocumentoCR tipoComprobante, string numeroComprobante, string nemonicoEmisor) {
            return base.Channel.ConsultaCRXmlAutorizado(tipoComprobante, numeroComprobante, nemonicoEmisor);
        }
        
        public System.Threading.Tasks.Task<DtoResponseComprobanteCR> ConsultaCRXmlAutorizadoAsync(EnumTipoDocumentoCR tipoComprobante, string numeroComprobante, string nemonicoEmisor) {
            return base.Channel.ConsultaCRXmlAutorizadoAsync(tipoComprobante, numeroComprobante, nemonicoEmisor);
        }
        
        public System.IO.Stream ConsultaPDFAutorizado(EnumTipoDocumentoSRI tipoComprobante, string numeroComprobante, string nemonicoEmisor) {
            return base.Channel.ConsultaPDFAutorizado(tipoComprobante, numeroComprobante, nemonicoEmisor);
        }
        
        public System.Threading.Tasks.Task<System.IO.Stream> ConsultaPDFAutorizadoAsync(EnumTipoDocumentoSRI tipoComprobante, string numeroComprobante, string nemonicoEmisor) {
            return base.Channel.ConsultaPDFAutorizadoAsync(tipoComprobante, numeroComprobante, nemonicoEmisor);
        }
        
        public System.IO.Stream ConsultaCRPDFAutorizado(EnumTipoDocumentoCR tipoComprobante, string numeroComprobante, string nemonicoEmisor) {
            return base.Channel.ConsultaCRPDFAutorizado(tipoComprobante, numeroComprobante, nemonicoEmisor);
        }
        
        public System.Threading.Tasks.Task<System.IO.Stream> ConsultaCRPDFAutorizadoAsync(EnumTipoDocumentoCR tipoComprobante, string numeroComprobante, string nemonicoEmisor) {
            return base.Channel.ConsultaCRPDFAutorizadoAsync(tipoComprobante, numeroComprobante, nemonicoEmisor);
        }
        
        public DtoResponseCliente ConsultarClientes(string numIdentificacion, int codigoTienda, int codigoPais) {
            return base.Channel.ConsultarClientes(numIdentificacion, codigoTienda, codigoPais);
        }
        
        public System.Threading.Tasks.Task<DtoResponseCliente> ConsultarClientesAsync(string numIdentificacion, int codigoTienda, int codigoPais) {
            return base.Channel.ConsultarClientesAsync(numIdentificacion, codigoTienda, codigoPais);
        }
        
        public DtoResponseCliente ConsultarClientesByNumTienda(string numIdentificacion, int codigoTienda) {
            return base.Channel.ConsultarClientesByNumTienda(numIdentificacion, codigoTienda);
        }
        
        public System.Threading.Tasks.Task<DtoResponseCliente> ConsultarClientesByNumTiendaAsync(string numIdentificacion, int codigoTienda) {
            return base.Channel.ConsultarClientesByNumTiendaAsync(numIdentificacion, codigoTienda);
        }
        
        public DtoResponseCliente ConsultarClientesByNum(string numIdentificacion) {
            return base.Channel.ConsultarClientesByNum(numIdentificacion);
        }
        
        public System.Threading.Tasks.Task<DtoResponseCliente> ConsultarClientesByNumAsync(string numIdentificacion) {
            return base.Channel.ConsultarClientesByNumAsync(numIdentificacion);
        }
        
        public string PostCallBack(ClsEmisorReceptorRequest data) {
            return base.Channel.PostCallBack(data);
        }
        
        public System.Threading.Tasks.Task<string> PostCallBackAsync(ClsEmisorReceptorRequest data) {
            return base.Channel.PostCallBackAsync(data);
        }
        
        public string PostCallBackString(object data) {
            return base.Channel.PostCallBackString(data);
        }
        
        public System.Threading.Tasks.Task<string> PostCallBackStringAsync(object data) {
            return base.Channel.PostCallBackStringAsync(data);
        }
        
        public byte[] ConsultaInfo(string identificador, string names, string param, string separator) {
            return base.Channel.ConsultaInfo(identificador, names, param, separator);
        }
        
        public System.Threading.Tasks.Task<byte[]> ConsultaInfoAsync(string identificador, string names, string param, string separator) {
            return base.Channel.ConsultaInfoAsync(identificador, names, param, separator);
        }
        
        public DtoResponseCuadre EnviarSolicitudCuadre(string identificacionEmpresa, string zipBase64) {
            return base.Channel.EnviarSolicitudCuadre(identificacionEmpresa, zipBase64);
        }
        
        public System.Threading.Tasks.Task<DtoResponseCuadre> EnviarSolicitudCuadreAsync(string identificacionEmpresa, string zipBase64) {
            return base.Channel.EnviarSolicitudCuadreAsync(identificacionEmpresa, zipBase64);
        }
    }
}
