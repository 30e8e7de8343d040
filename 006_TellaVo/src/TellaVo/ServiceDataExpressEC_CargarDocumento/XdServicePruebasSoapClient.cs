namespace TellaVo.ServiceDataExpressEC_CargarDocumento {
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class XdServicePruebasSoapClient : System.ServiceModel.ClientBase<TellaVo.ServiceDataExpressEC_CargarDocumento.XdServicePruebasSoap>, TellaVo.ServiceDataExpressEC_CargarDocumento.XdServicePruebasSoap {
        
        public XdServicePruebasSoapClient() {
        }
        
        public XdServicePruebasSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public XdServicePruebasSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public XdServicePruebasSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public XdServicePruebasSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoXMLResponse TellaVo.ServiceDataExpressEC_CargarDocumento.XdServicePruebasSoap.recibeInfoXML(TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoXMLRequest request) {
            return base.Channel.recibeInfoXML(request);
        }
        
        public System.Xml.Linq.XElement recibeInfoXML(string xml, string ruc) {
            TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoXMLRequest inValue = new TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoXMLRequest();
            inValue.Body = new TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoXMLRequestBody();
            inValue.Body.xml = xml;
            inValue.Body.ruc = ruc;
            TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoXMLResponse retVal = ((TellaVo.ServiceDataExpressEC_CargarDocumento.XdServicePruebasSoap)(this)).recibeInfoXML(inValue);
            return retVal.Body.recibeInfoXMLResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoResponse TellaVo.ServiceDataExpressEC_CargarDocumento.XdServicePruebasSoap.recibeInfo(TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoRequest request) {
            return base.Channel.recibeInfo(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoTXTResponse TellaVo.ServiceDataExpressEC_CargarDocumento.XdServicePruebasSoap.recibeInfoTXT(TellaVo.ServiceDataExpressEC_CargarDocumento.recibeInfoTXTRequest request) {
            return base.Channel.recibeInfoTXT(request);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class recibeInfoXMLRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="recibeInfoXML", Namespace="http://tempuri.org/", Order=0)]
        public recibeInfoXMLRequestBody Body;
        
        public recibeInfoXMLRequest() {
        }
        
        public recibeInfoXMLRequest(recibeInfoXMLRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class recibeInfoXMLRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string xml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ruc;
        
        public recibeInfoXMLRequestBody() {
        }
        
        public recibeInfoXMLRequestBody(string xml, string ruc) {
            this.xml = xml;
            this.ruc = ruc;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class recibeInfoXMLResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="recibeInfoXMLResponse", Namespace="http://tempuri.org/", Order=0)]
        public recibeInfoXMLResponseBody Body;
        
        public recibeInfoXMLResponse() {
        }
        
        public recibeInfoXMLResponse(recibeInfoXMLResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class recibeInfoXMLResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Xml.Linq.XElement recibeInfoXMLResult;
        
        public recibeInfoXMLResponseBody() {
        }
        
        public recibeInfoXMLResponseBody(System.Xml.Linq.XElement recibeInfoXMLResult) {
            this.recibeInfoXMLResult = recibeInfoXMLResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class recibeInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="recibeInfo", Namespace="http://tempuri.org/", Order=0)]
        public recibeInfoRequestBody Body;
        
        public recibeInfoRequest() {
        }
        
        public recibeInfoRequest(recibeInfoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class recibeInfoRequestBody {
        
        public recibeInfoRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class recibeInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="recibeInfoResponse", Namespace="http://tempuri.org/", Order=0)]
        public recibeInfoResponseBody Body;
        
        public recibeInfoResponse() {
        }
        
        public recibeInfoResponse(recibeInfoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class recibeInfoResponseBody {
        
        public recibeInfoResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class recibeInfoTXTRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="recibeInfoTXT", Namespace="http://tempuri.org/", Order=0)]
        public recibeInfoTXTRequestBody Body;
        
        public recibeInfoTXTRequest() {
        }
        
        public recibeInfoTXTRequest(recibeInfoTXTRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class recibeInfoTXTRequestBody {
        
        public recibeInfoTXTRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class recibeInfoTXTResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="recibeInfoTXTResponse", Namespace="http://tempuri.org/", Order=0)]
        public recibeInfoTXTResponseBody Body;
        
        public recibeInfoTXTResponse() {
        }
        
        public recibeInfoTXTResponse(recibeInfoTXTResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class recibeInfoTXTResponseBody {
        
        public recibeInfoTXTResponseBody() {
        }
    }
}
