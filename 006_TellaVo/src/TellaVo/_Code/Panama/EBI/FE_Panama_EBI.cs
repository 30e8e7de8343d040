/*
 * Handles requests for the Panama EBI electronic invoicing service by sending documents, checking
 * their status, downloading them as PDF or XML, and looking up a taxpayer's RUC check digit, then
 * wraps each service reply into response XML through GetXmlResponseEmision or
 * GetXmlResponseConsulta. Procesar calls LeerParametros first, which stores the credentials and
 * chooses the appSettings keys in thread-static fields that every handler later reads. Documents
 * are identified by an LDF: six fields joined by '|'. BuildLDF creates it from the deserialized
 * document when sending, and GetLDFFromXML and GetAttributeFromLDF parse it from the request for
 * status and download. Each handler catches its own exceptions and returns a failure response with
 * code 99 and the exception message.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using TellaVo._Code.Universal.FacturadorUniversal;
using TellaVo.Clases;
using TellaVo.wsPanamaEBI;
using static TellaVo.ResponseXml;

namespace TellaVo._Code.Panama.EBI
{
    /// <summary>
    /// Every member is static, and per-request settings live in [ThreadStatic] fields, so requests
    /// running on different threads keep separate credentials and endpoint keys.
    /// </summary>
    public class FE_Panama_EBI
    {
        #region Construct/Destruct
        #region Constructors

        #endregion
        #endregion

        #region Constant/Readonly/Enums
        #region Private Constants
        /// <summary>
        /// Endpoint configuration name given to every ServiceClient; the address comes from the
        /// appSettings key that LeerParametros selects.
        /// </summary>
        private const string EndPointName = "BasicHttpBinding_IService";

        /// <summary>
        /// appSettings keys for the two directories where EnviarDocumento writes the sent XML and
        /// the built response under the same file name.
        /// </summary>
        private const string Log_Emision = "Panama_EBI_Log_Emision";
        private const string Log_Respuesta = "Panama_EBI_Log_Respuesta";

        /// <summary>
        /// Compared case-insensitively with the environment_url parameter; any other value,
        /// including an empty one, selects the test keys.
        /// </summary>
        private const string Ambiente_PRODUCCION = "PRODUCCION";

        #region Procesos
        /// <summary>
        /// Process names are matched against Proceso after upper-casing and trimming, so
        /// "enviar_documento " still matches.
        /// </summary>
        private const string ENVIAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        /// <summary>
        /// Requests must send the value, not the name: ENVIAR_CORREO reaches the BUSCAR_DOCUMENTO
        /// case in Procesar, which leaves response.Xml unset.
        /// </summary>
        private const string BUSCAR_DOCUMENTO = "ENVIAR_CORREO";
        private const string DESCARGAR_DOCUMENTO = "DESCARGAR_DOCUMENTO";
        private const string DIGITO_VERIFICADOR_RUC = "DIGITO_VERIFICADOR_RUC";
        #endregion

        #region Descargar
        /// <summary>
        /// Compared with the upper-cased TipoDescarga node; ValidarDatos rejects any value other
        /// than these two.
        /// </summary>
        private const string TipoDescarga_XML = "XML";
        private const string TipoDescarga_PDF = "PDF";
        #endregion

        #region Response
        /// <summary>
        /// Value of the service's resultado field that marks a processed call; some checks compare
        /// it case-insensitively, others upper-case first.
        /// </summary>
        private const string Response_Procesado = "PROCESADO";
        /// <summary>
        /// Only this document status turns a processed status query into code 11 in
        /// EstadoDocumento.
        /// </summary>
        private const string ESTADO_DOCUMENTO_Autorizado = "AUTORIZADA";
        #endregion

        /// <summary>
        /// Applied to the DGI reception date; with zzz, a reception at 14:03:09 at offset -5 hours
        /// renders the time as "14:03:09-05:00".
        /// </summary>
        private const string FormatoFecha = "yyyy-MM-dd";
        private const string FormatoHora = "HH:mm:sszzz";

        #region XMLPaths
        /// <summary>
        /// Paths read from the request XML, with an empty string as the default when a node is
        /// missing.
        /// </summary>
        private const string LDFPath = "Listar/code";
        private const string TipoDescarga_PATH = "Listar/TipoDescarga";

        #endregion

        #region EBI
        /// <summary>
        /// The only tipoContribuyente values that ConsultarDigitoVerificadorRUC_Validar accepts.
        /// </summary>
        private const string TipoContribuyente_Natural = "1";
        private const string TipoContribuyente_Juridico = "2";

        /// <summary>
        /// Together with TipoCliente_Gobierno, these client types make EnviarDocumento require a
        /// RUC check digit before sending.
        /// </summary>
        private const string TipoCliente_Contribuyente = "01";
        #endregion

        private const string TipoCliente_Gobierno = "03";

        /// <summary>
        /// Joins and splits the LDF fields; EnviarDocumento also removes it to build log file
        /// names.
        /// </summary>
        private const char LDF_Separator = '|';

        /// <summary>
        /// Each value equals that field's position in the LDF; GetAttributeFromLDF compares the
        /// numeric value with the split length, so the order must match BuildLDF.
        /// </summary>
        private enum nmLDFAttributes
        {
            CodigoSucursalEmisor = 0,
            NumeroDocumentoFiscal = 1,
            PuntoFacturacionFiscal = 2,
            SerialDispositivo = 3,
            TipoDocumento = 4,
            TipoEmision = 5

        }
        #endregion
        #endregion

        #region Properties
        #region Visible Private Members
        /// <summary>
        /// Not thread-static, so it is shared by all threads; it only holds the latest message
        /// passed to Log.CreateLog.
        /// </summary>
        private static string SeguimientoLog = string.Empty;
        /// <summary>
        /// Each thread has its own copy, which stays null on a new thread until LeerParametros
        /// assigns it.
        /// </summary>
        [ThreadStatic]
        private static string usuario;
        [ThreadStatic]
        private static string password;
        [ThreadStatic]
        private static string ambiente;
        [ThreadStatic]
        private static string urlEstadoDocumento;
        [ThreadStatic]
        private static string urlDocumentos;
        #endregion
        #region Visible Public Members

        #endregion
        #endregion

        #region Methods
        #region Visible Private Members
        /// <summary>
        /// Dispatches on the process name. An unknown name throws straight to the caller, unlike
        /// handler failures, which come back as response XML with code 99.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            SoapResponse response = new SoapResponse();

            // LeerParametros always returns true, so dispatch always runs once the parameters are
            // read.
            if (LeerParametros(_Request))
            {
                switch (_Request.Proceso.ToUpper().Trim())
                {
                    case ENVIAR_DOCUMENTO:
                        // Sending uses the transformed request XML, while status and download read
                        // the untransformed one.
                        response.Xml = EnviarDocumento(_Request.Xml_peticion_transformado);
                        break;
                    case ESTADO_DOCUMENTO:
                        response.Xml = EstadoDocumento(_Request.Xml_peticion);
                        break;
                    // Matches ENVIAR_CORREO and does nothing, so the response keeps whatever Xml
                    // the SoapResponse constructor leaves.
                    case BUSCAR_DOCUMENTO:
                        break;
                    case DESCARGAR_DOCUMENTO:
                        response.Xml = DescargarDocumento(_Request);
                        break;
                    #region DigitoVerificadorRUC
                    case DIGITO_VERIFICADOR_RUC:
                        response.Xml = ConsultarDigitoVerificadorRUC(_Request);
                        break;
                    #endregion
                    default:
                        string MensajeError = string.Format("El proceso {0} no se encuentra habilitado para el facturador EBI PANAMA", _Request.Proceso.ToUpper().Trim());
                        throw new Exception(MensajeError);
                }
            }

            return response;
        }
        /// <summary>
        /// Reads the credentials and environment from the request's additional parameters. It must
        /// run before any handler, because they read these thread-static fields.
        /// </summary>
        private static bool LeerParametros(SoapRequest _Request)
        {
            //Usuario
            usuario = _Request.ParametroAdicionalFacturadorElectronico("parametros_adicionales/username");
            //Password
            password = _Request.ParametroAdicionalFacturadorElectronico("parametros_adicionales/password");

            //Ambiente (Igual al manejado en SQL Server)
            ambiente = _Request.ParametroAdicionalFacturadorElectronico("parametros_adicionales/environment_url");

            if (ambiente.Equals(Ambiente_PRODUCCION, StringComparison.CurrentCultureIgnoreCase))
            {
                // These are appSettings keys, not addresses; each handler looks up the actual URL
                // with ConfigurationManager.AppSettings.
                urlEstadoDocumento = "Panama_EBI_Consulta_Prod";
                urlDocumentos = "Panama_EBI_Documentos_Prod";
            }
            else
            {
                urlEstadoDocumento = "Panama_EBI_Consulta_Test";
                urlDocumentos = "Panama_EBI_Documentos_Test";
            }


            return true;
        }
        #region Procesos
        /// <summary>
        /// Queries a document's status using the LDF from the request. A processed query always
        /// returns the emission format, with the status and CUFE. Any other result returns the
        /// query format with the service's message.
        /// </summary>
        private static string EstadoDocumento(string xml)
        {
            try
            {
                ServiceClient client = new ServiceClient(EndPointName, ConfigurationManager.AppSettings[urlEstadoDocumento]);
                EstadoDocumentoResponse resultado = new EstadoDocumentoResponse();

                // An empty or missing LDF splits into a single empty field, so every
                // DatosDocumento field is sent to the service as "".
                string LDF = GetLDFFromXML(xml);

                DatosDocumento documento = new DatosDocumento();
                SetDatosDocumentoFromLDF(documento, LDF);

                resultado = client.EstadoDocumento(usuario, password, documento);

                // Failure defaults, kept unless the query is processed and the document is
                // authorized.
                string ConsultaExitosa = "false";
                string CodigoRetorno = "99";
                if (resultado.resultado.Equals(Response_Procesado, StringComparison.CurrentCultureIgnoreCase)) //Consulta Exitosa
                {
                    // PROCESADO with AUTORIZADA gives "11" and "true"; PROCESADO with any other
                    // status keeps "99" and "false" but still reports the status and CUFE.
                    CodigoRetorno = (resultado.estatusDocumento.Equals(ESTADO_DOCUMENTO_Autorizado, StringComparison.CurrentCultureIgnoreCase) ? "11" : CodigoRetorno);
                    ConsultaExitosa = (CodigoRetorno.Equals("11") ? "true" : ConsultaExitosa);

                    return GetXmlResponseEmision(
                        ConsultaExitosa,
                        CodigoRetorno,
                        LDF,
                        resultado.estatusDocumento,
                        null,
                        null,
                        null,
                        resultado.cufe);
                }
                else
                {
                    return GetXmlResponseConsulta(
                        ConsultaExitosa,
                        CodigoRetorno,
                        LDF,
                        resultado.mensaje,
                        string.Empty,
                        string.Empty);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed connection or a missing field in the reply,
                // becomes a failure response carrying only the message.
                return GetXmlResponseEmision("false", "99", "", ex.Message, "", "", "", "", "", "", "", "", "");
            }
        }

        /// <summary>
        /// Sends one electronic document. It deserializes the transformed XML, strips unsupported
        /// sections, fills a missing RUC check digit, and calls Enviar. It then logs the request
        /// XML and the built response to files and returns the response.
        /// </summary>
        private static string EnviarDocumento(string xml)
        {
            string response = string.Empty;

            try
            {
                ServiceClient client = new ServiceClient(EndPointName, ConfigurationManager.AppSettings[urlDocumentos]);
                EnviarResponse resultado = new EnviarResponse();
                DocumentoElectronico documentoElectronico = new DocumentoElectronico();

                #region Deserialize
                // If the XML does not match DocumentoElectronico, Deserialize throws
                // InvalidOperationException, which the catch below turns into a code 99 response.
                XmlSerializer serializer = new XmlSerializer(typeof(DocumentoElectronico));

                using (StringReader reader = new StringReader(xml))
                {
                    documentoElectronico = (DocumentoElectronico)serializer.Deserialize(reader);
                }
                #endregion

                // Client types 01 and 03 need a check digit; other client types are sent without a
                // lookup.
                bool ConsultarDigitoVerificadorRUC = (
                    documentoElectronico.datosTransaccion.cliente.tipoClienteFE.Equals(TipoCliente_Contribuyente)
                    || documentoElectronico.datosTransaccion.cliente.tipoClienteFE.Equals(TipoCliente_Gobierno)
                    );

                #region ExcluirInformación
                // Only the object is stripped; the log file written later still holds the full
                // incoming XML string.
                EnviarDocumento_ExcluirInformacion(documentoElectronico);
                #endregion


                // A check digit already in the request is kept; the lookup runs only when it is
                // null or empty.
                if (ConsultarDigitoVerificadorRUC && string.IsNullOrEmpty(documentoElectronico.datosTransaccion.cliente.digitoVerificadorRUC))
                {
                    // GetDigitoVerificadorRUC returns an empty string when the service does not
                    // report success, which leads to the exception below; its validation errors
                    // throw as well.
                    documentoElectronico.datosTransaccion.cliente.digitoVerificadorRUC = GetDigitoVerificadorRUC(documentoElectronico.datosTransaccion.cliente.tipoContribuyente, documentoElectronico.datosTransaccion.cliente.numeroRUC);
                    if (string.IsNullOrEmpty(documentoElectronico.datosTransaccion.cliente.digitoVerificadorRUC))
                    {
                        throw new Exception("Error al consultar el Digito Verificador RUC para el cliente. TipoContribuyente: " + documentoElectronico.datosTransaccion.cliente.tipoContribuyente + ". RUC: " + documentoElectronico.datosTransaccion.cliente.numeroRUC + ".");
                    }
                }

                SeguimientoLog = "EBI PANAMA - Enviar Documento - Enviando Petición";
                Log.CreateLog(SeguimientoLog, false, "", true, "log");
                resultado = client.Enviar(usuario, password, documentoElectronico);

                SeguimientoLog = "EBI PANAMA - Enviar Documento - Recibiendo Respuesta";
                Log.CreateLog(SeguimientoLog, false, "", true, "log");

                // Built from the same object that was sent, so the LDF reflects the values the
                // service received.
                string LDF = BuildLDF(documentoElectronico);
                string directorioLog = ConfigurationManager.AppSettings[Log_Emision].ToString(); ;
                string directorioLog_Respuesta = ConfigurationManager.AppSettings[Log_Respuesta].ToString(); ;
                // Example: LDF "A|B|C|D|E|F" gives "<yyyyMMddHHmmss>_ABCDEF.xml"; the matching
                // name pairs the request file with the response file.
                string NombreArchivo = DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + LDF.Replace(LDF_Separator.ToString(), string.Empty) + ".xml";

                // Written before the result is checked, so rejected documents are logged too, but
                // not when an exception occurs earlier.
                Helper_FacturadorUniversal.Escribir_archivoUTF(directorioLog, NombreArchivo, xml);

                // Upper-cased and compared ordinally, so any casing of PROCESADO counts as
                // success.
                if (resultado.resultado.ToUpper().Equals(Response_Procesado))
                {
                    // DateTime.Parse uses the current culture; a value it cannot read throws, and
                    // the catch then returns code 99 even though the service accepted the
                    // document.
                    DateTime FRF = DateTime.Parse(resultado.fechaRecepcionDGI);

                    string FechaRecepcionDGI = FRF.ToString(FormatoFecha);
                    string HoraRecepcionDGI = FRF.ToString(FormatoHora);

                    // The success response carries the LDF, CUFE, split reception date and time,
                    // and the QR wrapped in a CDATA section.
                    response = GetXmlResponseEmision("true", "11", LDF, resultado.mensaje, xml,
                        string.Empty,
                        string.Empty,
                        resultado.cufe,
                        FechaRecepcionDGI,
                        HoraRecepcionDGI,
                        "<![CDATA[" + resultado.qr + "]]>");
                }
                else
                {
                    // On rejection the LDF is left empty, and the service's raw resultado goes in
                    // the seventh argument.
                    response = GetXmlResponseEmision("false", "99", string.Empty, resultado.mensaje, xml,
                        null,
                        resultado.resultado,
                        resultado.cufe,
                        string.Empty,
                        string.Empty,
                        "<![CDATA[" + resultado.qr + "]]>");
                }

                // Reached only when no exception occurred, so failures leave a request file
                // without a matching response file.
                Helper_FacturadorUniversal.Escribir_archivoUTF(directorioLog_Respuesta, NombreArchivo, response);
            }
            catch (Exception ex)
            {
                SeguimientoLog = "EBI PANAMA - Enviar Documento - Excepción en el proceso";

                // Same failure shape as the other handlers: code 99 and the exception message,
                // with every other field empty.
                response = GetXmlResponseEmision("false", "99", "", ex.Message, "", "", "", "", "", "", "", "", "");
            }

            return response;
        }
        /// <summary>
        /// Nulls out sections that are not sent and replaces empty lists with null. Non-empty lists
        /// are kept. The lists it checks must not be null, or reading Count throws
        /// NullReferenceException.
        /// </summary>
        private static void EnviarDocumento_ExcluirInformacion(DocumentoElectronico documentoElectronico)
        {
            #region datosTransaccion
            documentoElectronico.datosTransaccion.datosFacturaExportacion = null;
            if (!(documentoElectronico.datosTransaccion.listaDocsFiscalReferenciados.Count > 0)) documentoElectronico.datosTransaccion.listaDocsFiscalReferenciados = null;
            documentoElectronico.datosTransaccion.listaAutorizadosDescargaFEyEventos = null;
            #endregion

            #region listaItems
            // Clears the same set of optional fields on every line item.
            foreach (Item DetalleFactura in documentoElectronico.listaItems)
            {
                DetalleFactura.precioAcarreo = null;
                DetalleFactura.precioSeguro = null;
                DetalleFactura.codigoGTIN = null;
                DetalleFactura.cantGTINCom = null;
                DetalleFactura.codigoGTINInv = null;
                DetalleFactura.cantGTINComInv = null;
                // The OTI list is kept only when it has entries.
                if (DetalleFactura.listaItemOTI.Count == 0) DetalleFactura.listaItemOTI = null;
                DetalleFactura.vehiculo = null;
                DetalleFactura.medicina = null;
                DetalleFactura.pedidoComercialItem = null;
            }
            #endregion

            #region totalesSubTotales
            documentoElectronico.totalesSubTotales.totalAcarreoCobrado = null;
            documentoElectronico.totalesSubTotales.valorSeguroCobrado = null;
            documentoElectronico.totalesSubTotales.vuelto = null;
            // As with the referenced documents, discount and term-payment lists survive only when
            // they have at least one entry.
            if (!(documentoElectronico.totalesSubTotales.listaDescBonificacion.Count > 0)) documentoElectronico.totalesSubTotales.listaDescBonificacion = null;
            if (!(documentoElectronico.totalesSubTotales.listaPagoPlazo.Count > 0)) documentoElectronico.totalesSubTotales.listaPagoPlazo = null;
            #endregion

            // Removes the document-level order, logistics and delivery sections whatever they
            // contain.
            documentoElectronico.pedidoComercialGlobal = null;

            documentoElectronico.infoLogistica = null;
            documentoElectronico.infoEntrega = null;
        }
        /// <summary>
        /// Returns the check digit padded to two characters, or an empty string when the service
        /// does not report success. For example "7" becomes "07", and "12" stays as is.
        /// </summary>
        private static string GetDigitoVerificadorRUC(string TipoContribuyente, string RUC)
        {
            try
            {
                ConsultarRucDVResponse response = ConsultarRucDV(TipoContribuyente, RUC);
                if (response.resultado.Equals(Response_Procesado, StringComparison.CurrentCultureIgnoreCase))
                {
                    string DigitoVerificador = response.infoRuc.dv;
                    if (DigitoVerificador.Length == 1)
                    {
                        DigitoVerificador = "0" + DigitoVerificador;
                    }
                    return DigitoVerificador;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Rethrown so the caller's catch turns validation or connection errors into a
                // failure response.
                throw ex;
            }
        }

        /// <summary>
        /// Downloads a document as PDF or XML. The LDF and type come from the request, and the
        /// service's document and message are wrapped in the emission response.
        /// </summary>
        private static string DescargarDocumento(SoapRequest Request)
        {
            try
            {
                ServiceClient client = new ServiceClient(EndPointName, ConfigurationManager.AppSettings[urlDocumentos]);

                // Upper-cased in GetTipoDescarga, so "pdf" is accepted as PDF.
                string TipoDescarga = GetTipoDescarga(Request.Xml_peticion);
                string LDF = GetLDFFromXML(Request.Xml_peticion);
                string ProcesoAprobado = "true";
                string CodigoRetorno = "11";
                string Mensaje;
                #region Validar Datos Request
                // A validation failure switches to code 99 and skips the service call, but the
                // response is still built with the validation messages and the LDF.
                if (!ValidarDatos(DESCARGAR_DOCUMENTO, LDF, TipoDescarga, out Mensaje))
                {
                    ProcesoAprobado = "false";
                    CodigoRetorno = "99";
                }

                #endregion


                DatosDocumento Obj_Datos = new DatosDocumento();
                // Runs even when validation failed; the object is then not used because the call
                // below is skipped.
                SetDatosDocumentoFromLDF(Obj_Datos, LDF);
                string Obj_Documento = null;
                if (CodigoRetorno.Equals("11"))
                {
                    // After validation only PDF or XML can reach here, so anything that is not PDF
                    // is downloaded as XML.
                    if (TipoDescarga == TipoDescarga_PDF)
                    {
                        DescargaPDFResponse response = client.DescargaPDF(usuario, password, Obj_Datos);
                        ProcesoAprobado = (response.resultado.ToUpper().Equals(Response_Procesado) ? "true" : "false");
                        CodigoRetorno = (ProcesoAprobado.Equals("true") ? "11" : "99");

                        Obj_Documento = response.documento;
                        Mensaje = response.mensaje;
                    }
                    else
                    {
                        DescargaXMLResponse response = client.DescargaXML(usuario, password, Obj_Datos);
                        ProcesoAprobado = (response.resultado.ToUpper().Equals(Response_Procesado) ? "true" : "false");
                        CodigoRetorno = (ProcesoAprobado.Equals("true") ? "11" : "99");

                        Obj_Documento = response.documento;
                        Mensaje = response.mensaje;
                    }
                }
                // Obj_Documento stays null when validation failed; otherwise it holds the
                // service's document field as returned.
                return GetXmlResponseEmision(
                        ProcesoAprobado,
                        CodigoRetorno,
                        LDF,
                        Mensaje,
                        Request.Xml_peticion,
                        null,
                        Obj_Documento);
            }
            catch (Exception ex)
            {
                // Failure response with a null LDF and only the exception message.
                return GetXmlResponseEmision("false", "99", null, ex.Message);
            }
        }

        /// <summary>
        /// Collects every problem instead of stopping at the first. An empty LDF together with
        /// TipoDescarga "DOC" returns false with both messages, separated by a newline. The type
        /// checks apply only to the download process.
        /// </summary>
        private static bool ValidarDatos(string Proceso, string LDF, string TipoDescarga, out string Mensaje)
        {
            bool Valido = true;
            Mensaje = string.Empty;

            if (LDF.Equals(string.Empty))
            {
                Mensaje = "Nodo 'LDF' no existe o no tiene valor." + Environment.NewLine;
                Valido = false;
            }

            if (Proceso.Equals(DESCARGAR_DOCUMENTO))
            {
                if (TipoDescarga.Equals(string.Empty))
                {
                    Mensaje += "Nodo 'TipoDescarga' no se ha proporcionado o no tiene valor.";
                    Valido = false;
                }
                else if (TipoDescarga != TipoDescarga_PDF && TipoDescarga != TipoDescarga_XML)
                {
                    Mensaje += "El Tipo de Descarga '" + TipoDescarga + "' es invalido. Las opciones disponibles son 'PDF' y 'XML'.";
                    Valido = false;
                }

            }

            return Valido;
        }

        /// <summary>
        /// Serializes a sample document with every top-level section instantiated and placeholder
        /// values, returning the XML layout that XmlSerializer produces for DocumentoElectronico.
        /// </summary>
        private static string validarTransformacion()
        {
            DocumentoElectronico Facturacion = new DocumentoElectronico();

            Facturacion.codigoSucursalEmisor = "000";
            Facturacion.tipoSucursal = "001";
            Facturacion.serialDispositivo = "002";
            Facturacion.datosTransaccion = new datosTransaccion();
            Facturacion.datosTransaccion.cliente = new cliente();
            Facturacion.datosTransaccion.cliente.tipoClienteFE = "000";
            Facturacion.datosTransaccion.cliente.tipoContribuyente = "001";
            Facturacion.datosTransaccion.cliente.numeroRUC = "002";
            Facturacion.listaItems = new listaItems();
            Facturacion.listaItems.Add(new Item());
            Facturacion.listaItems[0].descripcion = "000";
            Facturacion.totalesSubTotales = new totalesSubTotales();
            Facturacion.pedidoComercialGlobal = new pedidoComercialGlobal();
            Facturacion.infoLogistica = new infoLogistica();
            Facturacion.infoEntrega = new infoEntrega();
            Facturacion.usoPosterior = new usoPosterior();
            Facturacion.listaExtras = new listaExtras();

            XmlSerializer serializer = new XmlSerializer(Facturacion.GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, Facturacion);
                return writer.ToString();
            }
        }

        /// <summary>
        /// A missing node gives an empty string, which ValidarDatos then reports.
        /// </summary>
        private static string GetTipoDescarga(string xml)
        {
            ClsXMLFile xmlFile = new ClsXMLFile(xml);

            string TipoDescarga = xmlFile.GetValueNodo(TipoDescarga_PATH, string.Empty);
            return TipoDescarga.ToUpper();
        }

        /// <summary>
        /// The field order here must match nmLDFAttributes, because GetAttributeFromLDF reads the
        /// fields back by position; null fields become empty segments.
        /// </summary>
        private static string BuildLDF(DocumentoElectronico documentoElectronico)
        {
            
            string LDF =
                documentoElectronico.codigoSucursalEmisor
                + LDF_Separator +
                documentoElectronico.datosTransaccion.numeroDocumentoFiscal
                + LDF_Separator +
                documentoElectronico.datosTransaccion.puntoFacturacionFiscal
                + LDF_Separator +
                documentoElectronico.serialDispositivo
                + LDF_Separator +
                documentoElectronico.datosTransaccion.tipoDocumento
                + LDF_Separator +
                documentoElectronico.datosTransaccion.tipoEmision;

            return LDF;
        }

        /// <summary>
        /// Returns the text of Listar/code, or an empty string when the node is absent.
        /// </summary>
        private static string GetLDFFromXML(string xml)
        {
            ClsXMLFile xmlFile = new ClsXMLFile(xml);

            return xmlFile.GetValueNodo(LDFPath, string.Empty);

        }

        /// <summary>
        /// Returns the field at the attribute's position, or an empty string when the LDF has too
        /// few fields. "A|B|C" with TipoDocumento (4) gives "" because 4 &gt; 2; fields past the
        /// sixth are ignored.
        /// </summary>
        private static string GetAttributeFromLDF(string LDF, nmLDFAttributes Attribute)
        {
            string[] LDF_Array = LDF.Split(LDF_Separator);
            string Valor = string.Empty;

            if ((int)Attribute <= LDF_Array.Length - 1)
            {
                switch (Attribute)
                {
                    case nmLDFAttributes.CodigoSucursalEmisor:
                        Valor = LDF_Array[0];
                        break;
                    case nmLDFAttributes.NumeroDocumentoFiscal:
                        Valor = LDF_Array[1];
                        break;
                    case nmLDFAttributes.PuntoFacturacionFiscal:
                        Valor = LDF_Array[2];
                        break;
                    case nmLDFAttributes.SerialDispositivo:
                        Valor = LDF_Array[3];
                        break;
                    case nmLDFAttributes.TipoDocumento:
                        Valor = LDF_Array[4];
                        break;
                    case nmLDFAttributes.TipoEmision:
                        Valor = LDF_Array[5];
                        break;
                }
            }
            return Valor; 
        }

        /// <summary>
        /// Copies the six LDF fields into the service's document identifier; missing fields become
        /// empty strings.
        /// </summary>
        private static void SetDatosDocumentoFromLDF(DatosDocumento datosDocumento, string LDF)
        {
            datosDocumento.codigoSucursalEmisor = GetAttributeFromLDF(LDF, nmLDFAttributes.CodigoSucursalEmisor);
            datosDocumento.numeroDocumentoFiscal = GetAttributeFromLDF(LDF, nmLDFAttributes.NumeroDocumentoFiscal);
            datosDocumento.puntoFacturacionFiscal = GetAttributeFromLDF(LDF, nmLDFAttributes.PuntoFacturacionFiscal);
            datosDocumento.serialDispositivo = GetAttributeFromLDF(LDF, nmLDFAttributes.SerialDispositivo);
            datosDocumento.tipoDocumento = GetAttributeFromLDF(LDF, nmLDFAttributes.TipoDocumento);
            datosDocumento.tipoEmision = GetAttributeFromLDF(LDF, nmLDFAttributes.TipoEmision);
        }

        /// <summary>
        /// Looks up a RUC check digit from the DigitoVerificadorRUC nodes. On success the digit
        /// goes in the eighth argument and afiliadoFE becomes the message. On failure the service's
        /// message is returned. Unlike GetDigitoVerificadorRUC, it does not pad the digit.
        /// </summary>
        private static string ConsultarDigitoVerificadorRUC(SoapRequest _Request)
        {
            try
            {
                ClsXMLFile xmlFile = new ClsXMLFile(_Request.Xml_peticion);

                string TipoContribuyente = xmlFile.GetValueNodo("DigitoVerificadorRUC/tipoContribuyente", string.Empty);
                string RUC = xmlFile.GetValueNodo("DigitoVerificadorRUC/RUC", string.Empty);

                // Validation exceptions thrown inside ConsultarRucDV are caught below and returned
                // as code 99 responses.
                ConsultarRucDVResponse response = ConsultarRucDV(TipoContribuyente, RUC);

                string ConsultaExitosa = "false";
                string CodigoRetorno = "99";
                string DigitoVerificador = string.Empty;
                string Mensaje = response.mensaje;

                if (response.resultado.Equals(Response_Procesado, StringComparison.CurrentCultureIgnoreCase)) //Consulta Exitosa
                {
                    ConsultaExitosa = "true";
                    CodigoRetorno = "11";
                    DigitoVerificador = response.infoRuc.dv;
                    Mensaje = response.infoRuc.afiliadoFE;
                }

                return GetXmlResponseEmision(
                    ConsultaExitosa,
                    CodigoRetorno,
                    string.Empty,
                    Mensaje,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    DigitoVerificador,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty);
            }
            catch (Exception ex)
            {
                return GetXmlResponseEmision("false", "99", null, ex.Message);
            }
        }

        /// <summary>
        /// Validates the inputs, then calls ConsultarRucDV at the address from the query key
        /// urlEstadoDocumento, not the documents key. Exceptions are rethrown for the caller to
        /// handle.
        /// </summary>
        private static ConsultarRucDVResponse ConsultarRucDV(string tipoRUC, string RUC)
        {
            try
            {
                ServiceClient client = new ServiceClient(EndPointName, ConfigurationManager.AppSettings[urlEstadoDocumento]);

                consultarRucDVRequest rq = new consultarRucDVRequest();
                rq.tipoRuc = tipoRUC;
                rq.ruc = RUC;

                ConsultarDigitoVerificadorRUC_Validar(rq.tipoRuc, rq.ruc);

                // The token fields receive the username and password read by LeerParametros.
                rq.tokenEmpresa = usuario;
                rq.tokenPassword = password;

                ConsultarRucDVResponse response = client.ConsultarRucDV(rq);

                return response;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Throws on the first failed check, in this order: empty type, empty RUC, then a type
        /// other than "1" or "2". A null type gets past the empty check and fails at the third
        /// check with NullReferenceException. A null RUC passes all three checks.
        /// </summary>
        private static void ConsultarDigitoVerificadorRUC_Validar(string TipoContribuyente, string RUC)
        {
            if (string.Empty.Equals(TipoContribuyente))
            {
                throw new Exception("No se ha proporcionado un valor para el nodo tipoContribuyente.");
            }
            if (string.Empty.Equals(RUC))
            {
                throw new Exception("No se ha proporcionado un valor para el nodo RUC.");
            }
            if (!TipoContribuyente.Equals(TipoContribuyente_Natural) && !TipoContribuyente.Equals(TipoContribuyente_Juridico))
            {
                throw new Exception("El valor proporcionado para el nodo tipoContribuyente '" + TipoContribuyente + "' no es valido. Los posibles valores son: 1,2.");
            }
        }
        #endregion
        #endregion
        #region Visible Public Members

        #endregion
        #endregion
    }
}
