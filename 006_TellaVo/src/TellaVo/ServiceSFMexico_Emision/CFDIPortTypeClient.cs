namespace TellaVo.ServiceSFMexico_Emision {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://cfdi.ws.erp.f.s", ConfigurationName="ServiceSFMexico_Emision.CFDIPortType")]
    public interface CFDIPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:crear", ReplyAction="urn:crearResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TellaVo.ServiceSFMexico_Emision.crearResponse crear(TellaVo.ServiceSFMexico_Emision.crearRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:buscar", ReplyAction="urn:buscarResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TellaVo.ServiceSFMexico_Emision.buscarResponse buscar(TellaVo.ServiceSFMexico_Emision.buscarRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:cancelar", ReplyAction="urn:cancelarResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TellaVo.ServiceSFMexico_Emision.cancelarResponse cancelar(TellaVo.ServiceSFMexico_Emision.cancelarRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CFDIPortTypeClient : System.ServiceModel.ClientBase<TellaVo.ServiceSFMexico_Emision.CFDIPortType>, TellaVo.ServiceSFMexico_Emision.CFDIPortType {
        
        public CFDIPortTypeClient() {
        }
        
        public CFDIPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CFDIPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CFDIPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CFDIPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceSFMexico_Emision.crearResponse TellaVo.ServiceSFMexico_Emision.CFDIPortType.crear(TellaVo.ServiceSFMexico_Emision.crearRequest request) {
            return base.Channel.crear(request);
        }
        
        public TellaVo.ServiceSFMexico_Emision.RespuestaCreacion crear(string usuario, string password, TellaVo.ServiceSFMexico_Emision.CFDI[] cfdis) {
            TellaVo.ServiceSFMexico_Emision.crearRequest inValue = new TellaVo.ServiceSFMexico_Emision.crearRequest();
            inValue.usuario = usuario;
            inValue.password = password;
            inValue.cfdis = cfdis;
            TellaVo.ServiceSFMexico_Emision.crearResponse retVal = ((TellaVo.ServiceSFMexico_Emision.CFDIPortType)(this)).crear(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceSFMexico_Emision.buscarResponse TellaVo.ServiceSFMexico_Emision.CFDIPortType.buscar(TellaVo.ServiceSFMexico_Emision.buscarRequest request) {
            return base.Channel.buscar(request);
        }
        
        public TellaVo.ServiceSFMexico_Emision.RespuestaBusqueda buscar(string usuario, string password, TellaVo.ServiceSFMexico_Emision.ParametrosBusqueda parametros) {
            TellaVo.ServiceSFMexico_Emision.buscarRequest inValue = new TellaVo.ServiceSFMexico_Emision.buscarRequest();
            inValue.usuario = usuario;
            inValue.password = password;
            inValue.parametros = parametros;
            TellaVo.ServiceSFMexico_Emision.buscarResponse retVal = ((TellaVo.ServiceSFMexico_Emision.CFDIPortType)(this)).buscar(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TellaVo.ServiceSFMexico_Emision.cancelarResponse TellaVo.ServiceSFMexico_Emision.CFDIPortType.cancelar(TellaVo.ServiceSFMexico_Emision.cancelarRequest request) {
            return base.Channel.cancelar(request);
        }
        
        public TellaVo.ServiceSFMexico_Emision.RespuestaCancelacion cancelar(string usuario, string password, TellaVo.ServiceSFMexico_Emision.SolicitudCancelacion[] solicitudes) {
            TellaVo.ServiceSFMexico_Emision.cancelarRequest inValue = new TellaVo.ServiceSFMexico_Emision.cancelarRequest();
            inValue.usuario = usuario;
            inValue.password = password;
            inValue.solicitudes = solicitudes;
            TellaVo.ServiceSFMexico_Emision.cancelarResponse retVal = ((TellaVo.ServiceSFMexico_Emision.CFDIPortType)(this)).cancelar(inValue);
            return retVal.@return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="crear", WrapperNamespace="http://cfdi.ws.erp.f.s", IsWrapped=true)]
    public partial class crearRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://cfdi.ws.erp.f.s", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://cfdi.ws.erp.f.s", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://cfdi.ws.erp.f.s", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("cfdis", IsNullable=true)]
        public TellaVo.ServiceSFMexico_Emision.CFDI[] cfdis;
        
        public crearRequest() {
        }
        
        public crearRequest(string usuario, string password, TellaVo.ServiceSFMexico_Emision.CFDI[] cfdis) {
            this.usuario = usuario;
            this.password = password;
            this.cfdis = cfdis;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="crearResponse", WrapperNamespace="http://cfdi.ws.erp.f.s", IsWrapped=true)]
    public partial class crearResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://cfdi.ws.erp.f.s", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TellaVo.ServiceSFMexico_Emision.RespuestaCreacion @return;
        
        public crearResponse() {
        }
        
        public crearResponse(TellaVo.ServiceSFMexico_Emision.RespuestaCreacion @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="buscar", WrapperNamespace="http://cfdi.ws.erp.f.s", IsWrapped=true)]
    public partial class buscarRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://cfdi.ws.erp.f.s", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://cfdi.ws.erp.f.s", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://cfdi.ws.erp.f.s", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TellaVo.ServiceSFMexico_Emision.ParametrosBusqueda parametros;
        
        public buscarRequest() {
        }
        
        public buscarRequest(string usuario, string password, TellaVo.ServiceSFMexico_Emision.ParametrosBusqueda parametros) {
            this.usuario = usuario;
            this.password = password;
            this.parametros = parametros;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="buscarResponse", WrapperNamespace="http://cfdi.ws.erp.f.s", IsWrapped=true)]
    public partial class buscarResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://cfdi.ws.erp.f.s", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TellaVo.ServiceSFMexico_Emision.RespuestaBusqueda @return;
        
        public buscarResponse() {
        }
        
        public buscarResponse(TellaVo.ServiceSFMexico_Emision.RespuestaBusqueda @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="cancelar", WrapperNamespace="http://cfdi.ws.erp.f.s", IsWrapped=true)]
    public partial class cancelarRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://cfdi.ws.erp.f.s", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://cfdi.ws.erp.f.s", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://cfdi.ws.erp.f.s", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("solicitudes", IsNullable=true)]
        public TellaVo.ServiceSFMexico_Emision.SolicitudCancelacion[] solicitudes;
        
        public cancelarRequest() {
        }
        
        public cancelarRequest(string usuario, string password, TellaVo.ServiceSFMexico_Emision.SolicitudCancelacion[] solicitudes) {
            this.usuario = usuario;
            this.password = password;
            this.solicitudes = solicitudes;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="cancelarResponse", WrapperNamespace="http://cfdi.ws.erp.f.s", IsWrapped=true)]
    public partial class cancelarResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://cfdi.ws.erp.f.s", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TellaVo.ServiceSFMexico_Emision.RespuestaCancelacion @return;
        
        public cancelarResponse() {
        }
        
        public cancelarResponse(TellaVo.ServiceSFMexico_Emision.RespuestaCancelacion @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cfdi.ws.erp.f.s/xsd")]
    public partial class CampoDinamico : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cfdi.ws.erp.f.s/xsd")]
    public partial class DetalleCFDI : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> cantidadField;
        
        private bool cantidadFieldSpecified;
        
        private string codigoField;
        
        private string commentField;
        
        private string conceptoField;
        
        private string cuentaPredialField;
        
        private System.Nullable<decimal> importeField;
        
        private bool importeFieldSpecified;
        
        private TellaVo.ServiceSFMexico_Emision.InformacionAduanera[] informacionAduaneraField;
        
        private System.Nullable<decimal> montoDescuentoField;
        
        private bool montoDescuentoFieldSpecified;
        
        private System.Nullable<decimal> montoIepsField;
        
        private bool montoIepsFieldSpecified;
        
        private System.Nullable<decimal> montoRetencionIsrField;
        
        private bool montoRetencionIsrFieldSpecified;
        
        private System.Nullable<decimal> precioUnitarioField;
        
        private bool precioUnitarioFieldSpecified;
        
        private System.Nullable<decimal> tasaDescuentoField;
        
        private bool tasaDescuentoFieldSpecified;
        
        private System.Nullable<decimal> tasaIepsField;
        
        private bool tasaIepsFieldSpecified;
        
        private System.Nullable<decimal> tasaIvaField;
        
        private bool tasaIvaFieldSpecified;
        
        private System.Nullable<decimal> tasaRetencionIvaField;
        
        private bool tasaRetencionIvaFieldSpecified;
        
        private string unidadField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<decimal> cantidad {
            get {
                return this.cantidadField;
            }
            set {
                this.cantidadField = value;
                this.RaisePropertyChanged("cantidad");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cantidadSpecified {
            get {
                return this.cantidadFieldSpecified;
            }
            set {
                this.cantidadFieldSpecified = value;
                this.RaisePropertyChanged("cantidadSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
                this.RaisePropertyChanged("codigo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("comment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string concepto {
            get {
                return this.conceptoField;
            }
            set {
                this.conceptoField = value;
                this.RaisePropertyChanged("concepto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string cuentaPredial {
            get {
                return this.cuentaPredialField;
            }
            set {
                this.cuentaPredialField = value;
                this.RaisePropertyChanged("cuentaPredial");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> importe {
            get {
                return this.importeField;
            }
            set {
                this.importeField = value;
                this.RaisePropertyChanged("importe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeSpecified {
            get {
                return this.importeFieldSpecified;
            }
            set {
                this.importeFieldSpecified = value;
                this.RaisePropertyChanged("importeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("informacionAduanera", IsNullable=true, Order=6)]
        public TellaVo.ServiceSFMexico_Emision.InformacionAduanera[] informacionAduanera {
            get {
                return this.informacionAduaneraField;
            }
            set {
                this.informacionAduaneraField = value;
                this.RaisePropertyChanged("informacionAduanera");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<decimal> montoDescuento {
            get {
                return this.montoDescuentoField;
            }
            set {
                this.montoDescuentoField = value;
                this.RaisePropertyChanged("montoDescuento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montoDescuentoSpecified {
            get {
                return this.montoDescuentoFieldSpecified;
            }
            set {
                this.montoDescuentoFieldSpecified = value;
                this.RaisePropertyChanged("montoDescuentoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<decimal> montoIeps {
            get {
                return this.montoIepsField;
            }
            set {
                this.montoIepsField = value;
                this.RaisePropertyChanged("montoIeps");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montoIepsSpecified {
            get {
                return this.montoIepsFieldSpecified;
            }
            set {
                this.montoIepsFieldSpecified = value;
                this.RaisePropertyChanged("montoIepsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<decimal> montoRetencionIsr {
            get {
                return this.montoRetencionIsrField;
            }
            set {
                this.montoRetencionIsrField = value;
                this.RaisePropertyChanged("montoRetencionIsr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montoRetencionIsrSpecified {
            get {
                return this.montoRetencionIsrFieldSpecified;
            }
            set {
                this.montoRetencionIsrFieldSpecified = value;
                this.RaisePropertyChanged("montoRetencionIsrSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<decimal> precioUnitario {
            get {
                return this.precioUnitarioField;
            }
            set {
                this.precioUnitarioField = value;
                this.RaisePropertyChanged("precioUnitario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool precioUnitarioSpecified {
            get {
                return this.precioUnitarioFieldSpecified;
            }
            set {
                this.precioUnitarioFieldSpecified = value;
                this.RaisePropertyChanged("precioUnitarioSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<decimal> tasaDescuento {
            get {
                return this.tasaDescuentoField;
            }
            set {
                this.tasaDescuentoField = value;
                this.RaisePropertyChanged("tasaDescuento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tasaDescuentoSpecified {
            get {
                return this.tasaDescuentoFieldSpecified;
            }
            set {
                this.tasaDescuentoFieldSpecified = value;
                this.RaisePropertyChanged("tasaDescuentoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<decimal> tasaIeps {
            get {
                return this.tasaIepsField;
            }
            set {
                this.tasaIepsField = value;
                this.RaisePropertyChanged("tasaIeps");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tasaIepsSpecified {
            get {
                return this.tasaIepsFieldSpecified;
            }
            set {
                this.tasaIepsFieldSpecified = value;
                this.RaisePropertyChanged("tasaIepsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<decimal> tasaIva {
            get {
                return this.tasaIvaField;
            }
            set {
                this.tasaIvaField = value;
                this.RaisePropertyChanged("tasaIva");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tasaIvaSpecified {
            get {
                return this.tasaIvaFieldSpecified;
            }
            set {
                this.tasaIvaFieldSpecified = value;
                this.RaisePropertyChanged("tasaIvaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<decimal> tasaRetencionIva {
            get {
                return this.tasaRetencionIvaField;
            }
            set {
                this.tasaRetencionIvaField = value;
                this.RaisePropertyChanged("tasaRetencionIva");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tasaRetencionIvaSpecified {
            get {
                return this.tasaRetencionIvaFieldSpecified;
            }
            set {
                this.tasaRetencionIvaFieldSpecified = value;
                this.RaisePropertyChanged("tasaRetencionIvaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string unidad {
            get {
                return this.unidadField;
            }
            set {
                this.unidadField = value;
                this.RaisePropertyChanged("unidad");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cfdi.ws.erp.f.s/xsd")]
    public partial class InformacionAduanera : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string aduanaField;
        
        private System.Nullable<System.DateTime> fechaAduanaField;
        
        private string numeroPedimentoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string aduana {
            get {
                return this.aduanaField;
            }
            set {
                this.aduanaField = value;
                this.RaisePropertyChanged("aduana");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> fechaAduana {
            get {
                return this.fechaAduanaField;
            }
            set {
                this.fechaAduanaField = value;
                this.RaisePropertyChanged("fechaAduana");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string numeroPedimento {
            get {
                return this.numeroPedimentoField;
            }
            set {
                this.numeroPedimentoField = value;
                this.RaisePropertyChanged("numeroPedimento");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cfdi.ws.erp.f.s/xsd")]
    public partial class ParametrosBusqueda : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.DateTime> fechaFinField;
        
        private bool fechaFinFieldSpecified;
        
        private System.Nullable<System.DateTime> fechaInicioField;
        
        private bool fechaInicioFieldSpecified;
        
        private System.Nullable<System.DateTime> fechaPagoField;
        
        private bool fechaPagoFieldSpecified;
        
        private System.Nullable<long> folioField;
        
        private bool folioFieldSpecified;
        
        private System.Nullable<int> limitField;
        
        private bool limitFieldSpecified;
        
        private string monedaField;
        
        private string nombreClienteField;
        
        private System.Nullable<int> offsetField;
        
        private bool offsetFieldSpecified;
        
        private string orderByField;
        
        private string rfcClienteField;
        
        private string serieField;
        
        private string uuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<System.DateTime> fechaFin {
            get {
                return this.fechaFinField;
            }
            set {
                this.fechaFinField = value;
                this.RaisePropertyChanged("fechaFin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaFinSpecified {
            get {
                return this.fechaFinFieldSpecified;
            }
            set {
                this.fechaFinFieldSpecified = value;
                this.RaisePropertyChanged("fechaFinSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> fechaInicio {
            get {
                return this.fechaInicioField;
            }
            set {
                this.fechaInicioField = value;
                this.RaisePropertyChanged("fechaInicio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaInicioSpecified {
            get {
                return this.fechaInicioFieldSpecified;
            }
            set {
                this.fechaInicioFieldSpecified = value;
                this.RaisePropertyChanged("fechaInicioSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> fechaPago {
            get {
                return this.fechaPagoField;
            }
            set {
                this.fechaPagoField = value;
                this.RaisePropertyChanged("fechaPago");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaPagoSpecified {
            get {
                return this.fechaPagoFieldSpecified;
            }
            set {
                this.fechaPagoFieldSpecified = value;
                this.RaisePropertyChanged("fechaPagoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<long> folio {
            get {
                return this.folioField;
            }
            set {
                this.folioField = value;
                this.RaisePropertyChanged("folio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool folioSpecified {
            get {
                return this.folioFieldSpecified;
            }
            set {
                this.folioFieldSpecified = value;
                this.RaisePropertyChanged("folioSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
                this.RaisePropertyChanged("limit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitSpecified {
            get {
                return this.limitFieldSpecified;
            }
            set {
                this.limitFieldSpecified = value;
                this.RaisePropertyChanged("limitSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string moneda {
            get {
                return this.monedaField;
            }
            set {
                this.monedaField = value;
                this.RaisePropertyChanged("moneda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string nombreCliente {
            get {
                return this.nombreClienteField;
            }
            set {
                this.nombreClienteField = value;
                this.RaisePropertyChanged("nombreCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<int> offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
                this.RaisePropertyChanged("offset");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offsetSpecified {
            get {
                return this.offsetFieldSpecified;
            }
            set {
                this.offsetFieldSpecified = value;
                this.RaisePropertyChanged("offsetSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string orderBy {
            get {
                return this.orderByField;
            }
            set {
                this.orderByField = value;
                this.RaisePropertyChanged("orderBy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string rfcCliente {
            get {
                return this.rfcClienteField;
            }
            set {
                this.rfcClienteField = value;
                this.RaisePropertyChanged("rfcCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
                this.RaisePropertyChanged("serie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
                this.RaisePropertyChanged("uuid");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cfdi.ws.erp.f.s/xsd")]
    public partial class RespuestaBusqueda : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TellaVo.ServiceSFMexico_Emision.CFDI[] cfdisField;
        
        private string mensajeField;
        
        private System.Nullable<int> statusField;
        
        private bool statusFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cfdis", IsNullable=true, Order=0)]
        public TellaVo.ServiceSFMexico_Emision.CFDI[] cfdis {
            get {
                return this.cfdisField;
            }
            set {
                this.cfdisField = value;
                this.RaisePropertyChanged("cfdis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string mensaje {
            get {
                return this.mensajeField;
            }
            set {
                this.mensajeField = value;
                this.RaisePropertyChanged("mensaje");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
                this.RaisePropertyChanged("statusSpecified");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cfdi.ws.erp.f.s/xsd")]
    public partial class RespuestaCancelacion : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string mensajeField;
        
        private System.Nullable<int> statusField;
        
        private bool statusFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string mensaje {
            get {
                return this.mensajeField;
            }
            set {
                this.mensajeField = value;
                this.RaisePropertyChanged("mensaje");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
                this.RaisePropertyChanged("statusSpecified");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cfdi.ws.erp.f.s/xsd")]
    public partial class RespuestaCreacion : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TellaVo.ServiceSFMexico_Emision.CFDI[] cfdisField;
        
        private string mensajeField;
        
        private System.Nullable<int> statusField;
        
        private bool statusFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cfdis", IsNullable=true, Order=0)]
        public TellaVo.ServiceSFMexico_Emision.CFDI[] cfdis {
            get {
                return this.cfdisField;
            }
            set {
                this.cfdisField = value;
                this.RaisePropertyChanged("cfdis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string mensaje {
            get {
                return this.mensajeField;
            }
            set {
                this.mensajeField = value;
                this.RaisePropertyChanged("mensaje");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
                this.RaisePropertyChanged("statusSpecified");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cfdi.ws.erp.f.s/xsd")]
    public partial class SolicitudCancelacion : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string uuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
                this.RaisePropertyChanged("uuid");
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
}
