namespace TellaVo.ServiceMyMelneNo
{
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Nombre:  DtoPunto
    /// Repesenta la entidad Punto de Emision
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoPunto", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Entidades")]
    [System.SerializableAttribute()]
    public partial class DtoPunto : TellaVo.ServiceMyMelneNo.DtoBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoEstablecimientoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoPuntoEmisorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescripcionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EmisionAutomaticaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EmisionAutorizadaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdEmisorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdEstablecimientoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdPuntoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImpresoraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] Logo1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] Logo2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] Logo3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MovilField;
        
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
        public string CodigoPuntoEmisor
        {
            get
            {
                return this.CodigoPuntoEmisorField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CodigoPuntoEmisorField, value) != true))
                {
                    this.CodigoPuntoEmisorField = value;
                    this.RaisePropertyChanged("CodigoPuntoEmisor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Descripcion
        {
            get
            {
                return this.DescripcionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DescripcionField, value) != true))
                {
                    this.DescripcionField = value;
                    this.RaisePropertyChanged("Descripcion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EmisionAutomatica
        {
            get
            {
                return this.EmisionAutomaticaField;
            }
            set
            {
                if ((this.EmisionAutomaticaField.Equals(value) != true))
                {
                    this.EmisionAutomaticaField = value;
                    this.RaisePropertyChanged("EmisionAutomatica");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EmisionAutorizada
        {
            get
            {
                return this.EmisionAutorizadaField;
            }
            set
            {
                if ((this.EmisionAutorizadaField.Equals(value) != true))
                {
                    this.EmisionAutorizadaField = value;
                    this.RaisePropertyChanged("EmisionAutorizada");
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
        public string Impresora
        {
            get
            {
                return this.ImpresoraField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ImpresoraField, value) != true))
                {
                    this.ImpresoraField = value;
                    this.RaisePropertyChanged("Impresora");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Logo1
        {
            get
            {
                return this.Logo1Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.Logo1Field, value) != true))
                {
                    this.Logo1Field = value;
                    this.RaisePropertyChanged("Logo1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Logo2
        {
            get
            {
                return this.Logo2Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.Logo2Field, value) != true))
                {
                    this.Logo2Field = value;
                    this.RaisePropertyChanged("Logo2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Logo3
        {
            get
            {
                return this.Logo3Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.Logo3Field, value) != true))
                {
                    this.Logo3Field = value;
                    this.RaisePropertyChanged("Logo3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Movil
        {
            get
            {
                return this.MovilField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MovilField, value) != true))
                {
                    this.MovilField = value;
                    this.RaisePropertyChanged("Movil");
                }
            }
        }
    }
}
