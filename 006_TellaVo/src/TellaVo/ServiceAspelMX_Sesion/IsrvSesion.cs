namespace TellaVo.ServiceAspelMX_Sesion {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceAspelMX_Sesion.IsrvSesion")]
    public interface IsrvSesion {
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvSesion-IsrvSesion#ValidaUsuario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioResponse ValidaUsuario(TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvSesion-IsrvSesion#ValidaUsuario", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioResponse> ValidaUsuarioAsync(TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:srvSesion-IsrvSesion#ValidaUsuarioXML", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioXMLResponse ValidaUsuarioXML(TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioXMLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvSesion-IsrvSesion#ValidaUsuarioXML", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioXMLResponse> ValidaUsuarioXMLAsync(TellaVo.ServiceAspelMX_Sesion.ValidaUsuarioXMLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvSesion-IsrvSesion#VerificaSesion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        TellaVo.ServiceAspelMX_Sesion.VerificaSesionResponse VerificaSesion(TellaVo.ServiceAspelMX_Sesion.VerificaSesionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:srvSesion-IsrvSesion#VerificaSesion", ReplyAction="*")]
        System.Threading.Tasks.Task<TellaVo.ServiceAspelMX_Sesion.VerificaSesionResponse> VerificaSesionAsync(TellaVo.ServiceAspelMX_Sesion.VerificaSesionRequest request);
    }
}
