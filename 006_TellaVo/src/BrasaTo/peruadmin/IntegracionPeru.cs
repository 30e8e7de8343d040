namespace BrasaTo.peruadmin {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IntegracionPeruSoap", Namespace="http://Dfactur-e.com/")]
    public partial class IntegracionPeru : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public IntegracionPeru() {
            this.Url = global::TellaVo.Properties.Settings.Default.BrasaTo_peruadmin_IntegracionPeru;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Dfactur-e.com/faseRUC", RequestNamespace="http://Dfactur-e.com/", ResponseNamespace="http://Dfactur-e.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RespuestaIntegracion faseRUC(string ruc) {
            object[] results = this.Invoke("faseRUC", new object[] {
                        ruc});
            return ((RespuestaIntegracion)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Dfactur-e.com/")]
    public partial class RespuestaIntegracion {
        
        private string faseField;
        
        private bool integracionesField;
        
        public string fase {
            get {
                return this.faseField;
            }
            set {
                this.faseField = value;
            }
        }
        
        public bool integraciones {
            get {
                return this.integracionesField;
            }
            set {
                this.integracionesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class faseRUCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal faseRUCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RespuestaIntegracion Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RespuestaIntegracion)(this.results[0]));
            }
        }
    }
}
