namespace RenriTo.FactureCommunication {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceWSFactureSoap", Namespace="http://facturacion.example/")]
    public partial class ServiceWSFacture : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ExecFacturacionElectronicaOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestOperationCompleted;
        
        private System.Threading.SendOrPostCallback Test2OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public ServiceWSFacture() {
            this.Url = Properties.Settings.Default.CLRFacturacionElectronica_FactureCommunication_ServiceWSFacture;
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
                            && ((this.useDefaultCredentialsSetExplicitly == false) 
                            && (this.IsLocalFileSystemWebService(value) == false))))) {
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
        public event ExecFacturacionElectronicaCompletedEventHandler ExecFacturacionElectronicaCompleted;
        
        /// <remarks/>
        public event TestCompletedEventHandler TestCompleted;
        
        /// <remarks/>
        public event Test2CompletedEventHandler Test2Completed;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://facturacion.example/ExecFacturacionElectronica", RequestNamespace="http://facturacion.example/", ResponseNamespace="http://facturacion.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SoapResponse ExecFacturacionElectronica(SoapRequest _Request) {
            this.Timeout = 300000;
            object[] results = this.Invoke("ExecFacturacionElectronica", new object[] {
                        _Request});

            return ((SoapResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ExecFacturacionElectronicaAsync(SoapRequest _Request) {
            this.ExecFacturacionElectronicaAsync(_Request, null);
        }
        
        /// <remarks/>
        public void ExecFacturacionElectronicaAsync(SoapRequest _Request, object userState) {
            if ((this.ExecFacturacionElectronicaOperationCompleted == null)) {
                this.ExecFacturacionElectronicaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecFacturacionElectronicaOperationCompleted);
            }
            this.InvokeAsync("ExecFacturacionElectronica", new object[] {
                        _Request}, this.ExecFacturacionElectronicaOperationCompleted, userState);
        }
        
        private void OnExecFacturacionElectronicaOperationCompleted(object arg) {
            if ((this.ExecFacturacionElectronicaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecFacturacionElectronicaCompleted(this, new ExecFacturacionElectronicaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://facturacion.example/Test", RequestNamespace="http://facturacion.example/", ResponseNamespace="http://facturacion.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Test(string Param) {
            object[] results = this.Invoke("Test", new object[] {
                        Param});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void TestAsync(string Param) {
            this.TestAsync(Param, null);
        }
        
        /// <remarks/>
        public void TestAsync(string Param, object userState) {
            if ((this.TestOperationCompleted == null)) {
                this.TestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestOperationCompleted);
            }
            this.InvokeAsync("Test", new object[] {
                        Param}, this.TestOperationCompleted, userState);
        }
        
        private void OnTestOperationCompleted(object arg) {
            if ((this.TestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestCompleted(this, new TestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://facturacion.example/Test2", RequestNamespace="http://facturacion.example/", ResponseNamespace="http://facturacion.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Test2(string Param) {
            object[] results = this.Invoke("Test2", new object[] {
                        Param});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Test2Async(string Param) {
            this.Test2Async(Param, null);
        }
        
        /// <remarks/>
        public void Test2Async(string Param, object userState) {
            if ((this.Test2OperationCompleted == null)) {
                this.Test2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnTest2OperationCompleted);
            }
            this.InvokeAsync("Test2", new object[] {
                        Param}, this.Test2OperationCompleted, userState);
        }
        
        private void OnTest2OperationCompleted(object arg) {
            if ((this.Test2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Test2Completed(this, new Test2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
            if ((((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://facturacion.example/")]
    public partial class SoapRequest {
        
        private string xml_peticionField;
        
        private string facturadorField;
        
        private string procesoField;
        
        private string xml_parametros_adicionalesField;
        
        /// <remarks/>
        public string Xml_peticion {
            get {
                return this.xml_peticionField;
            }
            set {
                this.xml_peticionField = value;
            }
        }
        
        /// <remarks/>
        public string Facturador {
            get {
                return this.facturadorField;
            }
            set {
                this.facturadorField = value;
            }
        }
        
        /// <remarks/>
        public string Proceso {
            get {
                return this.procesoField;
            }
            set {
                this.procesoField = value;
            }
        }
        
        /// <remarks/>
        public string Xml_parametros_adicionales {
            get {
                return this.xml_parametros_adicionalesField;
            }
            set {
                this.xml_parametros_adicionalesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://facturacion.example/")]
    public partial class SoapResponse {
        
        private string xmlField;
        
        /// <remarks/>
        public string Xml {
            get {
                return this.xmlField;
            }
            set {
                this.xmlField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExecFacturacionElectronicaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExecFacturacionElectronicaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SoapResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SoapResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Test2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Test2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
