namespace TellaVo.ServiceMyMelneNo {
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoBase", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoResponseComprobante", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoResponseComprobante : TellaVo.ServiceMyMelneNo.DtoBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClaveAccesoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.ServiceMyMelneNo.EstadoComprobante[] ComprobantesRecibidosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.ServiceMyMelneNo.EnumEstadoComprobante EstadoProcesoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FechaAutorizacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> IdComprobanteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensajeErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XmlAutorizadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numeroComprobanteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<TellaVo.ServiceMyMelneNo.EnumTipoDocumentoSRI> tipoComprobanteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClaveAcceso {
            get {
                return this.ClaveAccesoField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaveAccesoField, value) != true)) {
                    this.ClaveAccesoField = value;
                    this.RaisePropertyChanged("ClaveAcceso");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TellaVo.ServiceMyMelneNo.EstadoComprobante[] ComprobantesRecibidos {
            get {
                return this.ComprobantesRecibidosField;
            }
            set {
                if ((object.ReferenceEquals(this.ComprobantesRecibidosField, value) != true)) {
                    this.ComprobantesRecibidosField = value;
                    this.RaisePropertyChanged("ComprobantesRecibidos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TellaVo.ServiceMyMelneNo.EnumEstadoComprobante EstadoProceso {
            get {
                return this.EstadoProcesoField;
            }
            set {
                if ((this.EstadoProcesoField.Equals(value) != true)) {
                    this.EstadoProcesoField = value;
                    this.RaisePropertyChanged("EstadoProceso");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FechaAutorizacion {
            get {
                return this.FechaAutorizacionField;
            }
            set {
                if ((this.FechaAutorizacionField.Equals(value) != true)) {
                    this.FechaAutorizacionField = value;
                    this.RaisePropertyChanged("FechaAutorizacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> IdComprobante {
            get {
                return this.IdComprobanteField;
            }
            set {
                if ((this.IdComprobanteField.Equals(value) != true)) {
                    this.IdComprobanteField = value;
                    this.RaisePropertyChanged("IdComprobante");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MensajeError {
            get {
                return this.MensajeErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.MensajeErrorField, value) != true)) {
                    this.MensajeErrorField = value;
                    this.RaisePropertyChanged("MensajeError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XmlAutorizado {
            get {
                return this.XmlAutorizadoField;
            }
            set {
                if ((object.ReferenceEquals(this.XmlAutorizadoField, value) != true)) {
                    this.XmlAutorizadoField = value;
                    this.RaisePropertyChanged("XmlAutorizado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numeroComprobante {
            get {
                return this.numeroComprobanteField;
            }
            set {
                if ((object.ReferenceEquals(this.numeroComprobanteField, value) != true)) {
                    this.numeroComprobanteField = value;
                    this.RaisePropertyChanged("numeroComprobante");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<TellaVo.ServiceMyMelneNo.EnumTipoDocumentoSRI> tipoComprobante {
            get {
                return this.tipoComprobanteField;
            }
            set {
                if ((this.tipoComprobanteField.Equals(value) != true)) {
                    this.tipoComprobanteField = value;
                    this.RaisePropertyChanged("tipoComprobante");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoResponseComprobanteCR", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoResponseComprobanteCR : TellaVo.ServiceMyMelneNo.DtoBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClaveAccesoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.ServiceMyMelneNo.EstadoComprobante[] ComprobantesRecibidosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.ServiceMyMelneNo.EnumEstadoComprobante EstadoProcesoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FechaAutorizacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdComprobanteSATField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensajeErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XmlAutorizadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numeroComprobanteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<TellaVo.ServiceMyMelneNo.EnumTipoDocumentoCR> tipoComprobanteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClaveAcceso {
            get {
                return this.ClaveAccesoField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaveAccesoField, value) != true)) {
                    this.ClaveAccesoField = value;
                    this.RaisePropertyChanged("ClaveAcceso");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TellaVo.ServiceMyMelneNo.EstadoComprobante[] ComprobantesRecibidos {
            get {
                return this.ComprobantesRecibidosField;
            }
            set {
                if ((object.ReferenceEquals(this.ComprobantesRecibidosField, value) != true)) {
                    this.ComprobantesRecibidosField = value;
                    this.RaisePropertyChanged("ComprobantesRecibidos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TellaVo.ServiceMyMelneNo.EnumEstadoComprobante EstadoProceso {
            get {
                return this.EstadoProcesoField;
            }
            set {
                if ((this.EstadoProcesoField.Equals(value) != true)) {
                    this.EstadoProcesoField = value;
                    this.RaisePropertyChanged("EstadoProceso");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FechaAutorizacion {
            get {
                return this.FechaAutorizacionField;
            }
            set {
                if ((this.FechaAutorizacionField.Equals(value) != true)) {
                    this.FechaAutorizacionField = value;
                    this.RaisePropertyChanged("FechaAutorizacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdComprobanteSAT {
            get {
                return this.IdComprobanteSATField;
            }
            set {
                if ((object.ReferenceEquals(this.IdComprobanteSATField, value) != true)) {
                    this.IdComprobanteSATField = value;
                    this.RaisePropertyChanged("IdComprobanteSAT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MensajeError {
            get {
                return this.MensajeErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.MensajeErrorField, value) != true)) {
                    this.MensajeErrorField = value;
                    this.RaisePropertyChanged("MensajeError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XmlAutorizado {
            get {
                return this.XmlAutorizadoField;
            }
            set {
                if ((object.ReferenceEquals(this.XmlAutorizadoField, value) != true)) {
                    this.XmlAutorizadoField = value;
                    this.RaisePropertyChanged("XmlAutorizado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numeroComprobante {
            get {
                return this.numeroComprobanteField;
            }
            set {
                if ((object.ReferenceEquals(this.numeroComprobanteField, value) != true)) {
                    this.numeroComprobanteField = value;
                    this.RaisePropertyChanged("numeroComprobante");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<TellaVo.ServiceMyMelneNo.EnumTipoDocumentoCR> tipoComprobante {
            get {
                return this.tipoComprobanteField;
            }
            set {
                if ((this.tipoComprobanteField.Equals(value) != true)) {
                    this.tipoComprobanteField = value;
                    this.RaisePropertyChanged("tipoComprobante");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoResponseComprobanteCO", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoResponseComprobanteCO : TellaVo.ServiceMyMelneNo.DtoBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClaveAccesoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.ServiceMyMelneNo.EstadoComprobante[] ComprobantesRecibidosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.ServiceMyMelneNo.EnumEstadoComprobante EstadoProcesoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FechaAutorizacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> IdComprobanteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensajeErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XmlAutorizadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numeroComprobanteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<TellaVo.ServiceMyMelneNo.EnumTipoDocumentoCOL> tipoComprobanteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClaveAcceso {
            get {
                return this.ClaveAccesoField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaveAccesoField, value) != true)) {
                    this.ClaveAccesoField = value;
                    this.RaisePropertyChanged("ClaveAcceso");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TellaVo.ServiceMyMelneNo.EstadoComprobante[] ComprobantesRecibidos {
            get {
                return this.ComprobantesRecibidosField;
            }
            set {
                if ((object.ReferenceEquals(this.ComprobantesRecibidosField, value) != true)) {
                    this.ComprobantesRecibidosField = value;
                    this.RaisePropertyChanged("ComprobantesRecibidos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TellaVo.ServiceMyMelneNo.EnumEstadoComprobante EstadoProceso {
            get {
                return this.EstadoProcesoField;
            }
            set {
                if ((this.EstadoProcesoField.Equals(value) != true)) {
                    this.EstadoProcesoField = value;
                    this.RaisePropertyChanged("EstadoProceso");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FechaAutorizacion {
            get {
                return this.FechaAutorizacionField;
            }
            set {
                if ((this.FechaAutorizacionField.Equals(value) != true)) {
                    this.FechaAutorizacionField = value;
                    this.RaisePropertyChanged("FechaAutorizacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> IdComprobante {
            get {
                return this.IdComprobanteField;
            }
            set {
                if ((this.IdComprobanteField.Equals(value) != true)) {
                    this.IdComprobanteField = value;
                    this.RaisePropertyChanged("IdComprobante");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MensajeError {
            get {
                return this.MensajeErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.MensajeErrorField, value) != true)) {
                    this.MensajeErrorField = value;
                    this.RaisePropertyChanged("MensajeError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XmlAutorizado {
            get {
                return this.XmlAutorizadoField;
            }
            set {
                if ((object.ReferenceEquals(this.XmlAutorizadoField, value) != true)) {
                    this.XmlAutorizadoField = value;
                    this.RaisePropertyChanged("XmlAutorizado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string numeroComprobante {
            get {
                return this.numeroComprobanteField;
            }
            set {
                if ((object.ReferenceEquals(this.numeroComprobanteField, value) != true)) {
                    this.numeroComprobanteField = value;
                    this.RaisePropertyChanged("numeroComprobante");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<TellaVo.ServiceMyMelneNo.EnumTipoDocumentoCOL> tipoComprobante {
            get {
                return this.tipoComprobanteField;
            }
            set {
                if ((this.tipoComprobanteField.Equals(value) != true)) {
                    this.tipoComprobanteField = value;
                    this.RaisePropertyChanged("tipoComprobante");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EstadoComprobante", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class EstadoComprobante : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoResponseCliente", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoResponseCliente : TellaVo.ServiceMyMelneNo.DtoBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.ServiceMyMelneNo.DtoCliente[] ClientesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TellaVo.ServiceMyMelneNo.DtoCliente[] Clientes {
            get {
                return this.ClientesField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientesField, value) != true)) {
                    this.ClientesField = value;
                    this.RaisePropertyChanged("Clientes");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoCliente", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoCliente : TellaVo.ServiceMyMelneNo.DtoBase {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ContactoCliente", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class ContactoCliente : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClsEmisorReceptorRequest", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class ClsEmisorReceptorRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoResponseCuadre", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoResponseCuadre : TellaVo.ServiceMyMelneNo.DtoBase {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfoAdicionalPais", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class InfoAdicionalPais : TellaVo.ServiceMyMelneNo.DtoBase {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoInfoAdicionalArgentina", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoInfoAdicionalArgentina : TellaVo.ServiceMyMelneNo.InfoAdicionalPais {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoInfoAdicionalBolivia", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoInfoAdicionalBolivia : TellaVo.ServiceMyMelneNo.InfoAdicionalPais {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoInfoAdicionalColombia", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoInfoAdicionalColombia : TellaVo.ServiceMyMelneNo.InfoAdicionalPais {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoInfoAdicionalCostaRica", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoInfoAdicionalCostaRica : TellaVo.ServiceMyMelneNo.InfoAdicionalPais {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoInfoAdicionalEcuador", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoInfoAdicionalEcuador : TellaVo.ServiceMyMelneNo.InfoAdicionalPais {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoInfoAdicionalPeru", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoInfoAdicionalPeru : TellaVo.ServiceMyMelneNo.InfoAdicionalPais {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoInfoAdicionalSecuenciales", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoInfoAdicionalSecuenciales : TellaVo.ServiceMyMelneNo.DtoBase {
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoInfoAdicionalClienteColombia", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public partial class DtoInfoAdicionalClienteColombia : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumCanal", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumCanal : int {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumEstadoComprobante", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumEstadoComprobante : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecibidaSRI = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Devuelta = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Autorizado = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Autorizado_Sin_Notificacion = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Autorizado_Notificado_Cliente = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ErrorEnvioSRI = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicadoMelneno = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoAutorizado = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PendienteValidacionMELNENO = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ErrorEstructuraXML = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ErrorEstructuraXml = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecibidoMyMelneno = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EnProcesamientoAut = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Aceptado = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rechazado = 15,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumEstadoServidor", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumEstadoServidor : int {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumEstados", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumEstados : int {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumEstadosLicencia", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumEstadosLicencia : int {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumPais", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumPais : int {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumPoliticaFirma", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumPoliticaFirma : int {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTablasBDD", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumTablasBDD : int {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTipoArchivoEmisor", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumTipoArchivoEmisor : int {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTipoContribuyente", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumTipoContribuyente : int {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTipoDocumentoCOL", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumTipoDocumentoCOL : int {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTipoDocumentoCR", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumTipoDocumentoCR : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FacturaElectronica = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotaDebitoElectronica = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotaCreditoElectronica = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TiqueteElectronico = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FacturaElectronicaCompra = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FacturaElectronicaExportacion = 9
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTipoDocumentoSRI", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumTipoDocumentoSRI : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Factura = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotaCredito = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotaDebito = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GuiaRemision = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ComprobanteRetencion = 7
    }
}
