/*
 * Forwards send and status requests to a SOAP invoicing service, choosing production or test proxy
 * classes by the environment_url parameter. Procesar first runs InicializarParametros, which
 * copies the request's parametros_adicionales into [ThreadStatic] fields. For send requests it
 * also validates the document XML against a schema, and in every case it requires RUC, user and
 * password. The four service methods call the service with those credentials, keep the inner XML
 * of the reply's root element, and pass it through XsltTransformation.TransformarXML as a
 * Responses transformation. Because the fields are per thread, a service method only sees values
 * that InicializarParametros set on the same thread.
 */
using System;
using System.Net;
using System.Security.AccessControl;
using System.Xml;
using TellaVo.Clases;

namespace TellaVo
{
    /// <summary>
    /// Clase encargada de la gestion de los XML de los diferentes facturadores
    /// </summary>
    public class ProcesarPeticiones_SinergiassEcuador
    {
        /// <summary>
        /// Nombre del proceso de CARGAR_DOCUMENTO presentado a continuación
        /// </summary>
        const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";

        /// <summary>
        /// Nombre del proceso de ESTADO_DOCUMENTO presentado a continuación
        /// </summary>
        const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";

        /// <summary>
        /// Each thread keeps its own copy, so concurrent requests on different threads do not
        /// overwrite each other's credentials. A thread reused for another request still holds the
        /// previous values until the next InicializarParametros call.
        /// </summary>
        [ThreadStatic]
        static string Ruc;
        [ThreadStatic]
        static string Usuario;
        [ThreadStatic]
        static string Password;
        [ThreadStatic]
        static string DocummentType;
        [ThreadStatic]
        static string DocummentTypeCode;
        [ThreadStatic]
        static string AccessCode;
        [ThreadStatic]
        static string Email;
        [ThreadStatic]
        static string EnvironmentURL;

        /// <summary>
        /// Procesar las peticiones del cliente
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns>La respuesta transformada del facturador</returns>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            // ServicePointManager.Expect100Continue is process-wide, so this setting also applies
            // to other HTTP calls made through ServicePointManager. Requests are then sent without
            // waiting for a 100-Continue reply.
            ServicePointManager.Expect100Continue = false;

            SoapResponse _Return = new SoapResponse();

            // This runs before the process name is checked, so for an unknown process the XML is
            // still validated and credentials are checked before the error below.
            InicializarParametros(_Request);

            // The upper-cased name is compared with the constant values, so "enviar_documento"
            // matches the send branch. The send constant holds "ENVIAR_DOCUMENTO".
            switch (_Request.Proceso.ToUpper())
            {
                case (CARGAR_DOCUMENTO):
                    // Only PRODUCCION, in any casing, reaches the production proxy. Every other
                    // value, including the default PRUEBAS or a misspelling, uses the test proxy.
                    _Return = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? CargarDocumento(_Request) : CargarDocumento_TEST(_Request);
                    break;

                case (ESTADO_DOCUMENTO):
                    _Return = EnvironmentURL.ToUpper().Equals("PRODUCCION") ? EstadoDocumento(_Request) : EstadoDocumento_TEST(_Request);
                    break;

                default:
                    throw new Exception("Debe digitar un proceso valido: [ENVIAR_DOCUMENTO] [ESTADO_DOCUMENTO]");
            }

            return _Return;
        }

        private static void InicializarParametros(SoapRequest _Request)
        {


            ClsXMLFile objCls_Xml = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            Ruc = objCls_Xml.GetValueNodo("parametros_adicionales/ruc", "");
            Usuario = objCls_Xml.GetValueNodo("parametros_adicionales/usuario", "");
            Password = objCls_Xml.GetValueNodo("parametros_adicionales/password", "");
            DocummentType = objCls_Xml.GetValueNodo("parametros_adicionales/documment_type", "");
            DocummentTypeCode = objCls_Xml.GetValueNodo("parametros_adicionales/documment_type_code", "");
            Email = objCls_Xml.GetValueNodo("parametros_adicionales/email", "");
            AccessCode = objCls_Xml.GetValueNodo("parametros_adicionales/access_code", "");
            // PRUEBAS is passed as the default for a missing environment_url node.
            EnvironmentURL = objCls_Xml.GetValueNodo("parametros_adicionales/environment_url", "PRUEBAS");
            // Status queries skip schema validation and keep the given documment_type_code. Every
            // other process validates Xml_peticion first.
            if (!_Request.Proceso.ToUpper().Equals(ESTADO_DOCUMENTO))
            {
                #region Validando el xml antes de enviarlo al facturador

                string DocumentType = string.Empty;
                // Maps documment_type case-insensitively to a schema name; for example,
                // "notacredito" becomes "NotaCredito".
                switch (DocummentType.ToUpper())
                {
                    case "FACTURAS":
                        DocumentType = "Factura";
                        break;
                    case "NOTACREDITO":
                        DocumentType = "NotaCredito";
                        break;
                    case "NOTADEBITO":
                        DocumentType = "NotaDebito";
                        break;
                    case "RETENCION":
                        DocumentType = "Retencion";
                        break;
                    case "REMISION":
                        DocumentType = "Remision";
                        break;
                    default:
                        // An unknown type is validated with an empty schema name and clears
                        // DocummentTypeCode, which only the status calls read.
                        DocumentType = string.Empty;
                        DocummentTypeCode = string.Empty;
                        break;
                }
                // A non-empty result from ValidarXML is thrown as the exception message; an empty
                // or null result lets processing continue.
                string respValidacionXML = XsdValidation.ValidarXML(_Request.Xml_peticion, _Request.Facturador, DocumentType);
                if (!string.IsNullOrEmpty(respValidacionXML))
                    throw new Exception(respValidacionXML);

                #endregion
            }



            // This check comes last, so on send requests a schema error is reported before missing
            // credentials.
            if (string.IsNullOrEmpty(Ruc) || string.IsNullOrEmpty(Usuario) || string.IsNullOrEmpty(Password))
                throw new ArgumentException("Los parámetros Ruc, Usuario y Password no pueden ser vacíos o nulos.");
        }

        /// <summary>
        /// Procesa la peticion de cargar documento sin procesamiento previo
        /// </summary> 
        /// <param name="_Request"></param>
        /// <returns></returns>
        private static SoapResponse CargarDocumento(SoapRequest _Request)
        {
            try
            {
                // The credentials are rebuilt from the thread's fields on every call.
                ServiceSinergiaSS_Produccion.CredencialesUsuario credenciales = new ServiceSinergiaSS_Produccion.CredencialesUsuario();
                credenciales.rucCliente = Ruc;
                credenciales.nombreUsuario = Usuario;
                credenciales.clave = Password;

                ServiceSinergiaSS_Produccion.ServicioFFClient Sinergia = new ServiceSinergiaSS_Produccion.ServicioFFClient();

                // Sends the untransformed Xml_peticion together with the email from the
                // parameters.
                string result = Sinergia.recepcionComprobante(credenciales, _Request.Xml_peticion, Email);
                XmlDocument xmlResult = new XmlDocument();
                xmlResult.LoadXml(result);
                // The reply must be XML with a root element named root. Otherwise SelectSingleNode
                // returns null, InnerXml throws NullReferenceException, and the catch rethrows its
                // message.
                result = xmlResult.SelectSingleNode("root").InnerXml;

                SoapResponse _Return = new SoapResponse();

                //Transforma xmlResult
                string ResultTransformation = XsltTransformation.TransformarXML(result, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                // When no Responses stylesheet exists for this facturador and process,
                // TransformarXML wraps the text in a respuesta element instead of transforming it.
                _Return.Xml = ResultTransformation;

                return _Return;
            }
            catch (Exception Ex)
            {
                // Only the message is kept; the original exception type, inner exception and stack
                // trace are lost.
                throw new Exception(Ex.Message);
            }
        }

        /// <summary>
        /// Procesa la peticion de estado del documento
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        private static SoapResponse EstadoDocumento(SoapRequest _Request)
        {
            try
            {
                ServiceSinergiaSS_Produccion.CredencialesUsuario credenciales = new ServiceSinergiaSS_Produccion.CredencialesUsuario();
                credenciales.rucCliente = Ruc;
                credenciales.nombreUsuario = Usuario;
                credenciales.clave = Password;

                ServiceSinergiaSS_Produccion.ServicioFFClient Sinergia = new ServiceSinergiaSS_Produccion.ServicioFFClient();

                // Queries by the document type code and access code from the parameters, which
                // InicializarParametros must have set on this thread.
                string result = Sinergia.consultarComprobante(credenciales, DocummentTypeCode, AccessCode);
                XmlDocument xmlResult = new XmlDocument();
                xmlResult.LoadXml(result);
                // The same rule as the send path applies: the reply needs a root element named
                // root.
                result = xmlResult.SelectSingleNode("root").InnerXml;
                SoapResponse _Return = new SoapResponse();

                //Transforma xmlResult
                string ResultTransformation = XsltTransformation.TransformarXML(result, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                _Return.Xml = ResultTransformation;

                return _Return;
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.Message);
            }
        }

        /// <summary>
        /// Procesa la peticion de emitir documento en ambiente de Pruebas
        /// </summary> 
        /// <param name="_Request"></param>
        /// <returns></returns>
        public static SoapResponse CargarDocumento_TEST(SoapRequest _Request)
        {
            try
            {
                // Follows the same steps as CargarDocumento through the test proxy types. Because
                // it is public, it depends on fields set by an earlier InicializarParametros call
                // on the same thread.
                ServiceSinergiaSS.CredencialesUsuario credenciales = new ServiceSinergiaSS.CredencialesUsuario();
                credenciales.rucCliente = Ruc;
                credenciales.nombreUsuario = Usuario;
                credenciales.clave = Password;

                ServiceSinergiaSS.ServicioFFClient Sinergia = new ServiceSinergiaSS.ServicioFFClient();

                string result = Sinergia.recepcionComprobante(credenciales, _Request.Xml_peticion, Email);
                XmlDocument xmlResult = new XmlDocument();
                xmlResult.LoadXml(result);
                result = xmlResult.SelectSingleNode("root").InnerXml;

                #region Transforma xmlResult
                SoapResponse _Return = new SoapResponse();
                string ResultTransformation = XsltTransformation.TransformarXML(result, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                _Return.Xml = ResultTransformation;
                #endregion

                return _Return;
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.Message);
            }
        }

        /// <summary>
        /// Procesa la peticion de estado del documento en ambiente de Pruebas
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        public static SoapResponse EstadoDocumento_TEST(SoapRequest _Request)
        {
            try
            {
                // This is the test counterpart of EstadoDocumento. The test and production proxies
                // have separate credential types, so the values are copied into the test type.
                ServiceSinergiaSS.CredencialesUsuario credenciales = new ServiceSinergiaSS.CredencialesUsuario();
                credenciales.rucCliente = Ruc;
                credenciales.nombreUsuario = Usuario;
                credenciales.clave = Password;

                ServiceSinergiaSS.ServicioFFClient Sinergia = new ServiceSinergiaSS.ServicioFFClient();

                string result = Sinergia.consultarComprobante(credenciales, DocummentTypeCode, AccessCode);
                XmlDocument xmlResult = new XmlDocument();
                xmlResult.LoadXml(result);
                result = xmlResult.SelectSingleNode("root").InnerXml;

                #region Transforma xmlResult
                SoapResponse _Return = new SoapResponse();
                string ResultTransformation = XsltTransformation.TransformarXML(result, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                _Return.Xml = ResultTransformation;
                #endregion

                return _Return;
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.Message);
            }
        }
    }
}
