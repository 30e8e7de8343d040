namespace TellaVo.wsPanamaEBI {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentoElectronico", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    public class DocumentoElectronico : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string codigoSucursalEmisorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoSucursalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.datosTransaccion datosTransaccionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.listaItems listaItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.totalesSubTotales totalesSubTotalesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.pedidoComercialGlobal pedidoComercialGlobalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.infoLogistica infoLogisticaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.infoEntrega infoEntregaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.usoPosterior usoPosteriorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.listaExtras listaExtrasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string serialDispositivoField;
        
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
        public string codigoSucursalEmisor {
            get {
                return this.codigoSucursalEmisorField;
            }
            set {
                if ((object.ReferenceEquals(this.codigoSucursalEmisorField, value) != true)) {
                    this.codigoSucursalEmisorField = value;
                    this.RaisePropertyChanged("codigoSucursalEmisor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoSucursal {
            get {
                return this.tipoSucursalField;
            }
            set {
                if ((object.ReferenceEquals(this.tipoSucursalField, value) != true)) {
                    this.tipoSucursalField = value;
                    this.RaisePropertyChanged("tipoSucursal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public TellaVo.wsPanamaEBI.datosTransaccion datosTransaccion {
            get {
                return this.datosTransaccionField;
            }
            set {
                if ((object.ReferenceEquals(this.datosTransaccionField, value) != true)) {
                    this.datosTransaccionField = value;
                    this.RaisePropertyChanged("datosTransaccion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public TellaVo.wsPanamaEBI.listaItems listaItems {
            get {
                return this.listaItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.listaItemsField, value) != true)) {
                    this.listaItemsField = value;
                    this.RaisePropertyChanged("listaItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public TellaVo.wsPanamaEBI.totalesSubTotales totalesSubTotales {
            get {
                return this.totalesSubTotalesField;
            }
            set {
                if ((object.ReferenceEquals(this.totalesSubTotalesField, value) != true)) {
                    this.totalesSubTotalesField = value;
                    this.RaisePropertyChanged("totalesSubTotales");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public TellaVo.wsPanamaEBI.pedidoComercialGlobal pedidoComercialGlobal {
            get {
                return this.pedidoComercialGlobalField;
            }
            set {
                if ((object.ReferenceEquals(this.pedidoComercialGlobalField, value) != true)) {
                    this.pedidoComercialGlobalField = value;
                    this.RaisePropertyChanged("pedidoComercialGlobal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public TellaVo.wsPanamaEBI.infoLogistica infoLogistica {
            get {
                return this.infoLogisticaField;
            }
            set {
                if ((object.ReferenceEquals(this.infoLogisticaField, value) != true)) {
                    this.infoLogisticaField = value;
                    this.RaisePropertyChanged("infoLogistica");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public TellaVo.wsPanamaEBI.infoEntrega infoEntrega {
            get {
                return this.infoEntregaField;
            }
            set {
                if ((object.ReferenceEquals(this.infoEntregaField, value) != true)) {
                    this.infoEntregaField = value;
                    this.RaisePropertyChanged("infoEntrega");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public TellaVo.wsPanamaEBI.usoPosterior usoPosterior {
            get {
                return this.usoPosteriorField;
            }
            set {
                if ((object.ReferenceEquals(this.usoPosteriorField, value) != true)) {
                    this.usoPosteriorField = value;
                    this.RaisePropertyChanged("usoPosterior");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public TellaVo.wsPanamaEBI.listaExtras listaExtras {
            get {
                return this.listaExtrasField;
            }
            set {
                if ((object.ReferenceEquals(this.listaExtrasField, value) != true)) {
                    this.listaExtrasField = value;
                    this.RaisePropertyChanged("listaExtras");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string serialDispositivo {
            get {
                return this.serialDispositivoField;
            }
            set {
                if ((object.ReferenceEquals(this.serialDispositivoField, value) != true)) {
                    this.serialDispositivoField = value;
                    this.RaisePropertyChanged("serialDispositivo");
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
