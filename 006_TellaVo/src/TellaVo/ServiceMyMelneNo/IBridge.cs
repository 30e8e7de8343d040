namespace TellaVo.ServiceMyMelneNo
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "OrganizacionJuridica", Namespace = "http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum OrganizacionJuridica
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Persona_Juridica = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Persona_Natural = 2
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RegimenFiscal", Namespace = "http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum RegimenFiscal
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Regimen_Simple = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Regimen_Oridnario = 5
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ResponsabilidadFiscal", Namespace = "http://schemas.datacontract.org/2004/07/Melneno.Enumerados.Autorizador")]
    public enum ResponsabilidadFiscal
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ingresos_Patrimonio = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Retencion_fuente_titulo_renta = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Retencion_Timbre_Nacional = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Retención_fuente_impuesto_sobre_ventas = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ventas_Regimen_Comun = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ventas_Regimen_Simplificado = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gran_Contribuyente = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Informante_Exgena = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Autorretenedor = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Obligación_facturar_bienes_servicios_excluidos = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Profesionales_compra_venta_divisas = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Productor_exportador_bienes_exentos = 12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Obligado_deberes_formales_terceros = 13,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Agente_retención_impuesto_sobre_ventas = 14,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Impuesto_Nacional_Gasolina_ACPM = 15,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Impuesto_Nacional_Consumo = 16
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "ServiceMyMelneNo.IBridge")]
    public interface IBridge
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/Test", ReplyAction = "http://tempuri.org/IBridge/TestResponse")]
        EnumEstadoServidor Test();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/Test", ReplyAction = "http://tempuri.org/IBridge/TestResponse")]
        System.Threading.Tasks.Task<EnumEstadoServidor> TestAsync();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ProcesarComprobante", ReplyAction = "http://tempuri.org/IBridge/ProcesarComprobanteResponse")]
        DtoResponseComprobante ProcesarComprobante(string strRequerimiento, bool Comprimido);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ProcesarComprobante", ReplyAction = "http://tempuri.org/IBridge/ProcesarComprobanteResponse")]
        System.Threading.Tasks.Task<DtoResponseComprobante> ProcesarComprobanteAsync(string strRequerimiento, bool Comprimido);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ProcesarComprobanteCR", ReplyAction = "http://tempuri.org/IBridge/ProcesarComprobanteCRResponse")]
        DtoResponseComprobanteCR ProcesarComprobanteCR(string strRequerimiento, bool Comprimido);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ProcesarComprobanteCR", ReplyAction = "http://tempuri.org/IBridge/ProcesarComprobanteCRResponse")]
        System.Threading.Tasks.Task<DtoResponseComprobanteCR> ProcesarComprobanteCRAsync(string strRequerimiento, bool Comprimido);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ProcesarComprobanteCO", ReplyAction = "http://tempuri.org/IBridge/ProcesarComprobanteCOResponse")]
        DtoResponseComprobanteCO ProcesarComprobanteCO(string strRequerimiento, bool Comprimido);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ProcesarComprobanteCO", ReplyAction = "http://tempuri.org/IBridge/ProcesarComprobanteCOResponse")]
        System.Threading.Tasks.Task<DtoResponseComprobanteCO> ProcesarComprobanteCOAsync(string strRequerimiento, bool Comprimido);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaXmlAutorizadoByID", ReplyAction = "http://tempuri.org/IBridge/ConsultaXmlAutorizadoByIDResponse")]
        DtoResponseComprobante ConsultaXmlAutorizadoByID(decimal IdComprobante);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaXmlAutorizadoByID", ReplyAction = "http://tempuri.org/IBridge/ConsultaXmlAutorizadoByIDResponse")]
        System.Threading.Tasks.Task<DtoResponseComprobante> ConsultaXmlAutorizadoByIDAsync(decimal IdComprobante);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaCRXmlFechas", ReplyAction = "http://tempuri.org/IBridge/ConsultaCRXmlFechasResponse")]
        DtoResponseComprobanteCR ConsultaCRXmlFechas(string fechaDesde, string fechaHasta, string cedulaEmpresa);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaCRXmlFechas", ReplyAction = "http://tempuri.org/IBridge/ConsultaCRXmlFechasResponse")]
        System.Threading.Tasks.Task<DtoResponseComprobanteCR> ConsultaCRXmlFechasAsync(string fechaDesde, string fechaHasta, string cedulaEmpresa);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaCRXmlAutorizadoByID", ReplyAction = "http://tempuri.org/IBridge/ConsultaCRXmlAutorizadoByIDResponse")]
        DtoResponseComprobanteCR ConsultaCRXmlAutorizadoByID(decimal IdComprobante);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaCRXmlAutorizadoByID", ReplyAction = "http://tempuri.org/IBridge/ConsultaCRXmlAutorizadoByIDResponse")]
        System.Threading.Tasks.Task<DtoResponseComprobanteCR> ConsultaCRXmlAutorizadoByIDAsync(decimal IdComprobante);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaCOXmlAutorizadoByID", ReplyAction = "http://tempuri.org/IBridge/ConsultaCOXmlAutorizadoByIDResponse")]
        DtoResponseComprobanteCO ConsultaCOXmlAutorizadoByID(decimal IdComprobante);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaCOXmlAutorizadoByID", ReplyAction = "http://tempuri.org/IBridge/ConsultaCOXmlAutorizadoByIDResponse")]
        System.Threading.Tasks.Task<DtoResponseComprobanteCO> ConsultaCOXmlAutorizadoByIDAsync(decimal IdComprobante);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaPDFAutorizadoByID", ReplyAction = "http://tempuri.org/IBridge/ConsultaPDFAutorizadoByIDResponse")]
        System.IO.Stream ConsultaPDFAutorizadoByID(decimal IdComprobante);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaPDFAutorizadoByID", ReplyAction = "http://tempuri.org/IBridge/ConsultaPDFAutorizadoByIDResponse")]
        System.Threading.Tasks.Task<System.IO.Stream> ConsultaPDFAutorizadoByIDAsync(decimal IdComprobante);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaCRPDFAutorizadoByID", ReplyAction = "http://tempuri.org/IBridge/ConsultaCRPDFAutorizadoByIDResponse")]
        System.IO.Stream ConsultaCRPDFAutorizadoByID(decimal IdComprobante);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaCRPDFAutorizadoByID", ReplyAction = "http://tempuri.org/IBridge/ConsultaCRPDFAutorizadoByIDResponse")]
        System.Threading.Tasks.Task<System.IO.Stream> ConsultaCRPDFAutorizadoByIDAsync(decimal IdComprobante);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaXmlFechas", ReplyAction = "http://tempuri.org/IBridge/ConsultaXmlFechasResponse")]
        DtoResponseComprobante ConsultaXmlFechas(string fechaDesde, string fechaHasta, string rucEmpresa);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaXmlFechas", ReplyAction = "http://tempuri.org/IBridge/ConsultaXmlFechasResponse")]
        System.Threading.Tasks.Task<DtoResponseComprobante> ConsultaXmlFechasAsync(string fechaDesde, string fechaHasta, string rucEmpresa);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaXmlPorFechasAutorizacion", ReplyAction = "http://tempuri.org/IBridge/ConsultaXmlPorFechasAutorizacionResponse")]
        DtoResponseComprobante ConsultaXmlPorFechasAutorizacion(string fechaAutorizadoDesde, string fechaAutorizadoHasta, string rucEmpresa);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaXmlPorFechasAutorizacion", ReplyAction = "http://tempuri.org/IBridge/ConsultaXmlPorFechasAutorizacionResponse")]
        System.Threading.Tasks.Task<DtoResponseComprobante> ConsultaXmlPorFechasAutorizacionAsync(string fechaAutorizadoDesde, string fechaAutorizadoHasta, string rucEmpresa);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaXmlAutorizado", ReplyAction = "http://tempuri.org/IBridge/ConsultaXmlAutorizadoResponse")]
        DtoResponseComprobante ConsultaXmlAutorizado(EnumTipoDocumentoSRI tipoComprobante, string numeroComprobante, string nemonicoEmisor);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaXmlAutorizado", ReplyAction = "http://tempuri.org/IBridge/ConsultaXmlAutorizadoResponse")]
        System.Threading.Tasks.Task<DtoResponseComprobante> ConsultaXmlAutorizadoAsync(EnumTipoDocumentoSRI tipoComprobante, string numeroComprobante, string nemonicoEmisor);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaCRXmlAutorizado", ReplyAction = "http://tempuri.org/IBridge/ConsultaCRXmlAutorizadoResponse")]
        DtoResponseComprobanteCR ConsultaCRXmlAutorizado(EnumTipoDocumentoCR tipoComprobante, string numeroComprobante, string nemonicoEmisor);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaCRXmlAutorizado", ReplyAction = "http://tempuri.org/IBridge/ConsultaCRXmlAutorizadoResponse")]
        System.Threading.Tasks.Task<DtoResponseComprobanteCR> ConsultaCRXmlAutorizadoAsync(EnumTipoDocumentoCR tipoComprobante, string numeroComprobante, string nemonicoEmisor);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaPDFAutorizado", ReplyAction = "http://tempuri.org/IBridge/ConsultaPDFAutorizadoResponse")]
        System.IO.Stream ConsultaPDFAutorizado(EnumTipoDocumentoSRI tipoComprobante, string numeroComprobante, string nemonicoEmisor);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaPDFAutorizado", ReplyAction = "http://tempuri.org/IBridge/ConsultaPDFAutorizadoResponse")]
        System.Threading.Tasks.Task<System.IO.Stream> ConsultaPDFAutorizadoAsync(EnumTipoDocumentoSRI tipoComprobante, string numeroComprobante, string nemonicoEmisor);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaCRPDFAutorizado", ReplyAction = "http://tempuri.org/IBridge/ConsultaCRPDFAutorizadoResponse")]
        System.IO.Stream ConsultaCRPDFAutorizado(EnumTipoDocumentoCR tipoComprobante, string numeroComprobante, string nemonicoEmisor);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaCRPDFAutorizado", ReplyAction = "http://tempuri.org/IBridge/ConsultaCRPDFAutorizadoResponse")]
        System.Threading.Tasks.Task<System.IO.Stream> ConsultaCRPDFAutorizadoAsync(EnumTipoDocumentoCR tipoComprobante, string numeroComprobante, string nemonicoEmisor);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultarClientes", ReplyAction = "http://tempuri.org/IBridge/ConsultarClientesResponse")]
        DtoResponseCliente ConsultarClientes(string numIdentificacion, int codigoTienda, int codigoPais);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultarClientes", ReplyAction = "http://tempuri.org/IBridge/ConsultarClientesResponse")]
        System.Threading.Tasks.Task<DtoResponseCliente> ConsultarClientesAsync(string numIdentificacion, int codigoTienda, int codigoPais);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultarClientesByNumTienda", ReplyAction = "http://tempuri.org/IBridge/ConsultarClientesByNumTiendaResponse")]
        DtoResponseCliente ConsultarClientesByNumTienda(string numIdentificacion, int codigoTienda);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultarClientesByNumTienda", ReplyAction = "http://tempuri.org/IBridge/ConsultarClientesByNumTiendaResponse")]
        System.Threading.Tasks.Task<DtoResponseCliente> ConsultarClientesByNumTiendaAsync(string numIdentificacion, int codigoTienda);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultarClientesByNum", ReplyAction = "http://tempuri.org/IBridge/ConsultarClientesByNumResponse")]
        DtoResponseCliente ConsultarClientesByNum(string numIdentificacion);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultarClientesByNum", ReplyAction = "http://tempuri.org/IBridge/ConsultarClientesByNumResponse")]
        System.Threading.Tasks.Task<DtoResponseCliente> ConsultarClientesByNumAsync(string numIdentificacion);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/PostCallBack", ReplyAction = "http://tempuri.org/IBridge/PostCallBackResponse")]
        string PostCallBack(ClsEmisorReceptorRequest data);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/PostCallBack", ReplyAction = "http://tempuri.org/IBridge/PostCallBackResponse")]
        System.Threading.Tasks.Task<string> PostCallBackAsync(ClsEmisorReceptorRequest data);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/PostCallBackString", ReplyAction = "http://tempuri.org/IBridge/PostCallBackStringResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumEstadoServidor))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumTipoTransaccion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumTablasBDD))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumTipoUsuario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumTipoArchivoEmisor))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumEstados))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumEstadosLicencia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumTipoContribuyente))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ClsEmisorReceptorRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoResponseCliente))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoCliente[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoCliente))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FiltrosConsulta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoInfoAdicionalClienteEcuador))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ContactoCliente[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ContactoCliente))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoEmisor[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoEmisor))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoDocumentoEmisor[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoDocumentoEmisor))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoEstablecimiento[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoEstablecimiento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoPunto[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoPunto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoInfoAdicionalArgentina))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InfoAdicionalPais))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoInfoAdicionalBolivia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoInfoAdicionalColombia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoInfoAdicionalCostaRica))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoInfoAdicionalEcuador))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoInfoAdicionalPeru))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoLicencia[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoLicencia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoEmisionDocumento[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoEmisionDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoInfoAdicionalSecuenciales))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoInfoAdicionalClienteColombia))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoResponseCuadre))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumEstadoComprobante))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumTipoDocumentoSRI))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumTipoDocumentoCR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumTipoDocumentoCOL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumCanal))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumPais))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OrganizacionJuridica))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumPoliticaFirma))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RegimenFiscal))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponsabilidadFiscal))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumTipoIdentificacionCOL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumTipoIdentificacionCR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EnumTipoIdentificacionPE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoResponseComprobante))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EstadoComprobante[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EstadoComprobante))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoResponseComprobanteCR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoResponseComprobanteCO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(int[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.Stream))]
        string PostCallBackString(object data);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/PostCallBackString", ReplyAction = "http://tempuri.org/IBridge/PostCallBackStringResponse")]
        System.Threading.Tasks.Task<string> PostCallBackStringAsync(object data);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaInfo", ReplyAction = "http://tempuri.org/IBridge/ConsultaInfoResponse")]
        byte[] ConsultaInfo(string identificador, string names, string param, string separator);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/ConsultaInfo", ReplyAction = "http://tempuri.org/IBridge/ConsultaInfoResponse")]
        System.Threading.Tasks.Task<byte[]> ConsultaInfoAsync(string identificador, string names, string param, string separator);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/EnviarSolicitudCuadre", ReplyAction = "http://tempuri.org/IBridge/EnviarSolicitudCuadreResponse")]
        DtoResponseCuadre EnviarSolicitudCuadre(string identificacionEmpresa, string zipBase64);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IBridge/EnviarSolicitudCuadre", ReplyAction = "http://tempuri.org/IBridge/EnviarSolicitudCuadreResponse")]
        System.Threading.Tasks.Task<DtoResponseCuadre> EnviarSolicitudCuadreAsync(string identificacionEmpresa, string zipBase64);
    }
}
