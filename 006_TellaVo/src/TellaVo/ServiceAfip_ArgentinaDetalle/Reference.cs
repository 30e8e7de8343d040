#pragma warning disable 1591

namespace TellaVo.ServiceAfip_ArgentinaDetalle {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://impl.service.wsmtxca.afip.gov.ar/service/")]
    public enum SiNoSimpleType {
        
        /// <remarks/>
        S,
        
        /// <remarks/>
        N,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://impl.service.wsmtxca.afip.gov.ar/service/")]
    public enum ResultadoSimpleType {
        
        /// <remarks/>
        A,
        
        /// <remarks/>
        O,
        
        /// <remarks/>
        R,
    }
}

#pragma warning restore 1591
