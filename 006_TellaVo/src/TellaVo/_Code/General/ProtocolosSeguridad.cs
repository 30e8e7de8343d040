/*
 * Sets process-wide ServicePointManager options from the activarProtocolos app setting; these
 * affect outgoing HTTP connections made afterwards.
 */
using System.Net;
using System.Configuration;

namespace TellaVo._Code.General
{
    public class ProtocolosSeguridad
    {
        /// <summary>
        /// A missing or empty setting turns Expect100Continue off and leaves SecurityProtocol as it
        /// was. Any other value turns it on. The exact, case-sensitive values All, tls12, tls11,
        /// tls and ssl3 replace SecurityProtocol, while anything else, such as "TLS12", keeps the
        /// current protocols. The changes apply only to connections opened after this call.
        /// </summary>
        public static void SecurityProtocol()
        {
            // Permitir que se pueda enviar  peticiones con cabeceras vacias, fecha: 22-07-2020
            //Possible Fix: ASP.NET Exposure to HTTP 100-Continue DoS parte 2
            //https://www.netsparker.com/blog/web-security/asp-dotnet-http-100-continue-dos/
            string keyActivarProtocolos = ConfigurationManager.AppSettings["activarProtocolos"] != null ? ConfigurationManager.AppSettings["activarProtocolos"] : string.Empty;

            if (string.IsNullOrEmpty(keyActivarProtocolos))
            {
                ServicePointManager.Expect100Continue = false;
            }
            else
            {
                ServicePointManager.Expect100Continue = true;

                if (keyActivarProtocolos.Equals("All"))
                {
                    //Permitir todos los protocolos seguridad
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                }
                else if (keyActivarProtocolos.Equals("tls12"))
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }
                else if (keyActivarProtocolos.Equals("tls11"))
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11;
                }
                else if (keyActivarProtocolos.Equals("tls"))
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                }
                else if (keyActivarProtocolos.Equals("ssl3"))
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3;
                }
            }
        }
    }
}
