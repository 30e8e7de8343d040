/*
 * Handles WSHerramientas.GeneraQR by reading text and size from the request XML, having Zeus_QR
 * write the QR image to a temporary file, and returning the image as Base64.
 */
using System;
using Zeus_QR;

namespace TellaVo._Code.General
{
    public class Herramientas
    {
        public static string TextoQR_Base64(string textoQR, int tamaño)
        {
            // A new GUID per call gives each request its own file in the application base
            // directory. The file is deleted once its bytes are read.
            string nombre_qr = AppDomain.CurrentDomain.BaseDirectory + Guid.NewGuid().ToString() + ".jpg";

            Zeus_QR.Zeus_QR objQR = new Zeus_QR.Zeus_QR();

            objQR.GenerarQR(textoQR, nombre_qr, tamaño);

            byte[] convertirImagenBytes = System.IO.File.ReadAllBytes(nombre_qr);

            System.IO.File.Delete(nombre_qr);

            return Convert.ToBase64String(convertirImagenBytes);
        }

        public static SoapResponse Proceso(SoapRequest soapRequest)
        {
            SoapResponse soapResponse = new SoapResponse();

            // Any other process name returns an empty SoapResponse. A non-numeric size makes
            // int.Parse throw, and the message comes back inside <error> instead of propagating.
            switch (soapRequest.Proceso)
            {
                case "WSHerramientas.GeneraQR":
                    try
                    {
                        string textoQR = soapRequest.ObtenerDatoXmlPeticion("Herramientas/QR/TextoQR");
                        int tamaño = int.Parse(soapRequest.ObtenerDatoXmlPeticion("Herramientas/QR/Tamaño"));

                        soapResponse.Xml = "<base64>" + TextoQR_Base64(textoQR, tamaño) + "</base64>";
                    }
                    catch (Exception ex) { soapResponse.Xml = "<error>" + ex.Message + "</error>"; }
                    break;
            }
            return soapResponse;
        }
    }
}
