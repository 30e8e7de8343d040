/*
 * Routes document uploads and status queries to Telefonica's SOAP services, picking production or
 * test handlers from the environment_url setting. Procesar first loads credentials, document type
 * and logging settings into thread-static fields, then dispatches on the process name. Only the
 * test handlers do work: the upload strips the XML declaration, validates the document against the
 * XSD for its type, sends it through the generated WCF client and transforms the reply with XSLT.
 * Both test clients get an InspectorBehavior built from the logging settings, so message logging
 * follows guardar_log and ruta_log.
 */
#region Usings

using System;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using TellaVo.Clases;
using System.IO;
using TellaVo._Code.Telefonica;
using System.Xml;
using TellaVo._Code;
using RestSharp;
using Zeus_QR;

#endregion

namespace TellaVo
{
    public class ProcesarPeticiones_Telefonica
    {
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";

        /// <summary>
        /// These are per-thread values, set by InicializarParametros and read by the handlers
        /// during the same Procesar call.
        /// </summary>
        [ThreadStatic] static string Request_Username;
        [ThreadStatic] static string Request_Password;
        [ThreadStatic] static string DocummentType;
        [ThreadStatic] static string EnvironmentURL;
        [ThreadStatic] static string RutaLog;
        [ThreadStatic] static bool GuardarLog;

        /// <summary>
        /// Upper-casing both the process name and the environment makes both matches
        /// case-insensitive. An unknown process throws instead of returning a response.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            SoapResponse response = new SoapResponse();

            InicializarParametros(_Request);

            switch (_Request.Proceso.ToUpper())
            {
                case CARGAR_DOCUMENTO:
                    // Only the exact value PRODUCCION selects production; PRUEBAS selects the test
                    // handler.
                    response = (EnvironmentURL.ToUpper().Equals("PRODUCCION")) ? CargarDocumento(_Request) : CargarDocumento_TEST(_Request);
                    break;

                case ESTADO_DOCUMENTO:
                    response = (EnvironmentURL.ToUpper().Equals("PRODUCCION")) ? EstadoDocumento(_Request) : EstadoDocumento_TEST(_Request);
                    break;

                default:
                    throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [ESTADO_DOCUMENTO]");
            }

            return response;
        }

        private static void InicializarParametros(SoapRequest _request)
        {
            // Unlike other providers, a missing parameters XML is rejected here, because
            // credentials and the environment come from it.
            if (_request.Xml_parametros_adicionales == null || _request.Xml_parametros_adicionales == string.Empty)
            {
                throw new Exception("La variable 'parametros_adicionales' no puede ser vacia o nula.");
            }

            ClsXMLFile XMLParametros = new ClsXMLFile(_request.Xml_parametros_adicionales);

            Request_Username = XMLParametros.GetValueNodo("parametros_adicionales/username", "");
            Request_Password = XMLParametros.GetValueNodo("parametros_adicionales/password", "");
            // PRUEBAS is passed as the default. If the lookup still yields an empty string, the
            // check below replaces it with PRODUCCION.
            EnvironmentURL = XMLParametros.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");
            DocummentType = XMLParametros.GetValueNodo("parametros_adicionales/documment_type", "");
            string guardarlog = XMLParametros.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = XMLParametros.GetValueNodo("parametros_adicionales/ruta_log", "");

            // VERIFICA QUE EL PARAMETRO "GUARDARLOG" NO ESTE VACIO Y ADEMAS DEBE TENER UN VALOR "0" NADA DE GUARDAR EN LOG Ó "1" SI GUARDAR EN LOG LAS PETICIONES QUE SE REALICEN... 
            guardarlog = (string.IsNullOrEmpty(guardarlog)) ? "0" : guardarlog;
            // After an empty value becomes "0", anything other than "0" or "1" stops
            // initialization.
            if (!guardarlog.Equals("1") && !guardarlog.Equals("0"))
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }

            // SI GUARDARLOG ES 1 DEBE EXISTIR EL DIRECTORIO DONDE SE GUARDARAN LOS LOGS.
            if (!string.IsNullOrEmpty(RutaLog))
            {
                if (!Directory.Exists(RutaLog))
                {
                    Directory.CreateDirectory(RutaLog);
                }
            }
            // Logging is enabled only when both ruta_log is set and guardar_log is "1". If
            // ruta_log is empty, logging stays off.
            GuardarLog = (!string.IsNullOrEmpty(RutaLog)) ? Convert.ToBoolean(Convert.ToInt32(guardarlog)) : false;

            // SI LA VARIABLE "ENVIRONMENT_URL" VIENE VACIO SE QUEMA CON UN "PRODUCCION"
            EnvironmentURL = (string.IsNullOrEmpty(EnvironmentURL)) ? "PRODUCCION" : EnvironmentURL;
            // The comparison is case-insensitive, so "pruebas" passes. Any other value raises
            // FileNotFoundException, so callers that catch by type will see that type.
            if (EnvironmentURL.ToUpper() != "PRODUCCION" && EnvironmentURL.ToUpper() != "PRUEBAS")
            {
                throw new FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }
        }

        /// <summary>
        /// The production branch always throws, so only PRUEBAS can reach the service.
        /// </summary>
        private static SoapResponse EstadoDocumento(SoapRequest _Request)
        {
            throw new NotImplementedException("NO esta habilitado el ambiente PRODUCCION para el facturador TELEFONICA.");
        }

        /// <summary>
        /// Like the production status handler, this always throws NotImplementedException.
        /// </summary>
        private static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            throw new NotImplementedException("NO esta habilitado el ambiente PRODUCCION para el facturador TELEFONICA.");
        }

        #region ------------------- IMPLEMENTACION EN AMBIENTE DE PRUEBAS TELEFONICA --------------------------------------

        /// <summary>
        /// The test upload. It validates the document before sending, and it rewrites
        /// _Request.Xml_peticion in place, so the caller's request no longer holds the XML
        /// declaration afterwards. Every failure, including validation errors, is rethrown as an
        /// ArgumentException whose message ends in "1000".
        /// </summary>
        private static SoapResponse CargarDocumento_TEST(SoapRequest _Request)
        {
            try
            {
                #region Cargar datos del XML de parametros

                ClsXMLFile XMLParametros = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                // application_ws and file_name are read here rather than in InicializarParametros,
                // so only the upload needs them.
                string Application_ws = XMLParametros.GetValueNodo("parametros_adicionales/application_ws", "");
                string file_name = XMLParametros.GetValueNodo("parametros_adicionales/file_name", "");

                if (string.IsNullOrEmpty(Application_ws))
                {
                    throw new ArgumentException("La variable 'application_ws' no puede ser vacía o nula.");
                }

                #endregion

                #region Determinar el tipo de documento que se va a cargar para devolverlo como parametro de XSD Validation 

                string DocummentType_XSD = string.Empty;
                // Converts documment_type to the XSD name used for validation. For example,
                // "notacredito" becomes "NotaCredito"; any unlisted type passes an empty name.
                switch (DocummentType.ToUpper())
                {
                    case "FACTURAS":
                        DocummentType_XSD = "Factura";
                        break;
                    case "NOTACREDITO":
                        DocummentType_XSD = "NotaCredito";
                        break;
                    case "NOTADEBITO":
                        DocummentType_XSD = "NotaDebito";
                        break;
                    case "RETENCION":
                        DocummentType_XSD = "Retencion";
                        break;
                    case "REMISION":
                        DocummentType_XSD = "Remision";
                        break;
                    default:
                        DocummentType_XSD = string.Empty;
                        break;
                }

                #endregion

                #region Limpiar el encoding del XML - Telefonica no Soporta un XML con encoding

                // Only these exact declaration strings are removed. A declaration written another
                // way reaches validation and the service unchanged.
                string strP = _Request.Xml_peticion;
                string strX = "";

                strX = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"UTF - 8\" standalone=\"yes\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"utf - 8\" standalone=\"yes\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"UTF - 8\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                strP = strP.Replace(strX, "");

                strX = "<?xml version=\"1.0\" encoding=\"utf - 8\"?>";
                strP = strP.Replace(strX, "");

                _Request.Xml_peticion = strP;

                #endregion

                // 1.- VALIDAR EL XML CON EL XSD - EXISTEN VALIDACIONES QUE TELEFONICA NO ESCRIBE EN SU DOCUMENTACIÓN.
                string _ErrorXSD = XsdValidation.ValidarXML(_Request.Xml_peticion, _Request.Facturador, DocummentType_XSD);
                // A non-empty result from XsdValidation is treated as the error message, so the
                // document is never sent when validation fails.
                if (!string.IsNullOrEmpty(_ErrorXSD))
                {
                    throw new Exception(_ErrorXSD);
                }

                // 2.- Clase de Comunicación con el WebService de ENVIAR_DOCUMENTO...
                TESTTelefonica_CargarDocumento.ReceiveDocVoucherClient clienteenviardocumento = new TESTTelefonica_CargarDocumento.ReceiveDocVoucherClient();

                // The inspector receives the logging flag and folder computed during
                // initialization.
                clienteenviardocumento.Endpoint.Behaviors.Add(new InspectorBehavior(GuardarLog, RutaLog));

                // ---------------- ENVIAR_DOCUMENTO: ENVIO Y RECEPCION DEL DOCUMENTO  -----------------------
                string docXml = "";
                // The reply format is requested as XML, and that XML text is what the XSLT step
                // transforms.
                string[] typeReturn = { "XML" };
                byte[] xmlBytes = Encoding.UTF8.GetBytes(_Request.Xml_peticion);
                docXml = clienteenviardocumento.ebilling(Request_Username, Request_Password, Application_ws, xmlBytes, file_name, typeReturn);
                SoapResponse response = new SoapResponse();
                string Result_transform = XsltTransformation.TransformarXML(docXml, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
               
                response.Xml = Result_transform;
                return response;
            }
            catch (Exception ex)
            {
                // The suffix is appended directly to the message. For example, "La variable
                // 'application_ws' no puede ser vacía o nula." becomes "...nula.1000".
                throw new ArgumentException($"{ex.Message}1000");
            }
        }

        /// <summary>
        /// The test status query. It reads its filters from the filtros node of the parameters XML,
        /// calls getAuthorizedDocuments and builds the response through the provider's response
        /// XSLT. Errors are rethrown as a plain Exception that keeps only the message.
        /// </summary>
        private static SoapResponse EstadoDocumento_TEST(SoapRequest _Request)
        {
            // LEE EL ARCHIVO DE PARAMETROS_ADICIONALES
            try
            {
                ClsXMLFile XMLParametros = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                // Every filter defaults to an empty string, so missing filters are sent to the
                // service as empty values.
                string documentyype = XMLParametros.GetValueNodo("parametros_adicionales/filtros/documment_type", string.Empty);
                string documentid = XMLParametros.GetValueNodo("parametros_adicionales/filtros/documment_id", string.Empty);
                string ruc = XMLParametros.GetValueNodo("parametros_adicionales/filtros/ruc", string.Empty);
                string clientid = XMLParametros.GetValueNodo("parametros_adicionales/filtros/client_id", string.Empty);
                string accesscode = XMLParametros.GetValueNodo("parametros_adicionales/filtros/access_code", string.Empty);
                string authorizationCode = XMLParametros.GetValueNodo("parametros_adicionales/filtros/authorization_code", string.Empty);
                string initialDate = XMLParametros.GetValueNodo("parametros_adicionales/filtros/initial_date", string.Empty);
                string finalDate = XMLParametros.GetValueNodo("parametros_adicionales/filtros/final_date", string.Empty);

                // INICIALIZAR EL CLIENTE 
                TESTTelefonica_EstadoDocumento.WSImplClient cliente = new TESTTelefonica_EstadoDocumento.WSImplClient();

                cliente.Endpoint.Behaviors.Add(new InspectorBehavior(GuardarLog, RutaLog));

                // ------------- INICIALIZAR CONSULTAR ESTADO_DOCUMENTO: CONSUMO DEL SERVICIO -------------------------- 
                TESTTelefonica_EstadoDocumento.ResponseAuthorizedDocs respuestaConsultarEstado = null;
                try
                {
                    // The argument order is fixed by the client: ruc, client id, document id,
                    // document type, access code and the two dates.
                    respuestaConsultarEstado = cliente.getAuthorizedDocuments(Request_Username, Request_Password, ruc, clientid, documentid, documentyype, accesscode, initialDate, finalDate);
                }
                catch (Exception)
                {
                    throw;
                }

                SoapResponse Response_RetornoCarga = new SoapResponse();
                // The XML transformed here is read from Helper_Telefonica.RespuestaTelefonica
                // rather than from respuestaConsultarEstado.
                string Result_transform = XsltTransformation.TransformarXML(Helper_Telefonica.RespuestaTelefonica, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);

                Response_RetornoCarga.Xml = Result_transform;
                return Response_RetornoCarga;
              
            }
            catch (Exception ex)
            {
                // Rewrapping keeps the message but replaces the exception type with Exception.
                throw new Exception($"{ex.Message}");
            }
        }

        #endregion

    }
}
