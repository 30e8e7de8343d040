/*
 * Exposes a SOAP service that takes an electronic-invoicing request, checks module licensing and
 * client state, and hands the request to the processor chosen by its facturador name.
 * ExecFacturacionElectronica reads settings from the additional-parameters XML and decodes a
 * stored password into it. It can ask the reporting service whether the client is blocked, then
 * resolves the effective facturador, checks that facturador's module state, dispatches the request
 * and reports the result. Module states come from VerificarSeguridad, which asks
 * GetSeguridadActiva about each module and writes the answer back into the dictionary entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using TellaVo.Clases;
using System.Xml;
using log4net;
using WelveLor;
using TellaVo._Code.General;
using TellaVo._Code.Costa_Rica;
using TellaVo._Code.Estandar_UBL;
using TellaVo._Code.Informe;

namespace TellaVo
{
    /// <summary>
    /// SOAP entry points for invoicing. SeguimientoLog is an instance field, so a call's stage
    /// tracking lives on the service instance that handles it.
    /// </summary>
    [WebService(Namespace = "http://facturacion.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ServiceWSFacture : System.Web.Services.WebService
    {
        #region Constantes

        /// <summary>
        /// Application name passed to ZImpKey.ProcessLight for every module check.
        /// </summary>
        public const string APLICACION = "ZEUSWEBSERVICES";
        /// <summary>
        /// Module whose activation gates two steps: the blocked-client query before dispatch and
        /// the report after it.
        /// </summary>
        public const string BT_GENERAR_INFORME = "MODULO46";
        /// <summary>
        /// Paths into the additional-parameters XML, read through ClsXMLFile.GetValueNodo. The
        /// environment value falls back to NODO_ENVIRONMENT_DEFAULT and is compared with it after
        /// upper-casing, so a request that omits it skips both reporting steps.
        /// </summary>
        private const string NODO_ENVIRONMENT_URL = "parametros_adicionales/environment_url";
        private const string NODO_ENVIRONMENT_DEFAULT = "PRUEBAS";
        private const string NODO_PARAMETROSADICIONALES_PASSWORD = "parametros_adicionales/password";
        private const string NODO_PARAMETROSADICIONALES_FE= "parametros_adicionales/facturador_electronico";
        private const string NODO_PARAMETROSADICIONALES_VERSION= "parametros_adicionales/versionXml";
        /// <summary>
        /// Process name sent to InformeFacturacion.Informe for the blocked-client query, in place
        /// of the request's own process.
        /// </summary>
        private const string VERIFICARESTADOCLIENTE = "VERIFICARESTADOCLIENTE";

        #endregion
        
        #region Propiedades
        /// <summary>
        /// Name of the step in progress. It is updated before each stage and appended to error
        /// messages, so a failure shows where it happened.
        /// </summary>
        private String SeguimientoLog = "";
        #endregion

        #region WebMethods

        /// <summary>
        /// Both version methods only forward to FacturadoresListado.
        /// </summary>
        [WebMethod]
        public string Version()
        {
            try
            {
                return FacturadoresListado.Version();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        [WebMethod]
        public string VersionCompleta()
        {
            try
            {
                return FacturadoresListado.VersionFecha();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        [WebMethod]
        public DataTable Consulta_Catalogo(string query)
        {
            DataTable dt = new DataTable();
            Conexion conn = new Conexion();
            // Returns whatever table Conexion.ExecuteQuery produces for the caller's query text.
            // There is no handling here, so failures surface to the caller as SOAP faults.
            dt = conn.ExecuteQuery(query);
            return dt;
        }
        
        [WebMethod]
        public SoapResponse ExecFacturacionElectronica(SoapRequest _Request)
        {
            SoapResponse outResponse = new SoapResponse();
            string errorMessage;
            int Resultado;
            bool blSeguridad = false;

            // Requests whose process contains this marker skip parsing, password handling and
            // every state check, and go straight to Herramientas.Proceso. Because this runs before
            // the try, their exceptions are not turned into error XML.
            if (_Request.Proceso.Contains("WSHerramientas"))
            {
                return _Code.General.Herramientas.Proceso(_Request);
            }

            try
            {
                
                // The parameters XML is parsed once here; all later reads and edits go through
                // this object.
                ClsXMLFile xmlFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);
                SeguimientoLog = "(Inicio ExecFacturacionElectronica)";
                ProtocolosSeguridad.SecurityProtocol();
                // Se limpia la petición antes de ser usaada
                _Request.Xml_peticion= Helper.RemoveControlCharacters(_Request.Xml_peticion);
                
                string Environment = xmlFile.GetValueNodo(NODO_ENVIRONMENT_URL, NODO_ENVIRONMENT_DEFAULT);
                string FacturadorSeleccionado = string.Empty;
                Dictionary<string, clsFacturador> dicFacturador;

                string passwordFacturador;
                
                try
                {
                    SeguimientoLog = "(Lectura Parametros Generales)";
                    Log.CreateLog(SeguimientoLog);
                    
                    SeguimientoLog = "lectura password";
                    Log.CreateLog(SeguimientoLog);
                    // Only a non-blank password is decoded. The decoded value is written back into
                    // the document, and the request's parameter XML is replaced with the
                    // re-serialized document, so downstream processors receive it. A blank
                    // password leaves the request unchanged.
                    passwordFacturador = xmlFile.GetValueNodo(NODO_PARAMETROSADICIONALES_PASSWORD, "");

                    if (!passwordFacturador.Trim().Equals(string.Empty))
                    {
                        xmlFile.editValueNodo(NODO_PARAMETROSADICIONALES_PASSWORD, IniCryptClass.Decode(passwordFacturador));
                        _Request.Xml_parametros_adicionales = xmlFile.XmlFile.InnerXml;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while reading or decoding the password is reported with this
                    // message, and the outer catch then turns it into error XML.
                    throw new System.ArgumentException("Error al verificar password: Compruebe que esté correcto. " + ex.Message);
                }

                try
                {                
                    //Seguridad
                    SeguimientoLog = "Seguridad Activa";
                    Log.CreateLog(SeguimientoLog);

                    // In a non-default environment with the reporting module active, the reporting
                    // service is asked about the client's state. Informe's result replaces the
                    // earlier true, so a true answer means the client is blocked.
                    if (!Environment.ToUpper().Equals(NODO_ENVIRONMENT_DEFAULT))
                    {
                        if (GetSeguridadActiva(BT_GENERAR_INFORME, out errorMessage, out Resultado))
                        {
                            blSeguridad = true;

                            string _Facturador = _Request.Facturador.ToUpper();
                            blSeguridad = TellaVo._Code.Informe.InformeFacturacion.Informe(_Request.Xml_peticion, VERIFICARESTADOCLIENTE, _Facturador, string.Empty, _Request.Xml_parametros_adicionales);


                        }
                    }                    
                }
                catch (Exception ex)
                {
                    throw new System.ArgumentException(ex.Message + SeguimientoLog);
                }

                // A blocked client stops here, before any facturador is resolved or called.
                if (blSeguridad)
                {
                    throw new System.ArgumentException("Su sistema ha fue bloqueado para emitir Facturas, por favor comuníquese con Proveedor Demo Ltda.");
                }

                // A facturador of "SRI ECUADOR" in any case is renamed "SRI". This applies both to
                // the state lookup and to the dispatch switch below.
                _Request.Facturador = _Request.Facturador.ToUpper().Equals("SRI ECUADOR")? "SRI": _Request.Facturador;
                FacturadorSeleccionado = _Request.Facturador.ToUpper();
               

                // For the universal type, the real facturador is read from the parameters XML. A
                // value that contains the Colombian name tested here, plus anything else, is cut
                // down to that name and written back to the document. Only FacturadorSeleccionado
                // changes: _Request.Facturador keeps the universal name, so dispatch still goes to
                // the universal processor.
                if (FacturadorSeleccionado.Equals("FACTURADOR UNIVERSAL"))
                {
                    try
                    {
                        FacturadorSeleccionado = xmlFile.GetValueNodo(NODO_PARAMETROSADICIONALES_FE, "").ToUpper();
                        FacturadorSeleccionado = FacturadorSeleccionado.Contains("FACTURE COLOMBIA") ? "FACTURE COLOMBIA" : FacturadorSeleccionado;
                        xmlFile.editValueNodo(NODO_PARAMETROSADICIONALES_FE, FacturadorSeleccionado);
                    }
                    catch(Exception ex)
                    {
                        throw new System.ArgumentException("Por favor definir el facturador tipo universal en los parametros.");
                    }


                }
                
                // The UBL standard type likewise takes its real name from the same node, for the
                // state check only; dispatch still uses the request's name.
                if (FacturadorSeleccionado.Equals("ESTANDAR UBL"))
                {
                    try
                    {
                        FacturadorSeleccionado = xmlFile.GetValueNodo(NODO_PARAMETROSADICIONALES_FE, "").ToUpper();
                    }
                    catch (Exception ex)
                    {
                        throw new System.ArgumentException("Por favor definir el facturador tipo ESTANDAR UBL en los parametros (parametros_adicionales/facturador_electronico).");
                    }
                }


                SeguimientoLog = "activando seguridad";
                Log.CreateLog(SeguimientoLog);
                // The module dictionary is loaded, and each module's state is refreshed by
                // VerificarSeguridad, before Facturadores.Facturador is read for the checks below.
                FacturadoresListado.DiccionarioModulos();
                VerificarSeguridad();
                dicFacturador = Facturadores.Facturador;
                SeguimientoLog = "activada seguridad";
                Log.CreateLog(SeguimientoLog);
                string MachineName = System.Environment.MachineName;

                try
                {
                    string EstadoCliente = "";

                    // For this name it is enough that either of the two dictionary entries is
                    // active; the error reports the first entry's state. Both keys must match
                    // exactly, including the first one's trailing space.
                    if (FacturadorSeleccionado.Equals("UBLCOLOMBIA"))
                    {
                        if (!dicFacturador["UBLCOLOMBIA-Una Via "].Estado.ToUpper().Equals("ACTIVO") 
                            && !dicFacturador["UBLCOLOMBIA-Doble Via"].Estado.ToUpper().Equals("ACTIVO"))
                        {
                            EstadoCliente = dicFacturador["UBLCOLOMBIA-Una Via "].Estado;
                            throw new System.ArgumentException("El facturador UBLCOLOMBIA se encuentra en estado: " + EstadoCliente);
                        }
                    }
                    else if (FacturadorSeleccionado.ToUpper() == "FACTCOSTARICA".ToUpper())
                    {
                        SeguimientoLog = "Validando Seguridad Costa Rica";
                        if (_Request.FacturadorElectronicoPA.ToUpper().Equals("SAP"))
                        {
                            SeguimientoLog = "Validando Seguridad Costa Rica SAP";
                            if (!dicFacturador["SAP"].Estado.ToUpper().Equals("ACTIVO"))
                            {
                                SeguimientoLog = "Validando Seguridad Costa Rica SAP - Modulo NO ACTIVO";
                                EstadoCliente = dicFacturador["SAP"].Estado;
                                throw new System.ArgumentException("El facturador SAP se encuentra en estado: " + EstadoCliente);
                            }
                        }
                    }
                    else
                    {
                        // Names containing the literal tested here count as active without a
                        // lookup. Every other name must be a dictionary key whose Estado
                        // upper-cases to ACTIVO; VerificarSeguridad stores "Activo", which
                        // matches. A missing key throws KeyNotFoundException, which is rewrapped
                        // below.
                        if (_Request.Facturador.ToUpper().Contains("INNAPSIS"))
                        {
                            EstadoCliente = "ACTIVO";
                        }
                        else
                        {
                            EstadoCliente = dicFacturador[FacturadorSeleccionado].Estado;
                            if (!EstadoCliente.ToUpper().Equals("ACTIVO"))
                            {
                                throw new System.ArgumentException("El facturador " + FacturadorSeleccionado + " se encuentra en estado: " + EstadoCliente);
                            }
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    // Only the message survives the rewrap; the outer catch adds the stage name.
                    throw new System.ArgumentException(ex.Message);
                }

                //Se limpia la petición antes de ser usaada
                _Request.Xml_peticion = TellaVo.Utilities.Helper.RemoveControlCharacters(_Request.Xml_peticion);

                SeguimientoLog = "seleccion de facturador";
                Log.CreateLog(SeguimientoLog + " " + _Request.Facturador + " " + _Request.Proceso);

                // Example: if the request's facturador is the Colombian name in any case and the
                // version node is "3.0", the name becomes that name plus " 3.0", which selects the
                // matching case below. Any other version leaves the name unchanged.
                string sVersion = xmlFile.GetValueNodo(NODO_PARAMETROSADICIONALES_VERSION, string.Empty);

                if(sVersion == "3.0" && _Request.Facturador.ToUpper().Equals("FACTURE COLOMBIA")){

                    _Request.Facturador = _Request.Facturador + " " + sVersion;
                }


                // Dispatch switches on the request's facturador, upper-cased, not on
                // FacturadorSeleccionado. Each case's processor builds the whole response. An
                // unknown name throws, and the outer catch returns it as error XML.
                switch (_Request.Facturador.ToUpper())
                {

                    case "FACTCOSTARICA":
                        outResponse = FE_CostaRica_General.Procesar(_Request);
                        break;

                    case "ESTANDAR UBL":
                        outResponse = ProcesarPeticiones_EstandarUBL.Procesar(_Request);
                        break;

                    case "INNAPSIS":
                        outResponse = ProcesarPeticiones_Innapsis.Procesar(_Request);
                        break;

                    case "FACTURE COLOMBIA 3.0":
                        outResponse = ProcesarPeticiones_FactureColombia.Procesar(_Request);
                        break;

                    case "SRI":
                        outResponse = _Code.Ecuador.SRI.ProcesarPeticiones_SRI.Procesar(_Request);
                        break;

                    case "FACTURADOR UNIVERSAL":
                        outResponse = _Code.Universal.FacturadorUniversal.ProcesarPeticiones_FacturadorUniversal.Procesar(_Request);
                        break;

                    case "MYSATCOM_CR":
                        outResponse = ProcesarPeticiones_MyMelneNoCR.Procesar(_Request);
                        break;

                    case "SFMEXICO":
                        outResponse = ProcesarPeticiones_SFMexico.Procesar(_Request);
                        break;

                    case "GDEXPRESS":
                        outResponse = ProcesarPeticiones_GDExpress.Procesar(_Request);
                        break;

                    case "FENDADOR":
                        outResponse = ProcesarPeticiones_FendaDor.Procesar(_Request);
                        break;

                    case "ACITY_EFACT":
                        outResponse = ProcesarPeticiones_Atlantic_Peru.Procesar(_Request);
                        break;

                    case "AFIP":
                        outResponse = Procesar_AfipArgentina_General.Procesar(_Request);
                        break;

                    case "LANLEREL":
                        outResponse = ProcesarPeticiones_LanleRelPeru.Procesar(_Request);
                        break;

                    case "FACTURE COLOMBIA":
                        outResponse = ProcesarPeticiones_FactureColombia.Procesar(_Request);
                        break;

                    case "FREERISK":
                        outResponse = ProcesarPeticiones_FreeRiskEcuador.Procesar(_Request);
                        break;

                    case "FREERISK_2":
                        outResponse = ProcesarPeticiones_FreeRiskEcuador_2.Procesar(_Request);
                        break;

                    case "DATAEXPRESS":
                        outResponse = ProcesarPeticiones_DataExpressGuatemala.Procesar(_Request);
                        break;

                    case "DATAEXPRESS_ECUADOR":
                        outResponse = ProcesarPeticiones_DataExpressEcuador.Procesar(_Request);
                        break;

                    case "SINERGIASS":
                        outResponse = ProcesarPeticiones_SinergiassEcuador.Procesar(_Request);
                        break;

                    case "TELEFONICA":
                        outResponse = ProcesarPeticiones_Telefonica.Procesar(_Request);
                        break;

                    default:
                        throw new Exception("Debe digitar un facturador valido: [Facture Colombia] [FreeRisk] [FreeRisk_2] [DataExpress] [DataExpress_Ecuador] [Sinergiass] [Telefonica] [BRIDEVIK] [LANLEREL] [ACITY_EFACT] [MYSATCOM_CR] [SFMEXICO] [FACTURADOR UNIVERSAL]");
                }
                SeguimientoLog = "facturador seleccionado";
                Log.CreateLog(SeguimientoLog, false, String.Empty, true, "log");

                // After a successful dispatch, the same environment and module condition sends the
                // request, its real process and the response XML to the reporting service.
                if (!Environment.ToUpper().Equals(NODO_ENVIRONMENT_DEFAULT))
                {
                    if (GetSeguridadActiva(BT_GENERAR_INFORME, out errorMessage, out Resultado))
                    {                        
                        string _Facturador = _Request.Facturador.ToUpper();
                        bool Result = TellaVo._Code.Informe.InformeFacturacion.Informe(_Request.Xml_peticion, _Request.Proceso, _Facturador, outResponse.Xml, _Request.Xml_parametros_adicionales);
                    }
                }

                return outResponse;
            }
            catch (Exception ex)
            {
                // Any failure inside the try becomes a normal response whose Xml holds the message
                // and the last stage name inside CDATA. Callers therefore get an error document
                // rather than a SOAP fault.
                outResponse.Xml = "<respuesta><zenrilin><error><![CDATA[" + ex.Message + " " + SeguimientoLog + "]]>  - Zenrilin Servicio Web</error></zenrilin></respuesta>";
                return outResponse;
            }

        }

        #endregion

        #region Clases

        /// <summary>
        /// One row of the VerificarSeguridad result: a module key and its state text.
        /// </summary>
        [Serializable]
        public class ListadoViewFacturador
        {
            public string Facturador { get; set; }
            public string Estado { get; set; }
        }

        #endregion

        #region WebMethods Seguridad
        [WebMethod]
        public List<ListadoViewFacturador> VerificarSeguridad()
        {
            // Builds one row per module in the dictionary. The Estado written into each
            // clsFacturador is what ExecFacturacionElectronica checks later.
            Dictionary<string, clsFacturador> dicFacturador = FacturadoresListado.DiccionarioModulos();
            List<ListadoViewFacturador> lstDatos = new List<ListadoViewFacturador>();
            String errorMessage = "";
            int Resultado = 0;
            foreach (var item in dicFacturador)
            {
                ListadoViewFacturador itemListadoView = new ListadoViewFacturador();
                clsFacturador ItemFacturador = item.Value;
                try
                {
                    GetSeguridadActiva(ItemFacturador.Modulo, out errorMessage, out Resultado);
                    itemListadoView.Facturador = item.Key;
                    // Only Resultado 1 counts as active here; any other value stores the error
                    // message as the state, which then fails the ACTIVO check. For example,
                    // Resultado 2 with message "X" gives Estado "X".
                    itemListadoView.Estado = Resultado == 1 ? "Activo" : errorMessage;
                    ItemFacturador.Estado = itemListadoView.Estado;
                    lstDatos.Add(itemListadoView);
                }
                catch (Exception ex)
                {
                    // An exception records its message for that module and returns at once. Later
                    // modules get no row and keep whatever Estado they already had.
                    itemListadoView.Facturador = item.Key;
                    itemListadoView.Estado = ex.Message;
                    ItemFacturador.Estado = itemListadoView.Estado;
                    lstDatos.Add(itemListadoView);
                    return lstDatos;
                }
            }
            return lstDatos;
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Returns false only when ProcessLight reports Resultado 0. Any other value, such as 1 or
        /// 2, counts as active here, whereas VerificarSeguridad requires exactly 1. Exceptions are
        /// rethrown as ArgumentException with the same message.
        /// </summary>
        private bool GetSeguridadActiva(String Modulo, out string errorMessage, out int Resultado)
        {
            try
            {
                ZImpKey.ProcessLight(APLICACION, Modulo, out errorMessage, out Resultado);
                if (Resultado == 0)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new System.ArgumentException(ex.Message);
            }
        }

        #endregion
    }
}
