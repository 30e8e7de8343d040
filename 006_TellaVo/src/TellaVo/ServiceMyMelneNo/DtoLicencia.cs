namespace TellaVo.ServiceMyMelneNo
{
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Representa la entidad Licencia
    /// Nombre: DtoLicencia
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoLicencia", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    [System.SerializableAttribute()]
    public partial class DtoLicencia : TellaVo.ServiceMyMelneNo.DtoBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClaveFirmaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescripccionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<TellaVo.ServiceMyMelneNo.EnumEstadosLicencia> EstadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FechaCreacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FechaFinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FechaInicioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FechaVigenciaFirmaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] FirmaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdEmisorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> IdLicenciaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long MaxComprobantesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClaveFirma
        {
            get
            {
                return this.ClaveFirmaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ClaveFirmaField, value) != true))
                {
                    this.ClaveFirmaField = value;
                    this.RaisePropertyChanged("ClaveFirma");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Descripccion
        {
            get
            {
                return this.DescripccionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DescripccionField, value) != true))
                {
                    this.DescripccionField = value;
                    this.RaisePropertyChanged("Descripccion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<TellaVo.ServiceMyMelneNo.EnumEstadosLicencia> Estado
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
        public System.DateTime FechaCreacion
        {
            get
            {
                return this.FechaCreacionField;
            }
            set
            {
                if ((this.FechaCreacionField.Equals(value) != true))
                {
                    this.FechaCreacionField = value;
                    this.RaisePropertyChanged("FechaCreacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FechaFin
        {
            get
            {
                return this.FechaFinField;
            }
            set
            {
                if ((this.FechaFinField.Equals(value) != true))
                {
                    this.FechaFinField = value;
                    this.RaisePropertyChanged("FechaFin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FechaInicio
        {
            get
            {
                return this.FechaInicioField;
            }
            set
            {
                if ((this.FechaInicioField.Equals(value) != true))
                {
                    this.FechaInicioField = value;
                    this.RaisePropertyChanged("FechaInicio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FechaVigenciaFirma
        {
            get
            {
                return this.FechaVigenciaFirmaField;
            }
            set
            {
                if ((this.FechaVigenciaFirmaField.Equals(value) != true))
                {
                    this.FechaVigenciaFirmaField = value;
                    this.RaisePropertyChanged("FechaVigenciaFirma");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Firma
        {
            get
            {
                return this.FirmaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.FirmaField, value) != true))
                {
                    this.FirmaField = value;
                    this.RaisePropertyChanged("Firma");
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
        public System.Nullable<decimal> IdLicencia
        {
            get
            {
                return this.IdLicenciaField;
            }
            set
            {
                if ((this.IdLicenciaField.Equals(value) != true))
                {
                    this.IdLicenciaField = value;
                    this.RaisePropertyChanged("IdLicencia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MaxComprobantes
        {
            get
            {
                return this.MaxComprobantesField;
            }
            set
            {
                if ((this.MaxComprobantesField.Equals(value) != true))
                {
                    this.MaxComprobantesField = value;
                    this.RaisePropertyChanged("MaxComprobantes");
                }
            }
        }
    }
}
