namespace TellaVo.ServiceFreeRiskEstadoDocumento {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DocumentsState/", ConfigurationName="ServiceFreeRiskEstadoDocumento.DocumentsStatePortType")]
    public interface DocumentsStatePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.seres.com/wsdl/2013/06/01/DocumentsState/DocumentsStatePortType/getDocume" +
            "ntsStateRequest", ReplyAction="http://ws.seres.com/wsdl/2013/06/01/DocumentsState/DocumentsStatePortType/getDocume" +
            "ntsStateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getDocumentsStateResponse")]
        TellaVo.ServiceFreeRiskEstadoDocumento.getDocumentsStateResponse getDocumentsState(TellaVo.ServiceFreeRiskEstadoDocumento.getDocumentsStateRequest request);
    }
}
