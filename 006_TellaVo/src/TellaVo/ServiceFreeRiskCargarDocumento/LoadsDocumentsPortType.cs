namespace TellaVo.ServiceFreeRiskCargarDocumento {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/LoadsDocuments/", ConfigurationName="ServiceFreeRiskCargarDocumento.LoadsDocumentsPortType")]
    public interface LoadsDocumentsPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.seres.com/wsdl/2013/06/01/LoadsDocuments/LoadsDocumentsPortType/publishDocume" +
            "ntRequest", ReplyAction="http://ws.seres.com/wsdl/2013/06/01/LoadsDocuments/LoadsDocumentsPortType/publishDocume" +
            "ntResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TellaVo.ServiceFreeRiskCargarDocumento.publishDocumentResponse publishDocument(TellaVo.ServiceFreeRiskCargarDocumento.publishDocumentRequest request);
    }
}
