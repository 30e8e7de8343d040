/*
 * Plain data carriers with no behaviour of their own: ComprobanteXml holds a document's XML as
 * bytes, a token, the client's identifiers and email, and a list of FicherosAdjunto attachments,
 * each with its bytes, ids, date and file name. RespuestaError gathers per-stage error texts,
 * state strings, two flags and authorization data.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using RestSharp;



namespace TellaVo._Code.Atlantic_Peru
{
    public class ComprobanteXml
    {
        public Byte[] ComprobanteXmlFichero { get; set; }
        public string TokenClave { get; set; }
        public string ClienteRuc { get; set; }
        public string ClienteNombre { get; set; }
        public string ClienteEmail { get; set; }
        /// <summary>
        /// Nothing initialises this list, so it stays null until a caller assigns one.
        /// </summary>
        public List<FicherosAdjunto> FicherosAdjuntos { get; set; }

    }

    public class FicherosAdjunto
    {
        public string DocId { get; set; }
        public string Fecha { get; set; }
        public string FileName { get; set; }
        public string ComprobanteId { get; set; }
        public Byte[] Fichero { get; set; }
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
        /// <summary>
        /// DateTime is a value type, so an unset RespuestaError holds DateTime.MinValue here rather
        /// than null.
        /// </summary>
        public DateTime FechaAutorizacion { get; set; }
        public string NumeroAutorizacion { get; set; }
        public bool PuedeIntentarEnviar { get; set; }
    }
}
