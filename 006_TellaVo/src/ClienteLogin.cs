/*
 * Obtains an access ticket from the WSAA login service for one service and environment.
 * generartoken reads the service name from the parameter XML and uses it and the environment to
 * choose which appSettings keys hold the WSAA URL and the signing certificate path. It then passes
 * these to LoginTicket.ObtenerLoginTicketResponse and copies the parsed ticket fields into a new
 * AccesoCliente.
 */
using System;
using System.Configuration;
using System.Xml;

using TellaVo;
using TellaVo._Code.Afip_Argentina;

class ClienteLogin
{

    #region ATRIBUTOS

    // Constante
    private const bool DEFAULT_VERBOSE = true;

    #endregion

    #region SERVICIOS

    /// <summary>
    /// These names are matched against the upper-cased service name. Any other value, including the
    /// fallback "WSFE", goes to the default branch, which reads the same keys as WSFEV1.
    /// </summary>
    private const string WSFEV1 = "WSFEV1";
    private const string WSMTXCA = "WSMTXCA";
    private const string WSCT = "WSCT";
    private const string WSFECRED = "WSFECRED";

    #endregion

    public ClienteLogin()
    {
    }

    #region METODOS

    /// <summary>
    /// ambiente selects production keys only when it equals "PRODUCCION" ignoring case; any other
    /// value, null excepted, selects the test keys. Xml_parametros_adicionales must be well-formed
    /// XML whose root is parametros_adicionales. It is parsed before the try block, so a parse
    /// error reaches the caller without being logged.
    /// </summary>
    public static AccesoCliente generartoken(string ambiente, string Xml_parametros_adicionales)
    {
        string service = "";


        string URL_WSAAProduccion = "";
        string RutaCertificadoFirmante = "";

        string Clave = "";

        XmlDocument oXmlDocumento = new XmlDocument();
        oXmlDocumento.LoadXml(Xml_parametros_adicionales);


        // The node is looked up twice: once to test for null and once to read it. A missing node
        // yields "WSFE".
        string servicio = oXmlDocumento.SelectSingleNode("parametros_adicionales/servicio") != null ? oXmlDocumento.SelectSingleNode("parametros_adicionales/servicio").InnerText.Trim() : "WSFE";

        // The lower-cased name is the one sent to WSAA, while the upper-cased name only picks
        // config keys. For example, "WsMtxca" sends "wsmtxca" and reads the
        // Web_Services_Certificado_* and Ruta_Certificado_* keys.
        service = servicio.ToLower();

        switch (servicio.ToUpper())
        {
            case WSFEV1:
                Clave = ambiente.ToUpper().Equals("PRODUCCION") ? "Web_Services_Certificado_Produccion_SinDetalle" : "Web_Services_Certificado_Test_SinDetalle";
                URL_WSAAProduccion = ConfigurationManager.AppSettings[Clave];
                Clave = ambiente.ToUpper().Equals("PRODUCCION") ? "Ruta_Certificado_Produccion_SinDetalle" : "Ruta_Certificado_Test_SinDetalle";
                RutaCertificadoFirmante = ConfigurationManager.AppSettings[Clave];
                break;
            case WSMTXCA:
                Clave = ambiente.ToUpper().Equals("PRODUCCION") ? "Web_Services_Certificado_Produccion" : "Web_Services_Certificado_Test";
                URL_WSAAProduccion = ConfigurationManager.AppSettings[Clave];
                Clave = ambiente.ToUpper().Equals("PRODUCCION") ? "Ruta_Certificado_Produccion" : "Ruta_Certificado_Test";
                RutaCertificadoFirmante = ConfigurationManager.AppSettings[Clave];
                break;
            case WSCT:
                Clave = ambiente.ToUpper().Equals("PRODUCCION") ? "Web_Services_Certificado_Produccion_Turismo" : "Web_Services_Certificado_Test_Turismo";
                URL_WSAAProduccion = ConfigurationManager.AppSettings[Clave];
                Clave = ambiente.ToUpper().Equals("PRODUCCION") ? "Ruta_Certificado_Produccion_Turismo" : "Ruta_Certificado_Test_Turismo";
                RutaCertificadoFirmante = ConfigurationManager.AppSettings[Clave];
                break;
            case WSFECRED:
                Clave = ambiente.ToUpper().Equals("PRODUCCION") ? "Web_Services_Certificado_CRMiPymes_Produccion" : "Web_Services_Certificado_CRMiPymes_Test";
                URL_WSAAProduccion = ConfigurationManager.AppSettings[Clave];
                Clave = ambiente.ToUpper().Equals("PRODUCCION") ? "Ruta_Certificado_CRMiPymes_Produccion" : "Ruta_Certificado_CRMiPymes_Test";
                RutaCertificadoFirmante = ConfigurationManager.AppSettings[Clave];
                break;
            default://wsfe's
                Clave = ambiente.ToUpper().Equals("PRODUCCION") ? "Web_Services_Certificado_Produccion_SinDetalle" : "Web_Services_Certificado_Test_SinDetalle";
                URL_WSAAProduccion = ConfigurationManager.AppSettings[Clave];
                Clave = ambiente.ToUpper().Equals("PRODUCCION") ? "Ruta_Certificado_Produccion_SinDetalle" : "Ruta_Certificado_Test_SinDetalle";
                RutaCertificadoFirmante = ConfigurationManager.AppSettings[Clave];
                break;
        }


        string urlWsaa = URL_WSAAProduccion;
        string servicio1 = service;
        string rutaCertX509Firmante = RutaCertificadoFirmante;
        bool verbose = DEFAULT_VERBOSE;

        string trace = "Metodo: generartoken()";
        try
        {

            AccesoCliente oAccesoCliente = new AccesoCliente();
            LoginTicket oLoginTicket = new LoginTicket();

            // This call builds, signs and sends the request, then parses the response into
            // oLoginTicket's fields. Those fields are read on the following lines.
            string loginTicketResponse = oLoginTicket.ObtenerLoginTicketResponse(servicio1, urlWsaa, rutaCertX509Firmante, verbose);

            // UniqueId is an unsigned 32-bit value and is stored here as its decimal text.
            oAccesoCliente.UniqueId = oLoginTicket.UniqueId.ToString();
            oAccesoCliente.GenerationTime = oLoginTicket.GenerationTime;
            oAccesoCliente.ExpirationTime = oLoginTicket.ExpirationTime;
            oAccesoCliente.Token = oLoginTicket.Token;
            oAccesoCliente.Sign = oLoginTicket.Sign;

            return oAccesoCliente;

        }
        catch (Exception ex)
        {
            // Any failure from the ticket steps is logged with the trace text. It is then rethrown
            // as an ArgumentException, so the caller gets only the message plus a location suffix.
            Log.CreateLog("Error: " + ex.Message + ", Seguimiento: " + trace, false, "", true, "log");
            throw new ArgumentException(ex.Message + ", ClienteLogin/Metodo Generando Token");
        }

    }

    #endregion

}
