namespace BrasaTo.demohka {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Dfactur-e.com/", ConfigurationName="demohka.IMetodos")]
    public interface IMetodos {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Dfactur-e.com/getDocumentStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object getDocumentStatus(string ruc, string nombreDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Dfactur-e.com/ComunicacionBaja", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrasaTo.Cancelacion ComunicacionBaja(string ruc, string usuario, string password, string documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Dfactur-e.com/DescargaCDR", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string DescargaCDR(string ruc, string nombreDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Dfactur-e.com/DescargaPDF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string DescargaPDF(string ruc, string nombreDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Dfactur-e.com/DescargaXML", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string DescargaXML(string ruc, string nombreDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Dfactur-e.com/Estatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrasaTo.demohka.Proceso Estatus(string ruc, string usuario, string password, string ticket);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Dfactur-e.com/timbraEnviaTXT32", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrasaTo.RespuestaTimbradoTXT timbraEnviaTXT32(string ruc, string usuario, string password, byte[] documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Dfactur-e.com/TimbresRestantes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrasaTo.demohka.Timbresrestantes TimbresRestantes(string ruc, string usuario, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Dfactur-e.com/ResumenDiario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BrasaTo.demohka.Resumen ResumenDiario(string ruc, string usuario, string password, byte[] documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Dfactur-e.com/validaAccesos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool validaAccesos(string ruc, string usuario, string password);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MetodosClient : System.ServiceModel.ClientBase<BrasaTo.demohka.IMetodos>, BrasaTo.demohka.IMetodos {
        
        public MetodosClient() {
        }
        
        public MetodosClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MetodosClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MetodosClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MetodosClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public object getDocumentStatus(string ruc, string nombreDocumento) {
            return base.Channel.getDocumentStatus(ruc, nombreDocumento);
        }
        
        public BrasaTo.Cancelacion ComunicacionBaja(string ruc, string usuario, string password, string documento) {
            return base.Channel.ComunicacionBaja(ruc, usuario, password, documento);
        }
        
        public string DescargaCDR(string ruc, string nombreDocumento) {
            return base.Channel.DescargaCDR(ruc, nombreDocumento);
        }
        
        public string DescargaPDF(string ruc, string nombreDocumento) {
            return base.Channel.DescargaPDF(ruc, nombreDocumento);
        }
        
        public string DescargaXML(string ruc, string nombreDocumento) {
            return base.Channel.DescargaXML(ruc, nombreDocumento);
        }
        
        public BrasaTo.demohka.Proceso Estatus(string ruc, string usuario, string password, string ticket) {
            return base.Channel.Estatus(ruc, usuario, password, ticket);
        }
        
        public BrasaTo.RespuestaTimbradoTXT timbraEnviaTXT32(string ruc, string usuario, string password, byte[] documento) {
            return base.Channel.timbraEnviaTXT32(ruc, usuario, password, documento);
        }
        
        public BrasaTo.demohka.Timbresrestantes TimbresRestantes(string ruc, string usuario, string password) {
            return base.Channel.TimbresRestantes(ruc, usuario, password);
        }
        
        public BrasaTo.demohka.Resumen ResumenDiario(string ruc, string usuario, string password, byte[] documento) {
            return base.Channel.ResumenDiario(ruc, usuario, password, documento);
        }
        
        public bool validaAccesos(string ruc, string usuario, string password) {
            return base.Channel.validaAccesos(ruc, usuario, password);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Dfactur-e.com/")]
    public partial class Proceso {
        
        private string mensajeErrorField;
        
        private string numeroErrorField;
        
        public string MensajeError {
            get {
                return this.mensajeErrorField;
            }
            set {
                this.mensajeErrorField = value;
            }
        }
        
        public string NumeroError {
            get {
                return this.numeroErrorField;
            }
            set {
                this.numeroErrorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Dfactur-e.com/")]
    public partial class Resumen {
        
        private string mensajeErrorField;
        
        private string numeroErrorField;
        
        public string MensajeError {
            get {
                return this.mensajeErrorField;
            }
            set {
                this.mensajeErrorField = value;
            }
        }
        
        public string NumeroError {
            get {
                return this.numeroErrorField;
            }
            set {
                this.numeroErrorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Dfactur-e.com/")]
    public partial class Timbresrestantes {
        
        private string mensajeErrorField;
        
        private string numeroErrorField;
        
        public string MensajeError {
            get {
                return this.mensajeErrorField;
            }
            set {
                this.mensajeErrorField = value;
            }
        }
        
        public string NumeroError {
            get {
                return this.numeroErrorField;
            }
            set {
                this.numeroErrorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ComunicacionBajaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ComunicacionBajaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public BrasaTo.Cancelacion Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BrasaTo.Cancelacion)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DescargaCDRCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DescargaCDRCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DescargaPDFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DescargaPDFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DescargaXMLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DescargaXMLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EstatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal EstatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public BrasaTo.demohka.Proceso Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BrasaTo.demohka.Proceso)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class timbraEnviaTXT32CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal timbraEnviaTXT32CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public BrasaTo.RespuestaTimbradoTXT Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BrasaTo.RespuestaTimbradoTXT)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TimbresRestantesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TimbresRestantesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public BrasaTo.demohka.Timbresrestantes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BrasaTo.demohka.Timbresrestantes)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResumenDiarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ResumenDiarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public BrasaTo.demohka.Resumen Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BrasaTo.demohka.Resumen)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class validaAccesosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal validaAccesosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
