/*
 * Routes a request by its process name and, for document upload, posts the transformed XML to a
 * REST endpoint and maps the JSON reply into the shared XML response format. Procesar picks the
 * operation and CargarDocumentoEmision does the HTTP call, parsing and mapping. Errors during the
 * call or parsing are caught and returned as failure XML, while an unsupported process name throws
 * out of Procesar.
 */
using System;
using System.Configuration;
using Newtonsoft.Json;
using RestSharp;

namespace TellaVo._Code.Colombia.BRIDEVIK
{
    /// <summary>
    /// Sends the UBL document (already transformed by the ESTANDAR UBL router) to the REST service
    /// at the BRIDEVIK_Url setting and turns its JSON reply (ResponseBridevik) into the issuing
    /// answer of ResponseXml.
    /// </summary>
    public class ProcesarPeticiones_BRIDEVIK
    {
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string URL_BRIDEVIK = "BRIDEVIK_Url";

        public static SoapResponse Procesar(SoapRequest _Request)
        {
            SoapResponse soapResponse = new SoapResponse();

            // Proceso is upper-cased and trimmed before matching, so " enviar_documento " selects
            // the upload case.
            switch (_Request.Proceso.ToUpper().Trim())
            {
                case CARGAR_DOCUMENTO:
                    soapResponse.Xml = CargarDocumentoEmision(_Request);
                    break;
                default:
                    // Unlike upload errors, which are caught below, an unknown process propagates
                    // as an exception to the caller.
                    throw new Exception("El proceso " + _Request.Proceso + " no se encuentra habilitado para el facturador BRIDEVIK");
            }
            return soapResponse;
        }

        private static string CargarDocumentoEmision(SoapRequest _Request)
        {
            try
            {
                var client = new RestClient(ConfigurationManager.AppSettings[URL_BRIDEVIK]);
                var request = new RestRequest(Method.POST);
                request.AddHeader("content-type", "application/xml");
                request.AddParameter("application/xml", _Request.Xml_peticion_transformado, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);

                // Status 0 means no HTTP answer arrived (connection refused, timeout).
                if (response.StatusCode == 0)
                {
                    throw new ArgumentException(response.ErrorMessage);
                }

                // Content that is not valid JSON throws here, and the catch reports it as a
                // failure.
                ResponseBridevik resultado = JsonConvert.DeserializeObject<ResponseBridevik>(response.Content);

                // An error comes either in ErrorMessage or in the Message/ExceptionMessage shape
                // of an unhandled server error.
                string error = !string.IsNullOrEmpty(resultado.ErrorMessage) ? resultado.ErrorMessage
                             : !string.IsNullOrEmpty(resultado.ExceptionMessage) ? resultado.ExceptionMessage
                             : resultado.InnerException != null ? resultado.InnerException.ExceptionMessage ?? resultado.InnerException.Message
                             : resultado.Message;
                // Validation messages are joined, so ["a","b"] becomes "a | b", and appended to
                // the message on both success and failure.
                string validaciones = resultado.validaciones != null ? string.Join(" | ", resultado.validaciones) : string.Empty;

                // Success needs both a 2xx status and no error text, so a 200 reply carrying
                // ErrorMessage is still reported as a failure.
                if (response.IsSuccessful && string.IsNullOrEmpty(error))
                {
                    return ResponseXml.GetXmlResponseEmision(ResponseXml.EstadoTrue, ResponseXml.ResultCode_Succes, resultado.cufe,
                        (resultado.mensaje + " " + validaciones).Trim(), string.Empty, resultado.documento, response.Content,
                        resultado.cufe, string.Empty, string.Empty, "<![CDATA[" + resultado.qrdata + "]]>",
                        null, null, null, resultado.applicationResponse);
                }

                // When every error field is empty but the status is not 2xx, error is null and the
                // message falls back to mensaje.
                return ResponseXml.GetXmlResponseEmision(ResponseXml.EstadoFalse, ResponseXml.ResultCode_Failure, resultado.cufe,
                    ((error ?? resultado.mensaje) + " " + validaciones).Trim(), string.Empty, resultado.documento, response.Content);
            }
            catch (Exception ex)
            {
                return ResponseXml.GetXmlResponseEmision(ResponseXml.EstadoFalse, ResponseXml.ResultCode_Failure, string.Empty, ex.Message);
            }
        }
    }
}
