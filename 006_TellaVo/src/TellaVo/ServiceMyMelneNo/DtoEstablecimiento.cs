namespace TellaVo.ServiceMyMelneNo
{
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Representa la entidad Establecimiento
    /// Nombre: DtoEstablecimiento
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoEstablecimiento", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    [System.SerializableAttribute()]
    public partial class DtoEstablecimiento : TellaVo.ServiceMyMelneNo.DtoBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoEstablecimientoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DireccionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.ServiceMyMelneNo.EnumEstados EstadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdEmisorField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdEstablecimientoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MatrizField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NombreEstablecimientoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.ServiceMyMelneNo.DtoPunto[] PuntosField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoEstablecimiento
        {
            get
            {
                return this.CodigoEstablecimientoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CodigoEstablecimientoField, value) != true))
                {
                    this.CodigoEstablecimientoField = value;
                    this.RaisePropertyChanged("CodigoEstablecimiento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Direccion
        {
            get
            {
                return this.DireccionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DireccionField, value) != true))
                {
                    this.DireccionField = value;
                    this.RaisePropertyChanged("Direccion");
                }
            }
        }
        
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
        public bool Matriz
        {
            get
            {
                return this.MatrizField;
            }
            set
            {
                if ((this.MatrizField.Equals(value) != true))
                {
                    this.MatrizField = value;
                    this.RaisePropertyChanged("Matriz");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NombreEstablecimiento
        {
            get
            {
                return this.NombreEstablecimientoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NombreEstablecimientoField, value) != true))
                {
                    this.NombreEstablecimientoField = value;
                    this.RaisePropertyChanged("NombreEstablecimiento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TellaVo.ServiceMyMelneNo.DtoPunto[] Puntos
        {
            get
            {
                return this.PuntosField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PuntosField, value) != true))
                {
                    this.PuntosField = value;
                    this.RaisePropertyChanged("Puntos");
                }
            }
        }
    }
}
