namespace TellaVo.ServiceAfip_ArgentinaDetalle {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://impl.service.wsmtxca.afip.gov.ar/service/")]
    public enum CodigoTipoAutorizacionSimpleType {
        
        A,
        
        E,
    }
}
