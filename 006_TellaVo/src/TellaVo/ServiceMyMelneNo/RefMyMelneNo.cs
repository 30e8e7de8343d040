namespace TellaVo.ServiceMyMelneNo {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FiltrosConsulta", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public class FiltrosConsulta : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] AniosConsultaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumCanal CanalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoEstablecimientoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoPuntoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CorreoElectronicoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] DiasConsultaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> EstatusAutorizadorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> EstatusMelnenoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> HoraFinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> HoraInicioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> IdAutorizacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> IdClienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> IdComprobanteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdEmisorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdUsuarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificacionClienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificacionProveedorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> MaxFechaConsultaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] MesesConsultaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> MinFechaConsultaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoProcesadosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumComprobanteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PaginaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumPais PaisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PorFechaAutorizacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RazonSocialClienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RazonSocialProveedorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<EnumTablasBDD> TablaAuditoriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TipoComprobanteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TipoIdentificacionClienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<EnumTipoTransaccion> TipoTransaccionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumTipoUsuario TipoUsuarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ValidaDuplicadosField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] AniosConsulta {
            get {
                return this.AniosConsultaField;
            }
            set {
                if ((object.ReferenceEquals(this.AniosConsultaField, value) != true)) {
                    this.AniosConsultaField = value;
                    this.RaisePropertyChanged("AniosConsulta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumCanal Canal {
            get {
                return this.CanalField;
            }
            set {
                if ((this.CanalField.Equals(value) != true)) {
                    this.CanalField = value;
                    this.RaisePropertyChanged("Canal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoEstablecimiento {
            get {
                return this.CodigoEstablecimientoField;
            }
            set {
                if ((object.ReferenceEquals(this.CodigoEstablecimientoField, value) != true)) {
                    this.CodigoEstablecimientoField = value;
                    this.RaisePropertyChanged("CodigoEstablecimiento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoPunto {
            get {
                return this.CodigoPuntoField;
            }
            set {
                if ((object.ReferenceEquals(this.CodigoPuntoField, value) != true)) {
                    this.CodigoPuntoField = value;
                    this.RaisePropertyChanged("CodigoPunto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CorreoElectronico {
            get {
                return this.CorreoElectronicoField;
            }
            set {
                if ((object.ReferenceEquals(this.CorreoElectronicoField, value) != true)) {
                    this.CorreoElectronicoField = value;
                    this.RaisePropertyChanged("CorreoElectronico");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] DiasConsulta {
            get {
                return this.DiasConsultaField;
            }
            set {
                if ((object.ReferenceEquals(this.DiasConsultaField, value) != true)) {
                    this.DiasConsultaField = value;
                    this.RaisePropertyChanged("DiasConsulta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EstatusAutorizador {
            get {
                return this.EstatusAutorizadorField;
            }
            set {
                if ((this.EstatusAutorizadorField.Equals(value) != true)) {
                    this.EstatusAutorizadorField = value;
                    this.RaisePropertyChanged("EstatusAutorizador");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EstatusMelneno {
            get {
                return this.EstatusMelnenoField;
            }
            set {
                if ((this.EstatusMelnenoField.Equals(value) != true)) {
                    this.EstatusMelnenoField = value;
                    this.RaisePropertyChanged("EstatusMelneno");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> HoraFin {
            get {
                return this.HoraFinField;
            }
            set {
                if ((this.HoraFinField.Equals(value) != true)) {
                    this.HoraFinField = value;
                    this.RaisePropertyChanged("HoraFin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> HoraInicio {
            get {
                return this.HoraInicioField;
            }
            set {
                if ((this.HoraInicioField.Equals(value) != true)) {
                    this.HoraInicioField = value;
                    this.RaisePropertyChanged("HoraInicio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> IdAutorizacion {
            get {
                return this.IdAutorizacionField;
            }
            set {
                if ((this.IdAutorizacionField.Equals(value) != true)) {
                    this.IdAutorizacionField = value;
                    this.RaisePropertyChanged("IdAutorizacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> IdCliente {
            get {
                return this.IdClienteField;
            }
            set {
                if ((this.IdClienteField.Equals(value) != true)) {
                    this.IdClienteField = value;
                    this.RaisePropertyChanged("IdCliente");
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
        public System.Nullable<int> IdEmisor {
            get {
                return this.IdEmisorField;
            }
            set {
                if ((this.IdEmisorField.Equals(value) != true)) {
                    this.IdEmisorField = value;
                    this.RaisePropertyChanged("IdEmisor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IdUsuario {
            get {
                return this.IdUsuarioField;
            }
            set {
                if ((this.IdUsuarioField.Equals(value) != true)) {
                    this.IdUsuarioField = value;
                    this.RaisePropertyChanged("IdUsuario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificacionCliente {
            get {
                return this.IdentificacionClienteField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificacionClienteField, value) != true)) {
                    this.IdentificacionClienteField = value;
                    this.RaisePropertyChanged("IdentificacionCliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificacionProveedor {
            get {
                return this.IdentificacionProveedorField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificacionProveedorField, value) != true)) {
                    this.IdentificacionProveedorField = value;
                    this.RaisePropertyChanged("IdentificacionProveedor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Login {
            get {
                return this.LoginField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginField, value) != true)) {
                    this.LoginField = value;
                    this.RaisePropertyChanged("Login");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> MaxFechaConsulta {
            get {
                return this.MaxFechaConsultaField;
            }
            set {
                if ((this.MaxFechaConsultaField.Equals(value) != true)) {
                    this.MaxFechaConsultaField = value;
                    this.RaisePropertyChanged("MaxFechaConsulta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] MesesConsulta {
            get {
                return this.MesesConsultaField;
            }
            set {
                if ((object.ReferenceEquals(this.MesesConsultaField, value) != true)) {
                    this.MesesConsultaField = value;
                    this.RaisePropertyChanged("MesesConsulta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> MinFechaConsulta {
            get {
                return this.MinFechaConsultaField;
            }
            set {
                if ((this.MinFechaConsultaField.Equals(value) != true)) {
                    this.MinFechaConsultaField = value;
                    this.RaisePropertyChanged("MinFechaConsulta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoProcesados {
            get {
                return this.NoProcesadosField;
            }
            set {
                if ((this.NoProcesadosField.Equals(value) != true)) {
                    this.NoProcesadosField = value;
                    this.RaisePropertyChanged("NoProcesados");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumComprobante {
            get {
                return this.NumComprobanteField;
            }
            set {
                if ((object.ReferenceEquals(this.NumComprobanteField, value) != true)) {
                    this.NumComprobanteField = value;
                    this.RaisePropertyChanged("NumComprobante");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Pagina {
            get {
                return this.PaginaField;
            }
            set {
                if ((this.PaginaField.Equals(value) != true)) {
                    this.PaginaField = value;
                    this.RaisePropertyChanged("Pagina");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumPais Pais {
            get {
                return this.PaisField;
            }
            set {
                if ((this.PaisField.Equals(value) != true)) {
                    this.PaisField = value;
                    this.RaisePropertyChanged("Pais");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PorFechaAutorizacion {
            get {
                return this.PorFechaAutorizacionField;
            }
            set {
                if ((this.PorFechaAutorizacionField.Equals(value) != true)) {
                    this.PorFechaAutorizacionField = value;
                    this.RaisePropertyChanged("PorFechaAutorizacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RazonSocialCliente {
            get {
                return this.RazonSocialClienteField;
            }
            set {
                if ((object.ReferenceEquals(this.RazonSocialClienteField, value) != true)) {
                    this.RazonSocialClienteField = value;
                    this.RaisePropertyChanged("RazonSocialCliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RazonSocialProveedor {
            get {
                return this.RazonSocialProveedorField;
            }
            set {
                if ((object.ReferenceEquals(this.RazonSocialProveedorField, value) != true)) {
                    this.RazonSocialProveedorField = value;
                    this.RaisePropertyChanged("RazonSocialProveedor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<EnumTablasBDD> TablaAuditoria {
            get {
                return this.TablaAuditoriaField;
            }
            set {
                if ((this.TablaAuditoriaField.Equals(value) != true)) {
                    this.TablaAuditoriaField = value;
                    this.RaisePropertyChanged("TablaAuditoria");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TipoComprobante {
            get {
                return this.TipoComprobanteField;
            }
            set {
                if ((this.TipoComprobanteField.Equals(value) != true)) {
                    this.TipoComprobanteField = value;
                    this.RaisePropertyChanged("TipoComprobante");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TipoIdentificacionCliente {
            get {
                return this.TipoIdentificacionClienteField;
            }
            set {
                if ((this.TipoIdentificacionClienteField.Equals(value) != true)) {
                    this.TipoIdentificacionClienteField = value;
                    this.RaisePropertyChanged("TipoIdentificacionCliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<EnumTipoTransaccion> TipoTransaccion {
            get {
                return this.TipoTransaccionField;
            }
            set {
                if ((this.TipoTransaccionField.Equals(value) != true)) {
                    this.TipoTransaccionField = value;
                    this.RaisePropertyChanged("TipoTransaccion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumTipoUsuario TipoUsuario {
            get {
                return this.TipoUsuarioField;
            }
            set {
                if ((this.TipoUsuarioField.Equals(value) != true)) {
                    this.TipoUsuarioField = value;
                    this.RaisePropertyChanged("TipoUsuario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ValidaDuplicados {
            get {
                return this.ValidaDuplicadosField;
            }
            set {
                if ((this.ValidaDuplicadosField.Equals(value) != true)) {
                    this.ValidaDuplicadosField = value;
                    this.RaisePropertyChanged("ValidaDuplicados");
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

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoEmisor", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    public class DtoEmisor : DtoBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AutorizacionTributariaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BotEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClaveFiscalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DireccionMatrizField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoDocumentoEmisor[] DocumentosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoEstablecimiento[] EstablecimientosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<EnumEstados> EstadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdEmisorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificacionAuxiliarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificacionPrincipalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImpresoraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoInfoAdicionalArgentina InfoAdicionalARField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoInfoAdicionalBolivia InfoAdicionalBOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoInfoAdicionalColombia InfoAdicionalCOLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoInfoAdicionalCostaRica InfoAdicionalCRField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoInfoAdicionalEcuador InfoAdicionalECField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoInfoAdicionalPeru InfoAdicionalPEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoLicencia[] LicenciasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] Logo1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] Logo2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] Logo3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Nemonico1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NombreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ObligadoContabilidadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumPais PaisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RazonSocialField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DtoEmisionDocumento[] SecuencialesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<EnumTipoContribuyente> TipoContribuyenteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TipoEmisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrlBackgroundField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrlLogo1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrlLogo2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UsuarioFiscalField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AutorizacionTributaria {
            get {
                return this.AutorizacionTributariaField;
            }
            set {
                if ((object.ReferenceEquals(this.AutorizacionTributariaField, value) != true)) {
                    this.AutorizacionTributariaField = value;
                    this.RaisePropertyChanged("AutorizacionTributaria");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BotEnabled {
            get {
                return this.BotEnabledField;
            }
            set {
                if ((this.BotEnabledField.Equals(value) != true)) {
                    this.BotEnabledField = value;
                    this.RaisePropertyChanged("BotEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClaveFiscal {
            get {
                return this.ClaveFiscalField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaveFiscalField, value) != true)) {
                    this.ClaveFiscalField = value;
                    this.RaisePropertyChanged("ClaveFiscal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DireccionMatriz {
            get {
                return this.DireccionMatrizField;
            }
            set {
                if ((object.ReferenceEquals(this.DireccionMatrizField, value) != true)) {
                    this.DireccionMatrizField = value;
                    this.RaisePropertyChanged("DireccionMatriz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DtoDocumentoEmisor[] Documentos {
            get {
                return this.DocumentosField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentosField, value) != true)) {
                    this.DocumentosField = value;
                    this.RaisePropertyChanged("Documentos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DtoEstablecimiento[] Establecimientos {
            get {
                return this.EstablecimientosField;
            }
            set {
                if ((object.ReferenceEquals(this.EstablecimientosField, value) != true)) {
                    this.EstablecimientosField = value;
                    this.RaisePropertyChanged("Establecimientos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<EnumEstados> Estado {
            get {
                return this.EstadoField;
            }
            set {
                if ((this.EstadoField.Equals(value) != true)) {
                    this.EstadoField = value;
                    this.RaisePropertyChanged("Estado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IdEmisor {
            get {
                return this.IdEmisorField;
            }
            set {
                if ((this.IdEmisorField.Equals(value) != true)) {
                    this.IdEmisorField = value;
                    this.RaisePropertyChanged("IdEmisor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificacionAuxiliar {
            get {
                return this.IdentificacionAuxiliarField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificacionAuxiliarField, value) != true)) {
                    this.IdentificacionAuxiliarField = value;
                    this.RaisePropertyChanged("IdentificacionAuxiliar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdentificacionPrincipal {
            get {
                return this.IdentificacionPrincipalField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificacionPrincipalField, value) != true)) {
                    this.IdentificacionPrincipalField = value;
                    this.RaisePropertyChanged("IdentificacionPrincipal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Impresora {
            get {
                return this.ImpresoraField;
            }
            set {
                if ((object.ReferenceEquals(this.ImpresoraField, value) != true)) {
                    this.ImpresoraField = value;
                    this.RaisePropertyChanged("Impresora");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DtoInfoAdicionalArgentina InfoAdicionalAR {
            get {
                return this.InfoAdicionalARField;
            }
            set {
                if ((object.ReferenceEquals(this.InfoAdicionalARField, value) != true)) {
                    this.InfoAdicionalARField = value;
                    this.RaisePropertyChanged("InfoAdicionalAR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DtoInfoAdicionalBolivia InfoAdicionalBO {
            get {
                return this.InfoAdicionalBOField;
            }
            set {
                if ((object.ReferenceEquals(this.InfoAdicionalBOField, value) != true)) {
                    this.InfoAdicionalBOField = value;
                    this.RaisePropertyChanged("InfoAdicionalBO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public DtoInfoAdicionalColombia InfoAdicionalCOL {
            get {
                return this.InfoAdicionalCOLField;
            }
            set {
                if ((object.ReferenceEquals(this.InfoAdicionalCOLField, value) != true)) {
                    this.InfoAdicionalCOLField = value;
                    this.RaisePropertyChanged("InfoAdicionalCOL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DtoInfoAdicionalCostaRica InfoAdicionalCR {
            get {
                return this.InfoAdicionalCRField;
            }
            set {
                if ((object.ReferenceEquals(this.InfoAdicionalCRField, value) != true)) {
                    this.InfoAdicionalCRField = value;
                    this.RaisePropertyChanged("InfoAdicionalCR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DtoInfoAdicionalEcuador InfoAdicionalEC {
            get {
                return this.InfoAdicionalECField;
            }
            set {
                if ((object.ReferenceEquals(this.InfoAdicionalECField, value) != true)) {
                    this.InfoAdicionalECField = value;
                    this.RaisePropertyChanged("InfoAdicionalEC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DtoInfoAdicionalPeru InfoAdicionalPE {
            get {
                return this.InfoAdicionalPEField;
            }
            set {
                if ((object.ReferenceEquals(this.InfoAdicionalPEField, value) != true)) {
                    this.InfoAdicionalPEField = value;
                    this.RaisePropertyChanged("InfoAdicionalPE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DtoLicencia[] Licencias {
            get {
                return this.LicenciasField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenciasField, value) != true)) {
                    this.LicenciasField = value;
                    this.RaisePropertyChanged("Licencias");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Logo1 {
            get {
                return this.Logo1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Logo1Field, value) != true)) {
                    this.Logo1Field = value;
                    this.RaisePropertyChanged("Logo1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Logo2 {
            get {
                return this.Logo2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Logo2Field, value) != true)) {
                    this.Logo2Field = value;
                    this.RaisePropertyChanged("Logo2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Logo3 {
            get {
                return this.Logo3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Logo3Field, value) != true)) {
                    this.Logo3Field = value;
                    this.RaisePropertyChanged("Logo3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Nemonico")]
        public string Nemonico1 {
            get {
                return this.Nemonico1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Nemonico1Field, value) != true)) {
                    this.Nemonico1Field = value;
                    this.RaisePropertyChanged("Nemonico1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nombre {
            get {
                return this.NombreField;
            }
            set {
                if ((object.ReferenceEquals(this.NombreField, value) != true)) {
                    this.NombreField = value;
                    this.RaisePropertyChanged("Nombre");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ObligadoContabilidad {
            get {
                return this.ObligadoContabilidadField;
            }
            set {
                if ((this.ObligadoContabilidadField.Equals(value) != true)) {
                    this.ObligadoContabilidadField = value;
                    this.RaisePropertyChanged("ObligadoContabilidad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumPais Pais {
            get {
                return this.PaisField;
            }
            set {
                if ((this.PaisField.Equals(value) != true)) {
                    this.PaisField = value;
                    this.RaisePropertyChanged("Pais");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RazonSocial {
            get {
                return this.RazonSocialField;
            }
            set {
                if ((object.ReferenceEquals(this.RazonSocialField, value) != true)) {
                    this.RazonSocialField = value;
                    this.RaisePropertyChanged("RazonSocial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DtoEmisionDocumento[] Secuenciales {
            get {
                return this.SecuencialesField;
            }
            set {
                if ((object.ReferenceEquals(this.SecuencialesField, value) != true)) {
                    this.SecuencialesField = value;
                    this.RaisePropertyChanged("Secuenciales");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<EnumTipoContribuyente> TipoContribuyente {
            get {
                return this.TipoContribuyenteField;
            }
            set {
                if ((this.TipoContribuyenteField.Equals(value) != true)) {
                    this.TipoContribuyenteField = value;
                    this.RaisePropertyChanged("TipoContribuyente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TipoEmision {
            get {
                return this.TipoEmisionField;
            }
            set {
                if ((this.TipoEmisionField.Equals(value) != true)) {
                    this.TipoEmisionField = value;
                    this.RaisePropertyChanged("TipoEmision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UrlBackground {
            get {
                return this.UrlBackgroundField;
            }
            set {
                if ((object.ReferenceEquals(this.UrlBackgroundField, value) != true)) {
                    this.UrlBackgroundField = value;
                    this.RaisePropertyChanged("UrlBackground");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UrlLogo1 {
            get {
                return this.UrlLogo1Field;
            }
            set {
                if ((object.ReferenceEquals(this.UrlLogo1Field, value) != true)) {
                    this.UrlLogo1Field = value;
                    this.RaisePropertyChanged("UrlLogo1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UrlLogo2 {
            get {
                return this.UrlLogo2Field;
            }
            set {
                if ((object.ReferenceEquals(this.UrlLogo2Field, value) != true)) {
                    this.UrlLogo2Field = value;
                    this.RaisePropertyChanged("UrlLogo2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UsuarioFiscal {
            get {
                return this.UsuarioFiscalField;
            }
            set {
                if ((object.ReferenceEquals(this.UsuarioFiscalField, value) != true)) {
                    this.UsuarioFiscalField = value;
                    this.RaisePropertyChanged("UsuarioFiscal");
                }
            }
        }
    }
}
