/*
 * Issues an electronic invoice, credit note or debit note through the PLColab client and turns its
 * answer into an XML fragment for the caller. CargarDocumentoEmision_New reads credentials,
 * routing codes and layout options from the shared parametros_adicionales document, and the
 * document itself from the request XML. It fills an IssueRequest, attaches files and either a
 * supplied PDF or a template name, then sends it with an IssueModule. The helpers mask secrets
 * before logging and build the XML nodes for logs and for error replies. The static environment
 * flag is set before the call is made.
 */
using System;
using PLColab.Client.Api.Public;
using PLColab.Client.Core.Model.Responses;
using PLColab.Client.Core.Model.Requests;
using System.Xml;
using System.IO;
using System.Configuration;
using Newtonsoft.Json;
using PLColab.Client.Core;

namespace TellaVo
{
    public partial class ProcesarPeticiones_Innapsis
    {
        /// <summary>
        /// Returns one success element, or one or more error elements whose root name is
        /// documment_type. Any exception thrown inside the try is logged and rethrown as an
        /// ArgumentException carrying the message and stack trace, so callers only ever see that
        /// type from this block.
        /// </summary>
        private static string CargarDocumentoEmision_New(SoapRequest _Request)
        {
            string result = "";
            if (GuardarLog)
            {
                // This runs before the try block, so a failure while masking or logging here is
                // not caught by the handler below.
                Log.CreateLog(RutaLog, ocultarSecretos(_Request.Xml_parametros_adicionales), false, "", true, "log");
            }
            try
            {
                // The client's environment is a static setting shared by every call. Only
                // "PRODUCCION", in any letter case because of ToUpper, selects production, and
                // every other value, including a misspelling, selects beta.
                PLColabClientConfig.Environment.IsBeta = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? false : true;
                string documentType = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-documenttype") != null ?
                                       parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-documenttype").InnerText.Trim() : string.Empty;
                // These nodes are required: a missing one gives null, InnerText throws a
                // NullReferenceException, and the catch below reports it. Optional nodes use the
                // null check pattern and are trimmed, while these are used untrimmed.
                string processCode = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-process").InnerText;
                string branchCode = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-branch").InnerText;
                string thirdpartyCode = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-thirdparty").InnerText;
                string requestId = parametros_adicionales.SelectSingleNode("parametros_adicionales/request-id").InnerText;
                string keyControl = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-keycontrol") != null ?
                                    parametros_adicionales.SelectSingleNode("parametros_adicionales/x-keycontrol").InnerText.Trim() : string.Empty;
                string refTemplate = parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-template") != null ?
                                     parametros_adicionales.SelectSingleNode("parametros_adicionales/x-ref-template").InnerText.Trim() : string.Empty;
                string username = parametros_adicionales.SelectSingleNode("parametros_adicionales/username").InnerText;
                string password = parametros_adicionales.SelectSingleNode("parametros_adicionales/password").InnerText;
                string contrato = parametros_adicionales.SelectSingleNode("parametros_adicionales/contrato").InnerText;
                string authorizedSoftwareToken = parametros_adicionales.SelectSingleNode("parametros_adicionales/claveContingencia") != null ?
                                                 parametros_adicionales.SelectSingleNode("parametros_adicionales/claveContingencia").InnerText.Trim() :
                                                 string.Empty;
                string rutaPDFAdjunto = parametros_adicionales.SelectSingleNode("parametros_adicionales/rutaPDFAdjunto") != null ?
                                        parametros_adicionales.SelectSingleNode("parametros_adicionales/rutaPDFAdjunto").InnerText.Trim() : string.Empty;
                string base64PDFAdjunto = parametros_adicionales.SelectSingleNode("parametros_adicionales/base64PDFAdjunto") != null ?
                                          parametros_adicionales.SelectSingleNode("parametros_adicionales/base64PDFAdjunto").InnerText.Trim() : string.Empty;

                if (GuardarLog)
                {
                    // Only whether the key is present is logged, never its value.
                    Log.CreateLog(RutaLog, "Clave Contingencia " + (authorizedSoftwareToken.Equals(string.Empty) ? string.Empty : "****************"), false, "", true, "log");
                }

                // The key is checked before the request XML is parsed, so a missing key fails fast
                // with a readable message.
                if (authorizedSoftwareToken.Equals(string.Empty))
                {
                    throw new ArgumentException("La clave de contingencia es requerida, por favor verificar el CLR.");
                }

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(_Request.Xml_peticion);

                // The numero_documento element must exist or this throws. Its prefix and number
                // attributes are optional here but become required below when a PDF is supplied.
                string prefijo = xmlDocument.SelectSingleNode("Facture/documento/encabezado/numero_documento").Attributes["numeracion_prefijo"] != null ?
                     xmlDocument.SelectSingleNode("Facture/documento/encabezado/numero_documento").Attributes["numeracion_prefijo"].InnerText.Trim() : string.Empty;

                string numero = xmlDocument.SelectSingleNode("Facture/documento/encabezado/numero_documento").Attributes["numeracion_erp"] != null ?
                     xmlDocument.SelectSingleNode("Facture/documento/encabezado/numero_documento").Attributes["numeracion_erp"].InnerText.Trim() : string.Empty;


                IssueRequest issueRequest = new IssueRequest(_Request.Xml_peticion, IssueRequest.FormatTypeEnum.SupplierBasic);
                // The setting must be present: a missing key gives null and Equals throws. Only
                // the exact text "1" turns synchronous execution of all steps on.
                bool runSyncAllSteps = ConfigurationManager.AppSettings[FACTURECOL_BITSYNC].Equals("1") ? true : false;
                issueRequest.RunSyncAllSteps = runSyncAllSteps;
                // Any document type other than the three constants, including an empty one, leaves
                // DocumentType as IssueRequest sets it by default.
                switch (documentType)
                {
                    case FA:
                        issueRequest.DocumentType = IssueRequest.DocumentTypeEnum.Invoice;
                        break;
                    case NC:
                        issueRequest.DocumentType = IssueRequest.DocumentTypeEnum.CreditNote;
                        break;
                    case ND:
                        issueRequest.DocumentType = IssueRequest.DocumentTypeEnum.DebitNote;
                        break;
                }
                issueRequest.FolioKeyControl = keyControl;
                issueRequest.ProcessCode = processCode;
                issueRequest.BranchCode = branchCode;

                // PadLeft(1, '0') only changes an empty string, turning "" into "0" so
                // Convert.ToInt32 yields 0. Text such as "15" stays as it is, and non-numeric text
                // throws FormatException. A missing node also gives 0.
                issueRequest.CUFE_PositionX = parametros_adicionales.SelectSingleNode("parametros_adicionales/posCufeX") != null ?
                                                    Convert.ToInt32(parametros_adicionales.SelectSingleNode("parametros_adicionales/posCufeX").InnerText.Trim().PadLeft(1, '0')) : 0;

                issueRequest.CUFE_PositionY = parametros_adicionales.SelectSingleNode("parametros_adicionales/posCufeY") != null ?
                                                    Convert.ToInt32(parametros_adicionales.SelectSingleNode("parametros_adicionales/posCufeY").InnerText.Trim().PadLeft(1, '0')) : 0;

                issueRequest.QR_PositionX = parametros_adicionales.SelectSingleNode("parametros_adicionales/posQRX") != null ?
                                                    Convert.ToInt32(parametros_adicionales.SelectSingleNode("parametros_adicionales/posQRX").InnerText.Trim().PadLeft(1, '0')) : 0;

                issueRequest.QR_PositionY = parametros_adicionales.SelectSingleNode("parametros_adicionales/posQRY") != null ?
                                                    Convert.ToInt32(parametros_adicionales.SelectSingleNode("parametros_adicionales/posQRY").InnerText.Trim().PadLeft(1, '0')) : 0;

                issueRequest.CUFE_PositionX = issueRequest.CUFE_PositionX.ToString().Equals("") ? 0 : issueRequest.CUFE_PositionX;
                issueRequest.CUFE_PositionY = issueRequest.CUFE_PositionY.ToString().Equals("") ? 0 : issueRequest.CUFE_PositionY;
                issueRequest.QR_PositionX = issueRequest.QR_PositionX.ToString().Equals("") ? 0 : issueRequest.QR_PositionX;
                issueRequest.QR_PositionY = issueRequest.QR_PositionY.ToString().Equals("") ? 0 : issueRequest.QR_PositionY;

                // OPTIONAL ATTACHMENTS
                XmlNodeList addjunto = parametros_adicionales.SelectNodes("parametros_adicionales/adjuntos/adjunto");
                // Each adjunto must contain nombreAdjunto, base64Adjunto and rutaAdjunto, or the
                // lookup throws. Base64 content wins over the path.
                foreach (XmlNode node in addjunto)
                {
                    string nombreAdjunto = node.SelectSingleNode("nombreAdjunto").InnerText;
                    string base64Adjunto = node.SelectSingleNode("base64Adjunto").InnerText;
                    string rutaAdjunto = node.SelectSingleNode("rutaAdjunto").InnerText;
                    // The file name is appended directly to the folder, so "C:\docs\" plus "a.xml"
                    // gives "C:\docs\a.xml", and the folder must end with a separator. If both
                    // sources are empty, the path stays empty and ReadAllBytes throws.
                    rutaAdjunto = rutaAdjunto.Equals(string.Empty) ? string.Empty : rutaAdjunto + nombreAdjunto;
                    byte[] file = !base64Adjunto.Equals(string.Empty) ? Convert.FromBase64String(base64Adjunto) : File.ReadAllBytes(rutaAdjunto);
                    issueRequest.AddAttachment(nombreAdjunto, file);
                }

                // A supplied PDF replaces the template. It is registered under prefix plus number,
                // for example "FE" and "1001" give "FE1001", so both attributes are then
                // mandatory. Base64 content is preferred to the path.
                if (!rutaPDFAdjunto.Equals(string.Empty) || !base64PDFAdjunto.Equals(string.Empty))
                {
                    if (prefijo.Equals(string.Empty))
                    {
                        throw new ArgumentException("El numero del prefijo es requerido");
                    }

                    if (numero.Equals(string.Empty))
                    {
                        throw new ArgumentException("El numero del documento es requerido");
                    }

                    string numeroDocumento = prefijo + numero;
                    byte[] file = !base64PDFAdjunto.Equals(string.Empty) ? Convert.FromBase64String(base64PDFAdjunto) : File.ReadAllBytes(rutaPDFAdjunto);
                    issueRequest.AddGraphicRepresentation(numeroDocumento, file);
                }
                else
                {
                    // Without a PDF, the template reference is passed as read, and may be empty.
                    issueRequest.GraphicRepresentationTemplateName = refTemplate;
                }

                IssueModule issueModule = new IssueModule();
                issueModule.Auth_UserName = username;
                issueModule.Auth_Password = password;
                issueModule.Auth_Who = ocpApimSubscriptionKey;
                issueModule.Auth_AuthorizedSoftwareToken = authorizedSoftwareToken;
                // The same setting drives both debug output and error checking. Like the sync
                // flag, it must exist, and only "1" enables it.
                bool debugMode = ConfigurationManager.AppSettings[FACTURECOL_DEBUGMODE].Equals("1") ? true : false;
                issueModule.DebugMode = debugMode;
                issueModule.PerformErrorChecking = debugMode;
                if (GuardarLog)
                {
                    // The header masks the password, subscription key and contingency key, but the
                    // body logs the full request XML unchanged.
                    Log.CreateLog(RutaLog, string.Format("<request><header>{0}{1}{2}{3}{4}</header><body>{5}</body></request>",
                                            armarNodoXML("usuario", username),
                                            armarNodoXML("password", "****************"),
                                            armarNodoXML("ocpApimSubscriptionKey", "****************"),
                                            armarNodoXML("claveContingencia", "****************"),
                                            armarNodoXML("xrefdocumenttype", documentType),
                                            _Request.Xml_peticion), false, "", true, "log");
                }
                // Insert sends the request with the credentials set above and the environment
                // chosen at the top of the method.
                IssueResponse issueResponse = issueModule.Insert(issueRequest);
                if (GuardarLog)
                {
                    Log.CreateLog(RutaLog, "Finalizando client Facture", false, "", true, "log");
                }
                // A null response is reported as a connectivity problem and is not thrown, so the
                // caller receives an error fragment.
                if (issueResponse == null)
                {
                    if (GuardarLog)
                    {
                        Log.CreateLog(RutaLog, "Respuesta null del client Facture", false, "", true, "log");
                    }
                    result += errorFormateado(documment_type, "Sin respuesta del facturador, por favor verificar conexion a internet.", "");
                }
                else if (issueResponse.IsSuccess)
                {
                    if (GuardarLog)
                    {
                        Log.CreateLog(RutaLog, "Respuesta exitosa del client Facture", false, "", true, "log");
                    }
                    // IsSuccess is written with bool.ToString, so it shows as "True". The PDF URL
                    // is wrapped in CDATA, while the other values are inserted without escaping.
                    result = string.Format("<{0}><isSuccess>{1}</isSuccess><requestId>{2}</requestId><UUID>{3}</UUID><LDF>{4}</LDF><URL>{5}</URL><URLPDF><![CDATA[{6}]]></URLPDF></{0}>",
                                documment_type, issueResponse.IsSuccess, issueResponse.RequestId, issueResponse.UUID, issueResponse.LDF, issueResponse.URL, issueResponse.UrlPdf);
                }
                else
                {
                    if (GuardarLog)
                    {
                        Log.CreateLog(RutaLog, "Respuesta con errores del client Facture", false, "", true, "log");
                    }
                    if (issueResponse.EventItems != null)
                    {
                        if (GuardarLog)
                        {
                            Log.CreateLog(RutaLog, "Respuesta con errores del client Facture - items de eventos", false, "", true, "log");
                        }
                        // One error element is appended per event item, so two errors produce two
                        // sibling elements with no common root. An empty list leaves the result
                        // empty.
                        foreach (var eventItem in issueResponse.EventItems)
                        {
                            result += errorFormateado(documment_type, eventItem.ShortDescription, eventItem.ErrorCode);
                            if (GuardarLog)
                            {
                                Log.CreateLog(RutaLog, string.Format("Respuesta con errores del client Facture - items de eventos:ErrorCode:{2}, ShortDescription: {1}, TipoDocumento:{0}", documment_type, eventItem.ShortDescription, eventItem.ErrorCode), false, "", true, "log");
                            }
                        }
                    }
                    else
                    {
                        if (GuardarLog)
                        {
                            Log.CreateLog(RutaLog, "Respuesta con errores del client Facture - no existen items de eventos", false, "", true, "log");
                        }
                        result += errorFormateado(documment_type, "Sin respuesta del facturador", "");
                    }
                }
                if (GuardarLog)
                {
                    Log.CreateLog(RutaLog, "Respuesta del client Facture: " + result, false, "", true, "log");
                }
                return result;
            }
            catch (Exception ex)
            {
                // This logging runs even when GuardarLog is false.
                Log.CreateLog(RutaLog, "Error: " + ex.Message + ", StackTrace: " + ex.StackTrace, false, "", true, "log");
                throw new ArgumentException(ex.Message + ", StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Replaces the text of the password and claveContingencia elements directly under the
        /// parametros_adicionales root with asterisks and returns the serialized XML. Null or empty
        /// input comes back as it is. Unparsable input is replaced entirely by the mask, so its raw
        /// text is never logged. Setting XmlResolver to null stops external resources from being
        /// resolved while loading.
        /// </summary>
        private static string ocultarSecretos(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return xml;
            }
            try
            {
                XmlDocument documento = new XmlDocument();
                documento.XmlResolver = null;
                documento.LoadXml(xml);
                foreach (string nombre in new[] { "password", "claveContingencia" })
                {
                    XmlNode nodo = documento.SelectSingleNode("parametros_adicionales/" + nombre);
                    if (nodo != null)
                    {
                        nodo.InnerText = "****************";
                    }
                }
                return documento.OuterXml;
            }
            catch (XmlException)
            {
                return "****************";
            }
        }

        /// <summary>
        /// Inserts the name and value as given, without escaping, so a value containing "&lt;" or
        /// "&amp;" yields malformed XML in the log.
        /// </summary>
        private static string armarNodoXML(string nodo, string valor)
        {
            return string.Format("<{0}>{1}</{0}>", nodo, valor);
        }

        /// <summary>
        /// Builds the error fragment returned to callers. The message sits in CDATA, but the code
        /// and the element name are inserted as given. The element is named IsSuccess with a
        /// capital I, unlike the success fragment, so consumers must read both spellings.
        /// </summary>
        private static string errorFormateado(string nodo, string mensaje, string codigo)
        {
            return string.Format("<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>", nodo, mensaje, codigo);
        }
    }
}
