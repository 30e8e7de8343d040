using System;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.ServiceModel;
using TellaVo;
using TellaVo.Wsaa;

/// <summary>
/// Archivo: LoginTicket.cs
/// Basado en código de ejemplo de AFIP.
/// Descripción: Contiene la clase LoginTicket, responsable de gestionar la creacion y el acceso al LoginTicketRequest, y el acceso al LoginTicketResponse.
/// </summary>
class LoginTicket
{
    #region DECLARACION ATRIBUTOS

    private bool _verboseMode = true;
    public uint UniqueId;		// Entero de 32 bits sin signo que identifica el requerimiento
    public DateTime GenerationTime;	// Momento en que fue generado el requerimiento
    public DateTime ExpirationTime;	// Momento en el que exoira la solicitud
    public string Service;		// Identificacion del WSN para el cual se solicita el TA
    public string Sign;		// Firma de seguridad recibida en la respuesta
    public string Token;		// Token de seguridad recibido en la respuesta

    public string RutaDelCertificadoFirmante;

    // Consecutivo del loginticket
    private static uint _globalUniqueID = 0; // OJO! NO ANDA CON THREADS!!!
    public XmlDocument XmlLoginTicketRequest = null;
    public XmlDocument XmlLoginTicketResponse = null;
    public string XmlStrLoginTicketRequestTemplate = "<loginTicketRequest><header><uniqueId></uniqueId><generationTime></generationTime><expirationTime></expirationTime></header><service></service></loginTicketRequest>";

    #endregion // DECLARACION ATRIBUTOS

    #region METODOS

    /// <summary>
    /// Runs four steps in order: build the request, sign it, send it, parse the reply. Each step
    /// logs and rethrows its own failure with a step-specific prefix, so the message tells which
    /// step failed.
    /// </summary>
    public string ObtenerLoginTicketResponse(string argServicio, string argUrlWsaa, string argRutaCertX509Firmante, bool argVerbose)
    {
        RutaDelCertificadoFirmante = argRutaCertX509Firmante;

        _verboseMode = argVerbose;
        CertificadosX509Lib.VerboseMode = argVerbose;

        // PASO 1: Genero el Login Ticket Request
        /*				<loginTicketRequest>
                                        <header>
                                                <uniqueId></uniqueId> 
                                                <generationTime></generationTime> 
                                                <expirationTime></expirationTime> 
                                        </header> 
                                        <service></service> 
                        </loginTicketRequest> */

        string cmsFirmadoBase64 = "";
        string loginTicketResponse;

        try
        {
            // Create XML Document
            XmlLoginTicketRequest = new System.Xml.XmlDocument();

            // Load Login Ticket Template
            XmlLoginTicketRequest.LoadXml(XmlStrLoginTicketRequestTemplate);

            // Access the outer objects
            XmlNode uniqueIdNode = XmlLoginTicketRequest.SelectSingleNode("//uniqueId");
            XmlNode generationTimeNode = XmlLoginTicketRequest.SelectSingleNode("//generationTime");
            XmlNode expirationTime = XmlLoginTicketRequest.SelectSingleNode("//expirationTime");
            XmlNode serviceNode = XmlLoginTicketRequest.SelectSingleNode("//service");

            // Update the unique ID and generation time
            generationTimeNode.InnerText = (DateTime.Now.AddMinutes(-10)).ToString("s");
            // The window runs from 10 minutes before to 10 minutes after the local clock. For
            // example, at 12:00 it spans 11:50 to 12:10, so the current time stays inside it even
            // when clocks differ by less than 10 minutes. Format "s" writes local time with no
            // offset.
            expirationTime.InnerText = (DateTime.Now.AddMinutes(+10)).ToString("s");
            // The counter starts at 0 in each process and advances only after the request is fully
            // built. Past uint.MaxValue it wraps to 0.
            uniqueIdNode.InnerText = Convert.ToString(_globalUniqueID);

            serviceNode.InnerText = argServicio;
            Service = argServicio;

            // Update global UniqueID (OJO NO ANDA BIEN CON THREADS!!!)
            _globalUniqueID++;
        }
        catch (Exception excepcionAlGenerarLoginTicketRequest)
        {
            Log.CreateLog(string.Format("Error: GENERANDO el LoginTicketRequest, GlobalUniqueID:{0}, argServicio:{1}, Información del error:{2}", _globalUniqueID, argServicio, excepcionAlGenerarLoginTicketRequest), false, "", true, "log");

            throw new Exception("***Error GENERANDO el LoginTicketRequest : " +
                                excepcionAlGenerarLoginTicketRequest.Message);
        }

        // PASO 2: Firmo el Login Ticket Request
        try
        {
            X509Certificate2 certFirmante = CertificadosX509Lib.ObtieneCertificadoDesdeArchivo(RutaDelCertificadoFirmante);

            // Convert the XmlLoginTicketRequest to bytes
            Encoding EncodedMsg = Encoding.UTF8;
            // The signature covers these exact UTF-8 bytes of OuterXml, so the request document
            // must not change after this point.
            byte[] msgBytes = EncodedMsg.GetBytes(XmlLoginTicketRequest.OuterXml);

            // Sign the bytes
            byte[] encodedSignedCms = CertificadosX509Lib.FirmaBytesMensaje(msgBytes, certFirmante);
            // The service receives the signed CMS as Base64 text.
            cmsFirmadoBase64 = Convert.ToBase64String(encodedSignedCms);
        }
        catch (Exception excepcionAlFirmar)
        {
            Log.CreateLog(string.Format("Error: FIRMANDO el LoginTicketRequest, longitud cmsFirmadoBase64:{0}, Información del error:{1}", cmsFirmadoBase64 == null ? 0 : cmsFirmadoBase64.Length, excepcionAlFirmar), false, "", true, "log");

            throw new Exception("***Error FIRMANDO el LoginTicketRequest : " +
                                excepcionAlFirmar.Message);
        }

        // PASO 3: Invoco al WSAA para obtener el Login Ticket Response
        try
        {
            LoginCMSClient proxyService = new LoginCMSClient();
            // This replaces the endpoint from client configuration with the URL chosen for the
            // service and environment.
            proxyService.Endpoint.Address = new EndpointAddress(argUrlWsaa);
            loginTicketResponse = proxyService.loginCms(cmsFirmadoBase64);
        }
        catch (Exception excepcionAlInvocarWSAA)
        {
            Log.CreateLog(string.Format("Error: INVOCANDO al servicio WSAA, URL:{0}, longitud cmsFirmadoBase64:{1}, Información del error:{2}", argUrlWsaa, cmsFirmadoBase64 == null ? 0 : cmsFirmadoBase64.Length, excepcionAlInvocarWSAA), false, "", true, "log");

            throw new Exception("***Error INVOCANDO al servicio WSAA: " +
                                excepcionAlInvocarWSAA.Message);
        }

        // PASO 4: Analizo el Login Ticket Response recibido del WSAA
        try
        {
            // Create XML Document
            XmlLoginTicketResponse = new System.Xml.XmlDocument();

            // Load XML Login Ticket Response
            XmlLoginTicketResponse.LoadXml(loginTicketResponse);

            // A missing element makes SelectSingleNode return null, and the resulting exception is
            // reported as an analysis error. DateTime.Parse turns timestamps that carry an offset
            // into local time.
            this.UniqueId = UInt32.Parse(XmlLoginTicketResponse.SelectSingleNode("//uniqueId").InnerText);
            this.GenerationTime = DateTime.Parse(XmlLoginTicketResponse.SelectSingleNode("//generationTime").InnerText);
            this.ExpirationTime = DateTime.Parse(XmlLoginTicketResponse.SelectSingleNode("//expirationTime").InnerText);
            this.Sign = XmlLoginTicketResponse.SelectSingleNode("//sign").InnerText;
            this.Token = XmlLoginTicketResponse.SelectSingleNode("//token").InnerText;
        }
        catch (Exception excepcionAlAnalizarLoginTicketResponse)
        {
            Log.CreateLog(string.Format("Error: INVOCANDO al servicio WSAA, longitud loginTicketResponse:{0}, Información del error:{1}", loginTicketResponse == null ? 0 : loginTicketResponse.Length, excepcionAlAnalizarLoginTicketResponse.Message), false, "", true, "log");

            throw new Exception("***Error ANALIZANDO el LoginTicketResponse : " +
                                excepcionAlAnalizarLoginTicketResponse.Message);
        }

        return loginTicketResponse;
    }

    public static DateTime GetNetworkTime()
    {
        // An NTP packet is 48 bytes. The first byte marks it as a client request, and the same
        // buffer then receives the reply.
        byte[] ntpRequestMessage = new byte[48];
        ntpRequestMessage[0] = 0x1B;

        IPAddress[] addressList = Dns.GetHostEntry("time.afip.gov.ar").AddressList; //Servidor Homologación - "time.afip.gov.ar  - Producción

        // The first resolved address must be IPv4, because the socket is created for InterNetwork.
        // Port 123 is NTP.
        IPEndPoint serverEndPoint = new IPEndPoint(addressList[0], 123);

        Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        s.Connect(serverEndPoint);
        // Receive throws a SocketException if no reply arrives within 3000 ms.
        s.ReceiveTimeout = 3000;
        s.Send(ntpRequestMessage);
        s.Receive(ntpRequestMessage);
        s.Close();

        // Bytes 40 to 47 hold the transmit timestamp: whole seconds since 1900, then a 32-bit
        // fraction, both big-endian.
        ulong intPart = (ulong)BitConverter.ToUInt32(ntpRequestMessage, 40);
        ulong fracPart = (ulong)BitConverter.ToUInt32(ntpRequestMessage, 44);

        intPart = SwapEndianness(intPart);
        fracPart = SwapEndianness(fracPart);

        // The fraction is scaled to milliseconds; for example, 0x80000000 gives 500.
        var milliseconds = (intPart * 1000) + ((fracPart * 1000) / 0x100000000L);

        //**UTC** time
        var networkUtcDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);

        // The UTC result is converted to the machine's local time zone.
        var horaAfipArg = networkUtcDateTime.ToLocalTime();

        return horaAfipArg;
    }

    /// <summary>
    /// Reverses the four low bytes, so 0x12345678 becomes 0x78563412. Any higher bits are dropped.
    /// </summary>
    static uint SwapEndianness(ulong x)
    {
        return (uint)(((x & 0x000000ff) << 24) +
                       ((x & 0x0000ff00) << 8) +
                       ((x & 0x00ff0000) >> 8) +
                       ((x & 0xff000000) >> 24));
    }
    #endregion
}
