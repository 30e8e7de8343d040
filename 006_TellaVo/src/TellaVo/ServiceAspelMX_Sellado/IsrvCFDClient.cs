namespace TellaVo.ServiceAspelMX_Sellado {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class IsrvCFDClient : System.ServiceModel.ClientBase<TellaVo.ServiceAspelMX_Sellado.IsrvCFD>, TellaVo.ServiceAspelMX_Sellado.IsrvCFD {
        
        public IsrvCFDClient() {
        }
        
        public IsrvCFDClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IsrvCFDClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IsrvCFDClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IsrvCFDClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAspelMX_Sellado.RecibeXmlResponse TellaVo.ServiceAspelMX_Sellado.IsrvCFD.RecibeXml(TellaVo.ServiceAspelMX_Sellado.RecibeXmlRequest request) {
            return base.Channel.RecibeXml(request);
        }
        
        public string RecibeXml(string Xml, string Parametros) {
            TellaVo.ServiceAspelMX_Sellado.RecibeXmlRequest inValue = new TellaVo.ServiceAspelMX_Sellado.RecibeXmlRequest();
            inValue.Xml = Xml;
            inValue.Parametros = Parametros;
            TellaVo.ServiceAspelMX_Sellado.RecibeXmlResponse retVal = ((TellaVo.ServiceAspelMX_Sellado.IsrvCFD)(this)).RecibeXml(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sellado.RecibeXmlResponse> TellaVo.ServiceAspelMX_Sellado.IsrvCFD.RecibeXmlAsync(TellaVo.ServiceAspelMX_Sellado.RecibeXmlRequest request) {
            return base.Channel.RecibeXmlAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAspelMX_Sellado.DevuelveTOSResponse TellaVo.ServiceAspelMX_Sellado.IsrvCFD.DevuelveTOS(TellaVo.ServiceAspelMX_Sellado.DevuelveTOSRequest request) {
            return base.Channel.DevuelveTOS(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sellado.DevuelveTOSResponse> TellaVo.ServiceAspelMX_Sellado.IsrvCFD.DevuelveTOSAsync(TellaVo.ServiceAspelMX_Sellado.DevuelveTOSRequest request) {
            return base.Channel.DevuelveTOSAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAspelMX_Sellado.FirmaContratoResponse TellaVo.ServiceAspelMX_Sellado.IsrvCFD.FirmaContrato(TellaVo.ServiceAspelMX_Sellado.FirmaContratoRequest request) {
            return base.Channel.FirmaContrato(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sellado.FirmaContratoResponse> TellaVo.ServiceAspelMX_Sellado.IsrvCFD.FirmaContratoAsync(TellaVo.ServiceAspelMX_Sellado.FirmaContratoRequest request) {
            return base.Channel.FirmaContratoAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAspelMX_Sellado.ObtenerInfoSWResponse TellaVo.ServiceAspelMX_Sellado.IsrvCFD.ObtenerInfoSW(TellaVo.ServiceAspelMX_Sellado.ObtenerInfoSWRequest request) {
            return base.Channel.ObtenerInfoSW(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sellado.ObtenerInfoSWResponse> TellaVo.ServiceAspelMX_Sellado.IsrvCFD.ObtenerInfoSWAsync(TellaVo.ServiceAspelMX_Sellado.ObtenerInfoSWRequest request) {
            return base.Channel.ObtenerInfoSWAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAspelMX_Sellado.ConsultaUUIDResponse TellaVo.ServiceAspelMX_Sellado.IsrvCFD.ConsultaUUID(TellaVo.ServiceAspelMX_Sellado.ConsultaUUIDRequest request) {
            return base.Channel.ConsultaUUID(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sellado.ConsultaUUIDResponse> TellaVo.ServiceAspelMX_Sellado.IsrvCFD.ConsultaUUIDAsync(TellaVo.ServiceAspelMX_Sellado.ConsultaUUIDRequest request) {
            return base.Channel.ConsultaUUIDAsync(request);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RecibeXml", WrapperNamespace="urn:srvCFD-IsrvCFD", IsWrapped=true)]
    public partial class RecibeXmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string Xml;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string Parametros;
        
        public RecibeXmlRequest() {
        }
        
        public RecibeXmlRequest(string Xml, string Parametros) {
            this.Xml = Xml;
            this.Parametros = Parametros;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RecibeXmlResponse", WrapperNamespace="urn:srvCFD-IsrvCFD", IsWrapped=true)]
    public partial class RecibeXmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public RecibeXmlResponse() {
        }
        
        public RecibeXmlResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DevuelveTOS", WrapperNamespace="urn:srvCFD-IsrvCFD", IsWrapped=true)]
    public partial class DevuelveTOSRequest {
        
        public DevuelveTOSRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DevuelveTOSResponse", WrapperNamespace="urn:srvCFD-IsrvCFD", IsWrapped=true)]
    public partial class DevuelveTOSResponse {
        
        public DevuelveTOSResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FirmaContrato", WrapperNamespace="urn:srvCFD-IsrvCFD", IsWrapped=true)]
    public partial class FirmaContratoRequest {
        
        public FirmaContratoRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FirmaContratoResponse", WrapperNamespace="urn:srvCFD-IsrvCFD", IsWrapped=true)]
    public partial class FirmaContratoResponse {
        
        public FirmaContratoResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ObtenerInfoSW", WrapperNamespace="urn:srvCFD-IsrvCFD", IsWrapped=true)]
    public partial class ObtenerInfoSWRequest {
        
        public ObtenerInfoSWRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ObtenerInfoSWResponse", WrapperNamespace="urn:srvCFD-IsrvCFD", IsWrapped=true)]
    public partial class ObtenerInfoSWResponse {
        
        public ObtenerInfoSWResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultaUUID", WrapperNamespace="urn:srvCFD-IsrvCFD", IsWrapped=true)]
    public partial class ConsultaUUIDRequest {
        
        public ConsultaUUIDRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConsultaUUIDResponse", WrapperNamespace="urn:srvCFD-IsrvCFD", IsWrapped=true)]
    public partial class ConsultaUUIDResponse {
        
        public ConsultaUUIDResponse() {
        }
    }
}
