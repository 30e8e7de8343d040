namespace TellaVo.ServiceMyMelneNo {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTipoIdentificacionCOL", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumTipoIdentificacionCOL : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RegistroCivil = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TarjetaIdentidad = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CedulaCiudadania = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TarjetaExtranjeria = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CedulaExtranjeria = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NIT = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pasaporte = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentoIdentificacionExtranjero = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NitOtroPais = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NUIP = 91,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTipoIdentificacionCR", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumTipoIdentificacionCR : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CedulaFisica = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CedulaJuridica = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DIMEX = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NITE = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pasaporte = 5,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTipoIdentificacionPE", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum EnumTipoIdentificacionPE : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DNI = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Carnet_Ext = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ruc = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pasaporte = 7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTipoTransaccion", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Atributos")]
    public enum EnumTipoTransaccion : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tipo_Transaccion = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Consultar = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Crear = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Actualizar = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Eliminar = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Login = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CrearActualizar = 6,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTipoUsuario", Namespace="http://schemas.datacontract.org/2004/07/Melneno.Atributos")]
    public enum EnumTipoUsuario : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Root = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Usuario = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contribuyente = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Multiempresa = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RootRemoto = 4,
    }
}
