// Proxy SOAP (estilo wsdl.exe) del servicio "PeruService" del proveedor: document/literal, acciones http://tempuri.org/IService/<Operacion>.
// La URL es la configuracion ConectorBase21_PeruService_Service (Properties.Settings).
namespace ConectorBase21 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IService", Namespace="http://tempuri.org/")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Service() {
            this.Url = global::ConectorBase21.Properties.Settings.Default.ConectorBase21_PeruService_Service;
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IService/ComunicacionBaja", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Respuesta ComunicacionBaja(string ruc, string usuario, string clave, string documento, string motivo) {
            object[] results = this.Invoke("ComunicacionBaja", new object[] {ruc, usuario, clave, documento, motivo});
            return ((Respuesta)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IService/DescargaArchivo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Respuesta DescargaArchivo(string usuario, string clave, string documento, string tipoArchivo) {
            object[] results = this.Invoke("DescargaArchivo", new object[] {usuario, clave, documento, tipoArchivo});
            return ((Respuesta)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IService/Enviar", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RespuestaEnviar Enviar(string ruc, string usuario, string clave, DocumentoElectronico documentoElectronico) {
            object[] results = this.Invoke("Enviar", new object[] {ruc, usuario, clave, documentoElectronico});
            return ((RespuestaEnviar)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IService/EstatusDocumento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Respuesta EstatusDocumento(string usuario, string clave, string documento) {
            object[] results = this.Invoke("EstatusDocumento", new object[] {usuario, clave, documento});
            return ((Respuesta)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IService/FoliosRestantes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Respuesta FoliosRestantes(string ruc, string usuario, string clave) {
            object[] results = this.Invoke("FoliosRestantes", new object[] {ruc, usuario, clave});
            return ((Respuesta)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IService/ResumenDiario", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Respuesta ResumenDiario(string ruc, string usuario, string clave, string fechaEmision, string fechaReferencia) {
            object[] results = this.Invoke("ResumenDiario", new object[] {ruc, usuario, clave, fechaEmision, fechaReferencia});
            return ((Respuesta)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IService/RetencionPercepcion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public RespuestaComprobantes RetencionPercepcion(string ruc, string usuario, string clave, [XmlElementAttribute(DataType="base64Binary")] byte[] layout) {
            object[] results = this.Invoke("RetencionPercepcion", new object[] {ruc, usuario, clave, layout});
            return ((RespuestaComprobantes)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IService/Reversion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Respuesta Reversion(string ruc, string usuario, string clave, string documento, string motivo) {
            object[] results = this.Invoke("Reversion", new object[] {ruc, usuario, clave, documento, motivo});
            return ((Respuesta)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IService/ValidaAcceso", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void ValidaAcceso(string ruc, string usuario, string clave, out bool ValidaAccesoResult, [XmlIgnoreAttribute()] out bool ValidaAccesoResultSpecified) {
            object[] results = this.Invoke("ValidaAcceso", new object[] {ruc, usuario, clave});
            ValidaAccesoResult = ((bool)(results[0]));
            ValidaAccesoResultSpecified = ((bool)(results[1]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public partial class CargarCertificadoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CargarCertificadoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Respuesta Result { get { this.RaiseExceptionIfNecessary(); return ((Respuesta)(this.results[0])); } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public partial class ComunicacionBajaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ComunicacionBajaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Respuesta Result { get { this.RaiseExceptionIfNecessary(); return ((Respuesta)(this.results[0])); } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public partial class DescargaArchivoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DescargaArchivoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Respuesta Result { get { this.RaiseExceptionIfNecessary(); return ((Respuesta)(this.results[0])); } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public partial class EnviarCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal EnviarCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public RespuestaEnviar Result { get { this.RaiseExceptionIfNecessary(); return ((RespuestaEnviar)(this.results[0])); } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public partial class EstatusDocumentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal EstatusDocumentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Respuesta Result { get { this.RaiseExceptionIfNecessary(); return ((Respuesta)(this.results[0])); } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public partial class FoliosRestantesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal FoliosRestantesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Respuesta Result { get { this.RaiseExceptionIfNecessary(); return ((Respuesta)(this.results[0])); } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public partial class GuiasRemisionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GuiasRemisionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public RespuestaGuiaRemision Result { get { this.RaiseExceptionIfNecessary(); return ((RespuestaGuiaRemision)(this.results[0])); } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public partial class ResumenDiarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ResumenDiarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Respuesta Result { get { this.RaiseExceptionIfNecessary(); return ((Respuesta)(this.results[0])); } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public partial class RetencionPercepcionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal RetencionPercepcionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public RespuestaComprobantes Result { get { this.RaiseExceptionIfNecessary(); return ((RespuestaComprobantes)(this.results[0])); } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public partial class ReversionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ReversionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Respuesta Result { get { this.RaiseExceptionIfNecessary(); return ((Respuesta)(this.results[0])); } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public partial class ValidaAccesoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ValidaAccesoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool ValidaAccesoResult { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
        public bool ValidaAccesoResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
}
