/*
 * Builds and sends an HTML mail over SMTP, with every server setting read from AppSettings. Send
 * adds the recipients, picks a body (a template filled from the signed document XML by body when
 * facturador is "SRI", otherwise a fixed HTML file), embeds a logo image, decodes base64
 * attachments and sends. body parses the XML and substitutes placeholders according to the
 * document type. Any failure inside Send reaches the caller as an ArgumentException that names the
 * sender account.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Mail;
using System.Xml;

namespace TellaVo.Clases
{
    /// <summary>
    /// Clase destinada a hacer un servicio de correo.
    /// Recibe todos los parametros de configuración desde AppSettings.
    /// Se recomienda mantener todos las constantes en el archivo de configuración
    /// para mayor modularidad y para que puedan cambiar sin tocar el programa.
    /// </summary>
    public class EmailService
    {
        /// <summary>
        /// These are AppSettings keys, not values; the values come from configuration.
        /// </summary>
        private const string SMTPCLIENT = "email_SmtpClient";
        private const string EMAIL = "email_User";
        private const string PASSWORD = "email_Password";
        private const string PORT = "email_Port";
        private const string ENABLESSL = "email_EnableSsl";
        private const string CORREO_COPIA = "email_CC";

        /// <summary>
        /// Cuenta de correo electrónico que se creo con anterioridad en hotmail, gmail o pagada
        /// </summary>
        public static string email { get; set; }

        /// <summary>
        /// Contraseña de la cuenta de correo
        /// </summary>
        public static string password { get; set; }

        /// <summary>
        /// Both paths are built once, when the class is first used, from RelativeSearchPath plus a
        /// Resources subfolder; the logo path is embedded in both body branches.
        /// </summary>
        private static string RutaEmailHtml = AppDomain.CurrentDomain.RelativeSearchPath + "\\Resources\\EmailSRI.txt";
        private static string RutaLogoZenrilin = AppDomain.CurrentDomain.RelativeSearchPath + "\\Resources\\Logo Zenrilin.PNG";

        /// <summary>
        /// Metodo estatico que ayuda enviar correos ademas de archivos adjuntos
        /// </summary>
        public static void Send(string strAsunto, string strTos, List<string> archivos, string nombre_archivo ,string facturador="default", string xmlFirmado="default", string tipoDocumento="default")
        {
            //La informacion de configuracion se recupera con el Librería ConfigurationManar
            //Esto permite que el servicio se aun más dinámico al no depender de una clase.
            string email = "";
            string body = "";
            // The email and password locals read here shadow the static properties of the same
            // names, and Send neither reads nor sets those properties.
            try
            {
                //cuenta de correo a utilizar - esta guardado en Web.config AppSettings

                email = ConfigurationManager.AppSettings[EMAIL];
                //password de la cuenta de correo a utilizar - esta guardado en Web.config AppSettings

                string password = ConfigurationManager.AppSettings[PASSWORD];
                // A missing email_CC key yields an empty string, which skips the CC step below;
                // the value is not split, so it must hold exactly one address.
                string emailCopia = ConfigurationManager.AppSettings[CORREO_COPIA] != null ? ConfigurationManager.AppSettings[CORREO_COPIA] : "";

                // primero se monta la estructura del mensaje

                MailMessage message = new MailMessage();


                // la siguiente instancia de Smtp es la información para entrar al SmtpClient por ello solo se necesita
                // el SmtpClient
                SmtpClient smtp = new SmtpClient(ConfigurationManager.AppSettings[SMTPCLIENT]);
                message.From = new MailAddress(email);

                // OBTENER LOS CORREOS PARA COLOCAR EN BCC
                string[] Tos = strTos.Trim().Split(';');
                foreach (string Destinatarios in Tos)
                {
                    message.Bcc.Add(new MailAddress(Destinatarios));
                }
                if (emailCopia != "")
                {
                    message.CC.Add(new MailAddress(emailCopia));
                }

                message.Subject = strAsunto;

                message.IsBodyHtml = true;

                // Only the exact value "SRI" fills the template from the signed XML; any other
                // facturador, including the "default" value, sends the fixed HTML file unchanged.
                if (facturador == "SRI")
                {
                    // Unlike the static paths above, this path is built on every call and passed
                    // to body together with xmlFirmado and tipoDocumento.
                    string RutaArchivoSRI = AppDomain.CurrentDomain.RelativeSearchPath + "\\Resources\\SRI.txt";
                    body = EmailService.body(RutaArchivoSRI, xmlFirmado, tipoDocumento);
                    // The HTML goes in as an alternate view rather than as message.Body, so the
                    // logo can travel with it as a linked resource.
                    AlternateView htmltextPart = AlternateView.CreateAlternateViewFromString(body, null, "text/html");
                    LinkedResource imagen = new LinkedResource(RutaLogoZenrilin, "image/jpeg");
                    // The HTML can show the logo by referring to it as cid:companylogo.
                    imagen.ContentId = "companylogo";

                    htmltextPart.LinkedResources.Add(imagen);
                    message.AlternateViews.Add(htmltextPart);
                }
                else
                {
                    body = FileIO.Leer_archivo(RutaEmailHtml);
                    AlternateView htmltextPart = AlternateView.CreateAlternateViewFromString(body, null, "text/html");
                    LinkedResource imagen = new LinkedResource(RutaLogoZenrilin, "image/jpeg");
                    imagen.ContentId = "companylogo";

                    htmltextPart.LinkedResources.Add(imagen);
                    message.AlternateViews.Add(htmltextPart);
                }

                // Each entry must have the form "base64|suffix", and the suffix is appended to
                // nombre_archivo to name the attachment. For example, suffix ".pdf" with
                // nombre_archivo "F001-5" gives "F001-5.pdf". An entry without '|' throws
                // IndexOutOfRangeException, and invalid base64 throws FormatException.
                foreach (string u in archivos)
                {
                    string[] archivoBase64 = u.Split('|');
                    byte[] ByteArrayAdjunto = Convert.FromBase64String(archivoBase64[0]);
                    message.Attachments.Add(new Attachment(new System.IO.MemoryStream(ByteArrayAdjunto), nombre_archivo + archivoBase64[1]));
                }


                // Convert.ToInt32 returns 0 for a missing key, and SmtpClient rejects 0 with
                // ArgumentOutOfRangeException; a non-numeric value throws FormatException.
                smtp.Port = Convert.ToInt32(ConfigurationManager.AppSettings[PORT]);
                // The same account serves as both the From address and the SMTP login.
                smtp.Credentials = new NetworkCredential(email, password);
                smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                // SSL is enabled only when the setting is exactly "1", so a value of "true" leaves
                // it off.
                smtp.EnableSsl = ConfigurationManager.AppSettings[ENABLESSL].Equals("1");


                //se hace el envio
                smtp.Send(message);
                // Disposing the message also disposes its attachments and the memory streams
                // behind them.
                message.Dispose();
                message = null;
            }
            catch (Exception ex)
            {
                // Every failure, whether from recipients, attachments, configuration or the send
                // itself, becomes an ArgumentException whose message starts with the sender
                // account and includes the full original exception text.
                throw new ArgumentException("Correo de Envio: '" + email + "', " + ex.ToString());
            }
        }


        /// <summary>
        /// Fills an HTML template with the issuer name, the counterpart name and the three number
        /// parts read from a signed document. tipoDocumento selects the root element and paths,
        /// e.g. FA reads under factura and CR under comprobanteRetencion.
        /// </summary>
        public static string body(string rutaSRIhtml, string xmlFirmado, string tipoDocumento)
        {

            string body = FileIO.Leer_archivo(rutaSRIhtml);

            XmlDocument xmlFinal = new XmlDocument();
            // LoadXml throws XmlException unless xmlFirmado is well-formed XML; Send calls this
            // method only in its SRI branch.
            xmlFinal.LoadXml(xmlFirmado);

            string RazonSocialEmisor = "";
            string RazonSocialAdquiriente = "";
            string estab = "";
            string pnEmi = "";
            string secuencial = "";
            // An unknown code matches no case, so every placeholder becomes an empty string. For a
            // known code, a missing element makes SelectSingleNode return null and InnerText
            // throw; the paths have no namespace prefix, so they match only elements in no
            // namespace.
            switch (tipoDocumento)
            {
                case "FA":
                    RazonSocialEmisor = xmlFinal.SelectSingleNode("factura/infoTributaria/razonSocial").InnerText;
                    RazonSocialAdquiriente = xmlFinal.SelectSingleNode("factura/infoFactura/razonSocialComprador").InnerText;
                    estab = xmlFinal.SelectSingleNode("factura/infoTributaria/estab").InnerText;
                    pnEmi = xmlFinal.SelectSingleNode("factura/infoTributaria/ptoEmi").InnerText;
                    secuencial = xmlFinal.SelectSingleNode("factura/infoTributaria/secuencial").InnerText;
                    break;
                case "LC":
                    RazonSocialEmisor = xmlFinal.SelectSingleNode("liquidacionCompra/infoTributaria/razonSocial").InnerText;
                    RazonSocialAdquiriente = xmlFinal.SelectSingleNode("liquidacionCompra/infoLiquidacionCompra/razonSocialProveedor").InnerText;
                    estab = xmlFinal.SelectSingleNode("liquidacionCompra/infoTributaria/estab").InnerText;
                    pnEmi = xmlFinal.SelectSingleNode("liquidacionCompra/infoTributaria/ptoEmi").InnerText;
                    secuencial = xmlFinal.SelectSingleNode("liquidacionCompra/infoTributaria/secuencial").InnerText;
                    break;
                case "NC":
                    RazonSocialEmisor = xmlFinal.SelectSingleNode("notaCredito/infoTributaria/razonSocial").InnerText;
                    RazonSocialAdquiriente = xmlFinal.SelectSingleNode("notaCredito/infoNotaCredito/razonSocialComprador").InnerText;
                    estab = xmlFinal.SelectSingleNode("notaCredito/infoTributaria/estab").InnerText;
                    pnEmi = xmlFinal.SelectSingleNode("notaCredito/infoTributaria/ptoEmi").InnerText;
                    secuencial = xmlFinal.SelectSingleNode("notaCredito/infoTributaria/secuencial").InnerText;
                    break;
                // For RM, CR and LC the {Cliente} value comes from razonSocialTransportista,
                // razonSocialSujetoRetenido and razonSocialProveedor, not from the
                // razonSocialComprador element that FA and NC use.
                case "RM":
                    RazonSocialEmisor = xmlFinal.SelectSingleNode("guiaRemision/infoTributaria/razonSocial").InnerText;
                    RazonSocialAdquiriente = xmlFinal.SelectSingleNode("guiaRemision/infoGuiaRemision/razonSocialTransportista").InnerText;
                    estab = xmlFinal.SelectSingleNode("guiaRemision/infoTributaria/estab").InnerText;
                    pnEmi = xmlFinal.SelectSingleNode("guiaRemision/infoTributaria/ptoEmi").InnerText;
                    secuencial = xmlFinal.SelectSingleNode("guiaRemision/infoTributaria/secuencial").InnerText;
                    break;
                case "CR":
                    RazonSocialEmisor = xmlFinal.SelectSingleNode("comprobanteRetencion/infoTributaria/razonSocial").InnerText;
                    RazonSocialAdquiriente = xmlFinal.SelectSingleNode("comprobanteRetencion/infoCompRetencion/razonSocialSujetoRetenido").InnerText;
                    estab = xmlFinal.SelectSingleNode("comprobanteRetencion/infoTributaria/estab").InnerText;
                    pnEmi = xmlFinal.SelectSingleNode("comprobanteRetencion/infoTributaria/ptoEmi").InnerText;
                    secuencial = xmlFinal.SelectSingleNode("comprobanteRetencion/infoTributaria/secuencial").InnerText;
                    break;
            }

            // Replace is ordinal and replaces every occurrence. For example, estab 001, ptoEmi 002
            // and secuencial 000000123 take the places of {Primero}, {Segundo} and {Tercero}; a
            // placeholder the template lacks is simply skipped.
            string newBody = body.Replace("{Empresa}", RazonSocialEmisor).Replace("{Cliente}", RazonSocialAdquiriente).Replace("{Primero}", estab).Replace("{Segundo}", pnEmi).Replace("{Tercero}", secuencial);
            return newBody;
        }
    }


}
