/*
 * Answers three kinds of SOAP request about electronic documents. Each one looks up a stored
 * document through Procedimientos.Sp_DocumentoConsulta and returns either a response XML built by
 * ResponseXml.GetXmlResponseEmision or a single stored value. Every public method first calls
 * InicializarParametros, which fills thread-static fields with the log settings and with the
 * issuer, type and number read from the request XML. EmitirDocumentos uses those fields, while the
 * two query methods parse their key from a pipe-separated code element instead. Any exception is
 * rethrown as ArgumentException carrying only the original message.
 */
using RestSharp;
using System;
using System.Data;
using System.Xml;
using TellaVo.Clases;
using TellaVo._Code.General;
using Newtonsoft.Json;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Web;

namespace TellaVo
{
    public class ProcesarPeticiones_FactureColombia_Version2
    {
        #region Variables
        /// <summary>
        /// ThreadStatic gives each thread its own copy, and the initializer runs only for the first
        /// thread that touches the class; other threads see null until InicializarParametros
        /// assigns a value.
        /// </summary>
        [ThreadStatic]
        private static string NitEmisor = string.Empty;
        [ThreadStatic]
        private static string TipoDoc = string.Empty;
        [ThreadStatic]
        private static string NumDoc = string.Empty;
        #endregion

        #region XML RESPONSE TAGS
        /// <summary>
        /// XPath expressions evaluated against the request XML, where the @ steps select attributes
        /// of the encabezado elements.
        /// </summary>
        private const string NUMERO_IDENTIFICACION = "Facture/documento/encabezado/emisor/@numero_identificacion";
        private const string TIPO_DOCUMENTO = "Facture/documento/encabezado/clasificacion/@tipo_documento_equivalente";
        private const string DOCUMENTO_PREFIJO = "Facture/documento/encabezado/numero_documento/@numeracion_prefijo";
        private const string DOCUMENTO_NUMERO = "Facture/documento/encabezado/numero_documento/@numeracion_erp";
        /// <summary>
        /// Element whose text holds the issuer|type|number key in query requests.
        /// </summary>
        private const string CONSULTA_DOCUMENTO = "Listar/code";
        #endregion

        [ThreadStatic]
        private static string EnvironmentURL;
        [ThreadStatic]
        private static string RutaLog;
        [ThreadStatic]
        private static bool GuardarLog;

        #region PARAMETROS INICIALIZAR
        /// <summary>
        /// Must run at the start of each request, because a pooled thread would otherwise keep the
        /// values left by its previous request.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile _ClsXmlParametros = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            string _GuardarLog = _ClsXmlParametros.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = _ClsXmlParametros.GetValueNodo("parametros_adicionales/ruta_log", "");
            EnvironmentURL = _ClsXmlParametros.GetValueNodo("parametros_adicionales/environment_url", "Pruebas");
            // Logging is enabled only when a log path is given. The flag text goes through int to
            // bool, so '1' gives true and '0' gives false.
            GuardarLog = !string.IsNullOrEmpty(RutaLog) ? Convert.ToBoolean(Convert.ToInt32(_GuardarLog)) : false;

            // An empty flag is treated as '0', and any value other than '1' or '0' stops the
            // request with an exception.
            _GuardarLog = string.IsNullOrEmpty(_GuardarLog) ? "0" : _GuardarLog;
            if (!_GuardarLog.Equals("1") && !_GuardarLog.Equals("0")) throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            if (Convert.ToBoolean(Convert.ToInt32(_GuardarLog)) && !String.IsNullOrEmpty(RutaLog) && !Directory.Exists(RutaLog))
            {
                // CreateDirectory also creates any missing parent folders of RutaLog.
                Directory.CreateDirectory(RutaLog);
            }

            XmlDocument xml_doc = new XmlDocument();
            // LoadXml throws XmlException on malformed request XML, so bad input fails here before
            // any field is read.
            xml_doc.LoadXml(_Request.Xml_peticion);
            ClsXMLFile _ClsXml = new ClsXMLFile(_Request.Xml_peticion);
            NitEmisor = _ClsXml.GetValueNodo(NUMERO_IDENTIFICACION, "");
            TipoDoc = _ClsXml.GetValueNodo(TIPO_DOCUMENTO, "");
            // NumDoc is the prefix followed by the ERP number with no separator; for example,
            // prefix 'FE' and number '123' give 'FE123'.
            NumDoc = _ClsXml.GetValueNodo(DOCUMENTO_PREFIJO, "");
            NumDoc += _ClsXml.GetValueNodo(DOCUMENTO_NUMERO, "");
        }
        #endregion

        #region EMITIR DOCUMENTOS
        /// <summary>
        /// Stores the incoming request first, then reads back the row for the same issuer, type and
        /// number, so the response reflects whatever state the stored procedures recorded for that
        /// document.
        /// </summary>
        public static string EmitirDocumentos(SoapRequest _Request)
        {
            DataTable DocumentosEmision = null;
            DataRow DocumentoEmision = null;

            string XMLRetorno = string.Empty;
            string emitido = "False";
            string isSucess;
            string resultCode = "";
            string finalMessage = "";
            string orderReference = "";
            string barcodeFields = "";
            string urlTask = "";
            string cufe = "";
            string documentNumber = "";
            string dian_response = "";
            string urlVisor = "";
            string urlPdfCdr = "";
            string codigoRequest = "";
            string fechaRegistro = "";
            try
            {
                InicializarParametros(_Request);

                // Example: issuer 900, type 01 and number FE123 give '900|01|FE123'.
                string RefUnica = NitEmisor + "|" + TipoDoc + "|" + NumDoc;

                TellaVo.Clases.Procedimientos.Sp_DocumentoEmisionInsertar(_Request);
                DocumentosEmision = TellaVo.Clases.Procedimientos.Sp_DocumentoConsulta(NitEmisor, TipoDoc, NumDoc);
                // Only the first row is used. When no row comes back, every field stays empty and
                // emitido stays 'False'.
                if (DocumentosEmision.Rows.Count > 0)
                {
                    DocumentoEmision = DocumentosEmision.Rows[0];
                    emitido = DocumentoEmision["Emitido"].ToString();
                    finalMessage = (!DocumentoEmision["ErrorMessage"].ToString().Equals(string.Empty)) ? DocumentoEmision["ErrorMessage"].ToString() : "Emisión realizada";
                    urlTask = DocumentoEmision["CodigoConsultaPT"].ToString();
                    barcodeFields = string.Empty;
                    dian_response = string.Empty;
                    cufe = DocumentoEmision["CodigoFactura"].ToString();
                    urlVisor = DocumentoEmision["UrlVisor"].ToString();
                    urlPdfCdr = DocumentoEmision["UrlPdf"].ToString();
                    codigoRequest = DocumentoEmision["CodigoRequest"].ToString();
                    fechaRegistro = DocumentoEmision["FechaRegistro"].ToString();
                }

                // 'XX' in any case is passed on as result code XX with emitido 'False'. Otherwise
                // the exact strings 'False' and '0' map to 'false' with code 99, and any other
                // stored value, including an empty one, maps to 'true' with code 11.
                if (emitido.ToUpper().Equals("XX"))
                {
                    resultCode = "XX";
                    emitido = "False";
                }
                else
                {
                    Log.CreateLog("Estado: " + emitido);
                    emitido = (emitido != "False" && emitido != "0") ? "true" : "false";
                    resultCode = (emitido.ToUpper().Equals("TRUE")) ? "11" : "99";
                }
                // resultCode goes in as an argument and also comes back through an out parameter.
                // The out values are not used afterwards; only the returned XML matters. With an
                // empty FechaRegistro the message starts with ' - '.
                XMLRetorno = ResponseXml.GetXmlResponseEmision(emitido, resultCode, RefUnica, fechaRegistro + " - " + finalMessage, urlTask, barcodeFields, dian_response,
                    cufe, urlVisor, urlPdfCdr, codigoRequest, out isSucess, out resultCode, out orderReference, out documentNumber);
                return XMLRetorno;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        #endregion

        #region CONSULTAR DOCUMENTOS
        /// <summary>
        /// Looks up the document named in Listar/code rather than the fields filled by
        /// InicializarParametros, and turns the stored validation and acceptance codes into a
        /// status message.
        /// </summary>
        public static string ConsultarDocumentos(SoapRequest _Request)
        {
            string[] emisor_tipo_numeracion;
            DataTable DocumentosEmision = null;
            DataRow DocumentoEmision = null;

            string XMLRetorno = string.Empty;
            string siBorrar;
            string resultCodeDB = "99";
            string emitido = "False";
            string resultCode = "99";
            string finalMessage = "";
            string resultCodeDian = "";
            string orderReference = "";
            string barcodeFields = "";
            string RefUnica = "";
            string urlTask = "";
            string cufe = "";
            string documentNumber = "";
            string dian_response = "";
            string urlVisor = "";
            string urlPdfCdr = "";
            string codigoRequest = "";
            string fechaRegistro = "";
            try
            {
                InicializarParametros(_Request);
                ClsXMLFile _ClsXml = new ClsXMLFile(_Request.Xml_peticion);
                resultCodeDian = _ClsXml.GetValueNodo(CONSULTA_DOCUMENTO, "");

                // The code needs at least three pipe-separated parts, or the indexing throws and
                // surfaces as ArgumentException. Any parts after the third are ignored.
                emisor_tipo_numeracion = resultCodeDian.Split('|');
                RefUnica = emisor_tipo_numeracion[0] + "|" + emisor_tipo_numeracion[1] + "|" + emisor_tipo_numeracion[2];

                DocumentosEmision = TellaVo.Clases.Procedimientos.Sp_DocumentoConsulta(emisor_tipo_numeracion[0], emisor_tipo_numeracion[1], emisor_tipo_numeracion[2]);
                if (DocumentosEmision.Rows.Count > 0)
                {
                    DocumentoEmision = DocumentosEmision.Rows[0];
                    fechaRegistro = DocumentoEmision["FechaRegistro"].ToString();

                    string ValidacionDocumento = DocumentoEmision["ValidacionDocumento"].ToString();
                    string AceptacionDocumento = DocumentoEmision["AceptacionDocumento"].ToString();
                    // Joining the two columns gives a two-character code; for example,
                    // ValidacionDocumento '1' and AceptacionDocumento '0' give '10'. Going by the
                    // messages below, the first digit is the DIAN stage and the second the client
                    // stage, each with 0 for no answer, 1 for accepted and 2 for rejected.
                    resultCode = ValidacionDocumento + AceptacionDocumento;
                    finalMessage = (!DocumentoEmision["ErrorMessage"].ToString().Equals(string.Empty)) ? DocumentoEmision["ErrorMessage"].ToString() : "En proceso";
                    urlTask = DocumentoEmision["CodigoConsultaPT"].ToString();
                    // The raw request XML is echoed back in the response.
                    dian_response = _Request.Xml_peticion;
                    barcodeFields = string.Empty;
                    cufe = DocumentoEmision["CodigoFactura"].ToString();
                    urlVisor = DocumentoEmision["UrlVisor"].ToString();
                    urlPdfCdr = DocumentoEmision["UrlPdf"].ToString();
                    codigoRequest = DocumentoEmision["CodigoRequest"].ToString();

                    // Codes outside the nine listed keep the stored error message or 'En proceso'.
                    // Only '11' marks the document as emitted.
                    switch (resultCode)
                    {
                        case "00":
                            finalMessage = "Acción a Realizar: Esperar proceso. \r\nEtapas del documento: Sin respuesta de la DIAN y Sin respuesta cliente";
                            break;
                        case "01":
                            finalMessage = "Acción a Realizar: Esperar proceso. \r\nEtapas del documento: Sin respuesta de la DIAN y Aceptación cliente";
                            break;
                        case "02":
                            finalMessage = "Acción a Realizar: Esperar proceso. \r\nEtapas del documento: Sin respuesta de la DIAN y Rechazo cliente";
                            break;
                        case "10":
                            finalMessage = "Acción a Realizar: Esperar proceso. \r\nEtapas del documento: Aceptación de la DIAN y Sin respuesta cliente";
                            break;
                        case "11":
                            emitido = "True";
                            finalMessage = "Acción a Realizar: Esperar proceso. \r\nEtapas del documento: Aceptación de la DIAN y Aceptación cliente";
                            break;
                        case "12":
                            finalMessage = "Acción a Realizar: Esperar proceso. \r\nEtapas del documento: Aceptación de la DIAN y Rechazo cliente";
                            break;
                        case "20":
                            finalMessage = "Acción a Realizar: Esperar proceso. \r\nEtapas del documento: Rechazo DIAN y Sin respuesta cliente";
                            break;
                        case "21":
                            finalMessage = "Acción a Realizar: Esperar proceso. \r\nEtapas del documento: Rechazo DIAN y Aceptación cliente";
                            break;
                        case "22":
                            finalMessage = "Acción a Realizar: Esperar proceso. \r\nEtapas del documento: Rechazo DIAN y Rechazo cliente";
                            break;
                    }
                }
                // Without a matching row, the response carries result code 99, emitido 'False' and
                // the message ' - '.
                XMLRetorno = ResponseXml.GetXmlResponseEmision(emitido, resultCode, RefUnica, fechaRegistro + " - " + finalMessage, urlTask, dian_response,
                    barcodeFields, cufe, urlVisor, urlPdfCdr, codigoRequest, out siBorrar, out resultCodeDB, out orderReference, out documentNumber);
                
                return XMLRetorno;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }
        #endregion

        #region GET DCOUMENTO LDF
        /// <summary>
        /// Returns only the stored CodigoConsultaPT value for the document named in Listar/code, or
        /// an empty string when no row matches. No response XML is built.
        /// </summary>
        public static string GetLDF(SoapRequest _Request)
        {
            string[] emisor_tipo_numeracion;
            DataTable DocumentosEmision = null;
            DataRow DocumentoEmision = null;

            string urlTask = string.Empty;
            string barcodeFields = "";
            string resultCodeDian = "";

            try
            {
                InicializarParametros(_Request);
                ClsXMLFile _ClsXml = new ClsXMLFile(_Request.Xml_peticion);
                resultCodeDian = _ClsXml.GetValueNodo(CONSULTA_DOCUMENTO, "");

                emisor_tipo_numeracion = resultCodeDian.Split('|');
                barcodeFields = emisor_tipo_numeracion[0] + "|" + emisor_tipo_numeracion[1] + "|" + emisor_tipo_numeracion[2];

                DocumentosEmision = TellaVo.Clases.Procedimientos.Sp_DocumentoConsulta(emisor_tipo_numeracion[0], emisor_tipo_numeracion[1], emisor_tipo_numeracion[2]);
                if (DocumentosEmision.Rows.Count > 0)
                {
                    DocumentoEmision = DocumentosEmision.Rows[0];

                    return DocumentoEmision["CodigoConsultaPT"].ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }
        #endregion
    }
}
