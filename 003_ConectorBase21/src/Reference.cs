namespace ConectorBase21 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public delegate void CargarCertificadoCompletedEventHandler(object sender, CargarCertificadoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public delegate void ComunicacionBajaCompletedEventHandler(object sender, ComunicacionBajaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public delegate void DescargaArchivoCompletedEventHandler(object sender, DescargaArchivoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public delegate void EnviarCompletedEventHandler(object sender, EnviarCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public delegate void EstatusDocumentoCompletedEventHandler(object sender, EstatusDocumentoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public delegate void FoliosRestantesCompletedEventHandler(object sender, FoliosRestantesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public delegate void GuiasRemisionCompletedEventHandler(object sender, GuiasRemisionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public delegate void ResumenDiarioCompletedEventHandler(object sender, ResumenDiarioCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public delegate void RetencionPercepcionCompletedEventHandler(object sender, RetencionPercepcionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public delegate void ReversionCompletedEventHandler(object sender, ReversionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    public delegate void ValidaAccesoCompletedEventHandler(object sender, ValidaAccesoCompletedEventArgs e);
}

namespace ConectorBase21.ServiceReference1 {
    
    
    /// <summary>
    ///      Operaciones que pueden ser utilizadas por la implementación del servicio en curso.
    ///      </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.IService")]
    public interface IService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CargarCertificado", ReplyAction="http://tempuri.org/IService/CargarCertificadoResponse")]
        Respuesta CargarCertificado(string ruc, string usuario, string clave, string certificadoBase64, string certificadoClaveBase64);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CargarCertificado", ReplyAction="http://tempuri.org/IService/CargarCertificadoResponse")]
        System.Threading.Tasks.Task<Respuesta> CargarCertificadoAsync(string ruc, string usuario, string clave, string certificadoBase64, string certificadoClaveBase64);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ComunicacionBaja", ReplyAction="http://tempuri.org/IService/ComunicacionBajaResponse")]
        Respuesta ComunicacionBaja(string ruc, string usuario, string clave, string documento, string motivo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ComunicacionBaja", ReplyAction="http://tempuri.org/IService/ComunicacionBajaResponse")]
        System.Threading.Tasks.Task<Respuesta> ComunicacionBajaAsync(string ruc, string usuario, string clave, string documento, string motivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DescargaArchivo", ReplyAction="http://tempuri.org/IService/DescargaArchivoResponse")]
        Respuesta DescargaArchivo(string usuario, string clave, string documento, string tipoArchivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DescargaArchivo", ReplyAction="http://tempuri.org/IService/DescargaArchivoResponse")]
        System.Threading.Tasks.Task<Respuesta> DescargaArchivoAsync(string usuario, string clave, string documento, string tipoArchivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/Enviar", ReplyAction="http://tempuri.org/IService/EnviarResponse")]
        RespuestaEnviar Enviar(string ruc, string usuario, string clave, DocumentoElectronico documentoElectronico);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/Enviar", ReplyAction="http://tempuri.org/IService/EnviarResponse")]
        System.Threading.Tasks.Task<RespuestaEnviar> EnviarAsync(string ruc, string usuario, string clave, DocumentoElectronico documentoElectronico);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/EstatusDocumento", ReplyAction="http://tempuri.org/IService/EstatusDocumentoResponse")]
        Respuesta EstatusDocumento(string usuario, string clave, string documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/EstatusDocumento", ReplyAction="http://tempuri.org/IService/EstatusDocumentoResponse")]
        System.Threading.Tasks.Task<Respuesta> EstatusDocumentoAsync(string usuario, string clave, string documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/FoliosRestantes", ReplyAction="http://tempuri.org/IService/FoliosRestantesResponse")]
        Respuesta FoliosRestantes(string ruc, string usuario, string clave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/FoliosRestantes", ReplyAction="http://tempuri.org/IService/FoliosRestantesResponse")]
        System.Threading.Tasks.Task<Respuesta> FoliosRestantesAsync(string ruc, string usuario, string clave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GuiasRemision", ReplyAction="http://tempuri.org/IService/GuiasRemisionResponse")]
        RespuestaGuiaRemision GuiasRemision(string ruc, string usuario, string clave, byte[] layout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GuiasRemision", ReplyAction="http://tempuri.org/IService/GuiasRemisionResponse")]
        System.Threading.Tasks.Task<RespuestaGuiaRemision> GuiasRemisionAsync(string ruc, string usuario, string clave, byte[] layout);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ResumenDiario", ReplyAction="http://tempuri.org/IService/ResumenDiarioResponse")]
        Respuesta ResumenDiario(string ruc, string usuario, string clave, string fechaEmision, string fechaReferencia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ResumenDiario", ReplyAction="http://tempuri.org/IService/ResumenDiarioResponse")]
        System.Threading.Tasks.Task<Respuesta> ResumenDiarioAsync(string ruc, string usuario, string clave, string fechaEmision, string fechaReferencia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/RetencionPercepcion", ReplyAction="http://tempuri.org/IService/RetencionPercepcionResponse")]
        RespuestaComprobantes RetencionPercepcion(string ruc, string usuario, string clave, byte[] layout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/RetencionPercepcion", ReplyAction="http://tempuri.org/IService/RetencionPercepcionResponse")]
        System.Threading.Tasks.Task<RespuestaComprobantes> RetencionPercepcionAsync(string ruc, string usuario, string clave, byte[] layout);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/Reversion", ReplyAction="http://tempuri.org/IService/ReversionResponse")]
        Respuesta Reversion(string ruc, string usuario, string clave, string documento, string motivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/Reversion", ReplyAction="http://tempuri.org/IService/ReversionResponse")]
        System.Threading.Tasks.Task<Respuesta> ReversionAsync(string ruc, string usuario, string clave, string documento, string motivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ValidaAcceso", ReplyAction="http://tempuri.org/IService/ValidaAccesoResponse")]
        bool ValidaAcceso(string ruc, string usuario, string clave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ValidaAcceso", ReplyAction="http://tempuri.org/IService/ValidaAccesoResponse")]
        System.Threading.Tasks.Task<bool> ValidaAccesoAsync(string ruc, string usuario, string clave);
    }
}
