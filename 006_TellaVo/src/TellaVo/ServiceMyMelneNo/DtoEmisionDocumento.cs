namespace TellaVo.ServiceMyMelneNo
{
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Representa la entidad EmisionDocumento
    /// nombre: DtoEmisionDocumento
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoEmisionDocumento", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    [System.SerializableAttribute()]
    public partial class DtoEmisionDocumento : TellaVo.ServiceMyMelneNo.DtoBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.ServiceMyMelneNo.EnumEstados EstadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdEmisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdEmisorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdEstablecimientoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdPuntoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.ServiceMyMelneNo.DtoInfoAdicionalSecuenciales InfoAdicionalSecField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NumSiguienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<TellaVo.ServiceMyMelneNo.EnumPais> PaisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TipoDocumentoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumEstados Estado
        {
            get
            {
                return this.EstadoField;
            }
            set
            {
                if ((this.EstadoField.Equals(value) != true))
                {
                    this.EstadoField = value;
                    this.RaisePropertyChanged("Estado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IdEmision
        {
            get
            {
                return this.IdEmisionField;
            }
            set
            {
                if ((this.IdEmisionField.Equals(value) != true))
                {
                    this.IdEmisionField = value;
                    this.RaisePropertyChanged("IdEmision");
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
        public System.Nullable<int> IdEstablecimiento
        {
            get
            {
                return this.IdEstablecimientoField;
            }
            set
            {
                if ((this.IdEstablecimientoField.Equals(value) != true))
                {
                    this.IdEstablecimientoField = value;
                    this.RaisePropertyChanged("IdEstablecimiento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IdPunto
        {
            get
            {
                return this.IdPuntoField;
            }
            set
            {
                if ((this.IdPuntoField.Equals(value) != true))
                {
                    this.IdPuntoField = value;
                    this.RaisePropertyChanged("IdPunto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DtoInfoAdicionalSecuenciales InfoAdicionalSec
        {
            get
            {
                return this.InfoAdicionalSecField;
            }
            set
            {
                if ((object.ReferenceEquals(this.InfoAdicionalSecField, value) != true))
                {
                    this.InfoAdicionalSecField = value;
                    this.RaisePropertyChanged("InfoAdicionalSec");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NumSiguiente
        {
            get
            {
                return this.NumSiguienteField;
            }
            set
            {
                if ((this.NumSiguienteField.Equals(value) != true))
                {
                    this.NumSiguienteField = value;
                    this.RaisePropertyChanged("NumSiguiente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<EnumPais> Pais
        {
            get
            {
                return this.PaisField;
            }
            set
            {
                if ((this.PaisField.Equals(value) != true))
                {
                    this.PaisField = value;
                    this.RaisePropertyChanged("Pais");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TipoDocumento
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
    }
}
