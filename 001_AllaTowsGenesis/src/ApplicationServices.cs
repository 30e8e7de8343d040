using System;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Microsoft.VisualBasic.CompilerServices;

namespace AllaTo.wsGenesis {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ApplicationServicesBinding", Namespace="https://ssl.timbraxml.com//ws/")]
    public class ApplicationServices : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback timbrarCFDIOperationCompleted;
        
        private System.Threading.SendOrPostCallback timbrarCFDITxtOperationCompleted;
        
        private System.Threading.SendOrPostCallback timbrarCFDICadenaOperationCompleted;
        
        private System.Threading.SendOrPostCallback recuperaCFDIOperationCompleted;
        
        private System.Threading.SendOrPostCallback generaPDFOperationCompleted;
        
        private System.Threading.SendOrPostCallback cancelarUUIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback cancelarComprobanteNoUUIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback validaCancelacionSATOperationCompleted;
        
        private System.Threading.SendOrPostCallback altaCuentaCorporativoOperationCompleted;
        
        private System.Threading.SendOrPostCallback altaUsuarioCuentaOperationCompleted;
        
        private System.Threading.SendOrPostCallback recuperaStatusCancelacionOperationCompleted;
        
        private System.Threading.SendOrPostCallback obtenerComprobantesOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private timbrarCFDICompletedEventHandler timbrarCFDICompletedEvent;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private timbrarCFDITxtCompletedEventHandler timbrarCFDITxtCompletedEvent;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private timbrarCFDICadenaCompletedEventHandler timbrarCFDICadenaCompletedEvent;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private recuperaCFDICompletedEventHandler recuperaCFDICompletedEvent;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private generaPDFCompletedEventHandler generaPDFCompletedEvent;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private cancelarUUIDCompletedEventHandler cancelarUUIDCompletedEvent;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private cancelarComprobanteNoUUIDCompletedEventHandler cancelarComprobanteNoUUIDCompletedEvent;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private validaCancelacionSATCompletedEventHandler validaCancelacionSATCompletedEvent;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private altaCuentaCorporativoCompletedEventHandler altaCuentaCorporativoCompletedEvent;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private altaUsuarioCuentaCompletedEventHandler altaUsuarioCuentaCompletedEvent;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private recuperaStatusCancelacionCompletedEventHandler recuperaStatusCancelacionCompletedEvent;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private obtenerComprobantesCompletedEventHandler obtenerComprobantesCompletedEvent;
        
        /// <remarks/>
        public ApplicationServices() {
            this.Url = global::AllaTo.My.MySettings.Default.AllaTo_wsGenesis_ApplicationServices;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event timbrarCFDICompletedEventHandler timbrarCFDICompleted {
            add { this.timbrarCFDICompletedEvent += value; }
            remove { this.timbrarCFDICompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event timbrarCFDITxtCompletedEventHandler timbrarCFDITxtCompleted {
            add { this.timbrarCFDITxtCompletedEvent += value; }
            remove { this.timbrarCFDITxtCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event timbrarCFDICadenaCompletedEventHandler timbrarCFDICadenaCompleted {
            add { this.timbrarCFDICadenaCompletedEvent += value; }
            remove { this.timbrarCFDICadenaCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event recuperaCFDICompletedEventHandler recuperaCFDICompleted {
            add { this.recuperaCFDICompletedEvent += value; }
            remove { this.recuperaCFDICompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event generaPDFCompletedEventHandler generaPDFCompleted {
            add { this.generaPDFCompletedEvent += value; }
            remove { this.generaPDFCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event cancelarUUIDCompletedEventHandler cancelarUUIDCompleted {
            add { this.cancelarUUIDCompletedEvent += value; }
            remove { this.cancelarUUIDCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event cancelarComprobanteNoUUIDCompletedEventHandler cancelarComprobanteNoUUIDCompleted {
            add { this.cancelarComprobanteNoUUIDCompletedEvent += value; }
            remove { this.cancelarComprobanteNoUUIDCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event validaCancelacionSATCompletedEventHandler validaCancelacionSATCompleted {
            add { this.validaCancelacionSATCompletedEvent += value; }
            remove { this.validaCancelacionSATCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event altaCuentaCorporativoCompletedEventHandler altaCuentaCorporativoCompleted {
            add { this.altaCuentaCorporativoCompletedEvent += value; }
            remove { this.altaCuentaCorporativoCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event altaUsuarioCuentaCompletedEventHandler altaUsuarioCuentaCompleted {
            add { this.altaUsuarioCuentaCompletedEvent += value; }
            remove { this.altaUsuarioCuentaCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event recuperaStatusCancelacionCompletedEventHandler recuperaStatusCancelacionCompleted {
            add { this.recuperaStatusCancelacionCompletedEvent += value; }
            remove { this.recuperaStatusCancelacionCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event obtenerComprobantesCompletedEventHandler obtenerComprobantesCompleted {
            add { this.obtenerComprobantesCompletedEvent += value; }
            remove { this.obtenerComprobantesCompletedEvent -= value; }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://ssl.timbraxml.com/ws/emision/certificarComprobante33.php/timbrarC" +
            "FDI", RequestNamespace="https://ssl.timbraxml.com//ws/", ResponseNamespace="https://ssl.timbraxml.com//ws/")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string timbrarCFDI(string user, string pswd, string comprobanteB64, string pdf) {
            object[] results = this.Invoke("timbrarCFDI", new object[] {
                        user,
                        pswd,
                        comprobanteB64,
                        pdf});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void timbrarCFDIAsync(string user, string pswd, string comprobanteB64, string pdf) {
            this.timbrarCFDIAsync(user, pswd, comprobanteB64, pdf, null);
        }
        
        /// <remarks/>
        public void timbrarCFDIAsync(string user, string pswd, string comprobanteB64, string pdf, object userState) {
            if ((this.timbrarCFDIOperationCompleted == null)) {
                this.timbrarCFDIOperationCompleted = new System.Threading.SendOrPostCallback(this.OntimbrarCFDIOperationCompleted);
            }
            this.InvokeAsync("timbrarCFDI", new object[] {
                        user,
                        pswd,
                        comprobanteB64,
                        pdf}, this.timbrarCFDIOperationCompleted, userState);
        }
        
        private void OntimbrarCFDIOperationCompleted(object arg) {
            if ((this.timbrarCFDICompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                timbrarCFDICompletedEventHandler temp = timbrarCFDICompletedEvent;
                if (temp != null) {
                    temp(this, new timbrarCFDICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://ssl.timbraxml.com/ws/emision/certificarComprobante33.php/timbrarC" +
            "FDITxt", RequestNamespace="https://ssl.timbraxml.com//ws/", ResponseNamespace="https://ssl.timbraxml.com//ws/")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string timbrarCFDITxt(string user, string pswd, string comprobanteB64, string pdf) {
            object[] results = this.Invoke("timbrarCFDITxt", new object[] {
                        user,
                        pswd,
                        comprobanteB64,
                        pdf});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void timbrarCFDITxtAsync(string user, string pswd, string comprobanteB64, string pdf) {
            this.timbrarCFDITxtAsync(user, pswd, comprobanteB64, pdf, null);
        }
        
        /// <remarks/>
        public void timbrarCFDITxtAsync(string user, string pswd, string comprobanteB64, string pdf, object userState) {
            if ((this.timbrarCFDITxtOperationCompleted == null)) {
                this.timbrarCFDITxtOperationCompleted = new System.Threading.SendOrPostCallback(this.OntimbrarCFDITxtOperationCompleted);
            }
            this.InvokeAsync("timbrarCFDITxt", new object[] {
                        user,
                        pswd,
                        comprobanteB64,
                        pdf}, this.timbrarCFDITxtOperationCompleted, userState);
        }
        
        private void OntimbrarCFDITxtOperationCompleted(object arg) {
            if ((this.timbrarCFDITxtCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                timbrarCFDITxtCompletedEventHandler temp = timbrarCFDITxtCompletedEvent;
                if (temp != null) {
                    temp(this, new timbrarCFDITxtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://ssl.timbraxml.com/ws/emision/certificarComprobante33.php/timbrarC" +
            "FDICadena", RequestNamespace="https://ssl.timbraxml.com//ws/", ResponseNamespace="https://ssl.timbraxml.com//ws/")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string timbrarCFDICadena(string user, string pswd, string comprobanteB64, string pdf) {
            object[] results = this.Invoke("timbrarCFDICadena", new object[] {
                        user,
                        pswd,
                        comprobanteB64,
                        pdf});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void timbrarCFDICadenaAsync(string user, string pswd, string comprobanteB64, string pdf) {
            this.timbrarCFDICadenaAsync(user, pswd, comprobanteB64, pdf, null);
        }
        
        /// <remarks/>
        public void timbrarCFDICadenaAsync(string user, string pswd, string comprobanteB64, string pdf, object userState) {
            if ((this.timbrarCFDICadenaOperationCompleted == null)) {
                this.timbrarCFDICadenaOperationCompleted = new System.Threading.SendOrPostCallback(this.OntimbrarCFDICadenaOperationCompleted);
            }
            this.InvokeAsync("timbrarCFDICadena", new object[] {
                        user,
                        pswd,
                        comprobanteB64,
                        pdf}, this.timbrarCFDICadenaOperationCompleted, userState);
        }
        
        private void OntimbrarCFDICadenaOperationCompleted(object arg) {
            if ((this.timbrarCFDICadenaCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                timbrarCFDICadenaCompletedEventHandler temp = timbrarCFDICadenaCompletedEvent;
                if (temp != null) {
                    temp(this, new timbrarCFDICadenaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://ssl.timbraxml.com/ws/emision/certificarComprobante33.php/recuperaC" +
            "FDI", RequestNamespace="https://ssl.timbraxml.com//ws/", ResponseNamespace="https://ssl.timbraxml.com//ws/")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string recuperaCFDI(string user, string pswd, string emisor, string serie, string folio, string pdf) {
            object[] results = this.Invoke("recuperaCFDI", new object[] {
                        user,
                        pswd,
                        emisor,
                        serie,
                        folio,
                        pdf});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void recuperaCFDIAsync(string user, string pswd, string emisor, string serie, string folio, string pdf) {
            this.recuperaCFDIAsync(user, pswd, emisor, serie, folio, pdf, null);
        }
        
        /// <remarks/>
        public void recuperaCFDIAsync(string user, string pswd, string emisor, string serie, string folio, string pdf, object userState) {
            if ((this.recuperaCFDIOperationCompleted == null)) {
                this.recuperaCFDIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrecuperaCFDIOperationCompleted);
            }
            this.InvokeAsync("recuperaCFDI", new object[] {
                        user,
                        pswd,
                        emisor,
                        serie,
                        folio,
                        pdf}, this.recuperaCFDIOperationCompleted, userState);
        }
        
        private void OnrecuperaCFDIOperationCompleted(object arg) {
            if ((this.recuperaCFDICompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                recuperaCFDICompletedEventHandler temp = recuperaCFDICompletedEvent;
                if (temp != null) {
                    temp(this, new recuperaCFDICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://ssl.timbraxml.com/ws/emision/certificarComprobante33.php/generaPDF", RequestNamespace="https://ssl.timbraxml.com//ws/", ResponseNamespace="https://ssl.timbraxml.com//ws/")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string generaPDF(string user, string pswd, string comprobanteB64) {
            object[] results = this.Invoke("generaPDF", new object[] {
                        user,
                        pswd,
                        comprobanteB64});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void generaPDFAsync(string user, string pswd, string comprobanteB64) {
            this.generaPDFAsync(user, pswd, comprobanteB64, null);
        }
        
        /// <remarks/>
        public void generaPDFAsync(string user, string pswd, string comprobanteB64, object userState) {
            if ((this.generaPDFOperationCompleted == null)) {
                this.generaPDFOperationCompleted = new System.Threading.SendOrPostCallback(this.OngeneraPDFOperationCompleted);
            }
            this.InvokeAsync("generaPDF", new object[] {
                        user,
                        pswd,
                        comprobanteB64}, this.generaPDFOperationCompleted, userState);
        }
        
        private void OngeneraPDFOperationCompleted(object arg) {
            if ((this.generaPDFCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                generaPDFCompletedEventHandler temp = generaPDFCompletedEvent;
                if (temp != null) {
                    temp(this, new generaPDFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://ssl.timbraxml.com/ws/emision/certificarComprobante33.php/cancelarUU" +
            "ID", RequestNamespace="https://ssl.timbraxml.com//ws/", ResponseNamespace="https://ssl.timbraxml.com//ws/")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string cancelarUUID(string user, string pswd, string UUID, string motivo, string UUIDSustitucion) {
            object[] results = this.Invoke("cancelarUUID", new object[] {
                        user,
                        pswd,
                        UUID,
                        motivo,
                        UUIDSustitucion});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void cancelarUUIDAsync(string user, string pswd, string UUID, string motivo, string UUIDSustitucion) {
            this.cancelarUUIDAsync(user, pswd, UUID, motivo, UUIDSustitucion, null);
        }
        
        /// <remarks/>
        public void cancelarUUIDAsync(string user, string pswd, string UUID, string motivo, string UUIDSustitucion, object userState) {
            if ((this.cancelarUUIDOperationCompleted == null)) {
                this.cancelarUUIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OncancelarUUIDOperationCompleted);
            }
            this.InvokeAsync("cancelarUUID", new object[] {
                        user,
                        pswd,
                        UUID,
                        motivo,
                        UUIDSustitucion}, this.cancelarUUIDOperationCompleted, userState);
        }
        
        private void OncancelarUUIDOperationCompleted(object arg) {
            if ((this.cancelarUUIDCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                cancelarUUIDCompletedEventHandler temp = cancelarUUIDCompletedEvent;
                if (temp != null) {
                    temp(this, new cancelarUUIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://ssl.timbraxml.com/ws/emision/certificarComprobante33.php/cancelarCo" +
            "mprobanteNoUUID", RequestNamespace="https://ssl.timbraxml.com//ws/", ResponseNamespace="https://ssl.timbraxml.com//ws/")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string cancelarComprobanteNoUUID(string user, string pswd, string rfc, string serie, string folio, string motivo, string UUIDSustitucion) {
            object[] results = this.Invoke("cancelarComprobanteNoUUID", new object[] {
                        user,
                        pswd,
                        rfc,
                        serie,
                        folio,
                        motivo,
                        UUIDSustitucion});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void cancelarComprobanteNoUUIDAsync(string user, string pswd, string rfc, string serie, string folio, string motivo, string UUIDSustitucion) {
            this.cancelarComprobanteNoUUIDAsync(user, pswd, rfc, serie, folio, motivo, UUIDSustitucion, null);
        }
        
        /// <remarks/>
        public void cancelarComprobanteNoUUIDAsync(string user, string pswd, string rfc, string serie, string folio, string motivo, string UUIDSustitucion, object userState) {
            if ((this.cancelarComprobanteNoUUIDOperationCompleted == null)) {
                this.cancelarComprobanteNoUUIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OncancelarComprobanteNoUUIDOperationCompleted);
            }
            this.InvokeAsync("cancelarComprobanteNoUUID", new object[] {
                        user,
                        pswd,
                        rfc,
                        serie,
                        folio,
                        motivo,
                        UUIDSustitucion}, this.cancelarComprobanteNoUUIDOperationCompleted, userState);
        }
        
        private void OncancelarComprobanteNoUUIDOperationCompleted(object arg) {
            if ((this.cancelarComprobanteNoUUIDCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                cancelarComprobanteNoUUIDCompletedEventHandler temp = cancelarComprobanteNoUUIDCompletedEvent;
                if (temp != null) {
                    temp(this, new cancelarComprobanteNoUUIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://ssl.timbraxml.com/ws/emision/certificarComprobante33.php/validaCanc" +
            "elacionSAT", RequestNamespace="https://ssl.timbraxml.com//ws/", ResponseNamespace="https://ssl.timbraxml.com//ws/")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string validaCancelacionSAT(string user, string pswd, string uuid, string rfc_emisor, string rfc_receptor) {
            object[] results = this.Invoke("validaCancelacionSAT", new object[] {
                        user,
                        pswd,
                        uuid,
                        rfc_emisor,
                        rfc_receptor});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void validaCancelacionSATAsync(string user, string pswd, string uuid, string rfc_emisor, string rfc_receptor) {
            this.validaCancelacionSATAsync(user, pswd, uuid, rfc_emisor, rfc_receptor, null);
        }
        
        /// <remarks/>
        public void validaCancelacionSATAsync(string user, string pswd, string uuid, string rfc_emisor, string rfc_receptor, object userState) {
            if ((this.validaCancelacionSATOperationCompleted == null)) {
                this.validaCancelacionSATOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvalidaCancelacionSATOperationCompleted);
            }
            this.InvokeAsync("validaCancelacionSAT", new object[] {
                        user,
                        pswd,
                        uuid,
                        rfc_emisor,
                        rfc_receptor}, this.validaCancelacionSATOperationCompleted, userState);
        }
        
        private void OnvalidaCancelacionSATOperationCompleted(object arg) {
            if ((this.validaCancelacionSATCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                validaCancelacionSATCompletedEventHandler temp = validaCancelacionSATCompletedEvent;
                if (temp != null) {
                    temp(this, new validaCancelacionSATCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://ssl.timbraxml.com/ws/emision/certificarComprobante33.php/altaCuent" +
            "aCorporativo", RequestNamespace="https://ssl.timbraxml.com//ws/", ResponseNamespace="https://ssl.timbraxml.com//ws/")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string altaCuentaCorporativo(string user, string pswd, cuentaData datosCuenta) {
            object[] results = this.Invoke("altaCuentaCorporativo", new object[] {
                        user,
                        pswd,
                        datosCuenta});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void altaCuentaCorporativoAsync(string user, string pswd, cuentaData datosCuenta) {
            this.altaCuentaCorporativoAsync(user, pswd, datosCuenta, null);
        }
        
        /// <remarks/>
        public void altaCuentaCorporativoAsync(string user, string pswd, cuentaData datosCuenta, object userState) {
            if ((this.altaCuentaCorporativoOperationCompleted == null)) {
                this.altaCuentaCorporativoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaltaCuentaCorporativoOperationCompleted);
            }
            this.InvokeAsync("altaCuentaCorporativo", new object[] {
                        user,
                        pswd,
                        datosCuenta}, this.altaCuentaCorporativoOperationCompleted, userState);
        }
        
        private void OnaltaCuentaCorporativoOperationCompleted(object arg) {
            if ((this.altaCuentaCorporativoCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                altaCuentaCorporativoCompletedEventHandler temp = altaCuentaCorporativoCompletedEvent;
                if (temp != null) {
                    temp(this, new altaCuentaCorporativoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://ssl.timbraxml.com/ws/emision/certificarComprobante33.php/altaUsuar" +
            "ioCuenta", RequestNamespace="https://ssl.timbraxml.com//ws/", ResponseNamespace="https://ssl.timbraxml.com//ws/")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string altaUsuarioCuenta(string user, string pswd, usuarioData datos_cuenta) {
            object[] results = this.Invoke("altaUsuarioCuenta", new object[] {
                        user,
                        pswd,
                        datos_cuenta});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void altaUsuarioCuentaAsync(string user, string pswd, usuarioData datos_cuenta) {
            this.altaUsuarioCuentaAsync(user, pswd, datos_cuenta, null);
        }
        
        /// <remarks/>
        public void altaUsuarioCuentaAsync(string user, string pswd, usuarioData datos_cuenta, object userState) {
            if ((this.altaUsuarioCuentaOperationCompleted == null)) {
                this.altaUsuarioCuentaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaltaUsuarioCuentaOperationCompleted);
            }
            this.InvokeAsync("altaUsuarioCuenta", new object[] {
                        user,
                        pswd,
                        datos_cuenta}, this.altaUsuarioCuentaOperationCompleted, userState);
        }
        
        private void OnaltaUsuarioCuentaOperationCompleted(object arg) {
            if ((this.altaUsuarioCuentaCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                altaUsuarioCuentaCompletedEventHandler temp = altaUsuarioCuentaCompletedEvent;
                if (temp != null) {
                    temp(this, new altaUsuarioCuentaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://ssl.timbraxml.com/ws/emision/certificarComprobante33.php/recuperaS" +
            "tatusCancelacion", RequestNamespace="https://ssl.timbraxml.com//ws/", ResponseNamespace="https://ssl.timbraxml.com//ws/")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string recuperaStatusCancelacion(string user, string pswd, string UUID) {
            object[] results = this.Invoke("recuperaStatusCancelacion", new object[] {
                        user,
                        pswd,
                        UUID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void recuperaStatusCancelacionAsync(string user, string pswd, string UUID) {
            this.recuperaStatusCancelacionAsync(user, pswd, UUID, null);
        }
        
        /// <remarks/>
        public void recuperaStatusCancelacionAsync(string user, string pswd, string UUID, object userState) {
            if ((this.recuperaStatusCancelacionOperationCompleted == null)) {
                this.recuperaStatusCancelacionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrecuperaStatusCancelacionOperationCompleted);
            }
            this.InvokeAsync("recuperaStatusCancelacion", new object[] {
                        user,
                        pswd,
                        UUID}, this.recuperaStatusCancelacionOperationCompleted, userState);
        }
        
        private void OnrecuperaStatusCancelacionOperationCompleted(object arg) {
            if ((this.recuperaStatusCancelacionCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                recuperaStatusCancelacionCompletedEventHandler temp = recuperaStatusCancelacionCompletedEvent;
                if (temp != null) {
                    temp(this, new recuperaStatusCancelacionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://ssl.timbraxml.com/ws/emision/certificarComprobante33.php/obtenerCompr" +
            "obantes", RequestNamespace="https://ssl.timbraxml.com//ws/", ResponseNamespace="https://ssl.timbraxml.com//ws/")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string obtenerComprobantes(string user, string pswd, string emisor, string fecha, string serie) {
            object[] results = this.Invoke("obtenerComprobantes", new object[] {
                        user,
                        pswd,
                        emisor,
                        fecha,
                        serie});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void obtenerComprobantesAsync(string user, string pswd, string emisor, string fecha, string serie) {
            this.obtenerComprobantesAsync(user, pswd, emisor, fecha, serie, null);
        }
        
        /// <remarks/>
        public void obtenerComprobantesAsync(string user, string pswd, string emisor, string fecha, string serie, object userState) {
            if ((this.obtenerComprobantesOperationCompleted == null)) {
                this.obtenerComprobantesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnobtenerComprobantesOperationCompleted);
            }
            this.InvokeAsync("obtenerComprobantes", new object[] {
                        user,
                        pswd,
                        emisor,
                        fecha,
                        serie}, this.obtenerComprobantesOperationCompleted, userState);
        }
        
        private void OnobtenerComprobantesOperationCompleted(object arg) {
            if ((this.obtenerComprobantesCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                obtenerComprobantesCompletedEventHandler temp = obtenerComprobantesCompletedEvent;
                if (temp != null) {
                    temp(this, new obtenerComprobantesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
