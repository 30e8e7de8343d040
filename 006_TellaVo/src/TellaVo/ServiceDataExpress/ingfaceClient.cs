namespace TellaVo.ServiceDataExpress {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ingfaceClient : System.ServiceModel.ClientBase<TellaVo.ServiceDataExpress.ingface>, TellaVo.ServiceDataExpress.ingface {
        
        public ingfaceClient() {
        }
        
        public ingfaceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ingfaceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ingfaceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ingfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpress.getIp_clienteResponse TellaVo.ServiceDataExpress.ingface.getIp_cliente(TellaVo.ServiceDataExpress.getIp_clienteRequest request) {
            return base.Channel.getIp_cliente(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpress.setIp_clienteResponse TellaVo.ServiceDataExpress.ingface.setIp_cliente(TellaVo.ServiceDataExpress.setIp_clienteRequest request) {
            return base.Channel.setIp_cliente(request);
        }
        
        public void cargaConfiguracion() {
            base.Channel.cargaConfiguracion();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpress.helloResponse TellaVo.ServiceDataExpress.ingface.hello(TellaVo.ServiceDataExpress.helloRequest request) {
            return base.Channel.hello(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpress.isMostrarLogResponse TellaVo.ServiceDataExpress.ingface.isMostrarLog(TellaVo.ServiceDataExpress.isMostrarLogRequest request) {
            return base.Channel.isMostrarLog(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpress.setMostrarLogResponse TellaVo.ServiceDataExpress.ingface.setMostrarLog(TellaVo.ServiceDataExpress.setMostrarLogRequest request) {
            return base.Channel.setMostrarLog(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpress.validacionDteResponse TellaVo.ServiceDataExpress.ingface.validacionDte(TellaVo.ServiceDataExpress.validacionDteRequest request) {
            return base.Channel.validacionDte(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpress.cargarDteResponse TellaVo.ServiceDataExpress.ingface.cargarDte(TellaVo.ServiceDataExpress.cargarDteRequest request) {
            return base.Channel.cargarDte(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpress.registrarDteSapResponse TellaVo.ServiceDataExpress.ingface.registrarDteSap(TellaVo.ServiceDataExpress.registrarDteSapRequest request) {
            return base.Channel.registrarDteSap(request);
        }
        
        public void pasarGarbageCollector() {
            base.Channel.pasarGarbageCollector();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpress.registrarDteResponse TellaVo.ServiceDataExpress.ingface.registrarDte(TellaVo.ServiceDataExpress.registrarDteRequest request) {
            return base.Channel.registrarDte(request);
        }
        
        public TellaVo.ServiceDataExpress.responseDte registrarDte(TellaVo.ServiceDataExpress.requestDte arg0) {
            TellaVo.ServiceDataExpress.registrarDteRequest inValue = new TellaVo.ServiceDataExpress.registrarDteRequest();
            inValue.arg0 = arg0;
            TellaVo.ServiceDataExpress.registrarDteResponse retVal = ((TellaVo.ServiceDataExpress.ingface)(this)).registrarDte(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpress.anulacionDteResponse TellaVo.ServiceDataExpress.ingface.anulacionDte(TellaVo.ServiceDataExpress.anulacionDteRequest request) {
            return base.Channel.anulacionDte(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceDataExpress.cierreResponse TellaVo.ServiceDataExpress.ingface.cierre(TellaVo.ServiceDataExpress.cierreRequest request) {
            return base.Channel.cierre(request);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getIp_cliente", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class getIp_clienteRequest {
        
        public getIp_clienteRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getIp_clienteResponse", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class getIp_clienteResponse {
        
        public getIp_clienteResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="setIp_cliente", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class setIp_clienteRequest {
        
        public setIp_clienteRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="setIp_clienteResponse", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class setIp_clienteResponse {
        
        public setIp_clienteResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="hello", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class helloRequest {
        
        public helloRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="helloResponse", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class helloResponse {
        
        public helloResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="isMostrarLog", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class isMostrarLogRequest {
        
        public isMostrarLogRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="isMostrarLogResponse", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class isMostrarLogResponse {
        
        public isMostrarLogResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="setMostrarLog", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class setMostrarLogRequest {
        
        public setMostrarLogRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="setMostrarLogResponse", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class setMostrarLogResponse {
        
        public setMostrarLogResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="validacionDte", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class validacionDteRequest {
        
        public validacionDteRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="validacionDteResponse", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class validacionDteResponse {
        
        public validacionDteResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="cargarDte", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class cargarDteRequest {
        
        public cargarDteRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="cargarDteResponse", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class cargarDteResponse {
        
        public cargarDteResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registrarDteSap", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class registrarDteSapRequest {
        
        public registrarDteSapRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registrarDteSapResponse", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class registrarDteSapResponse {
        
        public registrarDteSapResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registrarDte", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class registrarDteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://listener.ingface.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TellaVo.ServiceDataExpress.requestDte arg0;
        
        public registrarDteRequest() {
        }
        
        public registrarDteRequest(TellaVo.ServiceDataExpress.requestDte arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registrarDteResponse", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class registrarDteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://listener.ingface.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TellaVo.ServiceDataExpress.responseDte @return;
        
        public registrarDteResponse() {
        }
        
        public registrarDteResponse(TellaVo.ServiceDataExpress.responseDte @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="anulacionDte", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class anulacionDteRequest {
        
        public anulacionDteRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="anulacionDteResponse", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class anulacionDteResponse {
        
        public anulacionDteResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="cierre", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class cierreRequest {
        
        public cierreRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="cierreResponse", WrapperNamespace="http://listener.ingface.com/", IsWrapped=true)]
    public partial class cierreResponse {
        
        public cierreResponse() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://listener.ingface.com/")]
    public partial class dte : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string caeField;
        
        private string codigoEstablecimientoField;
        
        private string codigoMonedaField;
        
        private string correoCompradorField;
        
        private string departamentoCompradorField;
        
        private string departamentoVendedorField;
        
        private string descripcionOtroImpuestoField;
        
        private detalleDte[] detalleDteField;
        
        private double detalleImpuestosIvaField;
        
        private bool detalleImpuestosIvaFieldSpecified;
        
        private string direccionComercialCompradorField;
        
        private string direccionComercialVendedorField;
        
        private string estadoDocumentoField;
        
        private System.DateTime fechaAnulacionField;
        
        private bool fechaAnulacionFieldSpecified;
        
        private System.DateTime fechaDocumentoField;
        
        private bool fechaDocumentoFieldSpecified;
        
        private System.DateTime fechaResolucionField;
        
        private bool fechaResolucionFieldSpecified;
        
        private string idDispositivoField;
        
        private double importeBrutoField;
        
        private bool importeBrutoFieldSpecified;
        
        private double importeDescuentoField;
        
        private bool importeDescuentoFieldSpecified;
        
        private double importeNetoGravadoField;
        
        private bool importeNetoGravadoFieldSpecified;
        
        private double importeOtrosImpuestosField;
        
        private bool importeOtrosImpuestosFieldSpecified;
        
        private double importeTotalExentoField;
        
        private bool importeTotalExentoFieldSpecified;
        
        private double montoTotalOperacionField;
        
        private string municipioCompradorField;
        
        private string municipioVendedorField;
        
        private string nitCompradorField;
        
        private string nitGFACEField;
        
        private string nitVendedorField;
        
        private string nombreComercialCompradorField;
        
        private string nombreComercialRazonSocialVendedorField;
        
        private string nombreCompletoVendedorField;
        
        private string numeroDocumentoField;
        
        private string numeroDteField;
        
        private string numeroResolucionField;
        
        private string observacionesField;
        
        private string personalizado_01Field;
        
        private string personalizado_02Field;
        
        private string personalizado_03Field;
        
        private string personalizado_04Field;
        
        private string personalizado_05Field;
        
        private string personalizado_06Field;
        
        private string personalizado_07Field;
        
        private string personalizado_08Field;
        
        private string personalizado_09Field;
        
        private string personalizado_10Field;
        
        private string personalizado_11Field;
        
        private string personalizado_12Field;
        
        private string personalizado_13Field;
        
        private string personalizado_14Field;
        
        private string personalizado_15Field;
        
        private string personalizado_16Field;
        
        private string personalizado_17Field;
        
        private string personalizado_18Field;
        
        private string personalizado_19Field;
        
        private string personalizado_20Field;
        
        private string rangoFinalAutorizadoField;
        
        private string rangoInicialAutorizadoField;
        
        private bool regimen2989Field;
        
        private string regimenISRField;
        
        private string serieAutorizadaField;
        
        private string serieDocumentoField;
        
        private string telefonoCompradorField;
        
        private double tipoCambioField;
        
        private bool tipoCambioFieldSpecified;
        
        private string tipoDocumentoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string cae {
            get {
                return this.caeField;
            }
            set {
                this.caeField = value;
                this.RaisePropertyChanged("cae");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string codigoEstablecimiento {
            get {
                return this.codigoEstablecimientoField;
            }
            set {
                this.codigoEstablecimientoField = value;
                this.RaisePropertyChanged("codigoEstablecimiento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string codigoMoneda {
            get {
                return this.codigoMonedaField;
            }
            set {
                this.codigoMonedaField = value;
                this.RaisePropertyChanged("codigoMoneda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string correoComprador {
            get {
                return this.correoCompradorField;
            }
            set {
                this.correoCompradorField = value;
                this.RaisePropertyChanged("correoComprador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string departamentoComprador {
            get {
                return this.departamentoCompradorField;
            }
            set {
                this.departamentoCompradorField = value;
                this.RaisePropertyChanged("departamentoComprador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string departamentoVendedor {
            get {
                return this.departamentoVendedorField;
            }
            set {
                this.departamentoVendedorField = value;
                this.RaisePropertyChanged("departamentoVendedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string descripcionOtroImpuesto {
            get {
                return this.descripcionOtroImpuestoField;
            }
            set {
                this.descripcionOtroImpuestoField = value;
                this.RaisePropertyChanged("descripcionOtroImpuesto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("detalleDte", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=7)]
        public detalleDte[] detalleDte {
            get {
                return this.detalleDteField;
            }
            set {
                this.detalleDteField = value;
                this.RaisePropertyChanged("detalleDte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public double detalleImpuestosIva {
            get {
                return this.detalleImpuestosIvaField;
            }
            set {
                this.detalleImpuestosIvaField = value;
                this.RaisePropertyChanged("detalleImpuestosIva");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool detalleImpuestosIvaSpecified {
            get {
                return this.detalleImpuestosIvaFieldSpecified;
            }
            set {
                this.detalleImpuestosIvaFieldSpecified = value;
                this.RaisePropertyChanged("detalleImpuestosIvaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public string direccionComercialComprador {
            get {
                return this.direccionComercialCompradorField;
            }
            set {
                this.direccionComercialCompradorField = value;
                this.RaisePropertyChanged("direccionComercialComprador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public string direccionComercialVendedor {
            get {
                return this.direccionComercialVendedorField;
            }
            set {
                this.direccionComercialVendedorField = value;
                this.RaisePropertyChanged("direccionComercialVendedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public string estadoDocumento {
            get {
                return this.estadoDocumentoField;
            }
            set {
                this.estadoDocumentoField = value;
                this.RaisePropertyChanged("estadoDocumento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public System.DateTime fechaAnulacion {
            get {
                return this.fechaAnulacionField;
            }
            set {
                this.fechaAnulacionField = value;
                this.RaisePropertyChanged("fechaAnulacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaAnulacionSpecified {
            get {
                return this.fechaAnulacionFieldSpecified;
            }
            set {
                this.fechaAnulacionFieldSpecified = value;
                this.RaisePropertyChanged("fechaAnulacionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public System.DateTime fechaDocumento {
            get {
                return this.fechaDocumentoField;
            }
            set {
                this.fechaDocumentoField = value;
                this.RaisePropertyChanged("fechaDocumento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaDocumentoSpecified {
            get {
                return this.fechaDocumentoFieldSpecified;
            }
            set {
                this.fechaDocumentoFieldSpecified = value;
                this.RaisePropertyChanged("fechaDocumentoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public System.DateTime fechaResolucion {
            get {
                return this.fechaResolucionField;
            }
            set {
                this.fechaResolucionField = value;
                this.RaisePropertyChanged("fechaResolucion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaResolucionSpecified {
            get {
                return this.fechaResolucionFieldSpecified;
            }
            set {
                this.fechaResolucionFieldSpecified = value;
                this.RaisePropertyChanged("fechaResolucionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public string idDispositivo {
            get {
                return this.idDispositivoField;
            }
            set {
                this.idDispositivoField = value;
                this.RaisePropertyChanged("idDispositivo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public double importeBruto {
            get {
                return this.importeBrutoField;
            }
            set {
                this.importeBrutoField = value;
                this.RaisePropertyChanged("importeBruto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeBrutoSpecified {
            get {
                return this.importeBrutoFieldSpecified;
            }
            set {
                this.importeBrutoFieldSpecified = value;
                this.RaisePropertyChanged("importeBrutoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public double importeDescuento {
            get {
                return this.importeDescuentoField;
            }
            set {
                this.importeDescuentoField = value;
                this.RaisePropertyChanged("importeDescuento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeDescuentoSpecified {
            get {
                return this.importeDescuentoFieldSpecified;
            }
            set {
                this.importeDescuentoFieldSpecified = value;
                this.RaisePropertyChanged("importeDescuentoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public double importeNetoGravado {
            get {
                return this.importeNetoGravadoField;
            }
            set {
                this.importeNetoGravadoField = value;
                this.RaisePropertyChanged("importeNetoGravado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeNetoGravadoSpecified {
            get {
                return this.importeNetoGravadoFieldSpecified;
            }
            set {
                this.importeNetoGravadoFieldSpecified = value;
                this.RaisePropertyChanged("importeNetoGravadoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
        public double importeOtrosImpuestos {
            get {
                return this.importeOtrosImpuestosField;
            }
            set {
                this.importeOtrosImpuestosField = value;
                this.RaisePropertyChanged("importeOtrosImpuestos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeOtrosImpuestosSpecified {
            get {
                return this.importeOtrosImpuestosFieldSpecified;
            }
            set {
                this.importeOtrosImpuestosFieldSpecified = value;
                this.RaisePropertyChanged("importeOtrosImpuestosSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=20)]
        public double importeTotalExento {
            get {
                return this.importeTotalExentoField;
            }
            set {
                this.importeTotalExentoField = value;
                this.RaisePropertyChanged("importeTotalExento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeTotalExentoSpecified {
            get {
                return this.importeTotalExentoFieldSpecified;
            }
            set {
                this.importeTotalExentoFieldSpecified = value;
                this.RaisePropertyChanged("importeTotalExentoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=21)]
        public double montoTotalOperacion {
            get {
                return this.montoTotalOperacionField;
            }
            set {
                this.montoTotalOperacionField = value;
                this.RaisePropertyChanged("montoTotalOperacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=22)]
        public string municipioComprador {
            get {
                return this.municipioCompradorField;
            }
            set {
                this.municipioCompradorField = value;
                this.RaisePropertyChanged("municipioComprador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=23)]
        public string municipioVendedor {
            get {
                return this.municipioVendedorField;
            }
            set {
                this.municipioVendedorField = value;
                this.RaisePropertyChanged("municipioVendedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=24)]
        public string nitComprador {
            get {
                return this.nitCompradorField;
            }
            set {
                this.nitCompradorField = value;
                this.RaisePropertyChanged("nitComprador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        public string nitGFACE {
            get {
                return this.nitGFACEField;
            }
            set {
                this.nitGFACEField = value;
                this.RaisePropertyChanged("nitGFACE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=26)]
        public string nitVendedor {
            get {
                return this.nitVendedorField;
            }
            set {
                this.nitVendedorField = value;
                this.RaisePropertyChanged("nitVendedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        public string nombreComercialComprador {
            get {
                return this.nombreComercialCompradorField;
            }
            set {
                this.nombreComercialCompradorField = value;
                this.RaisePropertyChanged("nombreComercialComprador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=28)]
        public string nombreComercialRazonSocialVendedor {
            get {
                return this.nombreComercialRazonSocialVendedorField;
            }
            set {
                this.nombreComercialRazonSocialVendedorField = value;
                this.RaisePropertyChanged("nombreComercialRazonSocialVendedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=29)]
        public string nombreCompletoVendedor {
            get {
                return this.nombreCompletoVendedorField;
            }
            set {
                this.nombreCompletoVendedorField = value;
                this.RaisePropertyChanged("nombreCompletoVendedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=30)]
        public string numeroDocumento {
            get {
                return this.numeroDocumentoField;
            }
            set {
                this.numeroDocumentoField = value;
                this.RaisePropertyChanged("numeroDocumento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=31)]
        public string numeroDte {
            get {
                return this.numeroDteField;
            }
            set {
                this.numeroDteField = value;
                this.RaisePropertyChanged("numeroDte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=32)]
        public string numeroResolucion {
            get {
                return this.numeroResolucionField;
            }
            set {
                this.numeroResolucionField = value;
                this.RaisePropertyChanged("numeroResolucion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=33)]
        public string observaciones {
            get {
                return this.observacionesField;
            }
            set {
                this.observacionesField = value;
                this.RaisePropertyChanged("observaciones");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=34)]
        public string personalizado_01 {
            get {
                return this.personalizado_01Field;
            }
            set {
                this.personalizado_01Field = value;
                this.RaisePropertyChanged("personalizado_01");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=35)]
        public string personalizado_02 {
            get {
                return this.personalizado_02Field;
            }
            set {
                this.personalizado_02Field = value;
                this.RaisePropertyChanged("personalizado_02");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=36)]
        public string personalizado_03 {
            get {
                return this.personalizado_03Field;
            }
            set {
                this.personalizado_03Field = value;
                this.RaisePropertyChanged("personalizado_03");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=37)]
        public string personalizado_04 {
            get {
                return this.personalizado_04Field;
            }
            set {
                this.personalizado_04Field = value;
                this.RaisePropertyChanged("personalizado_04");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=38)]
        public string personalizado_05 {
            get {
                return this.personalizado_05Field;
            }
            set {
                this.personalizado_05Field = value;
                this.RaisePropertyChanged("personalizado_05");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=39)]
        public string personalizado_06 {
            get {
                return this.personalizado_06Field;
            }
            set {
                this.personalizado_06Field = value;
                this.RaisePropertyChanged("personalizado_06");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=40)]
        public string personalizado_07 {
            get {
                return this.personalizado_07Field;
            }
            set {
                this.personalizado_07Field = value;
                this.RaisePropertyChanged("personalizado_07");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=41)]
        public string personalizado_08 {
            get {
                return this.personalizado_08Field;
            }
            set {
                this.personalizado_08Field = value;
                this.RaisePropertyChanged("personalizado_08");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=42)]
        public string personalizado_09 {
            get {
                return this.personalizado_09Field;
            }
            set {
                this.personalizado_09Field = value;
                this.RaisePropertyChanged("personalizado_09");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=43)]
        public string personalizado_10 {
            get {
                return this.personalizado_10Field;
            }
            set {
                this.personalizado_10Field = value;
                this.RaisePropertyChanged("personalizado_10");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=44)]
        public string personalizado_11 {
            get {
                return this.personalizado_11Field;
            }
            set {
                this.personalizado_11Field = value;
                this.RaisePropertyChanged("personalizado_11");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=45)]
        public string personalizado_12 {
            get {
                return this.personalizado_12Field;
            }
            set {
                this.personalizado_12Field = value;
                this.RaisePropertyChanged("personalizado_12");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=46)]
        public string personalizado_13 {
            get {
                return this.personalizado_13Field;
            }
            set {
                this.personalizado_13Field = value;
                this.RaisePropertyChanged("personalizado_13");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=47)]
        public string personalizado_14 {
            get {
                return this.personalizado_14Field;
            }
            set {
                this.personalizado_14Field = value;
                this.RaisePropertyChanged("personalizado_14");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=48)]
        public string personalizado_15 {
            get {
                return this.personalizado_15Field;
            }
            set {
                this.personalizado_15Field = value;
                this.RaisePropertyChanged("personalizado_15");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=49)]
        public string personalizado_16 {
            get {
                return this.personalizado_16Field;
            }
            set {
                this.personalizado_16Field = value;
                this.RaisePropertyChanged("personalizado_16");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=50)]
        public string personalizado_17 {
            get {
                return this.personalizado_17Field;
            }
            set {
                this.personalizado_17Field = value;
                this.RaisePropertyChanged("personalizado_17");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=51)]
        public string personalizado_18 {
            get {
                return this.personalizado_18Field;
            }
            set {
                this.personalizado_18Field = value;
                this.RaisePropertyChanged("personalizado_18");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=52)]
        public string personalizado_19 {
            get {
                return this.personalizado_19Field;
            }
            set {
                this.personalizado_19Field = value;
                this.RaisePropertyChanged("personalizado_19");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=53)]
        public string personalizado_20 {
            get {
                return this.personalizado_20Field;
            }
            set {
                this.personalizado_20Field = value;
                this.RaisePropertyChanged("personalizado_20");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=54)]
        public string rangoFinalAutorizado {
            get {
                return this.rangoFinalAutorizadoField;
            }
            set {
                this.rangoFinalAutorizadoField = value;
                this.RaisePropertyChanged("rangoFinalAutorizado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=55)]
        public string rangoInicialAutorizado {
            get {
                return this.rangoInicialAutorizadoField;
            }
            set {
                this.rangoInicialAutorizadoField = value;
                this.RaisePropertyChanged("rangoInicialAutorizado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=56)]
        public bool regimen2989 {
            get {
                return this.regimen2989Field;
            }
            set {
                this.regimen2989Field = value;
                this.RaisePropertyChanged("regimen2989");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=57)]
        public string regimenISR {
            get {
                return this.regimenISRField;
            }
            set {
                this.regimenISRField = value;
                this.RaisePropertyChanged("regimenISR");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=58)]
        public string serieAutorizada {
            get {
                return this.serieAutorizadaField;
            }
            set {
                this.serieAutorizadaField = value;
                this.RaisePropertyChanged("serieAutorizada");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=59)]
        public string serieDocumento {
            get {
                return this.serieDocumentoField;
            }
            set {
                this.serieDocumentoField = value;
                this.RaisePropertyChanged("serieDocumento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=60)]
        public string telefonoComprador {
            get {
                return this.telefonoCompradorField;
            }
            set {
                this.telefonoCompradorField = value;
                this.RaisePropertyChanged("telefonoComprador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=61)]
        public double tipoCambio {
            get {
                return this.tipoCambioField;
            }
            set {
                this.tipoCambioField = value;
                this.RaisePropertyChanged("tipoCambio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoCambioSpecified {
            get {
                return this.tipoCambioFieldSpecified;
            }
            set {
                this.tipoCambioFieldSpecified = value;
                this.RaisePropertyChanged("tipoCambioSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=62)]
        public string tipoDocumento {
            get {
                return this.tipoDocumentoField;
            }
            set {
                this.tipoDocumentoField = value;
                this.RaisePropertyChanged("tipoDocumento");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://listener.ingface.com/")]
    public partial class requestDte : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string claveField;
        
        private TellaVo.ServiceDataExpress.dte dteField;
        
        private string usuarioField;
        
        private bool validadorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string clave {
            get {
                return this.claveField;
            }
            set {
                this.claveField = value;
                this.RaisePropertyChanged("clave");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public TellaVo.ServiceDataExpress.dte dte {
            get {
                return this.dteField;
            }
            set {
                this.dteField = value;
                this.RaisePropertyChanged("dte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string usuario {
            get {
                return this.usuarioField;
            }
            set {
                this.usuarioField = value;
                this.RaisePropertyChanged("usuario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public bool validador {
            get {
                return this.validadorField;
            }
            set {
                this.validadorField = value;
                this.RaisePropertyChanged("validador");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://listener.ingface.com/")]
    public partial class responseDte : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string caeField;
        
        private string descripcionField;
        
        private string numeroDocumentoField;
        
        private string numeroDteField;
        
        private bool validoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string cae {
            get {
                return this.caeField;
            }
            set {
                this.caeField = value;
                this.RaisePropertyChanged("cae");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
                this.RaisePropertyChanged("descripcion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string numeroDocumento {
            get {
                return this.numeroDocumentoField;
            }
            set {
                this.numeroDocumentoField = value;
                this.RaisePropertyChanged("numeroDocumento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string numeroDte {
            get {
                return this.numeroDteField;
            }
            set {
                this.numeroDteField = value;
                this.RaisePropertyChanged("numeroDte");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public bool valido {
            get {
                return this.validoField;
            }
            set {
                this.validoField = value;
                this.RaisePropertyChanged("valido");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://listener.ingface.com/")]
    public partial class resultado : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
