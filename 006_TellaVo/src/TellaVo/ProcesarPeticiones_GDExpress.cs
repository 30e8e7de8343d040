/*
 * Submits Chilean tax documents to the GDExpress box service, stamps boletas offline from local
 * CAF files, and asks the same service for a document's fiscal state, all driven by a SOAP request
 * that carries a document XML and an XML of extra parameters. Procesar stores the per-request
 * settings (password, environment, log path, offline mode) in thread-static fields and then
 * dispatches by process name. Every helper further down reads those fields, so they only hold
 * correct values after InicializarParametros has run on the same thread. A submission is validated
 * against an XSD and deserialized into DocumentStructure. It is then routed by TipoDTE either to a
 * builder that copies fields into the generated SII types and calls Servicio, or to offline
 * stamping. Each outcome is written as a small XML fragment and passed through an XSLT to produce
 * the caller's response format.
 */
using DocumentoBoleta.SiiDte;
using DocumentoDTE.SiiDte;
using DTEBoxCliente;
using GDEGateway.Timbre;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using TellaVo.Clases;
using TellaVo._Code.Chile.GDEXpress;
using static DTEBoxCliente.Servicio;
using File = System.IO.File;
using Detalle = TellaVo._Code.Chile.GDEXpress.Detalle;
using DscRcgGlobal = TellaVo._Code.Chile.GDEXpress.DscRcgGlobal;
using ImptoReten = TellaVo._Code.Chile.GDEXpress.ImptoReten;
using MntPagos = TellaVo._Code.Chile.GDEXpress.MntPagos;
using Personalizado = TellaVo._Code.Chile.GDEXpress.Personalizado;
using Referencia = TellaVo._Code.Chile.GDEXpress.Referencia;
using TipoDocumento = DTEBoxCliente.TipoDocumento;
using TipoPdf417 = DTEBoxCliente.TipoPdf417;
using TED = GDEGateway.Timbre.TED;

namespace TellaVo
{
    /// <summary>
    /// Holds no instance state; the only shared state is the thread-static settings below, and
    /// every public call enters through Procesar.
    /// </summary>
    public class ProcesarPeticiones_GDExpress
    {
        /// <summary>
        /// Process name the caller sends in Proceso to submit a document; Procesar upper-cases
        /// Proceso before comparing, so "enviar_documento" also matches.
        /// </summary>
        const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        /// <summary>
        /// Process name for a fiscal-state query; matched the same case-insensitive way as the
        /// submit process.
        /// </summary>
        const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        /// <summary>
        /// Thread-static so that requests running on different threads keep separate settings. A
        /// pooled thread keeps the previous request's value until InicializarParametros overwrites
        /// it at the start of the next Procesar call.
        /// </summary>
        [ThreadStatic] static string Request_Password;
        /// <summary>
        /// Holds "PRODUCCION" or "PRUEBAS" in any letter case after validation; the senders map
        /// "PRODUCCION" to Ambiente.Produccion and every other accepted value to
        /// Ambiente.Certificacion.
        /// </summary>
        [ThreadStatic] static string EnvironmentURL;
        /// <summary>
        /// Log directory taken from ruta_log; an empty value turns logging off in GuardarLog, but
        /// the builder methods still pass it to Log.CreateLog directly.
        /// </summary>
        [ThreadStatic] static string RutaLog;
        /// <summary>
        /// True only when guardar_log is "1" and ruta_log is not empty; CargarDocumento checks it
        /// before writing the request/response log.
        /// </summary>
        [ThreadStatic] static bool GuardarLog;
        /// <summary>
        /// When true, a boleta (type 39) or a note that references a boleta and arrives without a
        /// TED is stamped locally instead of being submitted, and one that arrives with a TED is
        /// submitted together with that stamp.
        /// </summary>
        [ThreadStatic] static bool isBoletaOffLine;
        /// <summary>
        /// Set by CargarDocumento when offline mode is on and any reference has TpoDocRef "39".
        /// EnviarDocumentoNacional reads it to decide whether to send the request's TED, so it is
        /// reset to false at the start of every submission.
        /// </summary>
        [ThreadStatic] static bool isNotaBoleta;

        /// <summary>
        /// Entry point: loads the request's settings into the thread-static fields, then runs the
        /// submit or status flow named in Proceso and returns that flow's SoapResponse. Exceptions
        /// from either flow propagate to the caller unchanged.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            SoapResponse _Response = new SoapResponse();
            // Must come before the dispatch, because every downstream method reads the password,
            // environment, log and offline fields that this call sets.
            InicializarParametros(_Request);
            // Upper-casing makes the match case-insensitive; a null Proceso throws
            // NullReferenceException here, before any flow starts.
            switch (_Request.Proceso.ToUpper())
            {
                case CARGAR_DOCUMENTO:
                    _Response = CargarDocumento(_Request);
                    break;
                case ESTADO_DOCUMENTO:
                    _Response = EstadoDocumento(_Request);
                    break;
                default:
                    // Any other process name aborts with an exception instead of returning a
                    // response.
                    throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [LISTAR_DOCUMENTOS] [ESTADO_DOCUMENTO]");
            }
            return _Response;
        }

        /// <summary>
        /// Reads the extra-parameters XML and validates it into the thread-static fields. It throws
        /// on a guardar_log other than 0/1 and on an environment other than PRODUCCION/PRUEBAS.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            // The second argument of each GetValueNodo call is the default used for that node.
            ClsXMLFile tagsXml = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            // The password is forwarded unchanged to every Servicio instance this class builds.
            Request_Password = tagsXml.GetValueNodo("parametros_adicionales/password", "");
            EnvironmentURL = tagsXml.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");
            // bool.Parse accepts "true" or "false" in any letter case and throws FormatException
            // for any other text. That check runs before guardar_log is validated.
            isBoletaOffLine = bool.Parse(tagsXml.GetValueNodo("parametros_adicionales/isBoletaOffLine", "false"));

            // Kept as text so that the only accepted values, "1" and "0", can be checked exactly
            // before the numeric conversion below.
            string strGuardarLog = tagsXml.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = tagsXml.GetValueNodo("parametros_adicionales/ruta_log", "");
            // Treats an empty guardar_log as "0", so an empty node means no logging rather than an
            // error.
            strGuardarLog = string.IsNullOrEmpty(strGuardarLog) ? "0" : strGuardarLog;
            if (!strGuardarLog.Equals("1") && !strGuardarLog.Equals("0"))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }

            // The directory is created whenever ruta_log names a missing path, even when
            // guardar_log is "0".
            if (!string.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
            {
                Directory.CreateDirectory(RutaLog);
            }
            // Example: guardar_log "1" with ruta_log empty gives false; guardar_log "1" with a
            // path gives true, through Convert.ToInt32("1") = 1 and then Convert.ToBoolean(1) =
            // true.
            GuardarLog = string.IsNullOrEmpty(RutaLog) ? false : Convert.ToBoolean(Convert.ToInt32(strGuardarLog));

            // An empty environment_url falls back to PRUEBAS, the same default used when the node
            // is absent.
            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? "PRUEBAS" : EnvironmentURL;
            // The comparison is case-insensitive, so "produccion" is accepted; the stored value
            // keeps its original case, and the senders upper-case it again.
            if (EnvironmentURL.ToUpper() != "PRODUCCION" && EnvironmentURL.ToUpper() != "PRUEBAS")
            {
                // Rejects any other environment value; the exception type here is
                // FileNotFoundException, which matters to callers that catch by type.
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }
        }

        #region CARGAR DOCUMENTO

        /// <summary>
        /// Submission flow. It validates the document XML, deserializes it, and picks the export,
        /// boleta, national or offline-stamping path from TipoDTE and the offline settings. The
        /// service result is then turned into an ExisteError/CodigoError/Descripcion/Ted fragment
        /// and run through the response XSLT.
        /// </summary>
        private static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            // Reset because the field is thread-static and could still hold true from an earlier
            // request on this thread.
            isNotaBoleta = false;
            try
            {
                ClsXMLFile tagsXml = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                string strDocumentType = tagsXml.GetValueNodo("parametros_adicionales/documment_type", "");
                string strRUC = tagsXml.GetValueNodo("parametros_adicionales/ruc", "");
                // The JSON form of the request is built only so it can be written to the log after
                // sending.
                string strJson = JSon.XmlToJSON(_Request.Xml_peticion);

                string documentType = string.Empty;
                // Maps documment_type (case-insensitive) to the document type name passed to
                // XsdValidation; an unrecognised or missing value is passed as an empty string.
                switch (strDocumentType.ToUpper())
                {
                    case "FACTURAS":
                        documentType = "Factura";
                        break;
                    case "NOTACREDITO":
                        documentType = "NotaCredito";
                        break;
                    case "NOTADEBITO":
                        documentType = "NotaDebito";
                        break;
                    case "RETENCION":
                        documentType = "Retencion";
                        break;
                    case "REMISION":
                        documentType = "Remision";
                        break;
                    default:
                        documentType = string.Empty;
                        break;
                }

                // A non-empty result is the validation message and aborts the request; an empty
                // result means the XML passed.
                string resultadoValidacionXSD = XsdValidation.ValidarXML(_Request.Xml_peticion, _Request.Facturador, documentType);

                if (!string.IsNullOrEmpty(resultadoValidacionXSD))
                {
                    throw new Exception(resultadoValidacionXSD);
                }

                // All later logic works on this typed structure, not on the raw XML.
                DocumentStructure datos = (DocumentStructure)Helper_GDExpressChile.Deserializar(_Request.Xml_peticion, typeof(DocumentStructure));
                // Declared dynamic because the boleta path returns ResultadoEnvioBoleta and the
                // other paths return ResultadoEnvioDte. The members read below are resolved at run
                // time, so both types must expose ResultadoServicio.Estado, ErrorInterno,
                // Descripcion and TED.
                dynamic resultadoEnvio = null;

                // TipoDTE decides the path; an empty or missing type aborts with
                // ArgumentException.
                if (!string.IsNullOrEmpty(datos.m_Encabezado.TipoDTE))
                {
                    // Types 110, 111 and 112 go to the export builder; 39 is the boleta path;
                    // every other type, including 41, takes the national path.
                    if (datos.m_Encabezado.TipoDTE.Equals("110") || datos.m_Encabezado.TipoDTE.Equals("111") || datos.m_Encabezado.TipoDTE.Equals("112"))
                    {
                        resultadoEnvio = EnviarDocumentoExportacion(datos);
                    }
                    else if (datos.m_Encabezado.TipoDTE.Equals("39"))
                    {
                        // Offline stamping only happens when no TED came with the request and
                        // offline mode is on; this reads m_Ted.Valor, so m_Ted itself must be
                        // present.
                        if (datos.m_Ted.Valor == null && isBoletaOffLine)
                        {
                            resultadoEnvio = TimbrarDocumentoOffLine(datos);
                            // Returns the stamping response directly, so the response fragment,
                            // the XSLT for this process and the log below are skipped on this
                            // path.
                            return (SoapResponse)resultadoEnvio;
                        }
                        else
                        {
                            resultadoEnvio = EnviarDocumentoBoleta(datos);
                        }
                    }
                    else
                    {
                        // A note is stamped offline only when offline mode is on and some
                        // reference points at a boleta; without references the document always
                        // goes to the national sender.
                        if (datos.m_Referencia != null && isBoletaOffLine)
                        {
                            // Stops at the first reference with TpoDocRef "39"; one such reference
                            // is enough to treat the whole document as a note on a boleta.
                            foreach (Referencia referencias in datos.m_Referencia)
                            {
                                if (referencias.TpoDocRef == "39")
                                {
                                    isNotaBoleta = true;
                                    break;
                                }
                            }
                            // A boleta note that already carries a TED is not stamped here; it
                            // falls through to EnviarDocumentoNacional, which sends that TED
                            // because isNotaBoleta is now true.
                            if (isNotaBoleta && datos.m_Ted.Valor == null)
                            {
                                resultadoEnvio = TimbrarDocumentoOffLine(datos);
                                return (SoapResponse)resultadoEnvio;
                            }
                        }
                        // Reached for national types and for boleta notes that already carry a
                        // TED.
                        resultadoEnvio = EnviarDocumentoNacional(datos);
                    }
                }
                else
                {
                    throw new ArgumentException("No se envió TipoDTE");
                }

                #region opciones de respuesta

                // Builds sibling elements with no single root; TransformarXML receives this
                // fragment as is and shapes the final response.
                StringBuilder strRsp = new StringBuilder();

                // Estado is compared by its upper-cased string form, so only a state whose name is
                // "Error" in any case counts as a failure. The boleta and export senders throw on
                // any non-Ok result, so in practice only national results reach this branch as
                // errors.
                strRsp.AppendFormat("<ExisteError>{0}</ExisteError>", resultadoEnvio.ResultadoServicio.Estado.ToString().ToUpper() == "ERROR" ? 1 : 0);
                // On error, Convert.ToString of a null ErrorInterno returns an empty string, which
                // produces an empty CodigoError instead of a null dereference; on success
                // CodigoError is always empty.
                strRsp.AppendFormat("<CodigoError>{0}</CodigoError>", resultadoEnvio.ResultadoServicio.Estado.ToString().ToUpper() == "ERROR" ? (!string.IsNullOrEmpty(Convert.ToString(resultadoEnvio.ResultadoServicio.ErrorInterno)) ? (string)resultadoEnvio.ResultadoServicio.ErrorInterno.Message : "") : "");
                // On success the description is the fixed text "Completado Exitosamente"; on error
                // it is the service's description, or empty when none was given.
                strRsp.AppendFormat("<Descripcion>{0}</Descripcion>", resultadoEnvio.ResultadoServicio.Estado.ToString().ToUpper() == "ERROR" ? (!string.IsNullOrEmpty(Convert.ToString(resultadoEnvio.ResultadoServicio.Descripcion)) ? (string)resultadoEnvio.ResultadoServicio.Descripcion : "") : "Completado Exitosamente");
                // The service's TED is returned only on success; the Codigo element is always
                // written empty.
                strRsp.AppendFormat("<Ted><Valor>{0}</Valor><Codigo>{1}</Codigo></Ted>", resultadoEnvio.ResultadoServicio.Estado.ToString().ToUpper() == "ERROR" ? "" : resultadoEnvio.TED, "");
                string res = strRsp.ToString();

                // Logs the JSON form of the request together with the unformatted fragment, before
                // the XSLT runs.
                if (GuardarLog)
                {
                    Log.CreateLog(RutaLog, string.Format("Json Envio: {0} {1}Respuesta:{2}", strJson, "\n\r", res), false, "", true, "log");
                }

                SoapResponse _Response = new SoapResponse();
                // The XSLT is selected by the caller's Facturador and Proceso, so each caller gets
                // its own response shape from the same fragment.
                string transformarXml = XsltTransformation.TransformarXML(res, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                _Response.Xml = transformarXml;

                #endregion

                return _Response;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Produces a TED locally for a boleta or boleta note. It collects the stamp inputs from
        /// the header, finds the CAF file whose folio range holds the document's folio, and calls
        /// Generador.GenerarTimbre. The result is returned as a Ted/Valor fragment. A missing CAF
        /// file throws ArgumentException before any stamping starts.
        /// </summary>
        private static SoapResponse TimbrarDocumentoOffLine(DocumentStructure datos)
        {
            string strRUTEmisor = "";
            if (!string.IsNullOrEmpty(datos.m_Encabezado.RUTEmisor))
            {
                strRUTEmisor = datos.m_Encabezado.RUTEmisor;
            }
            // Starts as BoletaAfecta, so any TipoDTE other than 41, 39, 61 or 56 is stamped as an
            // affected boleta.
            GDEGateway.Timbre.TipoDocumento intCodTipoDocumento = GDEGateway.Timbre.TipoDocumento.BoletaAfecta;
            if (!string.IsNullOrEmpty(datos.m_Encabezado.TipoDTE))
            {
                switch (datos.m_Encabezado.TipoDTE)
                {
                    case "41":
                        intCodTipoDocumento = GDEGateway.Timbre.TipoDocumento.BoletaExenta;
                        break;
                    case "39":
                        intCodTipoDocumento = GDEGateway.Timbre.TipoDocumento.BoletaAfecta;
                        break;
                    case "61":
                        intCodTipoDocumento = GDEGateway.Timbre.TipoDocumento.NotaCredito;
                        break;
                    case "56":
                        intCodTipoDocumento = GDEGateway.Timbre.TipoDocumento.NotaDebito;
                        break;
                    default:
                        break;
                }
            }
            // The emission date goes into the stamp unchanged.
            DateTime dtFechaEmision = datos.m_Encabezado.FchEmis;
            int intFolio = 0;
            // A zero folio stays 0; non-zero folios are cast to int for the stamp generator.
            if (datos.m_Encabezado.Folio != 0)
            {
                intFolio = (int)datos.m_Encabezado.Folio;
            }
            long lngMontoTotal = 0;
            // The total is cast to long; a zero total is passed as 0.
            if (datos.m_Encabezado.MntTotal != 0)
            {
                lngMontoTotal = (long)datos.m_Encabezado.MntTotal;
            }
            string strRutRecep = "";
            if (!string.IsNullOrEmpty(datos.m_Encabezado.RUTRecep))
            {
                strRutRecep = datos.m_Encabezado.RUTRecep;
            }
            string strRazonRecep = "";
            if (!string.IsNullOrEmpty(datos.m_Encabezado.RznSocRecep))
            {
                strRazonRecep = datos.m_Encabezado.RznSocRecep;
            }
            string strItemPrincipal = "";
            // The first detail line's name is used as the main item; a detail list that is present
            // but empty makes the [0] index throw.
            if (datos.m_Detalle != null)
            {
                strItemPrincipal = datos.m_Detalle[0].NmbItem;
            }

            // Folder holding the CAF files, taken from application settings rather than from the
            // request.
            string rutaCafFolder = System.Configuration.ConfigurationManager.AppSettings["GDEXPRESS_URL_CAF"];
            string cafFile = "";
            List<string> allFiles = new List<string>(Directory.GetFiles(rutaCafFolder));
            List<string> cafFiles = new List<string>();
            // Prefix of the CAF files for this issuer and type: folder + RUTEmisor + "&" + TipoDTE
            // + "&". Because it is joined to the folder text directly, the setting needs a
            // trailing directory separator to line up with the full paths that GetFiles returns.
            string cafName = rutaCafFolder + String.Format("{0}&{1}&", datos.m_Encabezado.RUTEmisor, datos.m_Encabezado.TipoDTE);
            // Position just after the prefix, where the folio-range part of the file name begins.
            int findIndex = cafName.Length;
            foreach (var file in allFiles)
            {
                // Contains rather than StartsWith, so any path that holds the prefix anywhere is a
                // candidate.
                if (file.Contains(cafName))
                {
                    cafFiles.Add(file);
                }
            }

            // Candidates are checked in the order GetFiles returned them; the first whose range
            // holds the folio is used.
            foreach (var file in cafFiles)
            {
                // Trace with folder "C:\caf\", issuer "R", type 39, file
                // "C:\caf\R&39&1&100&x.xml": after the prefix, detailFile is "1&100&x.xml" and
                // rangeD is "1".
                string detailFile = file.Substring(findIndex);
                string rangeD = detailFile.Substring(0, detailFile.IndexOf("&"));
                // Dropping rangeD and its "&" leaves "100&x.xml", so rangeH becomes "100"; a name
                // without a second "&" makes IndexOf return -1 and Substring throw.
                detailFile = detailFile.Remove(0, rangeD.Length + 1);
                string rangeH = detailFile.Substring(0, detailFile.IndexOf("&"));

                // The range is inclusive at both ends; in the trace above, folios 1 through 100
                // match. Non-numeric range text makes int.Parse throw.
                if (datos.m_Encabezado.Folio >= int.Parse(rangeD) && datos.m_Encabezado.Folio <= int.Parse(rangeH))
                {
                    cafFile = file;
                    break;
                }
            }

            // No matching range aborts before any bytes are read, and this error is not wrapped by
            // the catch below.
            if (cafFile.Equals(""))
            {
                throw new ArgumentException("No se encontró archivo CAF con rango disponible para este Folio.");
            }

            {
                byte[] caf = null;
                SoapResponse soapResponse = new SoapResponse();
                try
                {
                    // The whole CAF file is passed as raw bytes to the stamp generator.
                    caf = File.ReadAllBytes(cafFile);
                    GDEGateway.Timbre.TipoPdf417 codigo = GDEGateway.Timbre.TipoPdf417.Barcode417;
                    // Fixed row and column counts are passed as the PDF417 layout; the request has
                    // no say in them.
                    int filas = 11;
                    int columnas = 5;
                    bool margen = false;
                    FormatoPdf417 formato = FormatoPdf417.Image; // Image, Txt or ImageAndTxt
                    // Folder for the generator's temporary files, also taken from application
                    // settings.
                    string pathTemporales = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["GDEXPRESS_URL_TEMP"]);
                    // The stamp is built only from the values collected above, with the matching
                    // CAF file and the fixed barcode settings.
                    TED ted = Generador.GenerarTimbre(strRUTEmisor, intCodTipoDocumento, dtFechaEmision, intFolio, strRutRecep, strRazonRecep, lngMontoTotal, strItemPrincipal, caf, codigo, filas, columnas, margen, formato, pathTemporales);

                    StringBuilder strRsp = new StringBuilder();
                    // A null or empty TED value is written as an empty element, so the fragment is
                    // always well-formed.
                    strRsp.AppendFormat("<Ted><Valor>{0}</Valor>", string.IsNullOrEmpty(ted.Valor) ? "" : ted.Valor);
                    strRsp.AppendFormat("</Ted>");
                    string res = strRsp.ToString();
                    // Uses a fixed facturador and process name for the XSLT instead of the
                    // request's, so offline stamping has its own response shape.
                    string transformarXml = XsltTransformation.TransformarXML(res, "GDEXPRESS", "TIMBRAROFFLINE", TipoXsltTransformation.Responses);
                    soapResponse.Xml = transformarXml;
                }
                catch (Exception ex)
                {
                    // Any failure while reading the CAF file or generating the stamp is rethrown
                    // as ArgumentException. The text names the CAF file and is wrapped in CDATA so
                    // it can be embedded in XML.
                    string strError = string.Format("<![CDATA[Error al generar TED offline, compruebe con el facturador que el archivo [{0}] esté correcto. {1} ]]>", cafFile, !string.IsNullOrEmpty(ex.Message) ? "Error: " + ex.Message : "");
                    throw new ArgumentException(strError);
                }

                return soapResponse;
            }
        }

        /// <summary>
        /// Status flow. It reads issuer, type and folio from the request XML, validates it, and
        /// asks the service for the fiscal state. The state is then turned into an
        /// ExisteError/CodigoError/Descripcion/IdSeguimiento fragment and run through the response
        /// XSLT.
        /// </summary>
        private static SoapResponse EstadoDocumento(SoapRequest _Request)
        {
            // Stays false unless the document is a boleta and the service reports state "1".
            bool esBoletaAceptadaSII = false;

            try
            {
                ClsXMLFile tagsXml = new ClsXMLFile(_Request.Xml_parametros_adicionales);
                string strDocumentType = tagsXml.GetValueNodo("parametros_adicionales/documment_type", "");
                string strClaveAcceso = tagsXml.GetValueNodo("parametros_adicionales/clave_acceso", "");
                string strRUC = tagsXml.GetValueNodo("parametros_adicionales/ruc", "");

                XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // Loading throws XmlException when the request is not well-formed, before any
                // field is read.
                xmlDoc.LoadXml(_Request.Xml_peticion);

                ClsXMLFile tagsXmlJSON = new ClsXMLFile(_Request.Xml_peticion);
                string strRUTEmisor = tagsXmlJSON.GetValueNodo("GDExpress/RutEmisor", "");
                // Folio is required: a missing node yields the default "", and int.Parse then
                // throws FormatException.
                int intFolio = int.Parse(tagsXmlJSON.GetValueNodo("GDExpress/Folio", ""));
                // The type code read here drives both the service query type and the boleta rule
                // below.
                string strTipoDTE = tagsXmlJSON.GetValueNodo("GDExpress/TpoDoc", "");

                string documentType = string.Empty;
                // Same documment_type mapping as the submission flow; the two lists need to change
                // together for validation to behave the same in both flows.
                switch (strDocumentType.ToUpper())
                {
                    case "FACTURAS":
                        documentType = "Factura";
                        break;
                    case "NOTACREDITO":
                        documentType = "NotaCredito";
                        break;
                    case "NOTADEBITO":
                        documentType = "NotaDebito";
                        break;
                    case "RETENCION":
                        documentType = "Retencion";
                        break;
                    case "REMISION":
                        documentType = "Remision";
                        break;
                    default:
                        documentType = string.Empty;
                        break;
                }

                string resultadoValidacionXSD = XsdValidation.ValidarXML(_Request.Xml_peticion, _Request.Facturador, documentType);

                if (!string.IsNullOrEmpty(resultadoValidacionXSD))
                {
                    throw new Exception(resultadoValidacionXSD);
                }

                // Returns the service result whether or not the call succeeded, so the fields
                // below are read even on a service error.
                ResultadoEstadoFiscal resultadoEstadoFiscal = EstadoFiscalDocumento(strRUTEmisor, strTipoDTE, intFolio);

                // For boletas, state "1" counts as accepted; for other types the same state is
                // reported as an error.
                if (strTipoDTE == "39" && resultadoEstadoFiscal.Estado == "1")
                {
                    esBoletaAceptadaSII = true;
                }

                StringBuilder strRsp = new StringBuilder();
                // Example: type 33 with state "1" gives ExisteError 1, and type 39 with state "1"
                // gives 0. States "0" and "2" give 0 for any type.
                strRsp.AppendFormat("<ExisteError>{0}</ExisteError>", resultadoEstadoFiscal.Estado == "0" || resultadoEstadoFiscal.Estado == "2" || esBoletaAceptadaSII ? 0 : 1);
                // The raw state code is returned as CodigoError, or empty when the service sent
                // none.
                strRsp.AppendFormat("<CodigoError>{0}</CodigoError>", resultadoEstadoFiscal.Estado != null ? resultadoEstadoFiscal.Estado : "");
                // Wrapped in CDATA so service text containing markup characters does not break the
                // fragment. A service error uses its description, an accepted boleta gets
                // "Recibida", and otherwise the service's comments are used. The "Error"
                // comparison is case-sensitive on the enum name.
                strRsp.AppendFormat("<Descripcion>{0}</Descripcion>", string.Format("<![CDATA[{0}]]>", resultadoEstadoFiscal.ResultadoServicio.Estado.ToString().Equals("Error") ? resultadoEstadoFiscal.ResultadoServicio.Descripcion : (esBoletaAceptadaSII ? "Recibida" : resultadoEstadoFiscal.Comentarios)));
                // The tracking id is passed through so the caller can follow up, or left empty
                // when absent.
                strRsp.AppendFormat("<IdSeguimiento>{0}</IdSeguimiento>", resultadoEstadoFiscal.IdSeguimiento != null ? resultadoEstadoFiscal.IdSeguimiento : "");
                string res = strRsp.ToString();

                SoapResponse _Response = new SoapResponse();
                // As in submission, the XSLT is chosen by the caller's Facturador and Proceso.
                string transformarXml = XsltTransformation.TransformarXML(res, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                _Response.Xml = transformarXml;

                return _Response;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a BOLETADefType from the deserialized structure and submits it. Required fields
        /// throw ArgumentException when empty or zero; optional ones are left unset with a console
        /// message. It returns the service result on Ok and throws the service's description on any
        /// other state.
        /// </summary>
        private static ResultadoEnvioBoleta EnviarDocumentoBoleta(DocumentStructure datos)
        {
            BOLETADefType documentoBoleta = new BOLETADefType();
            documentoBoleta.Documento = new DocumentoBoleta.SiiDte.Documento();
            DocumentoBoleta.SiiDte.Documento documentoXML = documentoBoleta.Documento;
            documentoXML.Encabezado = new DocumentoBoleta.SiiDte.Encabezado();
            documentoXML.Encabezado.IdDoc = new DocumentoBoleta.SiiDte.IdDoc();
            documentoXML.Encabezado.IdDoc = new DocumentoBoleta.SiiDte.IdDoc();
            // The type string is converted through the generated enumeration parser.
            if (!string.IsNullOrEmpty(datos.m_Encabezado.TipoDTE))
                documentoXML.Encabezado.IdDoc.TipoDTE = DocumentoBoleta.SiiDte.Enumerations.DTETypeFromString(datos.m_Encabezado.TipoDTE);
            else
                throw new ArgumentException("No se envió TipoDTE");

            // A zero folio counts as missing and aborts.
            if (datos.m_Encabezado.Folio != 0)
                documentoXML.Encabezado.IdDoc.Folio = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Encabezado.Folio;
            else
                throw new ArgumentException("No se envió Folio");

            DateTime strFchEmis = datos.m_Encabezado.FchEmis;
            // FchEmis is a DateTime, so its text is never empty and it never equals a string; this
            // block always sets FchEmis, and the two throws cannot fire.
            if (!string.IsNullOrEmpty(datos.m_Encabezado.FchEmis.ToString()))
            {
                if (!datos.m_Encabezado.FchEmis.Equals(""))
                    documentoXML.Encabezado.IdDoc.FchEmis = new LiquidTechnologies.Runtime.Net20.XmlDateTime(datos.m_Encabezado.FchEmis);
                else
                    throw new ArgumentException("No se envió FchEmis");
            }
            else
                throw new ArgumentException("No se envió FchEmis");
            // FchVenc is set whenever it has a value; comparing a date to "" is never equal, so
            // only null leaves it unset.
            if (datos.m_Encabezado.FchVenc != null)
            {
                if (!datos.m_Encabezado.FchVenc.Equals(""))
                    documentoXML.Encabezado.IdDoc.FchVenc = new LiquidTechnologies.Runtime.Net20.XmlDateTime((DateTime)datos.m_Encabezado.FchVenc);
                else
                    Console.WriteLine("No se envió FchVenc");
            }
            else
                Console.WriteLine("No se envió FchVenc");

            // IndServicio is optional for boletas and is parsed through the generated enumeration
            // only when given.
            if (!string.IsNullOrEmpty(datos.m_Encabezado.IndServicio))
                documentoXML.Encabezado.IdDoc.IndServicio = DocumentoBoleta.SiiDte.Enumerations.IdDoc_IndServicioFromString(datos.m_Encabezado.IndServicio);
            else
                Console.WriteLine("No se envió IndServicio");

            documentoXML.Encabezado.Emisor = new DocumentoBoleta.SiiDte.Emisor();

            // Issuer RUT, name, activity, address and commune are required; each one missing
            // aborts before anything is sent.
            if (!string.IsNullOrEmpty(datos.m_Encabezado.RUTEmisor))
                documentoXML.Encabezado.Emisor.RUTEmisor = datos.m_Encabezado.RUTEmisor;
            else
                throw new ArgumentException("No se envió RUTEmisor");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.RznSoc))
                documentoXML.Encabezado.Emisor.RznSocEmisor = datos.m_Encabezado.RznSoc;
            else
                throw new ArgumentException("No se envió RznSoc");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.GiroEmis))
                documentoXML.Encabezado.Emisor.GiroEmisor = datos.m_Encabezado.GiroEmis;
            else
                throw new ArgumentException("No se envió GiroEmis");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.DirOrigen))
                documentoXML.Encabezado.Emisor.DirOrigen = datos.m_Encabezado.DirOrigen;
            else
                throw new ArgumentException("No se envió DirOrigen");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.CmnaOrigen))
                documentoXML.Encabezado.Emisor.CmnaOrigen = datos.m_Encabezado.CmnaOrigen;
            else
                throw new ArgumentException("No se envió CmnaOrigen");

            documentoXML.Encabezado.Receptor = new DocumentoBoleta.SiiDte.Receptor();

            // Recipient RUT and name are required here too, while the internal recipient code
            // below is optional.
            if (!string.IsNullOrEmpty(datos.m_Encabezado.RUTRecep))
                documentoXML.Encabezado.Receptor.RUTRecep = datos.m_Encabezado.RUTRecep;
            else
                throw new ArgumentException("No se envió RUTRecep");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.RznSocRecep))
                documentoXML.Encabezado.Receptor.RznSocRecep = datos.m_Encabezado.RznSocRecep;
            else
                throw new ArgumentException("No se envió RznSocRecep");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.CdgIntRecep))
                documentoXML.Encabezado.Receptor.CdgIntRecep = datos.m_Encabezado.CdgIntRecep;
            else
                Console.WriteLine("No se envió CdgIntRecep");

            // These progress logs call Log.CreateLog with RutaLog directly, without checking
            // GuardarLog.
            Log.CreateLog(RutaLog, "Entrando en Totales", false, "", true, "log");

            documentoXML.Encabezado.Totales = new DocumentoBoleta.SiiDte.Totales();
            Log.CreateLog(RutaLog, "Seleccionando MnTotal", false, "", true, "log");
            // Zero totals count as absent and leave the element out of the document.
            if (datos.m_Encabezado.MntTotal != 0)
                documentoXML.Encabezado.Totales.MntTotal = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Encabezado.MntTotal;
            else
                Console.WriteLine("No se envió MntTotal");


            Log.CreateLog(RutaLog, "Seleccionando MntExe", false, "", true, "log");
            if (datos.m_Encabezado.MntExe != 0)
                documentoXML.Encabezado.Totales.MntExe = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Encabezado.MntExe;
            else
                Console.WriteLine("No se envió MntExe");

            Log.CreateLog(RutaLog, "Saliendo Totales", false, "", true, "log");
            // Every detail line becomes one document line; m_Detalle must not be null, because
            // foreach dereferences it.
            foreach (Detalle detalle in datos.m_Detalle)
            {
                DocumentoBoleta.SiiDte.Detalle xmlDetalle = new DocumentoBoleta.SiiDte.Detalle();
                DocumentoBoleta.SiiDte.CdgItem xmlCdgItem = new DocumentoBoleta.SiiDte.CdgItem();

                // Numeric line fields use zero to mean absent, and string fields use null or
                // empty; absent values leave the element out rather than failing.
                if (detalle.NroLinDet != 0)
                    xmlDetalle.NroLinDet = (LiquidTechnologies.Runtime.Net20.BigInteger)detalle.NroLinDet;
                else
                    Console.WriteLine("No se envió NroLinDet");

                if (!string.IsNullOrEmpty(detalle.NmbItem))
                    xmlDetalle.NmbItem = detalle.NmbItem;
                else
                    Console.WriteLine("No se envió NmbItem");

                if (detalle.MontoItem != 0)
                    xmlDetalle.MontoItem = (LiquidTechnologies.Runtime.Net20.BigInteger)detalle.MontoItem;
                else
                    Console.WriteLine("No se envió MontoItem");

                if (!string.IsNullOrEmpty(detalle.DscItem))
                    xmlDetalle.DscItem = detalle.DscItem;
                else
                    Console.WriteLine("No se envió DscItem");

                if (!string.IsNullOrEmpty(detalle.UnmdItem))
                    xmlDetalle.UnmdItem = detalle.UnmdItem;
                else
                    Console.WriteLine("No se envió UnmdItem");

                // QtyItem and PrcItem are copied without the BigInteger cast that the integer
                // amounts use.
                if (detalle.QtyItem != 0)
                    xmlDetalle.QtyItem = detalle.QtyItem;
                else
                    Console.WriteLine("No se envió QtyItem");

                if (detalle.PrcItem != 0)
                    xmlDetalle.PrcItem = detalle.PrcItem;
                else
                    Console.WriteLine("No se envió PrcItem");

                if (detalle.DescuentoMonto != 0)
                    xmlDetalle.DescuentoMonto = (LiquidTechnologies.Runtime.Net20.BigInteger)detalle.DescuentoMonto;
                else
                    Console.WriteLine("No se envió DescuentoMonto");

                if (!string.IsNullOrEmpty(detalle.IndExe))
                    xmlDetalle.IndExe = DocumentoBoleta.SiiDte.Enumerations.Detalle_IndExeFromString(detalle.IndExe);
                else
                    Console.WriteLine("No se envió IndExe");

                if (!string.IsNullOrEmpty(detalle.TpoCodigo))
                    xmlCdgItem.TpoCodigo = detalle.TpoCodigo;
                else
                    Console.WriteLine("No se envió TpoCodigo");
                if (!string.IsNullOrEmpty(detalle.VlrCodigo))
                    xmlCdgItem.VlrCodigo = detalle.VlrCodigo;
                else
                    Console.WriteLine("No se envió VlrCodigo");

                // A CdgItem is attached to every line, even when both its code fields were absent
                // and left unset.
                xmlDetalle.CdgItem.Add(xmlCdgItem);

                documentoXML.Detalle.Add(xmlDetalle);
            }

            // A tip is added as one extra line after the regular lines, only when it has a
            // non-zero amount; m_Propina must be present.
            if (datos.m_Propina.MontoItem != 0)
            {
                DocumentoBoleta.SiiDte.Detalle xmlDetalle = new DocumentoBoleta.SiiDte.Detalle();
                DocumentoBoleta.SiiDte.CdgItem xmlCdgItem = new DocumentoBoleta.SiiDte.CdgItem();

                // For a boleta, the tip's line number is required, unlike the regular lines.
                if (datos.m_Propina.NroLinDet != 0)
                    xmlDetalle.NroLinDet = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Propina.NroLinDet;
                else
                    throw new ArgumentException("No se envió NroLinDet de propina");

                if (!string.IsNullOrEmpty(datos.m_Propina.NmbItem))
                    xmlDetalle.NmbItem = datos.m_Propina.NmbItem;

                else
                    Console.WriteLine("No se envió NmbItem Propina");

                // Always true here, because the enclosing block only runs for a non-zero amount.
                if (datos.m_Propina.MontoItem != 0)
                    xmlDetalle.MontoItem = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Propina.MontoItem;
                else
                    throw new ArgumentException("No se envia monto de propina");

                if (datos.m_Propina.QtyItem != 0)
                    xmlDetalle.QtyItem = (decimal)datos.m_Propina.QtyItem;
                else
                    Console.WriteLine("No se envió QtyItem Propina");
                // The tip's unit price is required.
                if (datos.m_Propina.PrcItem != 0)
                    xmlDetalle.PrcItem = (decimal)datos.m_Propina.PrcItem;
                else
                    throw new ArgumentException("No se envió PrcItem Propina");

                if (!string.IsNullOrEmpty(datos.m_Propina.DscItem))
                    xmlDetalle.DscItem = datos.m_Propina.DscItem;
                else
                    Console.WriteLine("No se envió DscItem");

                // The tip must be marked exempt with IndExe "1"; any other value aborts the whole
                // document.
                if (datos.m_Propina.IndExe == "1")
                    xmlDetalle.IndExe = DocumentoBoleta.SiiDte.Enumerations.Detalle_IndExeFromString(datos.m_Propina.IndExe);
                else
                    throw new ArgumentException("No se envió IndExe 1 en Propina");

                if (!string.IsNullOrEmpty(datos.m_Propina.TpoCodigo))
                    xmlCdgItem.TpoCodigo = datos.m_Propina.TpoCodigo;
                else
                    Console.WriteLine("No se envió TpoCodigo");

                if (!string.IsNullOrEmpty(datos.m_Propina.VlrCodigo))
                    xmlCdgItem.VlrCodigo = datos.m_Propina.VlrCodigo;
                else
                    Console.WriteLine("No se envió VlrCodigo");

                xmlDetalle.CdgItem.Add(xmlCdgItem);

                documentoXML.Detalle.Add(xmlDetalle);
            }


            // Global discounts or surcharges with a zero value are skipped entirely.
            foreach (DscRcgGlobal dscRcg in datos.m_DscRcgGlobal)
            {
                if (dscRcg.ValorDR != 0)
                {
                    DocumentoBoleta.SiiDte.DscRcgGlobal xmlDscRcg = new DocumentoBoleta.SiiDte.DscRcgGlobal();
                    if (dscRcg.NroLinDR != 0)
                        xmlDscRcg.NroLinDR = (LiquidTechnologies.Runtime.Net20.BigInteger)dscRcg.NroLinDR;
                    else
                        Console.WriteLine("No se envió NroLinDR");

                    // TpoMov is upper-cased only for the check and the original text is passed to
                    // the parser; a null TpoMov throws here.
                    if (dscRcg.TpoMov.ToUpper() == "D" || dscRcg.TpoMov.ToUpper() == "R")
                        xmlDscRcg.TpoMov = DocumentoBoleta.SiiDte.Enumerations.DscRcgGlobal_TpoMovFromString(dscRcg.TpoMov);
                    else
                        Console.WriteLine("No se envió TpoMov");

                    if (!string.IsNullOrEmpty(dscRcg.GlosaDR))
                        xmlDscRcg.GlosaDR = dscRcg.GlosaDR;
                    else
                        Console.WriteLine("No se envió GlosaDR");

                    // Only the amount form "$" is copied; any other TpoValor is left unset with a
                    // console message.
                    if (dscRcg.TpoValor == "$")
                        xmlDscRcg.TpoValor = DocumentoBoleta.SiiDte.Enumerations.DscRcgGlobal_TpoValorFromString(dscRcg.TpoValor);
                    else
                        Console.WriteLine("No se envió TpoValor");

                    if (dscRcg.ValorDR != 0)
                        xmlDscRcg.ValorDR = dscRcg.ValorDR;
                    else
                        Console.WriteLine("No se envió ValorDR");

                    documentoXML.DscRcgGlobal.Add(xmlDscRcg);
                }
            }

            // The custom-fields container is created whenever the list has entries, even if every
            // entry is later skipped.
            if (datos.m_Personalizado.Count > 0)
            {
                documentoBoleta.Personalizados = new DocumentoBoleta.SiiDte.Personalizados();
                documentoBoleta.Personalizados.DocPersonalizado = new DocumentoBoleta.SiiDte.DocPersonalizado();
                foreach (Personalizado personalizado in datos.m_Personalizado)
                {
                    DocumentoBoleta.SiiDte.CampoString xmlCampo = new DocumentoBoleta.SiiDte.CampoString();
                    xmlCampo.Name = personalizado.Nombre;
                    // A null value becomes an empty string, so a named field is always written
                    // with content.
                    xmlCampo.PrimitiveValue = personalizado.Valor != null ? personalizado.Valor : "";
                    // Entries without a name are dropped.
                    if (!string.IsNullOrEmpty(personalizado.Nombre))
                    {
                        documentoBoleta.Personalizados.DocPersonalizado.CampoString.Add(xmlCampo);
                    }
                }
            }

            #region Llamada REST
            Log.CreateLog(RutaLog, "Llamada al servicio", false, "", true, "log");
            // "PRODUCCION" in any case selects production; the other accepted value, PRUEBAS, maps
            // to certification.
            Ambiente ambiente = EnvironmentURL.ToUpper() == "PRODUCCION" ? Ambiente.Produccion : Ambiente.Certificacion;
            // The resolution date and number come from the document header and are passed through
            // unchanged.
            DateTime fechaResolucion = datos.m_Encabezado.FchResolucion;
            int numeroResolucion = datos.m_Encabezado.NroResolucion;
            TipoPdf417 tipoPdf417 = TipoPdf417.Simple417;
            // The service is asked not to generate a stamp on its side.
            bool timbre = false;

            string urlBoxClienteRest = System.Configuration.ConfigurationManager.AppSettings["GDEXPRESS_URL_REST"];
            string password_cliente = Request_Password;
            // Endpoint from application settings, password from the request parameters; a new
            // client is built for each call.
            Servicio servicio = new Servicio(urlBoxClienteRest, password_cliente);

            ResultadoEnvioBoleta resultadoEnvioBoleta = null;
            // Online mode sends the document without a TED.
            if (!isBoletaOffLine)
            {
                resultadoEnvioBoleta = servicio.EnviarDocumento(documentoBoleta, ambiente, fechaResolucion, numeroResolucion, tipoPdf417, timbre);
            }
            else
            {
                // In offline mode a boleta only reaches this point with a TED, since
                // CargarDocumento stamps it locally when the TED is missing; the TED is sent as
                // given.
                if (datos.m_Ted.Valor != null) resultadoEnvioBoleta = servicio.EnviarDocumento(documentoBoleta, ambiente, fechaResolucion, numeroResolucion, tipoPdf417, datos.m_Ted.Valor, timbre);
                else throw new ArgumentException("El servicio de boleta offline se encuentra habilitado y no se enviaron los datos del timbre");
            }

            Log.CreateLog(RutaLog, "Fin Llamada al servicio", false, "", true, "log");
            // Only an Ok result is returned; the TED and PDF417 values are also available on it.
            if (resultadoEnvioBoleta.ResultadoServicio.Estado == EstadoResultado.Ok)
            {
                string ted = resultadoEnvioBoleta.TED;
                string barcode = resultadoEnvioBoleta.Pdf417;
                return resultadoEnvioBoleta;
            }
            else
            {
                Log.CreateLog(RutaLog, "Else Excepcion", false, "", true, "log");
                string error = resultadoEnvioBoleta.ResultadoServicio.Descripcion;
                // Any non-Ok result throws with the service description, so CargarDocumento's
                // error response branch is never reached for boletas.
                throw new ArgumentException(error);
            }
            #endregion
        }

        /// <summary>
        /// Builds a DTEDefType with a Documento choice (facturas, notes and other national types)
        /// and submits it. Unlike the other senders it returns the service result even when the
        /// result is not Ok. Any exception inside is rethrown as an ArgumentException whose message
        /// is "Error: " plus the original message.
        /// </summary>
        private static ResultadoEnvioDte EnviarDocumentoNacional(DocumentStructure datos)
        {
            try
            {
                DTEDefType documentoXMLNacByDefault = new DTEDefType();
                documentoXMLNacByDefault.DTE_Choice = new DTE_Choice();
                documentoXMLNacByDefault.DTE_Choice.Documento = new DocumentoDTE.SiiDte.Documento();
                DocumentoDTE.SiiDte.Documento documentoXML = documentoXMLNacByDefault.DTE_Choice.Documento;
                documentoXML.Encabezado = new DocumentoDTE.SiiDte.Encabezado();
                documentoXML.Encabezado.IdDoc = new DocumentoDTE.SiiDte.IdDoc();

                Log.CreateLog(RutaLog, " inicio DTETypeFromString", false, "", true, "log");
                // Conversion of the type is bracketed by log lines, so a failure in the parser
                // shows up between them in the log.
                if (!string.IsNullOrEmpty(datos.m_Encabezado.TipoDTE))
                    documentoXML.Encabezado.IdDoc.TipoDTE = DocumentoDTE.SiiDte.Enumerations.DTETypeFromString(datos.m_Encabezado.TipoDTE);
                else
                    throw new ArgumentException("No se envió TipoDTE");
                Log.CreateLog(RutaLog, " fin DTETypeFromString", false, "", true, "log");

                if (datos.m_Encabezado.Folio != 0)
                    documentoXML.Encabezado.IdDoc.Folio = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Encabezado.Folio;
                else
                    throw new ArgumentException("No se envió Folio");

                //manejo de fecha
                DateTime strFchEmis = datos.m_Encabezado.FchEmis;
                // As in the boleta builder, FchEmis is a DateTime and is always set; the throws in
                // this block cannot fire.
                if (!string.IsNullOrEmpty(datos.m_Encabezado.FchEmis.ToString()))
                {
                    if (!datos.m_Encabezado.FchEmis.Equals(""))
                        documentoXML.Encabezado.IdDoc.FchEmis = new LiquidTechnologies.Runtime.Net20.XmlDateTime(datos.m_Encabezado.FchEmis);
                    else
                        throw new ArgumentException("No se envió FchEmis");
                }
                else
                    throw new ArgumentException("No se envió FchEmis");
                if (datos.m_Encabezado.FchVenc != null)
                {
                    if (!datos.m_Encabezado.FchVenc.Equals(""))
                        documentoXML.Encabezado.IdDoc.FchVenc = new LiquidTechnologies.Runtime.Net20.XmlDateTime((DateTime)datos.m_Encabezado.FchVenc);
                    else
                        Console.WriteLine("No se envió FchVenc");
                }
                else
                    Console.WriteLine("No se envió FchVenc");

                // FmaPago, TpoTranVenta and TpoTranCompra treat "0" like an empty value and leave
                // the element out.
                if (!string.IsNullOrEmpty(datos.m_Encabezado.FmaPago) && !datos.m_Encabezado.FmaPago.Equals("0"))
                    documentoXML.Encabezado.IdDoc.FmaPago = DocumentoDTE.SiiDte.Enumerations.IdDoc_FmaPagoFromString(datos.m_Encabezado.FmaPago);
                else
                    Console.WriteLine("No se envió FmaPago");
                if (!string.IsNullOrEmpty(datos.m_Encabezado.TpoTranVenta) && !datos.m_Encabezado.TpoTranVenta.Equals("0"))
                    documentoXML.Encabezado.IdDoc.TpoTranVenta = DocumentoDTE.SiiDte.Enumerations.TipoTransVENTAFromString(datos.m_Encabezado.TpoTranVenta);
                else
                    Console.WriteLine("No se envió TpoTranVenta");

                if (!string.IsNullOrEmpty(datos.m_Encabezado.TpoTranCompra) && !datos.m_Encabezado.TpoTranCompra.Equals("0"))
                    documentoXML.Encabezado.IdDoc.TpoTranCompra = DocumentoDTE.SiiDte.Enumerations.TipoTransCOMPRAFromString(datos.m_Encabezado.TpoTranCompra);
                else
                    Console.WriteLine("No se envió TpoTranCompra");

                documentoXML.Encabezado.Emisor = new DocumentoDTE.SiiDte.Emisor();

                if (!string.IsNullOrEmpty(datos.m_Encabezado.RUTEmisor))
                    documentoXML.Encabezado.Emisor.RUTEmisor = datos.m_Encabezado.RUTEmisor;
                else
                    throw new ArgumentException("No se envió RUTEmisor");

                if (!string.IsNullOrEmpty(datos.m_Encabezado.RznSoc))
                    documentoXML.Encabezado.Emisor.RznSoc = datos.m_Encabezado.RznSoc;
                else
                    throw new ArgumentException("No se envió RznSoc");

                if (!string.IsNullOrEmpty(datos.m_Encabezado.GiroEmis))
                    documentoXML.Encabezado.Emisor.GiroEmis = datos.m_Encabezado.GiroEmis;
                else
                    throw new ArgumentException("No se envió GiroEmis");

                // At least one economic activity code is required; an empty list aborts.
                if (datos.m_Encabezado.m_Acteco.Count > 0)
                {
                    foreach (int acteco in datos.m_Encabezado.m_Acteco)
                    {
                        // Zero codes are skipped, so a list that holds only zeros passes the check
                        // but adds nothing.
                        if (acteco != 0) documentoXML.Encabezado.Emisor.Acteco.Add((LiquidTechnologies.Runtime.Net20.BigInteger)acteco);
                    }
                }
                else
                {
                    throw new ArgumentException("No se envió Acteco");
                }

                if (!string.IsNullOrEmpty(datos.m_Encabezado.DirOrigen))
                    documentoXML.Encabezado.Emisor.DirOrigen = datos.m_Encabezado.DirOrigen;
                else
                    throw new ArgumentException("No se envió DirOrigen");

                if (!string.IsNullOrEmpty(datos.m_Encabezado.CmnaOrigen))
                    documentoXML.Encabezado.Emisor.CmnaOrigen = datos.m_Encabezado.CmnaOrigen;
                else
                    throw new ArgumentException("No se envió CmnaOrigen");

                documentoXML.Encabezado.Receptor = new DocumentoDTE.SiiDte.Receptor();

                if (!string.IsNullOrEmpty(datos.m_Encabezado.RUTRecep))
                    documentoXML.Encabezado.Receptor.RUTRecep = datos.m_Encabezado.RUTRecep;
                else
                    throw new ArgumentException("No se envió RUTRecep");

                if (!string.IsNullOrEmpty(datos.m_Encabezado.RznSocRecep))
                    documentoXML.Encabezado.Receptor.RznSocRecep = datos.m_Encabezado.RznSocRecep;
                else
                    throw new ArgumentException("No se envió RznSocRecep");

                // Every recipient field beyond RUT and name is optional and left out when empty.
                if (!string.IsNullOrEmpty(datos.m_Encabezado.GiroRecep))
                    documentoXML.Encabezado.Receptor.GiroRecep = datos.m_Encabezado.GiroRecep;
                else
                    Console.WriteLine("No se envió GiroRecep");

                if (!string.IsNullOrEmpty(datos.m_Encabezado.Contacto))
                    documentoXML.Encabezado.Receptor.Contacto = datos.m_Encabezado.Contacto;
                else
                    Console.WriteLine("No se envió Contacto");

                if (!string.IsNullOrEmpty(datos.m_Encabezado.CorreoRecep))
                    documentoXML.Encabezado.Receptor.CorreoRecep = datos.m_Encabezado.CorreoRecep;
                else
                    Console.WriteLine("No se envió CorreoRecep");

                if (!string.IsNullOrEmpty(datos.m_Encabezado.DirRecep))
                    documentoXML.Encabezado.Receptor.DirRecep = datos.m_Encabezado.DirRecep;
                else
                    Console.WriteLine("No se envió DirRecep");

                if (!string.IsNullOrEmpty(datos.m_Encabezado.CmnaRecep))
                    documentoXML.Encabezado.Receptor.CmnaRecep = datos.m_Encabezado.CmnaRecep;
                else
                    Console.WriteLine("No se envió CmnaRecep");

                if (!string.IsNullOrEmpty(datos.m_Encabezado.CiudadRecep))
                    documentoXML.Encabezado.Receptor.CiudadRecep = datos.m_Encabezado.CiudadRecep;
                else
                    Console.WriteLine("No se envió CiudadRecep");

                if (!string.IsNullOrEmpty(datos.m_Encabezado.CdgIntRecep))
                    documentoXML.Encabezado.Receptor.CdgIntRecep = datos.m_Encabezado.CdgIntRecep;
                else
                    Console.WriteLine("No se envió CdgIntRecep");

                // Each payment entry is added to IdDoc.MntPagos, even when all of its fields end
                // up unset; m_MntPagos must not be null.
                foreach (MntPagos MntPagos in datos.m_MntPagos)
                {
                    DocumentoDTE.SiiDte.MntPagos xmlDetMntPagos = new DocumentoDTE.SiiDte.MntPagos();

                    if (!string.IsNullOrEmpty(MntPagos.FchPago.ToString()))
                        xmlDetMntPagos.FchPago = new LiquidTechnologies.Runtime.Net20.XmlDateTime(MntPagos.FchPago);

                    if (MntPagos.MntPago != 0)
                        xmlDetMntPagos.MntPago = (LiquidTechnologies.Runtime.Net20.BigInteger)MntPagos.MntPago;

                    if (!string.IsNullOrEmpty(MntPagos.GlosaPagos))
                        xmlDetMntPagos.GlosaPagos = MntPagos.GlosaPagos;

                    documentoXML.Encabezado.IdDoc.MntPagos.Add(xmlDetMntPagos);
                }

                documentoXML.Encabezado.Totales = new DocumentoDTE.SiiDte.Totales();
                if (datos.m_Encabezado.MntTotal != 0)
                    documentoXML.Encabezado.Totales.MntTotal = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Encabezado.MntTotal;
                else
                    Console.WriteLine("No se envió MntTotal");

                if (datos.m_Encabezado.MntNeto != 0)
                    documentoXML.Encabezado.Totales.MntNeto = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Encabezado.MntNeto;
                else
                    Console.WriteLine("No se envió MntNeto");

                if (datos.m_Encabezado.MntExe != 0)
                    documentoXML.Encabezado.Totales.MntExe = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Encabezado.MntExe;
                else
                    Console.WriteLine("No se envió MntExe");

                if (datos.m_Encabezado.MontoNF != 0)
                    documentoXML.Encabezado.Totales.MontoNF = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Encabezado.MontoNF;
                else
                    Console.WriteLine("No se envió MontoNF ");

                if (datos.m_Encabezado.VlrPagar != 0)
                    documentoXML.Encabezado.Totales.VlrPagar = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Encabezado.VlrPagar;
                else
                    Console.WriteLine("No se envió VlrPagar ");

                // The VAT rate is copied as a decimal; the amounts next to it are cast to
                // BigInteger.
                if (datos.m_Encabezado.TasaIVA != 0)
                    documentoXML.Encabezado.Totales.TasaIVA = (decimal)datos.m_Encabezado.TasaIVA;
                else
                    Console.WriteLine("No se envió TasaIVA");

                if (datos.m_Encabezado.IVA != 0)
                    documentoXML.Encabezado.Totales.IVA = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Encabezado.IVA;
                else
                    Console.WriteLine("No se envió IVA");




                // Withholding taxes are copied one for one, with no zero or empty checks on their
                // fields.
                if (datos.m_Encabezado.m_ImptoReten.Count > 0)
                {
                    foreach (ImptoReten imptoReten in datos.m_Encabezado.m_ImptoReten)
                    {
                        DocumentoDTE.SiiDte.ImptoReten xmlDetImptoReten = new DocumentoDTE.SiiDte.ImptoReten();

                        // The tax code goes through the generated parser, so an unknown code fails
                        // there and is rethrown as an ArgumentException by the outer catch.
                        xmlDetImptoReten.TipoImp = DocumentoDTE.SiiDte.Enumerations.ImpAdicDTETypeFromString(imptoReten.TipoImp);
                        xmlDetImptoReten.MontoImp = (LiquidTechnologies.Runtime.Net20.BigInteger)imptoReten.MontoImp;
                        xmlDetImptoReten.TasaImp = (decimal)imptoReten.TasaImp;

                        documentoXML.Encabezado.Totales.ImptoReten.Add(xmlDetImptoReten);
                    }
                }
                else
                    Console.WriteLine("No se envió ImptoReten");

                foreach (Detalle detalle in datos.m_Detalle)
                {
                    DocumentoDTE.SiiDte.Detalle xmlDetalle = new DocumentoDTE.SiiDte.Detalle();
                    DocumentoDTE.SiiDte.CdgItem xmlCdgItem = new DocumentoDTE.SiiDte.CdgItem();

                    if (detalle.NroLinDet != 0)
                        xmlDetalle.NroLinDet = (LiquidTechnologies.Runtime.Net20.BigInteger)detalle.NroLinDet;
                    else
                        Console.WriteLine("No se envió NroLinDet");

                    if (!string.IsNullOrEmpty(detalle.NmbItem))
                        xmlDetalle.NmbItem = detalle.NmbItem;
                    else
                        Console.WriteLine("No se envió NmbItem");

                    if (detalle.MontoItem != 0)
                        xmlDetalle.MontoItem = (LiquidTechnologies.Runtime.Net20.BigInteger)detalle.MontoItem;
                    else
                        Console.WriteLine("No se envió MontoItem");

                    if (!string.IsNullOrEmpty(detalle.DscItem))
                        xmlDetalle.DscItem = detalle.DscItem;
                    else
                        Console.WriteLine("No se envió DscItem");

                    if (!string.IsNullOrEmpty(detalle.UnmdItem))
                        xmlDetalle.UnmdItem = detalle.UnmdItem;
                    else
                        Console.WriteLine("No se envió UnmdItem");

                    if (detalle.QtyItem != 0)
                        xmlDetalle.QtyItem = detalle.QtyItem;
                    else
                        Console.WriteLine("No se envió QtyItem");

                    if (detalle.PrcItem != 0)
                        xmlDetalle.PrcItem = detalle.PrcItem;
                    else
                        Console.WriteLine("No se envió PrcItem");

                    if (detalle.DescuentoMonto != 0)
                        xmlDetalle.DescuentoMonto = (LiquidTechnologies.Runtime.Net20.BigInteger)detalle.DescuentoMonto;
                    else
                        Console.WriteLine("No se envió DescuentoMonto");

                    if (!string.IsNullOrEmpty(detalle.IndExe))
                        xmlDetalle.IndExe = DocumentoDTE.SiiDte.Enumerations.Detalle_IndExeFromString(detalle.IndExe);
                    else
                        Console.WriteLine("No se envió IndExe");

                    // Each non-empty additional tax code is parsed and added to the line; empty
                    // codes only print a message. The collection must not be null.
                    foreach (string CodImpAdic in detalle.CodImpAdic)
                    {
                        if (!string.IsNullOrEmpty(CodImpAdic))
                            xmlDetalle.CodImpAdic.Add(DocumentoDTE.SiiDte.Enumerations.ImpAdicDTETypeFromString(CodImpAdic));
                        else
                            Console.WriteLine("No se envió CodImpAdic");
                    }

                    if (!string.IsNullOrEmpty(detalle.TpoCodigo))
                        xmlCdgItem.TpoCodigo = detalle.TpoCodigo;
                    else
                        Console.WriteLine("No se envió TpoCodigo");

                    if (!string.IsNullOrEmpty(detalle.VlrCodigo))
                        xmlCdgItem.VlrCodigo = detalle.VlrCodigo;
                    else
                        Console.WriteLine("No se envió VlrCodigo");

                    xmlDetalle.CdgItem.Add(xmlCdgItem);

                    documentoXML.Detalle.Add(xmlDetalle);
                }

                // National tip line, added only for a non-zero amount; here a missing line number
                // is tolerated, unlike in the boleta builder.
                if (datos.m_Propina.MontoItem != 0)
                {
                    DocumentoDTE.SiiDte.Detalle xmlDetalle = new DocumentoDTE.SiiDte.Detalle();
                    DocumentoDTE.SiiDte.CdgItem xmlCdgItem = new DocumentoDTE.SiiDte.CdgItem();

                    if (datos.m_Propina.NroLinDet != 0)
                        xmlDetalle.NroLinDet = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Propina.NroLinDet;
                    else
                        Console.WriteLine("No se envió NroLinDet de propina");

                    if (!string.IsNullOrEmpty(datos.m_Propina.NmbItem))
                        xmlDetalle.NmbItem = datos.m_Propina.NmbItem;
                    else
                        Console.WriteLine("No se envió NmbItem Propina");

                    if (datos.m_Propina.MontoItem != 0)
                        xmlDetalle.MontoItem = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Propina.MontoItem;
                    else
                        throw new ArgumentException("No se envia monto de propina");

                    if (datos.m_Propina.QtyItem != 0)
                        xmlDetalle.QtyItem = (decimal)datos.m_Propina.QtyItem;
                    else
                        Console.WriteLine("No se envió QtyItem Propina");

                    if (!string.IsNullOrEmpty(datos.m_Propina.DscItem))
                        xmlDetalle.DscItem = datos.m_Propina.DscItem;
                    else
                        Console.WriteLine("No se envió DscItem");

                    if (datos.m_Propina.PrcItem != 0)
                        xmlDetalle.PrcItem = (decimal)datos.m_Propina.PrcItem;
                    else
                        throw new ArgumentException("No se envió PrcItem Propina");

                    // The exempt flag is set directly to Exento instead of being parsed, since
                    // only IndExe "1" gets this far.
                    if (datos.m_Propina.IndExe == "1")
                        xmlDetalle.IndExe = DocumentoDTE.SiiDte.Enumerations.Detalle_IndExe.Exento;
                    else
                        throw new ArgumentException("No se envió IndExe 1 en Propina");

                    if (!string.IsNullOrEmpty(datos.m_Propina.TpoCodigo))
                        xmlCdgItem.TpoCodigo = datos.m_Propina.TpoCodigo;
                    else
                        Console.WriteLine("No se envió TpoCodigo");

                    if (!string.IsNullOrEmpty(datos.m_Propina.VlrCodigo))
                        xmlCdgItem.VlrCodigo = datos.m_Propina.VlrCodigo;
                    else
                        Console.WriteLine("No se envió VlrCodigo");

                    xmlDetalle.CdgItem.Add(xmlCdgItem);

                    documentoXML.Detalle.Add(xmlDetalle);
                }

                // Global discounts and surcharges follow the same rules as in the boleta builder,
                // using the national enumeration parsers.
                foreach (DscRcgGlobal dscRcg in datos.m_DscRcgGlobal)
                {
                    if (dscRcg.ValorDR != 0)
                    {
                        DocumentoDTE.SiiDte.DscRcgGlobal xmlDscRcg = new DocumentoDTE.SiiDte.DscRcgGlobal();

                        if (dscRcg.NroLinDR != 0)
                            xmlDscRcg.NroLinDR = (LiquidTechnologies.Runtime.Net20.BigInteger)dscRcg.NroLinDR;
                        else
                            Console.WriteLine("No se envió NroLinDR");

                        if (dscRcg.TpoMov.ToUpper() == "D" || dscRcg.TpoMov.ToUpper() == "R")
                            xmlDscRcg.TpoMov = DocumentoDTE.SiiDte.Enumerations.DscRcgGlobal_TpoMovFromString(dscRcg.TpoMov);
                        else
                            Console.WriteLine("No se envió TpoMov");

                        if (!string.IsNullOrEmpty(dscRcg.GlosaDR))
                            xmlDscRcg.GlosaDR = dscRcg.GlosaDR;
                        else
                            Console.WriteLine("No se envió GlosaDR");

                        if (dscRcg.TpoValor == "$")
                            xmlDscRcg.TpoValor = DocumentoDTE.SiiDte.Enumerations.DineroPorcentajeTypeFromString(dscRcg.TpoValor);
                        else
                            Console.WriteLine("No se envió TpoValor");

                        if (dscRcg.ValorDR != 0)
                            xmlDscRcg.ValorDR = dscRcg.ValorDR;
                        else
                            Console.WriteLine("No se envió ValorDR");

                        documentoXML.DscRcgGlobal.Add(xmlDscRcg);
                    }
                }
                // References are optional; each listed entry is added, including those with a zero
                // line number.
                if (datos.m_Referencia != null)
                {
                    foreach (Referencia referencia in datos.m_Referencia)
                    {
                        DocumentoDTE.SiiDte.Referencia xmlReferencia = new DocumentoDTE.SiiDte.Referencia();

                        if (referencia.NroLinRef != 0)
                            xmlReferencia.NroLinRef = (LiquidTechnologies.Runtime.Net20.BigInteger)referencia.NroLinRef;
                        else
                            Console.WriteLine("No se envió NroLinDet");

                        if (referencia.TpoDocRef != null && !referencia.TpoDocRef.Equals(""))
                            xmlReferencia.TpoDocRef = referencia.TpoDocRef;
                        else
                            Console.WriteLine("No se envió TpoDocRef");

                        if (referencia.FolioRef != null && !referencia.FolioRef.Equals(""))
                            xmlReferencia.FolioRef = referencia.FolioRef;
                        else
                            Console.WriteLine("No se envió FolioRef");

                        //manejo de fecha
                        DateTime strFchRef = referencia.FchRef;
                        // FchRef is a DateTime, so it never equals "" and is always set.
                        if (!referencia.FchRef.Equals(""))
                            xmlReferencia.FchRef = new LiquidTechnologies.Runtime.Net20.XmlDateTime(referencia.FchRef);
                        else
                            Console.WriteLine("No se envió FchRef");

                        // A CodRef of "" or "0" is left unset without a message; only a null
                        // CodRef reaches the type check below.
                        if (referencia.CodRef != null)
                        {
                            if (!referencia.CodRef.Equals("") && !referencia.CodRef.Equals("0"))
                                xmlReferencia.CodRef = DocumentoDTE.SiiDte.Enumerations.Referencia_CodRefFromString(referencia.CodRef);
                        }
                        else
                        {
                            // Types 61 and 56 both require a CodRef on every reference and abort
                            // without it.
                            if (datos.m_Encabezado.TipoDTE == "61" || datos.m_Encabezado.TipoDTE == "56")
                            {
                                throw new ArgumentException("Los Documentos de Nota Credito requieren CodRef");
                            }
                            Console.WriteLine("No se envió FchRef");
                        }
                        if (referencia.RazonRef != null && !referencia.RazonRef.Equals(""))
                            xmlReferencia.RazonRef = referencia.RazonRef;
                        else
                            Console.WriteLine("No se envió RazonRef");

                        documentoXML.Referencia.Add(xmlReferencia);
                    }
                }

                // Custom fields use the national container types but follow the same rules: a
                // container whenever the list is non-empty, entries without a name dropped, and
                // null values written as empty strings.
                if (datos.m_Personalizado.Count > 0)
                {
                    documentoXMLNacByDefault.Personalizados = new PersonalizadosA();
                    documentoXMLNacByDefault.Personalizados.DocPersonalizado = new DocPersonalizadoA();
                    foreach (Personalizado personalizado in datos.m_Personalizado)
                    {
                        CampoStringA xmlCampo = new CampoStringA();
                        xmlCampo.Name = personalizado.Nombre;
                        xmlCampo.PrimitiveValue = personalizado.Valor != null ? personalizado.Valor : "";
                        if (!string.IsNullOrEmpty(personalizado.Nombre))
                        {
                            documentoXMLNacByDefault.Personalizados.DocPersonalizado.CampoString.Add(xmlCampo);
                        }
                    }
                }

                #region Llamada REST
                Ambiente ambiente = EnvironmentURL.ToUpper() == "PRODUCCION" ? Ambiente.Produccion : Ambiente.Certificacion;
                DateTime fechaResolucion = datos.m_Encabezado.FchResolucion;
                int numeroResolucion = datos.m_Encabezado.NroResolucion;
                TipoPdf417 tipoPdf417 = TipoPdf417.Simple417;
                bool timbre = false;

                string urlBoxClienteRest = System.Configuration.ConfigurationManager.AppSettings["GDEXPRESS_URL_REST"];
                string password_cliente = Request_Password;
                Servicio servicio = new Servicio(urlBoxClienteRest, password_cliente);

                ResultadoEnvioDte resultadoEnvioDte = null;
                // Sends without a TED unless offline mode is on and the document is a note on a
                // boleta; only that combination sends the request's TED.
                if (!isBoletaOffLine || !isNotaBoleta)
                {
                    resultadoEnvioDte = servicio.EnviarDocumento(documentoXMLNacByDefault, ambiente, fechaResolucion, numeroResolucion, tipoPdf417, timbre);
                }
                else
                {
                    // Reaching here without a TED aborts. CargarDocumento normally stamps such
                    // notes first, so this guards calls made without going through that path.
                    if (datos.m_Ted.Valor != null) resultadoEnvioDte = servicio.EnviarDocumento(documentoXMLNacByDefault, ambiente, fechaResolucion, numeroResolucion, tipoPdf417, datos.m_Ted.Valor, timbre);
                    else throw new ArgumentException("El servicio de boleta offline se encuentra habilitado y no se enviaron los datos del timbre");
                }

                // Both branches return the result, so a failed submission comes back as a result
                // and CargarDocumento builds the error response from it.
                if (resultadoEnvioDte.ResultadoServicio.Estado == EstadoResultado.Ok)
                {
                    string ted = resultadoEnvioDte.TED;
                    string barcode = resultadoEnvioDte.Pdf417;
                    return resultadoEnvioDte;
                }
                else
                {
                    return resultadoEnvioDte;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Every exception, including the ArgumentExceptions above, is rethrown as a new
                // ArgumentException with "Error: " added to the front of the message.
                throw new ArgumentException("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds a DTEDefType with an Exportaciones choice for types 110, 111 and 112 and submits
        /// it. It returns the result only when Ok, and throws the service description otherwise.
        /// </summary>
        private static ResultadoEnvioDte EnviarDocumentoExportacion(DocumentStructure datos)
        {
            DTEDefType documentoXMLExp = new DTEDefType();
            documentoXMLExp.DTE_Choice = new DTE_Choice();
            documentoXMLExp.DTE_Choice.Exportaciones = new Exportaciones();
            Exportaciones documentoXML = documentoXMLExp.DTE_Choice.Exportaciones;
            documentoXML.Encabezado = new EncabezadoB();
            documentoXML.Encabezado.IdDoc = new IdDocB();
            // Export types go through the export-specific type parser.
            if (!string.IsNullOrEmpty(datos.m_Encabezado.TipoDTE))
                documentoXML.Encabezado.IdDoc.TipoDTE = DocumentoDTE.SiiDte.Enumerations.EXPTypeFromString(datos.m_Encabezado.TipoDTE);
            else
                throw new ArgumentException("No se envió TipoDTE ");

            if (datos.m_Encabezado.Folio != 0)
                documentoXML.Encabezado.IdDoc.Folio = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Encabezado.Folio;
            else
                throw new ArgumentException("No se envió Folio");

            //manejo de fecha
            DateTime strFchEmis = datos.m_Encabezado.FchEmis;
            if (!string.IsNullOrEmpty(datos.m_Encabezado.FchEmis.ToString()))
            {
                if (!datos.m_Encabezado.FchEmis.Equals(""))
                    documentoXML.Encabezado.IdDoc.FchEmis = new LiquidTechnologies.Runtime.Net20.XmlDateTime(datos.m_Encabezado.FchEmis);
                else
                    throw new ArgumentException("No se envió FchEmis");
            }
            else
                throw new ArgumentException("No se envió FchEmis");

            if (datos.m_Encabezado.FchVenc != null)
            {
                if (!datos.m_Encabezado.FchVenc.Equals(""))
                    documentoXML.Encabezado.IdDoc.FchVenc = new LiquidTechnologies.Runtime.Net20.XmlDateTime((DateTime)datos.m_Encabezado.FchVenc);
                else
                    Console.WriteLine("No se envió FchVenc");
            }
            else
                Console.WriteLine("No se envió FchVenc");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.FmaPago) && !datos.m_Encabezado.FmaPago.Equals("0"))
                documentoXML.Encabezado.IdDoc.FmaPago = DocumentoDTE.SiiDte.Enumerations.IdDocB_FmaPagoFromString(datos.m_Encabezado.FmaPago);
            else
                Console.WriteLine("No se envió FmaPago");

            // IndServicio is optional, and "0" counts as absent; the console message notes the
            // value hotel services use.
            if (!string.IsNullOrEmpty(datos.m_Encabezado.IndServicio) && !datos.m_Encabezado.IndServicio.Equals("0"))
                documentoXML.Encabezado.IdDoc.IndServicio = DocumentoDTE.SiiDte.Enumerations.IdDocB_IndServicioFromString(datos.m_Encabezado.IndServicio);
            else
                Console.WriteLine("No se envió IndServicio. Nota: para hotelería debe ser IndServicio = 4");
            if (!string.IsNullOrEmpty(datos.m_Encabezado.TpoTranVenta) && !datos.m_Encabezado.TpoTranVenta.Equals("0"))
                documentoXML.Encabezado.IdDoc.TpoTranVenta = DocumentoDTE.SiiDte.Enumerations.TipoTransVENTAFromString(datos.m_Encabezado.TpoTranVenta);
            else
                Console.WriteLine("No se envió TpoTranVenta");

            documentoXML.Encabezado.Emisor = new EmisorB();

            if (!string.IsNullOrEmpty(datos.m_Encabezado.RUTEmisor))
                documentoXML.Encabezado.Emisor.RUTEmisor = datos.m_Encabezado.RUTEmisor;
            else
                throw new ArgumentException("No se envió RUTEmisor");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.RznSoc))
                documentoXML.Encabezado.Emisor.RznSoc = datos.m_Encabezado.RznSoc;
            else
                throw new ArgumentException("No se envió RznSoc");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.GiroEmis))
                documentoXML.Encabezado.Emisor.GiroEmis = datos.m_Encabezado.GiroEmis;
            else
                throw new ArgumentException("No se envió GiroEmis");

            // Same activity-code rule as the national builder: a non-empty list is required, and
            // zero codes are skipped.
            if (datos.m_Encabezado.m_Acteco.Count > 0)
            {
                foreach (int acteco in datos.m_Encabezado.m_Acteco)
                {
                    if (acteco != 0) documentoXML.Encabezado.Emisor.Acteco.Add((LiquidTechnologies.Runtime.Net20.BigInteger)acteco);
                }
            }
            else
            {
                throw new ArgumentException("No se envió Acteco");
            }

            if (!string.IsNullOrEmpty(datos.m_Encabezado.DirOrigen))
                documentoXML.Encabezado.Emisor.DirOrigen = datos.m_Encabezado.DirOrigen;
            else
                throw new ArgumentException("No se envió DirOrigen");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.CmnaOrigen))
                documentoXML.Encabezado.Emisor.CmnaOrigen = datos.m_Encabezado.CmnaOrigen;
            else
                throw new ArgumentException("No se envió CmnaOrigen");

            documentoXML.Encabezado.Receptor = new ReceptorB();

            if (!string.IsNullOrEmpty(datos.m_Encabezado.RUTRecep))
                documentoXML.Encabezado.Receptor.RUTRecep = datos.m_Encabezado.RUTRecep;
            else
                throw new ArgumentException("No se envió RUTRecep");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.RznSocRecep))
                documentoXML.Encabezado.Receptor.RznSocRecep = datos.m_Encabezado.RznSocRecep;
            else
                throw new ArgumentException("No se envió RznSocRecep");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.GiroRecep))
                documentoXML.Encabezado.Receptor.GiroRecep = datos.m_Encabezado.GiroRecep;
            else
                Console.WriteLine("No se envió GiroRecep");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.Contacto))
                documentoXML.Encabezado.Receptor.Contacto = datos.m_Encabezado.Contacto;
            else
                Console.WriteLine("No se envió Contacto");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.CorreoRecep))
                documentoXML.Encabezado.Receptor.CorreoRecep = datos.m_Encabezado.CorreoRecep;
            else
                Console.WriteLine("No se envió CorreoRecep");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.DirRecep))
                documentoXML.Encabezado.Receptor.DirRecep = datos.m_Encabezado.DirRecep;
            else
                Console.WriteLine("No se envió DirRecep");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.CmnaRecep))
                documentoXML.Encabezado.Receptor.CmnaRecep = datos.m_Encabezado.CmnaRecep;
            else
                Console.WriteLine("No se envió CmnaRecep");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.CiudadRecep))
                documentoXML.Encabezado.Receptor.CiudadRecep = datos.m_Encabezado.CiudadRecep;
            else
                Console.WriteLine("No se envió CiudadRecep");

            if (!string.IsNullOrEmpty(datos.m_Encabezado.CdgIntRecep))
                documentoXML.Encabezado.Receptor.CdgIntRecep = datos.m_Encabezado.CdgIntRecep;
            else
                Console.WriteLine("No se envió CdgIntRecep");

            // Payment entries use the export payment type and, as in the national builder, are
            // added even when every field is unset.
            foreach (MntPagos MntPagos in datos.m_MntPagos)
            {
                DocumentoDTE.SiiDte.MntPagosB xmlDetMntPagos = new DocumentoDTE.SiiDte.MntPagosB();

                if (!string.IsNullOrEmpty(MntPagos.FchPago.ToString()))
                    xmlDetMntPagos.FchPago = new LiquidTechnologies.Runtime.Net20.XmlDateTime(MntPagos.FchPago);

                if (MntPagos.MntPago != 0)
                    xmlDetMntPagos.MntPago = (LiquidTechnologies.Runtime.Net20.BigInteger)MntPagos.MntPago;

                if (!string.IsNullOrEmpty(MntPagos.GlosaPagos))
                    xmlDetMntPagos.GlosaPagos = MntPagos.GlosaPagos;

                documentoXML.Encabezado.IdDoc.MntPagos.Add(xmlDetMntPagos);
            }

            documentoXML.Encabezado.Totales = new TotalesB();

            // The currency code is parsed through the generated currency enumeration when present.
            if (!string.IsNullOrEmpty(datos.m_Encabezado.TpoMoneda))
                documentoXML.Encabezado.Totales.TpoMoneda = DocumentoDTE.SiiDte.Enumerations.TipMonTypeFromString(datos.m_Encabezado.TpoMoneda);
            else
                Console.WriteLine("No se envió TpoMoneda");

            // The export totals take the amounts without a BigInteger cast, unlike the national
            // totals.
            if (datos.m_Encabezado.MntExe != 0)
                documentoXML.Encabezado.Totales.MntExe = datos.m_Encabezado.MntExe;
            else
                Console.WriteLine("No se envió MntExe");

            // A zero total aborts an export document; the national and boleta builders only print
            // a message.
            if (datos.m_Encabezado.MntTotal != 0)
                documentoXML.Encabezado.Totales.MntTotal = datos.m_Encabezado.MntTotal;
            else
                throw new ArgumentException("No se envió MntTotal");

            // The other-currency block is created only when its currency code is present; its
            // amounts and exchange rate are optional inside it.
            if (!string.IsNullOrEmpty(datos.m_Encabezado.TpoMoneda_OtraMoneda))
            {
                documentoXML.Encabezado.OtraMoneda = new OtraMonedaA();
                if (!string.IsNullOrEmpty(datos.m_Encabezado.TpoMoneda_OtraMoneda))
                    documentoXML.Encabezado.OtraMoneda.TpoMoneda = DocumentoDTE.SiiDte.Enumerations.TipMonTypeFromString(datos.m_Encabezado.TpoMoneda_OtraMoneda);
                else
                    Console.WriteLine("No se envió TpoMoneda");
                if (datos.m_Encabezado.MntTotOtrMnda != 0)
                    documentoXML.Encabezado.OtraMoneda.MntTotOtrMnda = datos.m_Encabezado.MntTotOtrMnda;
                else
                    Console.WriteLine("No se envió MntTotOtrMnda");
                if (datos.m_Encabezado.TpoCambio != 0)
                    documentoXML.Encabezado.OtraMoneda.TpoCambio = datos.m_Encabezado.TpoCambio;
                else
                    Console.WriteLine("No se envió TpoCambio");
                if (datos.m_Encabezado.MntExeOtrMnda != 0)
                    documentoXML.Encabezado.OtraMoneda.MntExeOtrMnda = datos.m_Encabezado.MntExeOtrMnda;
                else
                    Console.WriteLine("No se envió MntExeOtrMnda");
            }

            // Export lines use the export detail and code types; the skip rules match the national
            // lines.
            foreach (Detalle detalle in datos.m_Detalle)
            {
                DocumentoDTE.SiiDte.DetalleB xmlDetalle = new DocumentoDTE.SiiDte.DetalleB();
                DocumentoDTE.SiiDte.CdgItemB xmlCdgItem = new DocumentoDTE.SiiDte.CdgItemB();

                if (detalle.NroLinDet != 0)
                    xmlDetalle.NroLinDet = (LiquidTechnologies.Runtime.Net20.BigInteger)detalle.NroLinDet;
                else
                    Console.WriteLine("No se envió NroLinDet");

                if (!string.IsNullOrEmpty(detalle.NmbItem))
                    xmlDetalle.NmbItem = detalle.NmbItem;
                else
                    Console.WriteLine("No se envió NmbItem");

                // MontoItem is copied without the BigInteger cast used in the other builders.
                if (detalle.MontoItem != 0)
                    xmlDetalle.MontoItem = detalle.MontoItem;
                else
                    Console.WriteLine("No se envió MontoItem");

                if (!string.IsNullOrEmpty(detalle.DscItem))
                    xmlDetalle.DscItem = detalle.DscItem;
                else
                    Console.WriteLine("No se envió DscItem");

                if (!string.IsNullOrEmpty(detalle.UnmdItem))
                    xmlDetalle.UnmdItem = detalle.UnmdItem;
                else
                    Console.WriteLine("No se envió UnmdItem");

                if (detalle.QtyItem != 0)
                    xmlDetalle.QtyItem = detalle.QtyItem;
                else
                    Console.WriteLine("No se envió QtyItem");

                if (detalle.PrcItem != 0)
                    xmlDetalle.PrcItem = detalle.PrcItem;
                else
                    Console.WriteLine("No se envió PrcItem");

                if (detalle.DescuentoMonto != 0)
                    xmlDetalle.DescuentoMonto = (LiquidTechnologies.Runtime.Net20.BigInteger)detalle.DescuentoMonto;
                else
                    Console.WriteLine("No se envió DescuentoMonto");

                if (!string.IsNullOrEmpty(detalle.IndExe))
                    xmlDetalle.IndExe = DocumentoDTE.SiiDte.Enumerations.DetalleB_IndExeFromString(detalle.IndExe);
                else
                    Console.WriteLine("No se envió IndExe");

                if (!string.IsNullOrEmpty(detalle.TpoCodigo))
                    xmlCdgItem.TpoCodigo = detalle.TpoCodigo;
                else
                    Console.WriteLine("No se envió TpoCodigo");
                if (!string.IsNullOrEmpty(detalle.VlrCodigo))
                    xmlCdgItem.VlrCodigo = detalle.VlrCodigo;
                else
                    Console.WriteLine("No se envió VlrCodigo");

                xmlDetalle.CdgItem.Add(xmlCdgItem);

                documentoXML.Detalle.Add(xmlDetalle);
            }

            // A tip line is added only to type 110, never to 111 or 112, and only for a non-zero
            // amount.
            if (datos.m_Encabezado.TipoDTE == "110" && datos.m_Propina.MontoItem != 0)
            {
                DocumentoDTE.SiiDte.DetalleB xmlDetalle = new DocumentoDTE.SiiDte.DetalleB();
                DocumentoDTE.SiiDte.CdgItemB xmlCdgItem = new DocumentoDTE.SiiDte.CdgItemB();

                if (datos.m_Propina.NroLinDet != 0)
                    xmlDetalle.NroLinDet = (LiquidTechnologies.Runtime.Net20.BigInteger)datos.m_Propina.NroLinDet;
                else
                    Console.WriteLine("No se envió NroLinDet de propina");

                // On exports the tip's item name is required and its line number is optional, the
                // reverse of the boleta rule.
                if (!string.IsNullOrEmpty(datos.m_Propina.NmbItem))
                    xmlDetalle.NmbItem = datos.m_Propina.NmbItem;
                else
                    throw new ArgumentException("No se envió NmbItem Propina");

                if (datos.m_Propina.MontoItem != 0)
                    xmlDetalle.MontoItem = (decimal)datos.m_Propina.MontoItem;
                else
                    Console.WriteLine("No se envia monto de propina");

                if (datos.m_Propina.QtyItem != 0)
                    xmlDetalle.QtyItem = (decimal)datos.m_Propina.QtyItem;
                else
                    Console.WriteLine("No se envió QtyItem Propina");
                if (datos.m_Propina.PrcItem != 0)
                    xmlDetalle.PrcItem = (decimal)datos.m_Propina.PrcItem;
                else
                    throw new ArgumentException("No se envió PrcItem Propina");
                if (!string.IsNullOrEmpty(datos.m_Propina.DscItem))
                    xmlDetalle.DscItem = datos.m_Propina.DscItem;
                else
                    Console.WriteLine("No se envió DscItem");

                // The tip must still be exempt with IndExe "1", parsed through the export line
                // parser.
                if (datos.m_Propina.IndExe == "1")
                    xmlDetalle.IndExe = DocumentoDTE.SiiDte.Enumerations.DetalleB_IndExeFromString(datos.m_Propina.IndExe);
                else
                    throw new ArgumentException("No se envió IndExe 1 en Propina");
                if (!string.IsNullOrEmpty(datos.m_Propina.TpoCodigo))
                    xmlCdgItem.TpoCodigo = datos.m_Propina.TpoCodigo;
                else
                    Console.WriteLine("No se envió TpoCodigo");
                if (!string.IsNullOrEmpty(datos.m_Propina.VlrCodigo))
                    xmlCdgItem.VlrCodigo = datos.m_Propina.VlrCodigo;
                else
                    Console.WriteLine("No se envió VlrCodigo");

                xmlDetalle.CdgItem.Add(xmlCdgItem);

                documentoXML.Detalle.Add(xmlDetalle);
            }

            // Global discounts and surcharges use the export types; zero-value entries are skipped
            // as in the other builders.
            foreach (DscRcgGlobal dscRcg in datos.m_DscRcgGlobal)
            {
                if (dscRcg.ValorDR != 0)
                {
                    DocumentoDTE.SiiDte.DscRcgGlobalA xmlDscRcg = new DocumentoDTE.SiiDte.DscRcgGlobalA();

                    if (dscRcg.NroLinDR != 0)
                        xmlDscRcg.NroLinDR = (LiquidTechnologies.Runtime.Net20.BigInteger)dscRcg.NroLinDR;
                    else
                        Console.WriteLine("No se envió NroLinDR");

                    if (dscRcg.TpoMov.ToUpper() == "D" || dscRcg.TpoMov.ToUpper() == "R")
                        xmlDscRcg.TpoMov = DocumentoDTE.SiiDte.Enumerations.DscRcgGlobalA_TpoMovFromString(dscRcg.TpoMov);
                    else
                        Console.WriteLine("No se envió TpoMov");

                    if (!string.IsNullOrEmpty(dscRcg.GlosaDR))
                        xmlDscRcg.GlosaDR = dscRcg.GlosaDR;
                    else
                        Console.WriteLine("No se envió GlosaDR");

                    if (dscRcg.TpoValor == "$")
                        xmlDscRcg.TpoValor = DocumentoDTE.SiiDte.Enumerations.DscRcgGlobalA_TpoValorFromString(dscRcg.TpoValor);
                    else
                        Console.WriteLine("No se envió TpoValor");

                    if (dscRcg.ValorDR != 0)
                        xmlDscRcg.ValorDR = dscRcg.ValorDR;
                    else
                        Console.WriteLine("No se envió ValorDR");

                    documentoXML.DscRcgGlobal.Add(xmlDscRcg);
                }
            }

            if (datos.m_Referencia != null)
            {
                foreach (Referencia referencia in datos.m_Referencia)
                {
                    // Export references with a zero line number are skipped entirely, unlike
                    // national references, which are all added.
                    if (referencia.NroLinRef != 0)
                    {
                        DocumentoDTE.SiiDte.ReferenciaB xmlReferencia = new DocumentoDTE.SiiDte.ReferenciaB();
                        if (referencia.NroLinRef != 0)
                            xmlReferencia.NroLinRef = (LiquidTechnologies.Runtime.Net20.BigInteger)referencia.NroLinRef;
                        else
                            Console.WriteLine("No se envió NroLinDet");

                        if (!string.IsNullOrEmpty(referencia.TpoDocRef))
                            xmlReferencia.TpoDocRef = referencia.TpoDocRef;
                        else
                            Console.WriteLine("No se envió TpoDocRef");

                        if (!string.IsNullOrEmpty(referencia.FolioRef))
                            xmlReferencia.FolioRef = referencia.FolioRef;
                        else
                            Console.WriteLine("No se envió FolioRef");

                        //manejo de fecha
                        DateTime strFchRef = referencia.FchRef;
                        // FchRef is a DateTime, so this block always sets it.
                        if (!string.IsNullOrEmpty(referencia.FchRef.ToString()))
                        {
                            if (!referencia.FchRef.Equals(""))
                                xmlReferencia.FchRef = new LiquidTechnologies.Runtime.Net20.XmlDateTime(referencia.FchRef);
                            else
                                Console.WriteLine("No se envió FchRef");
                        }
                        else
                            Console.WriteLine("No se envió FchRef");

                        // A CodRef of "" or "0" leaves the code unset with a message.
                        if (referencia.CodRef != null)
                        {
                            if (!referencia.CodRef.Equals("") && !referencia.CodRef.Equals("0"))
                                xmlReferencia.CodRef = DocumentoDTE.SiiDte.Enumerations.ReferenciaB_CodRefFromString(referencia.CodRef);
                            else
                                Console.WriteLine("No se envió CodRef");
                        }
                        else
                        {
                            // A missing CodRef is only reported on the console, even for 111 and
                            // 112; export notes are not rejected for it.
                            if (datos.m_Encabezado.TipoDTE == "111" || datos.m_Encabezado.TipoDTE == "112")
                            {
                                Console.WriteLine("No se envió CodRef");
                            }
                            Console.WriteLine("No se envió CodRef");
                        }
                        if (!string.IsNullOrEmpty(referencia.RazonRef))
                            xmlReferencia.RazonRef = referencia.RazonRef;
                        else
                            Console.WriteLine("No se envió RazonRef");

                        documentoXML.Referencia.Add(xmlReferencia);
                    }
                }
            }

            // Same custom-field rules as the other builders, attached to the export document.
            if (datos.m_Personalizado.Count > 0)
            {
                documentoXMLExp.Personalizados = new PersonalizadosA();
                documentoXMLExp.Personalizados.DocPersonalizado = new DocPersonalizadoA();
                foreach (Personalizado personalizado in datos.m_Personalizado)
                {
                    CampoStringA xmlCampo = new CampoStringA();
                    xmlCampo.Name = personalizado.Nombre;
                    xmlCampo.PrimitiveValue = personalizado.Valor != null ? personalizado.Valor : "";
                    if (!string.IsNullOrEmpty(personalizado.Nombre))
                    {
                        documentoXMLExp.Personalizados.DocPersonalizado.CampoString.Add(xmlCampo);
                    }
                }
            }


            #region Llamada REST
            Ambiente ambiente = EnvironmentURL.ToUpper() == "PRODUCCION" ? Ambiente.Produccion : Ambiente.Certificacion;
            DateTime fechaResolucion = datos.m_Encabezado.FchResolucion;
            int numeroResolucion = datos.m_Encabezado.NroResolucion;
            TipoPdf417 tipoPdf417 = TipoPdf417.Simple417;
            bool timbre = false;

            string urlBoxClienteRest = System.Configuration.ConfigurationManager.AppSettings["GDEXPRESS_URL_REST"];
            string password_cliente = Request_Password;
            Servicio servicio = new Servicio(urlBoxClienteRest, password_cliente);
            // Always sent without a TED, since the offline settings play no part in exports.
            ResultadoEnvioDte resultadoEnvioDte = servicio.EnviarDocumento(documentoXMLExp, ambiente, fechaResolucion, numeroResolucion, tipoPdf417, timbre);

            if (resultadoEnvioDte.ResultadoServicio.Estado == EstadoResultado.Ok)
            {
                string ted = resultadoEnvioDte.TED;
                string barcode = resultadoEnvioDte.Pdf417;
                return resultadoEnvioDte;
            }
            else
            {
                // A non-Ok result throws with the service description, which CargarDocumento lets
                // propagate to the caller.
                throw new ArgumentException(resultadoEnvioDte.ResultadoServicio.Descripcion);
            }
            #endregion
        }

        #endregion

        #region LISTAR_DOCUMENTOS

        /// <summary>
        /// Maps the SII type code to the service's document type and asks Servicio for the fiscal
        /// state of one issuer, type and folio. The result is returned whether or not the call
        /// succeeded.
        /// </summary>
        private static ResultadoEstadoFiscal EstadoFiscalDocumento(string strRUTEmisor, string strTpoDTE, int intFolio)
        {
            string urlBoxClienteRest = System.Configuration.ConfigurationManager.AppSettings["GDEXPRESS_URL_REST"];
            string password_cliente = Request_Password;
            Ambiente ambiente = EnvironmentURL.ToUpper() == "PRODUCCION" ? Ambiente.Produccion : Ambiente.Certificacion;
            // The search group is fixed; only the issuer, type and folio change between calls.
            GrupoBusqueda grupo = GrupoBusqueda.FacturaCompra_FacturaVenta_IEVentaAlDetalle_IERecibida;
            string rutEmisor = strRUTEmisor;
            TipoDocumento tipoDocumento;
            // Example: "61" queries as nNotaCredito and "112" as NCExpo.
            switch (strTpoDTE)
            {
                case "33": tipoDocumento = TipoDocumento.Factura;
                    break;
                case "39": tipoDocumento = TipoDocumento.Boletas;
                    break;
                case "46": tipoDocumento = TipoDocumento.FacturaCompra;
                    break;
                case "56": tipoDocumento = TipoDocumento.nNotaDebito;
                    break;
                case "61": tipoDocumento = TipoDocumento.nNotaCredito;
                    break;
                case "110": tipoDocumento = TipoDocumento.FacturaExpo;
                    break;
                case "111": tipoDocumento = TipoDocumento.NotaDebiteExpo;
                    break;
                case "112": tipoDocumento = TipoDocumento.NCExpo;
                    break;
                // Any other code, such as "41" or an empty string, is queried as a Factura.
                default: tipoDocumento = TipoDocumento.Factura;
                    break;
            }
            // The folio is widened to long for the service call.
            long folio = intFolio;

            Servicio servicio = new Servicio(urlBoxClienteRest, password_cliente);
            ResultadoEstadoFiscal resultadoEstadoFiscal = servicio.EstadoFiscal(ambiente, grupo, rutEmisor, tipoDocumento, folio);
            // Both branches return the same object, so callers must read ResultadoServicio.Estado
            // themselves.
            if (resultadoEstadoFiscal.ResultadoServicio.Estado == EstadoResultado.Ok)
            {
                string estado = resultadoEstadoFiscal.Estado;
                string idSeguimiento = resultadoEstadoFiscal.IdSeguimiento;
                string comentarios = resultadoEstadoFiscal.Comentarios;



                return resultadoEstadoFiscal;
            }
            else
            {
                return resultadoEstadoFiscal;
            }
        }

        /// <summary>
        /// Asks the service to confirm one document for an issuer and folio, and returns the
        /// confirmation result whatever its state; the caller reads ResultadoServicio to tell
        /// success from failure.
        /// </summary>
        private static ResultadoConfirmacion ConfirmarDocumento(string strRUTEmisor, string strTipoDocumento, int intFolio)
        {
            Ambiente ambiente = Ambiente.Certificacion;
            string rutEmisor = strRUTEmisor;
            TipoDocumento tipoDocumento = TipoDocumento.Factura;
            long folio = intFolio;

            string urlBoxClienteRest = "http://203.0.113.10/api/Core.svc/Core";
            string password_cliente = "YOUR_CLIENT_PASSWORD";

            Servicio servicio = new Servicio(urlBoxClienteRest, password_cliente);
            ResultadoConfirmacion resultadoConfirmacion = servicio.ConfirmarDocumento(ambiente, rutEmisor, tipoDocumento, folio);
            if (resultadoConfirmacion.ResultadoServicio.Estado == EstadoResultado.Ok)
            {
                int estado = (int)resultadoConfirmacion.ResultadoServicio.Estado;
            }
            else
            {
                string error = resultadoConfirmacion.ResultadoServicio.Descripcion;
            }

            return resultadoConfirmacion;
        }

        /// <summary>
        /// Searches the service for one issuer, type and folio, walks every result page printing
        /// each summary to the console, and returns the last page fetched.
        /// </summary>
        private static ResultadoDocumentos ConsultarDocumentos(string strRUTEmisor, string strTipoDocumento, int intFolio)
        {
            string urlBoxClienteRest = System.Configuration.ConfigurationManager.AppSettings["GDEXPRESS_URL_REST"];
            string password_cliente = Request_Password;
            Servicio servicio = new Servicio(urlBoxClienteRest, password_cliente);
            Ambiente ambiente = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? Ambiente.Produccion : Ambiente.Certificacion;
            GrupoBusqueda grupo = GrupoBusqueda.FacturaCompra_FacturaVenta_IEVentaAlDetalle_IERecibida;
            // Example: type "33", issuer "R" and folio 10 give "(TipoDTE:33 AND RUTEmisor:R AND
            // Folio:10)".
            string filtro = "(TipoDTE:" + strTipoDocumento + " AND RUTEmisor:" + strRUTEmisor + " AND Folio:" + intFolio.ToString() + ")";
            // Page size for each search call; the page index starts at 0.
            int maxResults = 10;

            ResultadoDocumentos resultadoDocumentos = servicio.BuscarDocumentos(ambiente, grupo, filtro, 0, maxResults);
            if (resultadoDocumentos.ResultadoServicio.Estado == EstadoResultado.Ok)
            {
                if (resultadoDocumentos.TotalDocumentos > 0)
                {
                    int numeroPaginas = resultadoDocumentos.TotalPages;
                    int paginaActual = 0;
                    int contador = 0;
                    // Page 0 is already loaded before the loop, so each pass prints the current
                    // page and then fetches the next one. The loop ends after the last page or at
                    // the first non-Ok page.
                    do
                    {
                        Console.WriteLine("Página: " + paginaActual.ToString());
                        Console.WriteLine("-------------------------------------------------------");
                        foreach (ResumenDTE r in resultadoDocumentos.ResumenDtes)
                        {
                            string strFolio = "";
                            string strRutEmisor = "";
                            strFolio = r.Folio.ToString();
                            strRutEmisor = r.RUTEmisor;

                            // The counter keeps running across pages, so the numbering continues
                            // from one page to the next.
                            Console.WriteLine(contador++ + " - " + strFolio + " - " + strRutEmisor);
                        }
                        Console.WriteLine(resultadoDocumentos.Xml);
                        paginaActual++;
                        // No extra call is made after the last page, so resultadoDocumentos still
                        // holds that page when the loop exits.
                        if (paginaActual < numeroPaginas)
                            resultadoDocumentos = servicio.BuscarDocumentos(ambiente, grupo, filtro, paginaActual, maxResults);
                    } while (paginaActual < numeroPaginas && resultadoDocumentos.ResultadoServicio.Estado == EstadoResultado.Ok);

                }
                else
                {
                    Console.WriteLine("No se encontró el documento solicitado.");
                }
            }
            else
            {
                string error = resultadoDocumentos.ResultadoServicio.Descripcion;
                Console.WriteLine(error);
                Console.WriteLine(resultadoDocumentos.ResultadoServicio.ErrorInterno.InnerException.Message);
            }

            // On success this is the last page read, not the combined set of all pages.
            return resultadoDocumentos;
        }

        /// <summary>
        /// Requests the tracking record for a fixed issuer, type and folio against certification,
        /// and reads either the tracking data or the error description.
        /// </summary>
        private static void SeguimientoDocumento()
        {
            string urlBoxClienteRest = System.Configuration.ConfigurationManager.AppSettings["GDEXPRESS_URL_REST"];
            string password_cliente = Request_Password;
            Servicio servicio = new Servicio(urlBoxClienteRest, password_cliente);

            Ambiente ambiente = Ambiente.Certificacion;
            GrupoBusqueda grupo = GrupoBusqueda.FacturaCompra_FacturaVenta_IEVentaAlDetalle_IERecibida;
            string rutEmisor = "11111111-1";
            TipoDocumento tipoDocumento = TipoDocumento.Factura;
            long folio = 281;

            // The service takes the document type as an int, so the enum is cast before the call.
            ResultadoSeguimiento seguimiento = servicio.ObtenerTracking(ambiente, grupo, rutEmisor, (int)tipoDocumento, folio);
            if (seguimiento.ResultadoServicio.Estado == EstadoResultado.Ok)
            {
                string datos = seguimiento.Datos;
            }
            else
            {
                string error = seguimiento.ResultadoServicio.Descripcion;


            }
        }
        #endregion
    }

}
