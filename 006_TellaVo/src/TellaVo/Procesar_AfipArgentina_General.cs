/*
 * Routes an AFIP request to the handler for the service named in parametros_adicionales/servicio.
 * Any exception is returned as an error XML in the response instead of being thrown.
 */
using TellaVo.Clases;

namespace TellaVo
{
    public class Procesar_AfipArgentina_General
    {
        // Constantes relacionadas con el xml de parametros adicionales

        // Tipo de servicios
        private const string WSFEV1 = "WSFEV1"; //Comprobantes sin detalles

        private const string WSMTXCA = "WSMTXCA"; //Comprobantes con detalles
        private const string WSCT = "WSCT"; //Servicio para los comprobantes de turismo
        private const string WSFECRED = "WSFECRED"; //Servicio para MiPymes
        /// <summary>
        /// Metodo principal
        /// </summary>
        /// <param name="_Request"></param>
        /// <returns></returns>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            SoapResponse response = new SoapResponse();

            ClsXMLFile oXmlFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);

            try
            {
                // Logging is switched off before dispatch, so the start line is not written unless
                // a handler turns logging back on, as the tourism handler does.
                Log.RutaLog = "";
                Log.bitLog = false;
                // The default "WSFE" matches no case below, so it is sent to the WSFEV1 handler.
                string servicio = oXmlFile.GetValueNodo("parametros_adicionales/servicio", "WSFE");

                Log.CreateLog("Iniciando Procesar General -  Tipo Servicio:" + servicio);

                // Service names are matched ignoring case.
                switch (servicio.ToUpper())
                {
                    case WSFEV1:
                        response = PorcesarPeticiones_AfipArgentina_SinDetalles.Procesar(_Request);
                        break;

                    case WSMTXCA:
                        response = PorcesarPeticiones_AfipArgentina_ConDetalles.Procesar(_Request);

                        break;

                    case WSCT:
                        response = PorcesarPeticiones_AfipArgentina_Turismo.Procesar(_Request);
                        break;

                    case WSFECRED:
                        response = _Code.Argentina.Afip_Argentina.PorcesarPeticiones_AfipArgentina_CRMiPymes.Procesar(_Request);
                        break;

                    // Unknown or misspelled service names are sent to the no-details handler
                    // instead of failing.
                    default:
                        response = PorcesarPeticiones_AfipArgentina_SinDetalles.Procesar(_Request);
                        break;
                }

                Log.CreateLog("Finalizando Procesar General -  Tipo Servicio:" + servicio);

                return response;
            }
            catch (System.Exception ex)
            {
                // The exception message is placed in a CDATA section inside
                // respuesta/zenrilin/error, so the caller gets a normal response carrying the
                // error.
                response.Xml = string.Format("<respuesta><zenrilin><error><![CDATA[{0}]]></error></zenrilin></respuesta>", ex.Message);

                Log.CreateLog("Error - Procesar General: " + response.Xml);

                return response;
            }
        }
    }
}
