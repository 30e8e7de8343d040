namespace TellaVo.ServiceFreeRiskDescargarDocumento {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.seres.com/wsdl/2013/06/01/DownloadsDocuments/", ConfigurationName="ServiceFreeRiskDescargarDocumento.DownloadsDocumentsPortType")]
    public interface DownloadsDocumentsPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.seres.com/wsdl/2013/06/01/DownloadsDocuments/DownloadsDocumentsPortType/get" +
            "DownloadsRequest", ReplyAction="http://ws.seres.com/wsdl/2013/06/01/DownloadsDocuments/DownloadsDocumentsPortType/get" +
            "DownloadsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TellaVo.ServiceFreeRiskDescargarDocumento.getDownloadsResponse getDownloads(TellaVo.ServiceFreeRiskDescargarDocumento.getDownloadsRequest request);
    }
}
