namespace TellaVo.ServiceDataExpress {
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://listener.ingface.com/", ConfigurationName="ServiceDataExpress.ingface")]
    public interface ingface {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/getIp_clienteRequest", ReplyAction="http://listener.ingface.com/ingface/getIp_clienteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        TellaVo.ServiceDataExpress.getIp_clienteResponse getIp_cliente(TellaVo.ServiceDataExpress.getIp_clienteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/setIp_clienteRequest", ReplyAction="http://listener.ingface.com/ingface/setIp_clienteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TellaVo.ServiceDataExpress.setIp_clienteResponse setIp_cliente(TellaVo.ServiceDataExpress.setIp_clienteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/cargaConfiguracionRequest", ReplyAction="http://listener.ingface.com/ingface/cargaConfiguracionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void cargaConfiguracion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/helloRequest", ReplyAction="http://listener.ingface.com/ingface/helloResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        TellaVo.ServiceDataExpress.helloResponse hello(TellaVo.ServiceDataExpress.helloRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/isMostrarLogRequest", ReplyAction="http://listener.ingface.com/ingface/isMostrarLogResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        TellaVo.ServiceDataExpress.isMostrarLogResponse isMostrarLog(TellaVo.ServiceDataExpress.isMostrarLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/setMostrarLogRequest", ReplyAction="http://listener.ingface.com/ingface/setMostrarLogResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TellaVo.ServiceDataExpress.setMostrarLogResponse setMostrarLog(TellaVo.ServiceDataExpress.setMostrarLogRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/validacionDteRequest", ReplyAction="http://listener.ingface.com/ingface/validacionDteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(resultado))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        TellaVo.ServiceDataExpress.validacionDteResponse validacionDte(TellaVo.ServiceDataExpress.validacionDteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/cargarDteRequest", ReplyAction="http://listener.ingface.com/ingface/cargarDteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(resultado))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        TellaVo.ServiceDataExpress.cargarDteResponse cargarDte(TellaVo.ServiceDataExpress.cargarDteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/registrarDteSapRequest", ReplyAction="http://listener.ingface.com/ingface/registrarDteSapResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(resultado))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        TellaVo.ServiceDataExpress.registrarDteSapResponse registrarDteSap(TellaVo.ServiceDataExpress.registrarDteSapRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/pasarGarbageCollectorRequest", ReplyAction="http://listener.ingface.com/ingface/pasarGarbageCollectorResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(resultado))]
        void pasarGarbageCollector();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/registrarDteRequest", ReplyAction="http://listener.ingface.com/ingface/registrarDteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(resultado))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        TellaVo.ServiceDataExpress.registrarDteResponse registrarDte(TellaVo.ServiceDataExpress.registrarDteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/anulacionDteRequest", ReplyAction="http://listener.ingface.com/ingface/anulacionDteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(resultado))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        TellaVo.ServiceDataExpress.anulacionDteResponse anulacionDte(TellaVo.ServiceDataExpress.anulacionDteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://listener.ingface.com/ingface/cierreRequest", ReplyAction="http://listener.ingface.com/ingface/cierreResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(resultado))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        TellaVo.ServiceDataExpress.cierreResponse cierre(TellaVo.ServiceDataExpress.cierreRequest request);
    }
}
