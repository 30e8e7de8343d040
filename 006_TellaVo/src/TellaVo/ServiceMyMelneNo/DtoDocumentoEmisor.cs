namespace TellaVo.ServiceMyMelneNo
{
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Representa la entidad Documento Emisor
    /// nombre:DtoDocumentoEmisor
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoDocumentoEmisor", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    [System.SerializableAttribute()]
    public partial class DtoDocumentoEmisor : TellaVo.ServiceMyMelneNo.DtoBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FechaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdDocumentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdEmisorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NombreDocumentoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaisField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<EnumTipoArchivoEmisor> TipoDocumentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VersionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Documento
        {
            get
            {
                return this.DocumentoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DocumentoField, value) != true))
                {
                    this.DocumentoField = value;
                    this.RaisePropertyChanged("Documento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Fecha
        {
            get
            {
                return this.FechaField;
            }
            set
            {
                if ((this.FechaField.Equals(value) != true))
                {
                    this.FechaField = value;
                    this.RaisePropertyChanged("Fecha");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdDocumento
        {
            get
            {
                return this.IdDocumentoField;
            }
            set
            {
                if ((this.IdDocumentoField.Equals(value) != true))
                {
                    this.IdDocumentoField = value;
                    this.RaisePropertyChanged("IdDocumento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IdEmisor
        {
            get
            {
                return this.IdEmisorField;
            }
            set
            {
                if ((this.IdEmisorField.Equals(value) != true))
                {
                    this.IdEmisorField = value;
                    this.RaisePropertyChanged("IdEmisor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NombreDocumento
        {
            get
            {
                return this.NombreDocumentoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NombreDocumentoField, value) != true))
                {
                    this.NombreDocumentoField = value;
                    this.RaisePropertyChanged("NombreDocumento");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pais
        {
            get
            {
                return this.PaisField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PaisField, value) != true))
                {
                    this.PaisField = value;
                    this.RaisePropertyChanged("Pais");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<EnumTipoArchivoEmisor> TipoDocumento
        {
            get
            {
                return this.TipoDocumentoField;
            }
            set
            {
                if ((this.TipoDocumentoField.Equals(value) != true))
                {
                    this.TipoDocumentoField = value;
                    this.RaisePropertyChanged("TipoDocumento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version
        {
            get
            {
                return this.VersionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.VersionField, value) != true))
                {
                    this.VersionField = value;
                    this.RaisePropertyChanged("Version");
                }
            }
        }
    }
}
