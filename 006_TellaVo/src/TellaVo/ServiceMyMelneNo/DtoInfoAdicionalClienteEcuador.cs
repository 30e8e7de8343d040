namespace TellaVo.ServiceMyMelneNo
{
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Representa la entidad del XML extenso del Cliente en Ecuador
    /// Nombre:DtoInfoAdicionalClienteEcuador
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoInfoAdicionalClienteEcuador", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    [System.SerializableAttribute()]
    public partial class DtoInfoAdicionalClienteEcuador : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CiudadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoPostalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComentariosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.ServiceMyMelneNo.ContactoCliente[] ContactosClienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DiaMesMaxFacturacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NemonicoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NombreComercialField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrdenCompraPreviaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaginaWebField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PlazoPagoDiasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelefonoCelularField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelefonoDirectoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelefonoOficinaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TipoContribuyenteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TipoNegocioField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Categoria
        {
            get
            {
                return this.CategoriaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CategoriaField, value) != true))
                {
                    this.CategoriaField = value;
                    this.RaisePropertyChanged("Categoria");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ciudad
        {
            get
            {
                return this.CiudadField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CiudadField, value) != true))
                {
                    this.CiudadField = value;
                    this.RaisePropertyChanged("Ciudad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoPostal
        {
            get
            {
                return this.CodigoPostalField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CodigoPostalField, value) != true))
                {
                    this.CodigoPostalField = value;
                    this.RaisePropertyChanged("CodigoPostal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comentarios
        {
            get
            {
                return this.ComentariosField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ComentariosField, value) != true))
                {
                    this.ComentariosField = value;
                    this.RaisePropertyChanged("Comentarios");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TellaVo.ServiceMyMelneNo.ContactoCliente[] ContactosCliente
        {
            get
            {
                return this.ContactosClienteField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ContactosClienteField, value) != true))
                {
                    this.ContactosClienteField = value;
                    this.RaisePropertyChanged("ContactosCliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DiaMesMaxFacturacion
        {
            get
            {
                return this.DiaMesMaxFacturacionField;
            }
            set
            {
                if ((this.DiaMesMaxFacturacionField.Equals(value) != true))
                {
                    this.DiaMesMaxFacturacionField = value;
                    this.RaisePropertyChanged("DiaMesMaxFacturacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nemonico
        {
            get
            {
                return this.NemonicoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NemonicoField, value) != true))
                {
                    this.NemonicoField = value;
                    this.RaisePropertyChanged("Nemonico");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NombreComercial
        {
            get
            {
                return this.NombreComercialField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NombreComercialField, value) != true))
                {
                    this.NombreComercialField = value;
                    this.RaisePropertyChanged("NombreComercial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrdenCompraPrevia
        {
            get
            {
                return this.OrdenCompraPreviaField;
            }
            set
            {
                if ((this.OrdenCompraPreviaField.Equals(value) != true))
                {
                    this.OrdenCompraPreviaField = value;
                    this.RaisePropertyChanged("OrdenCompraPrevia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PaginaWeb
        {
            get
            {
                return this.PaginaWebField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PaginaWebField, value) != true))
                {
                    this.PaginaWebField = value;
                    this.RaisePropertyChanged("PaginaWeb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlazoPagoDias
        {
            get
            {
                return this.PlazoPagoDiasField;
            }
            set
            {
                if ((this.PlazoPagoDiasField.Equals(value) != true))
                {
                    this.PlazoPagoDiasField = value;
                    this.RaisePropertyChanged("PlazoPagoDias");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelefonoCelular
        {
            get
            {
                return this.TelefonoCelularField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TelefonoCelularField, value) != true))
                {
                    this.TelefonoCelularField = value;
                    this.RaisePropertyChanged("TelefonoCelular");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelefonoDirecto
        {
            get
            {
                return this.TelefonoDirectoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TelefonoDirectoField, value) != true))
                {
                    this.TelefonoDirectoField = value;
                    this.RaisePropertyChanged("TelefonoDirecto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelefonoOficina
        {
            get
            {
                return this.TelefonoOficinaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TelefonoOficinaField, value) != true))
                {
                    this.TelefonoOficinaField = value;
                    this.RaisePropertyChanged("TelefonoOficina");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TipoContribuyente
        {
            get
            {
                return this.TipoContribuyenteField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TipoContribuyenteField, value) != true))
                {
                    this.TipoContribuyenteField = value;
                    this.RaisePropertyChanged("TipoContribuyente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TipoNegocio
        {
            get
            {
                return this.TipoNegocioField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TipoNegocioField, value) != true))
                {
                    this.TipoNegocioField = value;
                    this.RaisePropertyChanged("TipoNegocio");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
