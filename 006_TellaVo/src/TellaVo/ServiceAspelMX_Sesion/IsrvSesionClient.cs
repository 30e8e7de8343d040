namespace TellaVo.ServiceAspelMX_Sesion {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class IsrvSesionClient : System.ServiceModel.ClientBase<TellaVo.ServiceAspelMX_Sesion.IsrvSesion>, TellaVo.ServiceAspelMX_Sesion.IsrvSesion {
        
        public IsrvSesionClient() {
        }
        
        public IsrvSesionClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IsrvSesionClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IsrvSesionClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IsrvSesionClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioResponse TellaVo.ServiceAspelMX_Sesion.IsrvSesion.ValidaUsuario(TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioRequest request) {
            return base.Channel.ValidaUsuario(request);
        }
        
        public string ValidaUsuario(string Usuario, string Password) {
            TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioRequest inValue = new TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioRequest();
            inValue.Usuario = Usuario;
            inValue.Password = Password;
            TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioResponse retVal = ((TellaVo.ServiceAspelMX_Sesion.IsrvSesion)(this)).ValidaUsuario(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioResponse> TellaVo.ServiceAspelMX_Sesion.IsrvSesion.ValidaUsuarioAsync(TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioRequest request) {
            return base.Channel.ValidaUsuarioAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioXMLResponse TellaVo.ServiceAspelMX_Sesion.IsrvSesion.ValidaUsuarioXML(TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioXMLRequest request) {
            return base.Channel.ValidaUsuarioXML(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioXMLResponse> TellaVo.ServiceAspelMX_Sesion.IsrvSesion.ValidaUsuarioXMLAsync(TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioXMLRequest request) {
            return base.Channel.ValidaUsuarioXMLAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceAspelMX_Sesion.VerificaSesionResponse TellaVo.ServiceAspelMX_Sesion.IsrvSesion.VerificaSesion(TellaVo.ServiceAspelMX_Sesion.VerificaSesionRequest request) {
            return base.Channel.VerificaSesion(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sesion.VerificaSesionResponse> TellaVo.ServiceAspelMX_Sesion.IsrvSesion.VerificaSesionAsync(TellaVo.ServiceAspelMX_Sesion.VerificaSesionRequest request) {
            return base.Channel.VerificaSesionAsync(request);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidaUsuario", WrapperNamespace="urn:srvSesion-IsrvSesion", IsWrapped=true)]
    public partial class ValidaUsuarioRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string Password;
        
        public ValidaUsuarioRequest() {
        }
        
        public ValidaUsuarioRequest(string Usuario, string Password) {
            this.Usuario = Usuario;
            this.Password = Password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidaUsuarioResponse", WrapperNamespace="urn:srvSesion-IsrvSesion", IsWrapped=true)]
    public partial class ValidaUsuarioResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public ValidaUsuarioResponse() {
        }
        
        public ValidaUsuarioResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidaUsuarioXML", WrapperNamespace="urn:srvSesion-IsrvSesion", IsWrapped=true)]
    public partial class ValidaUsuarioXMLRequest {
        
        public ValidaUsuarioXMLRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidaUsuarioXMLResponse", WrapperNamespace="urn:srvSesion-IsrvSesion", IsWrapped=true)]
    public partial class ValidaUsuarioXMLResponse {
        
        public ValidaUsuarioXMLResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VerificaSesion", WrapperNamespace="urn:srvSesion-IsrvSesion", IsWrapped=true)]
    public partial class VerificaSesionRequest {
        
        public VerificaSesionRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VerificaSesionResponse", WrapperNamespace="urn:srvSesion-IsrvSesion", IsWrapped=true)]
    public partial class VerificaSesionResponse {
        
        public VerificaSesionResponse() {
        }
    }
}
