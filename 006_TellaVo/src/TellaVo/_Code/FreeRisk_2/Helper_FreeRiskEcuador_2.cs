/*
 * Holds data shapes for electronic voucher exchange and two text helpers. ComprobanteXml carries a
 * voucher file as bytes with client details and its attachments as FicherosAdjunto items.
 * RespuestaError gathers per-step error texts, authorization state and flags.
 * Helper_FreeRiskEcuador_2 turns XML text into UTF-8 bytes and back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Data;
using System.IO;
using TellaVo._Code.FreeRisk_2;
using System.Net.Mail;

namespace TellaVo._Code.FreeRisk_2
{
    public class ComprobanteXml
    {
        public byte[] ComprobanteXmlFichero { get; set; }

        public string TokenClave { get; set; }

        public string ClienteRuc { get; set; }

        public string ClienteNombre { get; set; }

        public string ClienteEmail { get; set; }

        public List<FicherosAdjunto> FicherosAdjuntos { get; set; }
    }


    public class FicherosAdjunto
    {
        public string DocId { get; set; }

        public string Fecha { get; set; }
        public string FileName { get; set; }

        public string ComprobanteId { get; set; }

        public byte[] Fichero { get; set; }
    }

    
    public class RespuestaError
    {

        public string ClaveAcceso { get; set; }

        public string ErrorEnvio { get; set; }

        public string ErrorEnvioComprobanteAutorizacion { get; set; }

        public string ErrorObtenerAutorizacionComprobante { get; set; }


        public string ErrorOperacion { get; set; }

        public string ErrorRecepcion { get; set; }

        public string ErrorValidarComprobanteFirmado { get; set; }

        public string EstadoAutorizado { get; set; }
        public string EstadoEnvioComprobanteFirmado { get; set; }


        public bool ExisteError { get; set; }

        public DateTime FechaAutorizacion { get; set; }

        public string NumeroAutorizacion { get; set; }

        public bool PuedeIntentarEnviar { get; set; }
    }



    public class Helper_FreeRiskEcuador_2
    {

        /// <summary>
        /// Writes xml through a StreamWriter, whose default encoding is UTF-8 without a byte order
        /// mark, and returns the written bytes; ToArray returns the whole buffer whatever the
        /// stream position.
        /// </summary>
        public static byte[] ConvertToBytes(string xml)
        {
            MemoryStream stream_return = new MemoryStream();

            TextWriter writer = new StreamWriter(stream_return);
            writer.Write(xml); 
            writer.Flush();

            byte[] buffer = new byte[16384];

            int read;
            while ((read = stream_return.Read(buffer, 0, buffer.Length)) > 0)
            {
                stream_return.Write(buffer, 0, read);
            }

            return stream_return.ToArray();
        }

        /// <summary>
        /// Decodes bytes as UTF-8, the inverse of ConvertToBytes; a leading byte order mark, if
        /// present, is kept as a character.
        /// </summary>
        public static string ConvertToString(byte[] arr_byte)
        {
            return System.Text.Encoding.UTF8.GetString(arr_byte);
        }
    }
}
