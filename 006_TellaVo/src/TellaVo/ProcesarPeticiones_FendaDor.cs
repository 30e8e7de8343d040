/*
 * Handles two FendaDor SOAP calls: sending a document, and querying its authorization by access
 * key. Each semicolon-separated reply is turned into XML for the Responses XSLT. Procesar
 * validates the log and environment settings into static fields, then dispatches on the
 * upper-cased process name. Each handler re-reads environment_url and picks the
 * FendaDor_Produccion or FendaDor_Test appSettings key. It then points a new ws_edpSoapClient at
 * that URL with a five-minute timeout and splits the reply on ';'. Unlike the LanleRel 2.1 flow,
 * no lock serializes the calls.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using TellaVo.Clases;


namespace TellaVo
{
    /// <summary>
    /// Sends documents to FendaDor and queries their authorization by access key. Exceptions from
    /// Procesar are not wrapped.
    /// </summary>
    public class ProcesarPeticiones_FendaDor
    {

        #region "Procesos" *********************************************************************************

        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";

        #endregion *****************************************************************************************

        /// <summary>
        /// Static, so it is shared between calls. Each handler overwrites it with its own read of
        /// environment_url.
        /// </summary>
        static string EnvironmentURL;
        static string RutaLog;
        static bool GuardarLog;
        /// <summary>
        /// Settings are validated before dispatch, so an invalid guardar_log or environment_url
        /// fails even for a valid process. Only ENVIAR_DOCUMENTO and ESTADO_DOCUMENTO are accepted.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {

            SoapResponse res = new SoapResponse();

            InicializarParametros(_Request);

            switch (_Request.Proceso.ToUpper())
            {

                case CARGAR_DOCUMENTO:
                    res = CargarDocumento(_Request); break;
                case ESTADO_DOCUMENTO:
                    res = EstadoDocumento(_Request); break;
                default:
                    throw new Exception("Debe digitar un proceso valido: [" + CARGAR_DOCUMENTO + "] [" + ESTADO_DOCUMENTO + "]");
            }

            return res;
        }

        /// <summary>
        /// guardar_log must be empty, "0" or "1". A non-empty ruta_log folder is created when
        /// missing, and logging is on only with a path and "1". An empty environment_url becomes
        /// PRODUCCION, and anything other than PRODUCCION or PRUEBAS, in any case, throws.
        /// </summary>
        private static void InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile xml = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            EnvironmentURL = xml.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");
            string _guardarLog = xml.GetValueNodo("parametros_adicionales/guardar_log", "0");
            RutaLog = xml.GetValueNodo("parametros_adicionales/ruta_log", "");

            _guardarLog = string.IsNullOrEmpty(_guardarLog) ? "0" : _guardarLog;
            //guardar log
            if (_guardarLog.Equals("1") == false && _guardarLog.Equals("0") == false)
            {
                throw new Exception("La variable 'guardar_log' solo acepta los valores 1 ó 0");
            }

            //creando carpeta log
            if (string.IsNullOrEmpty(RutaLog) == false)
            {
                if (Directory.Exists(RutaLog) == false)
                {
                    Directory.CreateDirectory(RutaLog);
                }
            }
            GuardarLog = string.IsNullOrEmpty(RutaLog) == false ? System.Convert.ToBoolean(System.Convert.ToInt32(_guardarLog)) : false;
            //environment url
            EnvironmentURL = string.IsNullOrEmpty(EnvironmentURL) ? "PRODUCCION" : EnvironmentURL;
            if (EnvironmentURL.ToUpper() != "PRODUCCION" && EnvironmentURL.ToUpper() != "PRUEBAS")
            {
                throw new System.IO.FileNotFoundException("La variable 'environment_url' solo acepta los valores PRODUCCION ó PRUEBAS.");
            }
        }


        /// <summary>
        /// Sends Xml_peticion as it is through DocumentoXml and reports the first three fields of
        /// the reply.
        /// </summary>
        private static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            
            
            try
            {
                ClsXMLFile xml = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                EnvironmentURL = xml.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");
                string reference = xml.GetValueNodo("parametros_adicionales/reference", "");
                string documment_type = xml.GetValueNodo("parametros_adicionales/documment_type", "");
                string documment_type_formatted = string.Empty;
                switch (documment_type.ToUpper())
                {
                    case "FACTURAS":
                        documment_type_formatted = "Factura"; break;

                    case "NOTACREDITO":
                        documment_type_formatted = "NotaCredito"; break;

                    case "NOTADEBITO":
                        documment_type_formatted = "NotaDebito"; break;

                    case "RETENCION":
                        documment_type_formatted = "Retencion"; break;

                    case "REMISION":
                        documment_type_formatted = "Remision"; break;


                    default:
                        documment_type_formatted = string.Empty;
                        break;
                }


                // The key is chosen from the value just read: only PRODUCCION, in any case,
                // selects the production key. Every other value, including the PRUEBAS default,
                // selects FendaDor_Test.
                string _UrlKey = EnvironmentURL.ToUpper().Equals("PRODUCCION") == true ? "FendaDor_Produccion" : "FendaDor_Test";
                string _UrlServicio = System.Configuration.ConfigurationManager.AppSettings[_UrlKey];

                TellaVo.ServiceFendaDorCargarDocumento.ws_edpSoapClient wsclient = new TellaVo.ServiceFendaDorCargarDocumento.ws_edpSoapClient();
                // This is a process-wide ServicePointManager setting, so it also applies to later
                // HTTP requests, not just this client.
                ServicePointManager.Expect100Continue = false;

                wsclient.Endpoint.Address = new System.ServiceModel.EndpointAddress(_UrlServicio);
                // Each call on this client may take up to five minutes before timing out.
                wsclient.InnerChannel.OperationTimeout = new TimeSpan(0, 5, 0);

                string xmlRespuesta = wsclient.DocumentoXml(_Request.Xml_peticion);

                // The reply must have at least three ';'-separated fields; fewer throw on the
                // index. "a;b;c" gives result_code a, result_message b and result_observations c.
                string[] respuestasRetencionXML = xmlRespuesta.Split(';');

                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("<result_code>{0}</result_code>", respuestasRetencionXML[0]);
                sb.AppendFormat("<result_message>{0}</result_message>", respuestasRetencionXML[1]);
                sb.AppendFormat("<result_observations>{0}</result_observations>", respuestasRetencionXML[2]);

                SoapResponse _res = new SoapResponse();
                string sTransformacionResultado = XsltTransformation.TransformarXML(sb.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                _res.Xml = sTransformacionResultado;
                return _res;
            }
            catch (Exception ex)
            {
                // The original exception type is replaced by a plain Exception with the same
                // message, and Procesar passes it on unchanged.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Queries the authorization through ConsultaAutXml using
        /// parametros_adicionales/filtros/clave_acceso.
        /// </summary>
        private static SoapResponse EstadoDocumento(SoapRequest _Request)
        {
            try
            {
                ClsXMLFile xml = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                EnvironmentURL = xml.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");
                string clave_acceso = xml.GetValueNodo("parametros_adicionales/filtros/clave_acceso", "");
                string _UrlKey = EnvironmentURL.ToUpper().Equals("PRODUCCION") == true ? "FendaDor_Produccion" : "FendaDor_Test";
                string _UrlServicio = System.Configuration.ConfigurationManager.AppSettings[_UrlKey];

                TellaVo.ServiceFendaDorCargarDocumento.ws_edpSoapClient wsclient = new TellaVo.ServiceFendaDorCargarDocumento.ws_edpSoapClient();
                ServicePointManager.Expect100Continue = false;

                wsclient.Endpoint.Address = new System.ServiceModel.EndpointAddress(_UrlServicio);
                wsclient.InnerChannel.OperationTimeout = new TimeSpan(0, 5, 0);


                // An empty access key fails before any service call, though the client has already
                // been built.
                if (string.IsNullOrEmpty(clave_acceso))
                {
                    throw new ArgumentException("La clave de acceso esta vacia, por favor verificar la consulta.");
                }

                // estado:ws
                string xmlRespuesta = wsclient.ConsultaAutXml(clave_acceso);

                // Fields 0 to 2 fill the code, message and observation elements and are then
                // written again, in reverse order, under three more tags. "a;b;c" also gives
                // result_authorization_number c, result_url b and result_access_code a.
                string[] respuestasRetencionXML = xmlRespuesta.Split(';');
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("<result_code>{0}</result_code>", respuestasRetencionXML[0]);
                sb.AppendFormat("<result_message>{0}</result_message>", respuestasRetencionXML[1]);
                sb.AppendFormat("<result_observations>{0}</result_observations>", respuestasRetencionXML[2]);
                sb.AppendFormat("<result_authorization_number>{0}</result_authorization_number>", respuestasRetencionXML[2]);
                sb.AppendFormat("<result_url>{0}</result_url>", respuestasRetencionXML[1]);
                sb.AppendFormat("<result_access_code>{0}</result_access_code>", respuestasRetencionXML[0]);

                SoapResponse _res = new SoapResponse();
                string sTransformacionResultado = XsltTransformation.TransformarXML(sb.ToString(), _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                _res.Xml = sTransformacionResultado;
                return _res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
