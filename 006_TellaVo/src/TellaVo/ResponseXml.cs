/*
 * Builds response XML strings by concatenation. The two GetXmlResponseEmision overloads produce
 * the issuing reply; the one with out parameters also hands back key values and delegates the XML
 * to the full overload. GetXmlResponseConsulta produces a shorter query reply, and the constants
 * supply the estado and result_code values.
 */
namespace TellaVo
{
    public class ResponseXml
    {
        public const string EstadoTrue = "true";
        public const string EstadoFalse = "false";
        public const string ResultCode_Succes = "11";
        public const string ResultCode_Failure = "99";

        /// <summary>
        /// Values are concatenated without escaping. Text-like values sit inside CDATA, while
        /// estado, result_code, transactionId, uuid, codigoRequest and the last three fields are
        /// inserted raw, so xmlAutorizacion and xmlFirmado can carry XML fragments that become
        /// child elements. Every element is always emitted, empty when its value is null, since
        /// null concatenates as an empty string.
        /// </summary>
        public static string GetXmlResponseEmision(string estado, string result_code, string transactionId, string descripcion, string archivo_emitido = null, string resultDocument = null, string json_message = null, string uuid = null, string url = null, string urlPdf = null, string codigoRequest = null, string xmlAutorizacion = null, string xmlFirmado = null, string fechaHoraAutorizacion = null, string codigoRequestBase64 = null)
        {
            xmlAutorizacion = xmlAutorizacion != null ? xmlAutorizacion : "";
            xmlFirmado = xmlFirmado != null ? xmlFirmado : "";
            fechaHoraAutorizacion = fechaHoraAutorizacion != null ? fechaHoraAutorizacion : "";
            string xml = "<response>" +
                            "<estado>" + estado + "</estado>" +
                            "<result_code>" + result_code + "</result_code>" +
                            "<transactionId>" + transactionId + "</transactionId>" +
                            "<descripcion><![CDATA[" + descripcion + "]]></descripcion>" +
                            "<archivo_emitido><![CDATA[" + archivo_emitido + "]]></archivo_emitido>" +
                            "<resultDocument><![CDATA[" + resultDocument + "]]></resultDocument>" +
                            "<response_json><![CDATA[" + json_message + "]]></response_json>" +
                            "<uuid>" + uuid + "</uuid>" +
                            "<url><![CDATA[" + url + "]]></url>" +
                            "<urlPdf><![CDATA[" + urlPdf + "]]></urlPdf>" +
                            "<codigoRequest>" + codigoRequest + "</codigoRequest>" +
                            "<codigoRequestBase64><![CDATA[" + codigoRequestBase64 + "]]></codigoRequestBase64>" +
                            "<xmlAutorizacion>" + xmlAutorizacion + "</xmlAutorizacion>" +
                            "<xmlFirmado>" + xmlFirmado + "</xmlFirmado>" +
                            "<fechaHoraAutorizacion>" + fechaHoraAutorizacion + "</fechaHoraAutorizacion>" +
                        "</response>";
            return xml;
        }

        /// <summary>
        /// The issuing answer, also handing back its estado, result_code, transactionId and the
        /// document number (the last part of a transactionId "emisor|tipo|numero").
        /// </summary>
        public static string GetXmlResponseEmision(string estado, string result_code, string transactionId, string descripcion, string archivo_emitido, string resultDocument, string json_message, string uuid, string url, string urlPdf, string codigoRequest, out string isSuccess, out string resultCode, out string orderReference, out string documentNumber)
        {
            isSuccess = estado;
            resultCode = result_code;
            orderReference = transactionId;
            // A null transactionId yields an empty documentNumber and an id without '|' is
            // returned whole; "900|FV|123" gives "123".
            string[] partes = (transactionId ?? "").Split('|');
            documentNumber = partes[partes.Length - 1];
            // Only eleven values are forwarded, so codigoRequestBase64, xmlAutorizacion,
            // xmlFirmado and fechaHoraAutorizacion come out as empty elements.
            return GetXmlResponseEmision(estado, result_code, transactionId, descripcion, archivo_emitido, resultDocument, json_message, uuid, url, urlPdf, codigoRequest);
        }

        /// <summary>
        /// Emits the first six elements of the issuing reply; unlike it, archivo_emitido is
        /// inserted raw rather than inside CDATA.
        /// </summary>
        public static string GetXmlResponseConsulta(string estado, string result_code, string transactionId, string descripcion, string archivo_emitido, string resultDocument)
        {
            string xml = "<response>" +
                            "<estado>" + estado + "</estado>" +
                            "<result_code>" + result_code + "</result_code>" +
                            "<transactionId>" + transactionId + "</transactionId>" +
                            "<descripcion><![CDATA[" + descripcion + "]]></descripcion>" +
                            "<archivo_emitido>" + archivo_emitido + "</archivo_emitido>" +
                            "<resultDocument><![CDATA[" + resultDocument + "]]></resultDocument>" +
                        "</response>";

            return xml;
        }
    }
}
