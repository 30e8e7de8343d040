namespace TellaVo.ServiceDataExpressEC_EstadoDocumento {
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class wsValidarSoapClient : System.ServiceModel.ClientBase<TellaVo.ServiceDataExpressEC_EstadoDocumento.wsValidarSoap>, TellaVo.ServiceDataExpressEC_EstadoDocumento.wsValidarSoap {
        
        public wsValidarSoapClient() {
        }
        
        public wsValidarSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public wsValidarSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public wsValidarSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public wsValidarSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpressEC_EstadoDocumento.validarComprobanteResponse TellaVo.ServiceDataExpressEC_EstadoDocumento.wsValidarSoap.validarComprobante(TellaVo.ServiceDataExpressEC_EstadoDocumento.validarComprobanteRequest request) {
            return base.Channel.validarComprobante(request);
        }
        
        public System.Xml.Linq.XElement validarComprobante(string claveAcceso, string ruc) {
            TellaVo.ServiceDataExpressEC_EstadoDocumento.validarComprobanteRequest inValue = new TellaVo.ServiceDataExpressEC_EstadoDocumento.validarComprobanteRequest();
            inValue.Body = new TellaVo.ServiceDataExpressEC_EstadoDocumento.validarComprobanteRequestBody();
            inValue.Body.claveAcceso = claveAcceso;
            inValue.Body.ruc = ruc;
            TellaVo.ServiceDataExpressEC_EstadoDocumento.validarComprobanteResponse retVal = ((TellaVo.ServiceDataExpressEC_EstadoDocumento.wsValidarSoap)(this)).validarComprobante(inValue);
            return retVal.Body.validarComprobanteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpressEC_EstadoDocumento.validarComprobanteSecuencialResponse TellaVo.ServiceDataExpressEC_EstadoDocumento.wsValidarSoap.validarComprobanteSecuencial(TellaVo.ServiceDataExpressEC_EstadoDocumento.validarComprobanteSecuencialRequest request) {
            return base.Channel.validarComprobanteSecuencial(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpressEC_EstadoDocumento.obtenerPDFResponse TellaVo.ServiceDataExpressEC_EstadoDocumento.wsValidarSoap.obtenerPDF(TellaVo.ServiceDataExpressEC_EstadoDocumento.obtenerPDFRequest request) {
            return base.Channel.obtenerPDF(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpressEC_EstadoDocumento.obtenerXMLResponse TellaVo.ServiceDataExpressEC_EstadoDocumento.wsValidarSoap.obtenerXML(TellaVo.ServiceDataExpressEC_EstadoDocumento.obtenerXMLRequest request) {
            return base.Channel.obtenerXML(request);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class validarComprobanteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="validarComprobante", Namespace="http://tempuri.org/", Order=0)]
        public validarComprobanteRequestBody Body;
        
        public validarComprobanteRequest() {
        }
        
        public validarComprobanteRequest(validarComprobanteRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class validarComprobanteRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string claveAcceso;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ruc;
        
        public validarComprobanteRequestBody() {
        }
        
        public validarComprobanteRequestBody(string claveAcceso, string ruc) {
            this.claveAcceso = claveAcceso;
            this.ruc = ruc;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class validarComprobanteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="validarComprobanteResponse", Namespace="http://tempuri.org/", Order=0)]
        public validarComprobanteResponseBody Body;
        
        public validarComprobanteResponse() {
        }
        
        public validarComprobanteResponse(validarComprobanteResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class validarComprobanteResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Xml.Linq.XElement validarComprobanteResult;
        
        public validarComprobanteResponseBody() {
        }
        
        public validarComprobanteResponseBody(System.Xml.Linq.XElement validarComprobanteResult) {
            this.validarComprobanteResult = validarComprobanteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class validarComprobanteSecuencialRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="validarComprobanteSecuencial", Namespace="http://tempuri.org/", Order=0)]
        public validarComprobanteSecuencialRequestBody Body;
        
        public validarComprobanteSecuencialRequest() {
        }
        
        public validarComprobanteSecuencialRequest(validarComprobanteSecuencialRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class validarComprobanteSecuencialRequestBody {
        
        public validarComprobanteSecuencialRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class validarComprobanteSecuencialResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="validarComprobanteSecuencialResponse", Namespace="http://tempuri.org/", Order=0)]
        public validarComprobanteSecuencialResponseBody Body;
        
        public validarComprobanteSecuencialResponse() {
        }
        
        public validarComprobanteSecuencialResponse(validarComprobanteSecuencialResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class validarComprobanteSecuencialResponseBody {
        
        public validarComprobanteSecuencialResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class obtenerPDFRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="obtenerPDF", Namespace="http://tempuri.org/", Order=0)]
        public obtenerPDFRequestBody Body;
        
        public obtenerPDFRequest() {
        }
        
        public obtenerPDFRequest(obtenerPDFRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class obtenerPDFRequestBody {
        
        public obtenerPDFRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class obtenerPDFResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="obtenerPDFResponse", Namespace="http://tempuri.org/", Order=0)]
        public obtenerPDFResponseBody Body;
        
        public obtenerPDFResponse() {
        }
        
        public obtenerPDFResponse(obtenerPDFResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class obtenerPDFResponseBody {
        
        public obtenerPDFResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class obtenerXMLRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="obtenerXML", Namespace="http://tempuri.org/", Order=0)]
        public obtenerXMLRequestBody Body;
        
        public obtenerXMLRequest() {
        }
        
        public obtenerXMLRequest(obtenerXMLRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class obtenerXMLRequestBody {
        
        public obtenerXMLRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class obtenerXMLResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="obtenerXMLResponse", Namespace="http://tempuri.org/", Order=0)]
        public obtenerXMLResponseBody Body;
        
        public obtenerXMLResponse() {
        }
        
        public obtenerXMLResponse(obtenerXMLResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class obtenerXMLResponseBody {
        
        public obtenerXMLResponseBody() {
        }
    }
}
