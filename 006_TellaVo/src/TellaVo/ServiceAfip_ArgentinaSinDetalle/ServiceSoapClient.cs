namespace TellaVo.ServiceAfip_ArgentinaSinDetalle {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ar.gov.afip.dif.FEV1/", ConfigurationName="ServiceAfip_ArgentinaSinDetalle.ServiceSoap")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FECAESolicitar", ReplyAction="*")]
        FECAEResponse FECAESolicitar(FEAuthRequest Auth, FECAERequest FeCAEReq);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FECompConsultar", ReplyAction="*")]
        FECompConsultaResponse FECompConsultar(FEAuthRequest Auth, FECompConsultaReq FeCompConsReq);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FECompUltimoAutorizado", ReplyAction="*")]
        FERecuperaLastCbteResponse FECompUltimoAutorizado(FEAuthRequest Auth, int PtoVta, int CbteTipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetCotizacion", ReplyAction="*")]
        FECotizacionResponse FEParamGetCotizacion(FEAuthRequest Auth, string MonId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposMonedas", ReplyAction="*")]
        MonedaResponse FEParamGetTiposMonedas(FEAuthRequest Auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposCbte", ReplyAction="*")]
        CbteTipoResponse FEParamGetTiposCbte(FEAuthRequest Auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposConcepto", ReplyAction="*")]
        ConceptoTipoResponse FEParamGetTiposConcepto(FEAuthRequest Auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposDoc", ReplyAction="*")]
        DocTipoResponse FEParamGetTiposDoc(FEAuthRequest Auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposIva", ReplyAction="*")]
        IvaTipoResponse FEParamGetTiposIva(FEAuthRequest Auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposOpcional", ReplyAction="*")]
        OpcionalTipoResponse FEParamGetTiposOpcional(FEAuthRequest Auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposPaises", ReplyAction="*")]
        FEPaisResponse FEParamGetTiposPaises(FEAuthRequest Auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetTiposTributos", ReplyAction="*")]
        FETributoResponse FEParamGetTiposTributos(FEAuthRequest Auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ar.gov.afip.dif.FEV1/FEParamGetPtosVenta", ReplyAction="*")]
        FEPtoVentaResponse FEParamGetPtosVenta(FEAuthRequest Auth);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {
        
        public ServiceSoapClient() {
        }
        
        public ServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public FECAEResponse FECAESolicitar(FEAuthRequest Auth, FECAERequest FeCAEReq) {
            return base.Channel.FECAESolicitar(Auth, FeCAEReq);
        }
        
        public FECompConsultaResponse FECompConsultar(FEAuthRequest Auth, FECompConsultaReq FeCompConsReq) {
            return base.Channel.FECompConsultar(Auth, FeCompConsReq);
        }
        
        public FERecuperaLastCbteResponse FECompUltimoAutorizado(FEAuthRequest Auth, int PtoVta, int CbteTipo) {
            return base.Channel.FECompUltimoAutorizado(Auth, PtoVta, CbteTipo);
        }
        
        public FECotizacionResponse FEParamGetCotizacion(FEAuthRequest Auth, string MonId) {
            return base.Channel.FEParamGetCotizacion(Auth, MonId);
        }
        
        public MonedaResponse FEParamGetTiposMonedas(FEAuthRequest Auth) {
            return base.Channel.FEParamGetTiposMonedas(Auth);
        }
        
        public CbteTipoResponse FEParamGetTiposCbte(FEAuthRequest Auth) {
            return base.Channel.FEParamGetTiposCbte(Auth);
        }
        
        public ConceptoTipoResponse FEParamGetTiposConcepto(FEAuthRequest Auth) {
            return base.Channel.FEParamGetTiposConcepto(Auth);
        }
        
        public DocTipoResponse FEParamGetTiposDoc(FEAuthRequest Auth) {
            return base.Channel.FEParamGetTiposDoc(Auth);
        }
        
        public IvaTipoResponse FEParamGetTiposIva(FEAuthRequest Auth) {
            return base.Channel.FEParamGetTiposIva(Auth);
        }
        
        public OpcionalTipoResponse FEParamGetTiposOpcional(FEAuthRequest Auth) {
            return base.Channel.FEParamGetTiposOpcional(Auth);
        }
        
        public FEPaisResponse FEParamGetTiposPaises(FEAuthRequest Auth) {
            return base.Channel.FEParamGetTiposPaises(Auth);
        }
        
        public FETributoResponse FEParamGetTiposTributos(FEAuthRequest Auth) {
            return base.Channel.FEParamGetTiposTributos(Auth);
        }
        
        public FEPtoVentaResponse FEParamGetPtosVenta(FEAuthRequest Auth) {
            return base.Channel.FEParamGetPtosVenta(Auth);
        }
    }
}
