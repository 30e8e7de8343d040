namespace ConectorBase21.ServiceReference1 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AOperacionesTuristicas", Namespace="http://schemas.datacontract.org/2004/07/PeruService." +
        "Classes")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperacionesTuristicas))]
    [System.SerializableAttribute()]
    public class AOperacionesTuristicas : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ConectorBase21.ServiceReference1.Hospedaje[] hospedajeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ConectorBase21.ServiceReference1.PaqueteTuristico[] paqueteTuristicoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ConectorBase21.ServiceReference1.TransportePasajeros[] transportePasajerosField;
        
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
        public ConectorBase21.ServiceReference1.Hospedaje[] hospedaje {
            get {
                return this.hospedajeField;
            }
            set {
                if ((object.ReferenceEquals(this.hospedajeField, value) != true)) {
                    this.hospedajeField = value;
                    this.RaisePropertyChanged("hospedaje");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ConectorBase21.ServiceReference1.PaqueteTuristico[] paqueteTuristico {
            get {
                return this.paqueteTuristicoField;
            }
            set {
                if ((object.ReferenceEquals(this.paqueteTuristicoField, value) != true)) {
                    this.paqueteTuristicoField = value;
                    this.RaisePropertyChanged("paqueteTuristico");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ConectorBase21.ServiceReference1.TransportePasajeros[] transportePasajeros {
            get {
                return this.transportePasajerosField;
            }
            set {
                if ((object.ReferenceEquals(this.transportePasajerosField, value) != true)) {
                    this.transportePasajerosField = value;
                    this.RaisePropertyChanged("transportePasajeros");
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



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AOperacionesTuristicas.AHospedaje", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Hospedaje))]
    [System.SerializableAttribute()]
    public class AHospedaje : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string codigoPaisEmisionPasaporteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string codigoPaisResidenciaHuespedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string diasPermanenciaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fechaConsumoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fechaIngresoHotelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fechaIngresoPaisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fechaSalidaHotelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numDocumentoHuespedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string razonSocialHuespedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoDocumentoHuespedField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string codigoPaisEmisionPasaporte {
            get {
                return this.codigoPaisEmisionPasaporteField;
            }
            set {
                if ((object.ReferenceEquals(this.codigoPaisEmisionPasaporteField, value) != true)) {
                    this.codigoPaisEmisionPasaporteField = value;
                    this.RaisePropertyChanged("codigoPaisEmisionPasaporte");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string codigoPaisResidenciaHuesped {
            get {
                return this.codigoPaisResidenciaHuespedField;
            }
            set {
                if ((object.ReferenceEquals(this.codigoPaisResidenciaHuespedField, value) != true)) {
                    this.codigoPaisResidenciaHuespedField = value;
                    this.RaisePropertyChanged("codigoPaisResidenciaHuesped");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string diasPermanencia {
            get {
                return this.diasPermanenciaField;
            }
            set {
                if ((object.ReferenceEquals(this.diasPermanenciaField, value) != true)) {
                    this.diasPermanenciaField = value;
                    this.RaisePropertyChanged("diasPermanencia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fechaConsumo {
            get {
                return this.fechaConsumoField;
            }
            set {
                if ((object.ReferenceEquals(this.fechaConsumoField, value) != true)) {
                    this.fechaConsumoField = value;
                    this.RaisePropertyChanged("fechaConsumo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fechaIngresoHotel {
            get {
                return this.fechaIngresoHotelField;
            }
            set {
                if ((object.ReferenceEquals(this.fechaIngresoHotelField, value) != true)) {
                    this.fechaIngresoHotelField = value;
                    this.RaisePropertyChanged("fechaIngresoHotel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fechaIngresoPais {
            get {
                return this.fechaIngresoPaisField;
            }
            set {
                if ((object.ReferenceEquals(this.fechaIngresoPaisField, value) != true)) {
                    this.fechaIngresoPaisField = value;
                    this.RaisePropertyChanged("fechaIngresoPais");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fechaSalidaHotel {
            get {
                return this.fechaSalidaHotelField;
            }
            set {
                if ((object.ReferenceEquals(this.fechaSalidaHotelField, value) != true)) {
                    this.fechaSalidaHotelField = value;
                    this.RaisePropertyChanged("fechaSalidaHotel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numDocumentoHuesped {
            get {
                return this.numDocumentoHuespedField;
            }
            set {
                if ((object.ReferenceEquals(this.numDocumentoHuespedField, value) != true)) {
                    this.numDocumentoHuespedField = value;
                    this.RaisePropertyChanged("numDocumentoHuesped");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string razonSocialHuesped {
            get {
                return this.razonSocialHuespedField;
            }
            set {
                if ((object.ReferenceEquals(this.razonSocialHuespedField, value) != true)) {
                    this.razonSocialHuespedField = value;
                    this.RaisePropertyChanged("razonSocialHuesped");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoDocumentoHuesped {
            get {
                return this.tipoDocumentoHuespedField;
            }
            set {
                if ((object.ReferenceEquals(this.tipoDocumentoHuespedField, value) != true)) {
                    this.tipoDocumentoHuespedField = value;
                    this.RaisePropertyChanged("tipoDocumentoHuesped");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AOperacionesTuristicas.APaqueteTuristico", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PaqueteTuristico))]
    [System.SerializableAttribute()]
    public class APaqueteTuristico : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string codigoPaisEmisionPasaporteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numDocumentoHuespedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string razonSocialHuespedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoDocumentoHuespedField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string codigoPaisEmisionPasaporte {
            get {
                return this.codigoPaisEmisionPasaporteField;
            }
            set {
                if ((object.ReferenceEquals(this.codigoPaisEmisionPasaporteField, value) != true)) {
                    this.codigoPaisEmisionPasaporteField = value;
                    this.RaisePropertyChanged("codigoPaisEmisionPasaporte");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numDocumentoHuesped {
            get {
                return this.numDocumentoHuespedField;
            }
            set {
                if ((object.ReferenceEquals(this.numDocumentoHuespedField, value) != true)) {
                    this.numDocumentoHuespedField = value;
                    this.RaisePropertyChanged("numDocumentoHuesped");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string razonSocialHuesped {
            get {
                return this.razonSocialHuespedField;
            }
            set {
                if ((object.ReferenceEquals(this.razonSocialHuespedField, value) != true)) {
                    this.razonSocialHuespedField = value;
                    this.RaisePropertyChanged("razonSocialHuesped");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoDocumentoHuesped {
            get {
                return this.tipoDocumentoHuespedField;
            }
            set {
                if ((object.ReferenceEquals(this.tipoDocumentoHuespedField, value) != true)) {
                    this.tipoDocumentoHuespedField = value;
                    this.RaisePropertyChanged("tipoDocumentoHuesped");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AOperacionesTuristicas.ATransportePasajeros", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TransportePasajeros))]
    [System.SerializableAttribute()]
    public class ATransportePasajeros : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string direccionDestinoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string direccionOrigenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fechaHoraInicioProgramadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string infoManifiestoPasajeroField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numAsientoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numIDPasajeroField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string razonSocialPasajeroField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoIDPasajeroField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ubigeoDestinoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ubigeoOrigenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string direccionDestino {
            get {
                return this.direccionDestinoField;
            }
            set {
                if ((object.ReferenceEquals(this.direccionDestinoField, value) != true)) {
                    this.direccionDestinoField = value;
                    this.RaisePropertyChanged("direccionDestino");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string direccionOrigen {
            get {
                return this.direccionOrigenField;
            }
            set {
                if ((object.ReferenceEquals(this.direccionOrigenField, value) != true)) {
                    this.direccionOrigenField = value;
                    this.RaisePropertyChanged("direccionOrigen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fechaHoraInicioProgramado {
            get {
                return this.fechaHoraInicioProgramadoField;
            }
            set {
                if ((object.ReferenceEquals(this.fechaHoraInicioProgramadoField, value) != true)) {
                    this.fechaHoraInicioProgramadoField = value;
                    this.RaisePropertyChanged("fechaHoraInicioProgramado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string infoManifiestoPasajero {
            get {
                return this.infoManifiestoPasajeroField;
            }
            set {
                if ((object.ReferenceEquals(this.infoManifiestoPasajeroField, value) != true)) {
                    this.infoManifiestoPasajeroField = value;
                    this.RaisePropertyChanged("infoManifiestoPasajero");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numAsiento {
            get {
                return this.numAsientoField;
            }
            set {
                if ((object.ReferenceEquals(this.numAsientoField, value) != true)) {
                    this.numAsientoField = value;
                    this.RaisePropertyChanged("numAsiento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numIDPasajero {
            get {
                return this.numIDPasajeroField;
            }
            set {
                if ((object.ReferenceEquals(this.numIDPasajeroField, value) != true)) {
                    this.numIDPasajeroField = value;
                    this.RaisePropertyChanged("numIDPasajero");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string razonSocialPasajero {
            get {
                return this.razonSocialPasajeroField;
            }
            set {
                if ((object.ReferenceEquals(this.razonSocialPasajeroField, value) != true)) {
                    this.razonSocialPasajeroField = value;
                    this.RaisePropertyChanged("razonSocialPasajero");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoIDPasajero {
            get {
                return this.tipoIDPasajeroField;
            }
            set {
                if ((object.ReferenceEquals(this.tipoIDPasajeroField, value) != true)) {
                    this.tipoIDPasajeroField = value;
                    this.RaisePropertyChanged("tipoIDPasajero");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ubigeoDestino {
            get {
                return this.ubigeoDestinoField;
            }
            set {
                if ((object.ReferenceEquals(this.ubigeoDestinoField, value) != true)) {
                    this.ubigeoDestinoField = value;
                    this.RaisePropertyChanged("ubigeoDestino");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ubigeoOrigen {
            get {
                return this.ubigeoOrigenField;
            }
            set {
                if ((object.ReferenceEquals(this.ubigeoOrigenField, value) != true)) {
                    this.ubigeoOrigenField = value;
                    this.RaisePropertyChanged("ubigeoOrigen");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Hospedaje", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    [System.SerializableAttribute()]
    public class Hospedaje : ConectorBase21.ServiceReference1.AOperacionesTuristicas.AHospedaje {
        
    }




    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaqueteTuristico", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    [System.SerializableAttribute()]
    public class PaqueteTuristico : ConectorBase21.ServiceReference1.AOperacionesTuristicas.APaqueteTuristico {
        
    }




    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransportePasajeros", Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    [System.SerializableAttribute()]
    public class TransportePasajeros : ConectorBase21.ServiceReference1.AOperacionesTuristicas.ATransportePasajeros {
        
    }
}
