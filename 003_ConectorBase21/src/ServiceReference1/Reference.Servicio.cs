namespace ConectorBase21.ServiceReference1 {
    [System.Runtime.Serialization.DataContractAttribute(Name="ServicioElectrico", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class ServicioElectrico : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UbicacionGeoMedidorLongitudField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numMedidorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string potenciaContratadaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoMedidorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ubicacionGeoMedidorLatitudField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UbicacionGeoMedidorLongitud {
            get {
                return this.UbicacionGeoMedidorLongitudField;
            }
            set {
                if ((object.ReferenceEquals(this.UbicacionGeoMedidorLongitudField, value) != true)) {
                    this.UbicacionGeoMedidorLongitudField = value;
                    this.RaisePropertyChanged("UbicacionGeoMedidorLongitud");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numMedidor {
            get {
                return this.numMedidorField;
            }
            set {
                if ((object.ReferenceEquals(this.numMedidorField, value) != true)) {
                    this.numMedidorField = value;
                    this.RaisePropertyChanged("numMedidor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string potenciaContratada {
            get {
                return this.potenciaContratadaField;
            }
            set {
                if ((object.ReferenceEquals(this.potenciaContratadaField, value) != true)) {
                    this.potenciaContratadaField = value;
                    this.RaisePropertyChanged("potenciaContratada");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoMedidor {
            get {
                return this.tipoMedidorField;
            }
            set {
                if ((object.ReferenceEquals(this.tipoMedidorField, value) != true)) {
                    this.tipoMedidorField = value;
                    this.RaisePropertyChanged("tipoMedidor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ubicacionGeoMedidorLatitud {
            get {
                return this.ubicacionGeoMedidorLatitudField;
            }
            set {
                if ((object.ReferenceEquals(this.ubicacionGeoMedidorLatitudField, value) != true)) {
                    this.ubicacionGeoMedidorLatitudField = value;
                    this.RaisePropertyChanged("ubicacionGeoMedidorLatitud");
                }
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ATotales", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConectorBase21.ServiceReference1.Totales))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class ATotales : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string importeTotalPagarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string importeTotalVentaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string montoRedondeoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string montoTotalAnticiposField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string montoTotalImpuestosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ConectorBase21.ServiceReference1.Subtotal subtotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string subtotalValorVentaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sumaTotalDescuentosporItemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sumatoriaImpuestosOGField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalIGVField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalISCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalIVAPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalOtrostributosField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string importeTotalPagar {
            get {
                return this.importeTotalPagarField;
            }
            set {
                if ((object.ReferenceEquals(this.importeTotalPagarField, value) != true)) {
                    this.importeTotalPagarField = value;
                    this.RaisePropertyChanged("importeTotalPagar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string importeTotalVenta {
            get {
                return this.importeTotalVentaField;
            }
            set {
                if ((object.ReferenceEquals(this.importeTotalVentaField, value) != true)) {
                    this.importeTotalVentaField = value;
                    this.RaisePropertyChanged("importeTotalVenta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string montoRedondeo {
            get {
                return this.montoRedondeoField;
            }
            set {
                if ((object.ReferenceEquals(this.montoRedondeoField, value) != true)) {
                    this.montoRedondeoField = value;
                    this.RaisePropertyChanged("montoRedondeo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string montoTotalAnticipos {
            get {
                return this.montoTotalAnticiposField;
            }
            set {
                if ((object.ReferenceEquals(this.montoTotalAnticiposField, value) != true)) {
                    this.montoTotalAnticiposField = value;
                    this.RaisePropertyChanged("montoTotalAnticipos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string montoTotalImpuestos {
            get {
                return this.montoTotalImpuestosField;
            }
            set {
                if ((object.ReferenceEquals(this.montoTotalImpuestosField, value) != true)) {
                    this.montoTotalImpuestosField = value;
                    this.RaisePropertyChanged("montoTotalImpuestos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ConectorBase21.ServiceReference1.Subtotal subtotal {
            get {
                return this.subtotalField;
            }
            set {
                if ((object.ReferenceEquals(this.subtotalField, value) != true)) {
                    this.subtotalField = value;
                    this.RaisePropertyChanged("subtotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string subtotalValorVenta {
            get {
                return this.subtotalValorVentaField;
            }
            set {
                if ((object.ReferenceEquals(this.subtotalValorVentaField, value) != true)) {
                    this.subtotalValorVentaField = value;
                    this.RaisePropertyChanged("subtotalValorVenta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sumaTotalDescuentosporItem {
            get {
                return this.sumaTotalDescuentosporItemField;
            }
            set {
                if ((object.ReferenceEquals(this.sumaTotalDescuentosporItemField, value) != true)) {
                    this.sumaTotalDescuentosporItemField = value;
                    this.RaisePropertyChanged("sumaTotalDescuentosporItem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sumatoriaImpuestosOG {
            get {
                return this.sumatoriaImpuestosOGField;
            }
            set {
                if ((object.ReferenceEquals(this.sumatoriaImpuestosOGField, value) != true)) {
                    this.sumatoriaImpuestosOGField = value;
                    this.RaisePropertyChanged("sumatoriaImpuestosOG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string totalIGV {
            get {
                return this.totalIGVField;
            }
            set {
                if ((object.ReferenceEquals(this.totalIGVField, value) != true)) {
                    this.totalIGVField = value;
                    this.RaisePropertyChanged("totalIGV");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string totalISC {
            get {
                return this.totalISCField;
            }
            set {
                if ((object.ReferenceEquals(this.totalISCField, value) != true)) {
                    this.totalISCField = value;
                    this.RaisePropertyChanged("totalISC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string totalIVAP {
            get {
                return this.totalIVAPField;
            }
            set {
                if ((object.ReferenceEquals(this.totalIVAPField, value) != true)) {
                    this.totalIVAPField = value;
                    this.RaisePropertyChanged("totalIVAP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string totalOtrostributos {
            get {
                return this.totalOtrostributosField;
            }
            set {
                if ((object.ReferenceEquals(this.totalOtrostributosField, value) != true)) {
                    this.totalOtrostributosField = value;
                    this.RaisePropertyChanged("totalOtrostributos");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        [System.Runtime.Serialization.DataContractAttribute(Name="ATotales.ASubtotal", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
        [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConectorBase21.ServiceReference1.Subtotal))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public partial class ASubtotal : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string IGVField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string ISCField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string IVAPField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string exoneradasField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string exportacionField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string gratuitasField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inafectasField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string otrosTributosField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string IGV {
                get {
                    return this.IGVField;
                }
                set {
                    if ((object.ReferenceEquals(this.IGVField, value) != true)) {
                        this.IGVField = value;
                        this.RaisePropertyChanged("IGV");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string ISC {
                get {
                    return this.ISCField;
                }
                set {
                    if ((object.ReferenceEquals(this.ISCField, value) != true)) {
                        this.ISCField = value;
                        this.RaisePropertyChanged("ISC");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string IVAP {
                get {
                    return this.IVAPField;
                }
                set {
                    if ((object.ReferenceEquals(this.IVAPField, value) != true)) {
                        this.IVAPField = value;
                        this.RaisePropertyChanged("IVAP");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string exoneradas {
                get {
                    return this.exoneradasField;
                }
                set {
                    if ((object.ReferenceEquals(this.exoneradasField, value) != true)) {
                        this.exoneradasField = value;
                        this.RaisePropertyChanged("exoneradas");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string exportacion {
                get {
                    return this.exportacionField;
                }
                set {
                    if ((object.ReferenceEquals(this.exportacionField, value) != true)) {
                        this.exportacionField = value;
                        this.RaisePropertyChanged("exportacion");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string gratuitas {
                get {
                    return this.gratuitasField;
                }
                set {
                    if ((object.ReferenceEquals(this.gratuitasField, value) != true)) {
                        this.gratuitasField = value;
                        this.RaisePropertyChanged("gratuitas");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inafectas {
                get {
                    return this.inafectasField;
                }
                set {
                    if ((object.ReferenceEquals(this.inafectasField, value) != true)) {
                        this.inafectasField = value;
                        this.RaisePropertyChanged("inafectas");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string otrosTributos {
                get {
                    return this.otrosTributosField;
                }
                set {
                    if ((object.ReferenceEquals(this.otrosTributosField, value) != true)) {
                        this.otrosTributosField = value;
                        this.RaisePropertyChanged("otrosTributos");
                    }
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Subtotal", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class Subtotal : ConectorBase21.ServiceReference1.ATotales.ASubtotal {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="RespuestaEnviar", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Response")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class RespuestaEnviar : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codigoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string crcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool estatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string horaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string idtransaccionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mensajeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numeracionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string xmlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                if ((this.codigoField.Equals(value) != true)) {
                    this.codigoField = value;
                    this.RaisePropertyChanged("codigo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string crc {
            get {
                return this.crcField;
            }
            set {
                if ((object.ReferenceEquals(this.crcField, value) != true)) {
                    this.crcField = value;
                    this.RaisePropertyChanged("crc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool estatus {
            get {
                return this.estatusField;
            }
            set {
                if ((this.estatusField.Equals(value) != true)) {
                    this.estatusField = value;
                    this.RaisePropertyChanged("estatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string hora {
            get {
                return this.horaField;
            }
            set {
                if ((object.ReferenceEquals(this.horaField, value) != true)) {
                    this.horaField = value;
                    this.RaisePropertyChanged("hora");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string idtransaccion {
            get {
                return this.idtransaccionField;
            }
            set {
                if ((object.ReferenceEquals(this.idtransaccionField, value) != true)) {
                    this.idtransaccionField = value;
                    this.RaisePropertyChanged("idtransaccion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mensaje {
            get {
                return this.mensajeField;
            }
            set {
                if ((object.ReferenceEquals(this.mensajeField, value) != true)) {
                    this.mensajeField = value;
                    this.RaisePropertyChanged("mensaje");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numeracion {
            get {
                return this.numeracionField;
            }
            set {
                if ((object.ReferenceEquals(this.numeracionField, value) != true)) {
                    this.numeracionField = value;
                    this.RaisePropertyChanged("numeracion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string xml {
            get {
                return this.xmlField;
            }
            set {
                if ((object.ReferenceEquals(this.xmlField, value) != true)) {
                    this.xmlField = value;
                    this.RaisePropertyChanged("xml");
                }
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

    [System.Runtime.Serialization.DataContractAttribute(Name="RespuestaGuiaRemision", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Response")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class RespuestaGuiaRemision : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codigoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool estatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string horaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string idtransaccionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mensajeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numeracionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string xmlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                if ((this.codigoField.Equals(value) != true)) {
                    this.codigoField = value;
                    this.RaisePropertyChanged("codigo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool estatus {
            get {
                return this.estatusField;
            }
            set {
                if ((this.estatusField.Equals(value) != true)) {
                    this.estatusField = value;
                    this.RaisePropertyChanged("estatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string hora {
            get {
                return this.horaField;
            }
            set {
                if ((object.ReferenceEquals(this.horaField, value) != true)) {
                    this.horaField = value;
                    this.RaisePropertyChanged("hora");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string idtransaccion {
            get {
                return this.idtransaccionField;
            }
            set {
                if ((object.ReferenceEquals(this.idtransaccionField, value) != true)) {
                    this.idtransaccionField = value;
                    this.RaisePropertyChanged("idtransaccion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mensaje {
            get {
                return this.mensajeField;
            }
            set {
                if ((object.ReferenceEquals(this.mensajeField, value) != true)) {
                    this.mensajeField = value;
                    this.RaisePropertyChanged("mensaje");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numeracion {
            get {
                return this.numeracionField;
            }
            set {
                if ((object.ReferenceEquals(this.numeracionField, value) != true)) {
                    this.numeracionField = value;
                    this.RaisePropertyChanged("numeracion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string xml {
            get {
                return this.xmlField;
            }
            set {
                if ((object.ReferenceEquals(this.xmlField, value) != true)) {
                    this.xmlField = value;
                    this.RaisePropertyChanged("xml");
                }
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="RespuestaComprobantes", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Response")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class RespuestaComprobantes : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int codigoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool estatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string horaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string idtransaccionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mensajeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numeracionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string xmlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                if ((this.codigoField.Equals(value) != true)) {
                    this.codigoField = value;
                    this.RaisePropertyChanged("codigo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool estatus {
            get {
                return this.estatusField;
            }
            set {
                if ((this.estatusField.Equals(value) != true)) {
                    this.estatusField = value;
                    this.RaisePropertyChanged("estatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string hora {
            get {
                return this.horaField;
            }
            set {
                if ((object.ReferenceEquals(this.horaField, value) != true)) {
                    this.horaField = value;
                    this.RaisePropertyChanged("hora");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string idtransaccion {
            get {
                return this.idtransaccionField;
            }
            set {
                if ((object.ReferenceEquals(this.idtransaccionField, value) != true)) {
                    this.idtransaccionField = value;
                    this.RaisePropertyChanged("idtransaccion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mensaje {
            get {
                return this.mensajeField;
            }
            set {
                if ((object.ReferenceEquals(this.mensajeField, value) != true)) {
                    this.mensajeField = value;
                    this.RaisePropertyChanged("mensaje");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numeracion {
            get {
                return this.numeracionField;
            }
            set {
                if ((object.ReferenceEquals(this.numeracionField, value) != true)) {
                    this.numeracionField = value;
                    this.RaisePropertyChanged("numeracion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string xml {
            get {
                return this.xmlField;
            }
            set {
                if ((object.ReferenceEquals(this.xmlField, value) != true)) {
                    this.xmlField = value;
                    this.RaisePropertyChanged("xml");
                }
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServiceClient : System.ServiceModel.ClientBase<ConectorBase21.ServiceReference1.IService>, ConectorBase21.ServiceReference1.IService {
        
        public ServiceClient() {
        }
        
        public ServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ConectorBase21.ServiceReference1.Respuesta CargarCertificado(string ruc, string usuario, string clave, string certificadoBase64, string certificadoClaveBase64) {
            return base.Channel.CargarCertificado(ruc, usuario, clave, certificadoBase64, certificadoClaveBase64);
        }
        
        public System.Threading.Tasks.Task<ConectorBase21.ServiceReference1.Respuesta> CargarCertificadoAsync(string ruc, string usuario, string clave, string certificadoBase64, string certificadoClaveBase64) {
            return base.Channel.CargarCertificadoAsync(ruc, usuario, clave, certificadoBase64, certificadoClaveBase64);
        }
        
        public ConectorBase21.ServiceReference1.Respuesta ComunicacionBaja(string ruc, string usuario, string clave, string documento, string motivo) {
            return base.Channel.ComunicacionBaja(ruc, usuario, clave, documento, motivo);
        }
        
        public System.Threading.Tasks.Task<ConectorBase21.ServiceReference1.Respuesta> ComunicacionBajaAsync(string ruc, string usuario, string clave, string documento, string motivo) {
            return base.Channel.ComunicacionBajaAsync(ruc, usuario, clave, documento, motivo);
        }
        
        public ConectorBase21.ServiceReference1.Respuesta DescargaArchivo(string usuario, string clave, string documento, string tipoArchivo) {
            return base.Channel.DescargaArchivo(usuario, clave, documento, tipoArchivo);
        }
        
        public System.Threading.Tasks.Task<ConectorBase21.ServiceReference1.Respuesta> DescargaArchivoAsync(string usuario, string clave, string documento, string tipoArchivo) {
            return base.Channel.DescargaArchivoAsync(usuario, clave, documento, tipoArchivo);
        }
        
        public ConectorBase21.ServiceReference1.RespuestaEnviar Enviar(string ruc, string usuario, string clave, ConectorBase21.ServiceReference1.DocumentoElectronico documentoElectronico) {
            return base.Channel.Enviar(ruc, usuario, clave, documentoElectronico);
        }
        
        public System.Threading.Tasks.Task<ConectorBase21.ServiceReference1.RespuestaEnviar> EnviarAsync(string ruc, string usuario, string clave, ConectorBase21.ServiceReference1.DocumentoElectronico documentoElectronico) {
            return base.Channel.EnviarAsync(ruc, usuario, clave, documentoElectronico);
        }
        
        public ConectorBase21.ServiceReference1.Respuesta EstatusDocumento(string usuario, string clave, string documento) {
            return base.Channel.EstatusDocumento(usuario, clave, documento);
        }
        
        public System.Threading.Tasks.Task<ConectorBase21.ServiceReference1.Respuesta> EstatusDocumentoAsync(string usuario, string clave, string documento) {
            return base.Channel.EstatusDocumentoAsync(usuario, clave, documento);
        }
        
        public ConectorBase21.ServiceReference1.Respuesta FoliosRestantes(string ruc, string usuario, string clave) {
            return base.Channel.FoliosRestantes(ruc, usuario, clave);
        }
        
        public System.Threading.Tasks.Task<ConectorBase21.ServiceReference1.Respuesta> FoliosRestantesAsync(string ruc, string usuario, string clave) {
            return base.Channel.FoliosRestantesAsync(ruc, usuario, clave);
        }
        
        public ConectorBase21.ServiceReference1.RespuestaGuiaRemision GuiasRemision(string ruc, string usuario, string clave, byte[] layout) {
            return base.Channel.GuiasRemision(ruc, usuario, clave, layout);
        }
        
        public System.Threading.Tasks.Task<ConectorBase21.ServiceReference1.RespuestaGuiaRemision> GuiasRemisionAsync(string ruc, string usuario, string clave, byte[] layout) {
            return base.Channel.GuiasRemisionAsync(ruc, usuario, clave, layout);
        }
        
        public ConectorBase21.ServiceReference1.Respuesta ResumenDiario(string ruc, string usuario, string clave, string fechaEmision, string fechaReferencia) {
            return base.Channel.ResumenDiario(ruc, usuario, clave, fechaEmision, fechaReferencia);
        }
        
        public System.Threading.Tasks.Task<ConectorBase21.ServiceReference1.Respuesta> ResumenDiarioAsync(string ruc, string usuario, string clave, string fechaEmision, string fechaReferencia) {
            return base.Channel.ResumenDiarioAsync(ruc, usuario, clave, fechaEmision, fechaReferencia);
        }
        
        public ConectorBase21.ServiceReference1.RespuestaComprobantes RetencionPercepcion(string ruc, string usuario, string clave, byte[] layout) {
            return base.Channel.RetencionPercepcion(ruc, usuario, clave, layout);
        }
        
        public System.Threading.Tasks.Task<ConectorBase21.ServiceReference1.RespuestaComprobantes> RetencionPercepcionAsync(string ruc, string usuario, string clave, byte[] layout) {
            return base.Channel.RetencionPercepcionAsync(ruc, usuario, clave, layout);
        }
        
        public ConectorBase21.ServiceReference1.Respuesta Reversion(string ruc, string usuario, string clave, string documento, string motivo) {
            return base.Channel.Reversion(ruc, usuario, clave, documento, motivo);
        }
        
        public System.Threading.Tasks.Task<ConectorBase21.ServiceReference1.Respuesta> ReversionAsync(string ruc, string usuario, string clave, string documento, string motivo) {
            return base.Channel.ReversionAsync(ruc, usuario, clave, documento, motivo);
        }
        
        public bool ValidaAcceso(string ruc, string usuario, string clave) {
            return base.Channel.ValidaAcceso(ruc, usuario, clave);
        }
        
        public System.Threading.Tasks.Task<bool> ValidaAccesoAsync(string ruc, string usuario, string clave) {
            return base.Channel.ValidaAccesoAsync(ruc, usuario, clave);
        }
    }
}
