namespace TellaVo.ServiceSFMexico_Emision {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cfdi.ws.erp.f.s/xsd")]
    public partial class CFDI : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<bool> autorizadaField;
        
        private bool autorizadaFieldSpecified;
        
        private string cadenaOriginalField;
        
        private string calleEmbarqueClienteField;
        
        private string calleExpedicionEmisorField;
        
        private string calleFiscalClienteField;
        
        private string calleFiscalEmisorField;
        
        private CampoDinamico[] campoDinamicoField;
        
        private System.Nullable<bool> canceladaField;
        
        private bool canceladaFieldSpecified;
        
        private byte[] cfdQrCodeField;
        
        private string cfdVersionField;
        
        private string ciudadEmbarqueClienteField;
        
        private string ciudadExpedicionEmisorField;
        
        private string ciudadFiscalClienteField;
        
        private string ciudadFiscalEmisorField;
        
        private string codigoPostalEmbarqueClienteField;
        
        private string codigoPostalExpedicionEmisorField;
        
        private string codigoPostalFiscalClienteField;
        
        private string codigoPostalFiscalEmisorField;
        
        private string coloniaEmbarqueClienteField;
        
        private string coloniaExpedicionEmisorField;
        
        private string coloniaFiscalClienteField;
        
        private string coloniaFiscalEmisorField;
        
        private string condicionesPagoField;
        
        private DetalleCFDI[] detalleCFDIField;
        
        private string efectoFiscalField;
        
        private string emailClienteField;
        
        private string estadoEmbarqueClienteField;
        
        private string estadoExpedicionEmisorField;
        
        private string estadoFiscalClienteField;
        
        private string estadoFiscalEmisorField;
        
        private string etiquetaComprobanteField;
        
        private System.Nullable<System.DateTime> fechaEmisionField;
        
        private bool fechaEmisionFieldSpecified;
        
        private System.Nullable<System.DateTime> fechaPagoField;
        
        private bool fechaPagoFieldSpecified;
        
        private System.Nullable<long> folioField;
        
        private bool folioFieldSpecified;
        
        private string formaPagoField;
        
        private System.Nullable<decimal> importeDescuentosField;
        
        private bool importeDescuentosFieldSpecified;
        
        private System.Nullable<decimal> importeIepsField;
        
        private bool importeIepsFieldSpecified;
        
        private System.Nullable<decimal> importeIvaField;
        
        private bool importeIvaFieldSpecified;
        
        private System.Nullable<decimal> importeRetIsrField;
        
        private bool importeRetIsrFieldSpecified;
        
        private System.Nullable<decimal> importeRetIvaField;
        
        private bool importeRetIvaFieldSpecified;
        
        private System.Nullable<decimal> importeTotalField;
        
        private bool importeTotalFieldSpecified;
        
        private string metodoPagoField;
        
        private string monedaNombreField;
        
        private string monedaSimboloField;
        
        private System.Nullable<decimal> monedaTipoCambioField;
        
        private bool monedaTipoCambioFieldSpecified;
        
        private string municipioEmbarqueClienteField;
        
        private string municipioExpedicionEmisorField;
        
        private string municipioFiscalClienteField;
        
        private string municipioFiscalEmisorField;
        
        private string nombreClienteField;
        
        private string nombreClienteEmbarqueField;
        
        private string nombreEmisorField;
        
        private string nombreSerieField;
        
        private string notasFacturaField;
        
        private string numExteriorEmbarqueClienteField;
        
        private string numExteriorExpedicionEmisorField;
        
        private string numExteriorFiscalClienteField;
        
        private string numExteriorFiscalEmisorField;
        
        private System.Nullable<long> numeroAprobacionSerieField;
        
        private bool numeroAprobacionSerieFieldSpecified;
        
        private string numeroInteriorEmbarqueClienteField;
        
        private string numeroInteriorExpedicionEmisorField;
        
        private string numeroInteriorFiscalClienteField;
        
        private string numeroInteriorFiscalEmisorField;
        
        private string numeroSerieCsdField;
        
        private string observacionesPagoField;
        
        private string paisEmbarqueClienteField;
        
        private string paisExpedicionEmisorField;
        
        private string paisFiscalClienteField;
        
        private string paisFiscalEmisorField;
        
        private string referenciaEmbarqueClienteField;
        
        private string referenciaExpedicionEmisorField;
        
        private string referenciaFiscalClienteField;
        
        private string referenciaFiscalEmisorField;
        
        private string rfcClienteField;
        
        private string rfcClienteEmbarqueField;
        
        private string rfcEmisorField;
        
        private string selloDigitalField;
        
        private System.Nullable<decimal> subtotalField;
        
        private bool subtotalFieldSpecified;
        
        private string tfdCadenaOriginalField;
        
        private string tfdCertificadoSatField;
        
        private System.Nullable<System.DateTime> tfdFechaTimbradoField;
        
        private bool tfdFechaTimbradoFieldSpecified;
        
        private string tfdSelloDigitalField;
        
        private string tfdUuidField;
        
        private string tfdVersionField;
        
        private byte[] xmlField;
        
        private System.Nullable<long> yearAprobacionSerieField;
        
        private bool yearAprobacionSerieFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<bool> autorizada {
            get {
                return this.autorizadaField;
            }
            set {
                this.autorizadaField = value;
                this.RaisePropertyChanged("autorizada");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autorizadaSpecified {
            get {
                return this.autorizadaFieldSpecified;
            }
            set {
                this.autorizadaFieldSpecified = value;
                this.RaisePropertyChanged("autorizadaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string cadenaOriginal {
            get {
                return this.cadenaOriginalField;
            }
            set {
                this.cadenaOriginalField = value;
                this.RaisePropertyChanged("cadenaOriginal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string calleEmbarqueCliente {
            get {
                return this.calleEmbarqueClienteField;
            }
            set {
                this.calleEmbarqueClienteField = value;
                this.RaisePropertyChanged("calleEmbarqueCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string calleExpedicionEmisor {
            get {
                return this.calleExpedicionEmisorField;
            }
            set {
                this.calleExpedicionEmisorField = value;
                this.RaisePropertyChanged("calleExpedicionEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string calleFiscalCliente {
            get {
                return this.calleFiscalClienteField;
            }
            set {
                this.calleFiscalClienteField = value;
                this.RaisePropertyChanged("calleFiscalCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string calleFiscalEmisor {
            get {
                return this.calleFiscalEmisorField;
            }
            set {
                this.calleFiscalEmisorField = value;
                this.RaisePropertyChanged("calleFiscalEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("campoDinamico", IsNullable=true, Order=6)]
        public CampoDinamico[] campoDinamico {
            get {
                return this.campoDinamicoField;
            }
            set {
                this.campoDinamicoField = value;
                this.RaisePropertyChanged("campoDinamico");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> cancelada {
            get {
                return this.canceladaField;
            }
            set {
                this.canceladaField = value;
                this.RaisePropertyChanged("cancelada");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canceladaSpecified {
            get {
                return this.canceladaFieldSpecified;
            }
            set {
                this.canceladaFieldSpecified = value;
                this.RaisePropertyChanged("canceladaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=8)]
        public byte[] cfdQrCode {
            get {
                return this.cfdQrCodeField;
            }
            set {
                this.cfdQrCodeField = value;
                this.RaisePropertyChanged("cfdQrCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string cfdVersion {
            get {
                return this.cfdVersionField;
            }
            set {
                this.cfdVersionField = value;
                this.RaisePropertyChanged("cfdVersion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string ciudadEmbarqueCliente {
            get {
                return this.ciudadEmbarqueClienteField;
            }
            set {
                this.ciudadEmbarqueClienteField = value;
                this.RaisePropertyChanged("ciudadEmbarqueCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string ciudadExpedicionEmisor {
            get {
                return this.ciudadExpedicionEmisorField;
            }
            set {
                this.ciudadExpedicionEmisorField = value;
                this.RaisePropertyChanged("ciudadExpedicionEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string ciudadFiscalCliente {
            get {
                return this.ciudadFiscalClienteField;
            }
            set {
                this.ciudadFiscalClienteField = value;
                this.RaisePropertyChanged("ciudadFiscalCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string ciudadFiscalEmisor {
            get {
                return this.ciudadFiscalEmisorField;
            }
            set {
                this.ciudadFiscalEmisorField = value;
                this.RaisePropertyChanged("ciudadFiscalEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string codigoPostalEmbarqueCliente {
            get {
                return this.codigoPostalEmbarqueClienteField;
            }
            set {
                this.codigoPostalEmbarqueClienteField = value;
                this.RaisePropertyChanged("codigoPostalEmbarqueCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string codigoPostalExpedicionEmisor {
            get {
                return this.codigoPostalExpedicionEmisorField;
            }
            set {
                this.codigoPostalExpedicionEmisorField = value;
                this.RaisePropertyChanged("codigoPostalExpedicionEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string codigoPostalFiscalCliente {
            get {
                return this.codigoPostalFiscalClienteField;
            }
            set {
                this.codigoPostalFiscalClienteField = value;
                this.RaisePropertyChanged("codigoPostalFiscalCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string codigoPostalFiscalEmisor {
            get {
                return this.codigoPostalFiscalEmisorField;
            }
            set {
                this.codigoPostalFiscalEmisorField = value;
                this.RaisePropertyChanged("codigoPostalFiscalEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string coloniaEmbarqueCliente {
            get {
                return this.coloniaEmbarqueClienteField;
            }
            set {
                this.coloniaEmbarqueClienteField = value;
                this.RaisePropertyChanged("coloniaEmbarqueCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string coloniaExpedicionEmisor {
            get {
                return this.coloniaExpedicionEmisorField;
            }
            set {
                this.coloniaExpedicionEmisorField = value;
                this.RaisePropertyChanged("coloniaExpedicionEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string coloniaFiscalCliente {
            get {
                return this.coloniaFiscalClienteField;
            }
            set {
                this.coloniaFiscalClienteField = value;
                this.RaisePropertyChanged("coloniaFiscalCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string coloniaFiscalEmisor {
            get {
                return this.coloniaFiscalEmisorField;
            }
            set {
                this.coloniaFiscalEmisorField = value;
                this.RaisePropertyChanged("coloniaFiscalEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string condicionesPago {
            get {
                return this.condicionesPagoField;
            }
            set {
                this.condicionesPagoField = value;
                this.RaisePropertyChanged("condicionesPago");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("detalleCFDI", IsNullable=true, Order=23)]
        public DetalleCFDI[] detalleCFDI {
            get {
                return this.detalleCFDIField;
            }
            set {
                this.detalleCFDIField = value;
                this.RaisePropertyChanged("detalleCFDI");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string efectoFiscal {
            get {
                return this.efectoFiscalField;
            }
            set {
                this.efectoFiscalField = value;
                this.RaisePropertyChanged("efectoFiscal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string emailCliente {
            get {
                return this.emailClienteField;
            }
            set {
                this.emailClienteField = value;
                this.RaisePropertyChanged("emailCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string estadoEmbarqueCliente {
            get {
                return this.estadoEmbarqueClienteField;
            }
            set {
                this.estadoEmbarqueClienteField = value;
                this.RaisePropertyChanged("estadoEmbarqueCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string estadoExpedicionEmisor {
            get {
                return this.estadoExpedicionEmisorField;
            }
            set {
                this.estadoExpedicionEmisorField = value;
                this.RaisePropertyChanged("estadoExpedicionEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string estadoFiscalCliente {
            get {
                return this.estadoFiscalClienteField;
            }
            set {
                this.estadoFiscalClienteField = value;
                this.RaisePropertyChanged("estadoFiscalCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public string estadoFiscalEmisor {
            get {
                return this.estadoFiscalEmisorField;
            }
            set {
                this.estadoFiscalEmisorField = value;
                this.RaisePropertyChanged("estadoFiscalEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string etiquetaComprobante {
            get {
                return this.etiquetaComprobanteField;
            }
            set {
                this.etiquetaComprobanteField = value;
                this.RaisePropertyChanged("etiquetaComprobante");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<System.DateTime> fechaEmision {
            get {
                return this.fechaEmisionField;
            }
            set {
                this.fechaEmisionField = value;
                this.RaisePropertyChanged("fechaEmision");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaEmisionSpecified {
            get {
                return this.fechaEmisionFieldSpecified;
            }
            set {
                this.fechaEmisionFieldSpecified = value;
                this.RaisePropertyChanged("fechaEmisionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=32)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public string formaPago {
            get {
                return this.formaPagoField;
            }
            set {
                this.formaPagoField = value;
                this.RaisePropertyChanged("formaPago");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<decimal> importeDescuentos {
            get {
                return this.importeDescuentosField;
            }
            set {
                this.importeDescuentosField = value;
                this.RaisePropertyChanged("importeDescuentos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeDescuentosSpecified {
            get {
                return this.importeDescuentosFieldSpecified;
            }
            set {
                this.importeDescuentosFieldSpecified = value;
                this.RaisePropertyChanged("importeDescuentosSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<decimal> importeIeps {
            get {
                return this.importeIepsField;
            }
            set {
                this.importeIepsField = value;
                this.RaisePropertyChanged("importeIeps");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeIepsSpecified {
            get {
                return this.importeIepsFieldSpecified;
            }
            set {
                this.importeIepsFieldSpecified = value;
                this.RaisePropertyChanged("importeIepsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public System.Nullable<decimal> importeIva {
            get {
                return this.importeIvaField;
            }
            set {
                this.importeIvaField = value;
                this.RaisePropertyChanged("importeIva");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeIvaSpecified {
            get {
                return this.importeIvaFieldSpecified;
            }
            set {
                this.importeIvaFieldSpecified = value;
                this.RaisePropertyChanged("importeIvaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public System.Nullable<decimal> importeRetIsr {
            get {
                return this.importeRetIsrField;
            }
            set {
                this.importeRetIsrField = value;
                this.RaisePropertyChanged("importeRetIsr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeRetIsrSpecified {
            get {
                return this.importeRetIsrFieldSpecified;
            }
            set {
                this.importeRetIsrFieldSpecified = value;
                this.RaisePropertyChanged("importeRetIsrSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public System.Nullable<decimal> importeRetIva {
            get {
                return this.importeRetIvaField;
            }
            set {
                this.importeRetIvaField = value;
                this.RaisePropertyChanged("importeRetIva");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeRetIvaSpecified {
            get {
                return this.importeRetIvaFieldSpecified;
            }
            set {
                this.importeRetIvaFieldSpecified = value;
                this.RaisePropertyChanged("importeRetIvaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public System.Nullable<decimal> importeTotal {
            get {
                return this.importeTotalField;
            }
            set {
                this.importeTotalField = value;
                this.RaisePropertyChanged("importeTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeTotalSpecified {
            get {
                return this.importeTotalFieldSpecified;
            }
            set {
                this.importeTotalFieldSpecified = value;
                this.RaisePropertyChanged("importeTotalSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public string metodoPago {
            get {
                return this.metodoPagoField;
            }
            set {
                this.metodoPagoField = value;
                this.RaisePropertyChanged("metodoPago");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public string monedaNombre {
            get {
                return this.monedaNombreField;
            }
            set {
                this.monedaNombreField = value;
                this.RaisePropertyChanged("monedaNombre");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public string monedaSimbolo {
            get {
                return this.monedaSimboloField;
            }
            set {
                this.monedaSimboloField = value;
                this.RaisePropertyChanged("monedaSimbolo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public System.Nullable<decimal> monedaTipoCambio {
            get {
                return this.monedaTipoCambioField;
            }
            set {
                this.monedaTipoCambioField = value;
                this.RaisePropertyChanged("monedaTipoCambio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monedaTipoCambioSpecified {
            get {
                return this.monedaTipoCambioFieldSpecified;
            }
            set {
                this.monedaTipoCambioFieldSpecified = value;
                this.RaisePropertyChanged("monedaTipoCambioSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public string municipioEmbarqueCliente {
            get {
                return this.municipioEmbarqueClienteField;
            }
            set {
                this.municipioEmbarqueClienteField = value;
                this.RaisePropertyChanged("municipioEmbarqueCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string municipioExpedicionEmisor {
            get {
                return this.municipioExpedicionEmisorField;
            }
            set {
                this.municipioExpedicionEmisorField = value;
                this.RaisePropertyChanged("municipioExpedicionEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public string municipioFiscalCliente {
            get {
                return this.municipioFiscalClienteField;
            }
            set {
                this.municipioFiscalClienteField = value;
                this.RaisePropertyChanged("municipioFiscalCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public string municipioFiscalEmisor {
            get {
                return this.municipioFiscalEmisorField;
            }
            set {
                this.municipioFiscalEmisorField = value;
                this.RaisePropertyChanged("municipioFiscalEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public string nombreClienteEmbarque {
            get {
                return this.nombreClienteEmbarqueField;
            }
            set {
                this.nombreClienteEmbarqueField = value;
                this.RaisePropertyChanged("nombreClienteEmbarque");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public string nombreEmisor {
            get {
                return this.nombreEmisorField;
            }
            set {
                this.nombreEmisorField = value;
                this.RaisePropertyChanged("nombreEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public string nombreSerie {
            get {
                return this.nombreSerieField;
            }
            set {
                this.nombreSerieField = value;
                this.RaisePropertyChanged("nombreSerie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public string notasFactura {
            get {
                return this.notasFacturaField;
            }
            set {
                this.notasFacturaField = value;
                this.RaisePropertyChanged("notasFactura");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public string numExteriorEmbarqueCliente {
            get {
                return this.numExteriorEmbarqueClienteField;
            }
            set {
                this.numExteriorEmbarqueClienteField = value;
                this.RaisePropertyChanged("numExteriorEmbarqueCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public string numExteriorExpedicionEmisor {
            get {
                return this.numExteriorExpedicionEmisorField;
            }
            set {
                this.numExteriorExpedicionEmisorField = value;
                this.RaisePropertyChanged("numExteriorExpedicionEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public string numExteriorFiscalCliente {
            get {
                return this.numExteriorFiscalClienteField;
            }
            set {
                this.numExteriorFiscalClienteField = value;
                this.RaisePropertyChanged("numExteriorFiscalCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public string numExteriorFiscalEmisor {
            get {
                return this.numExteriorFiscalEmisorField;
            }
            set {
                this.numExteriorFiscalEmisorField = value;
                this.RaisePropertyChanged("numExteriorFiscalEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public System.Nullable<long> numeroAprobacionSerie {
            get {
                return this.numeroAprobacionSerieField;
            }
            set {
                this.numeroAprobacionSerieField = value;
                this.RaisePropertyChanged("numeroAprobacionSerie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroAprobacionSerieSpecified {
            get {
                return this.numeroAprobacionSerieFieldSpecified;
            }
            set {
                this.numeroAprobacionSerieFieldSpecified = value;
                this.RaisePropertyChanged("numeroAprobacionSerieSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public string numeroInteriorEmbarqueCliente {
            get {
                return this.numeroInteriorEmbarqueClienteField;
            }
            set {
                this.numeroInteriorEmbarqueClienteField = value;
                this.RaisePropertyChanged("numeroInteriorEmbarqueCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public string numeroInteriorExpedicionEmisor {
            get {
                return this.numeroInteriorExpedicionEmisorField;
            }
            set {
                this.numeroInteriorExpedicionEmisorField = value;
                this.RaisePropertyChanged("numeroInteriorExpedicionEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public string numeroInteriorFiscalCliente {
            get {
                return this.numeroInteriorFiscalClienteField;
            }
            set {
                this.numeroInteriorFiscalClienteField = value;
                this.RaisePropertyChanged("numeroInteriorFiscalCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public string numeroInteriorFiscalEmisor {
            get {
                return this.numeroInteriorFiscalEmisorField;
            }
            set {
                this.numeroInteriorFiscalEmisorField = value;
                this.RaisePropertyChanged("numeroInteriorFiscalEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public string numeroSerieCsd {
            get {
                return this.numeroSerieCsdField;
            }
            set {
                this.numeroSerieCsdField = value;
                this.RaisePropertyChanged("numeroSerieCsd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public string observacionesPago {
            get {
                return this.observacionesPagoField;
            }
            set {
                this.observacionesPagoField = value;
                this.RaisePropertyChanged("observacionesPago");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public string paisEmbarqueCliente {
            get {
                return this.paisEmbarqueClienteField;
            }
            set {
                this.paisEmbarqueClienteField = value;
                this.RaisePropertyChanged("paisEmbarqueCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public string paisExpedicionEmisor {
            get {
                return this.paisExpedicionEmisorField;
            }
            set {
                this.paisExpedicionEmisorField = value;
                this.RaisePropertyChanged("paisExpedicionEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public string paisFiscalCliente {
            get {
                return this.paisFiscalClienteField;
            }
            set {
                this.paisFiscalClienteField = value;
                this.RaisePropertyChanged("paisFiscalCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public string paisFiscalEmisor {
            get {
                return this.paisFiscalEmisorField;
            }
            set {
                this.paisFiscalEmisorField = value;
                this.RaisePropertyChanged("paisFiscalEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public string referenciaEmbarqueCliente {
            get {
                return this.referenciaEmbarqueClienteField;
            }
            set {
                this.referenciaEmbarqueClienteField = value;
                this.RaisePropertyChanged("referenciaEmbarqueCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public string referenciaExpedicionEmisor {
            get {
                return this.referenciaExpedicionEmisorField;
            }
            set {
                this.referenciaExpedicionEmisorField = value;
                this.RaisePropertyChanged("referenciaExpedicionEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        public string referenciaFiscalCliente {
            get {
                return this.referenciaFiscalClienteField;
            }
            set {
                this.referenciaFiscalClienteField = value;
                this.RaisePropertyChanged("referenciaFiscalCliente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        public string referenciaFiscalEmisor {
            get {
                return this.referenciaFiscalEmisorField;
            }
            set {
                this.referenciaFiscalEmisorField = value;
                this.RaisePropertyChanged("referenciaFiscalEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
        public string rfcClienteEmbarque {
            get {
                return this.rfcClienteEmbarqueField;
            }
            set {
                this.rfcClienteEmbarqueField = value;
                this.RaisePropertyChanged("rfcClienteEmbarque");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        public string rfcEmisor {
            get {
                return this.rfcEmisorField;
            }
            set {
                this.rfcEmisorField = value;
                this.RaisePropertyChanged("rfcEmisor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
        public string selloDigital {
            get {
                return this.selloDigitalField;
            }
            set {
                this.selloDigitalField = value;
                this.RaisePropertyChanged("selloDigital");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        public System.Nullable<decimal> subtotal {
            get {
                return this.subtotalField;
            }
            set {
                this.subtotalField = value;
                this.RaisePropertyChanged("subtotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subtotalSpecified {
            get {
                return this.subtotalFieldSpecified;
            }
            set {
                this.subtotalFieldSpecified = value;
                this.RaisePropertyChanged("subtotalSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=78)]
        public string tfdCadenaOriginal {
            get {
                return this.tfdCadenaOriginalField;
            }
            set {
                this.tfdCadenaOriginalField = value;
                this.RaisePropertyChanged("tfdCadenaOriginal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
        public string tfdCertificadoSat {
            get {
                return this.tfdCertificadoSatField;
            }
            set {
                this.tfdCertificadoSatField = value;
                this.RaisePropertyChanged("tfdCertificadoSat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=80)]
        public System.Nullable<System.DateTime> tfdFechaTimbrado {
            get {
                return this.tfdFechaTimbradoField;
            }
            set {
                this.tfdFechaTimbradoField = value;
                this.RaisePropertyChanged("tfdFechaTimbrado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tfdFechaTimbradoSpecified {
            get {
                return this.tfdFechaTimbradoFieldSpecified;
            }
            set {
                this.tfdFechaTimbradoFieldSpecified = value;
                this.RaisePropertyChanged("tfdFechaTimbradoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=81)]
        public string tfdSelloDigital {
            get {
                return this.tfdSelloDigitalField;
            }
            set {
                this.tfdSelloDigitalField = value;
                this.RaisePropertyChanged("tfdSelloDigital");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=82)]
        public string tfdUuid {
            get {
                return this.tfdUuidField;
            }
            set {
                this.tfdUuidField = value;
                this.RaisePropertyChanged("tfdUuid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=83)]
        public string tfdVersion {
            get {
                return this.tfdVersionField;
            }
            set {
                this.tfdVersionField = value;
                this.RaisePropertyChanged("tfdVersion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=84)]
        public byte[] xml {
            get {
                return this.xmlField;
            }
            set {
                this.xmlField = value;
                this.RaisePropertyChanged("xml");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=85)]
        public System.Nullable<long> yearAprobacionSerie {
            get {
                return this.yearAprobacionSerieField;
            }
            set {
                this.yearAprobacionSerieField = value;
                this.RaisePropertyChanged("yearAprobacionSerie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool yearAprobacionSerieSpecified {
            get {
                return this.yearAprobacionSerieFieldSpecified;
            }
            set {
                this.yearAprobacionSerieFieldSpecified = value;
                this.RaisePropertyChanged("yearAprobacionSerieSpecified");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
