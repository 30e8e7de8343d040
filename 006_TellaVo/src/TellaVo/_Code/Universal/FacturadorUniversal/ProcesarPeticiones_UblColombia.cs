/*
 * Implements the file-based UBL Colombia provider, used when no other provider matches. Sending
 * validates the already transformed UBL against the Invoice-2 schema, writes it as a file into the
 * emitted folder and answers at once with code 00. A status query reads a reply file with the
 * emitted file's name from the status folder; for codes 10 or 11 it moves that file to the
 * processed folder. When the two-way facturador entry is not active, a fixed code 11 answer is
 * returned instead.
 */
using System;
using System.Collections.Generic;
using TellaVo.Clases;
using static TellaVo.Clases.Variables;
using static TellaVo._Code.Universal.FacturadorUniversal.ProcesarPeticiones_FacturadorUniversal;

namespace TellaVo._Code.Universal.FacturadorUniversal
{
    public class ProcesarPeticiones_UblColombia
    {

        /// <summary>
        /// Constantes de respuesta
        /// </summary>
        private const string SINRESPUESTA = "0";
        private const string EMITIDO = "1";
        private const string RECHAZADO = "2";
        private const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        private const string LISTAR_DOCUMENTOS = "LISTAR_DOCUMENTOS";
        private const string ESTADO_DOCUMENTO = "ESTADO_DOCUMENTO";
        private const string CARGAR_CLIENTE = "ENVIAR_CLIENTE";
        private const string ACTUALIZAR_DOCUMENTO = "ACTUALIZAR_DOCUMENTO";
        private const string DESCARGAR_DOCUMENTO = "DESCARGAR_DOCUMENTO";

        /// <summary>
        /// Constantes del XML parametros_adicionales
        /// </summary>
        private const string NODO_FACTURADOR_ELECTRONICO = "parametros_adicionales/facturador_electronico";
        /// <summary>
        /// Names the node that carries the file name a status query looks up; it matches the
        /// archivo_emitido value returned when sending.
        /// </summary>
        private static string NODO_NOMBRE_ARCHIVO = "parametros_adicionales/archivo_emitido";

        /// <summary>
        /// Constantes para el documento XSLT de Request
        /// </summary>
        private const string FACTURA = "FACTURA";
        private const string NC = "NC";   
        private const string ND = "ND";

        /// <summary>
        /// Constantes del log
        /// </summary>
        private const string NODO_GUARDAR_LOG = "parametros_adicionales/guardar_log";
        private const string NODO_RUTA_LOG = "parametros_adicionales/ruta_log";

        /// <summary>
        /// Constantes de las rutas del archivo
        /// </summary>
        private const string EXTENSION_DEFAULT = "txt";
        private const string NODO_EXTENSION_ARCHIVO = "parametros_adicionales/extension_archivo";
        /// <summary>
        /// Passed as the default value to GetValueNodo for every folder node.
        /// </summary>
        private const string NODO_RUTA_DEFAULT = @"c:\temp\";
        private const string NODO_RUTA_ARCHIVO_EMITIDO = "parametros_adicionales/ruta_archivo_emitido";
        private const string NODO_ESTADO_DOCUMENTO = "parametros_adicionales/ruta_estado_documento";
        private const string NODO_PROCESADO_DIAN = "parametros_adicionales/ruta_procesados_dian";
        private const string NODO_RECIBIDO_PT = "parametros_adicionales/ruta_recibido_PT";

        /// <summary>
        /// Constante de los tags del XML parametros_peticion
        /// </summary>
        private const string NODO_FECHA_DOCUMENTO = "Facture/documento/encabezado/clasificacion/@fecha_documento";
        private const string NODO_PREFIJO = "Facture/documento/encabezado/numero_documento/@numeracion_prefijo";
        private const string NODO_NUMERO_DOCUMENTO = "Facture/documento/encabezado/numero_documento/@numeracion_erp";
        private const string NODO_TIPO_DOCUMENTO = "Facture/documento/encabezado/clasificacion/@tipo_documento";

        private static string NODO_RESULT_CODE = "respuesta/respuesta_facturador/result_code";

        /// <summary>
        /// Facturadores para la integración
        /// </summary>
        protected const string UBLCOLOMBIA_DOBLE_VIA = "UBLCOLOMBIA-Doble Via";

        /// <summary>
        /// Expects Xml_peticion_transformado to be set already by the universal dispatcher. The raw
        /// request supplies only the type, date, prefix and number used for the file name.
        /// </summary>
        public static string CargarDocumentoEmision(SoapRequest _Request)
        {

            var peticion_SoapRequest = new ClsXMLFile(_Request.Xml_peticion);
            var parametrosAdicionales_SoapRequest = new ClsXMLFile(_Request.Xml_parametros_adicionales);

            try
            {
                string facturador_electronico = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_FACTURADOR_ELECTRONICO, string.Empty);
                string tipo_documento = peticion_SoapRequest.GetValueNodo(NODO_TIPO_DOCUMENTO, string.Empty);

                string fecha_documento = peticion_SoapRequest.GetValueNodo(NODO_FECHA_DOCUMENTO, string.Empty);
                string prefijo_numeracion = peticion_SoapRequest.GetValueNodo(NODO_PREFIJO, string.Empty);
                string numeracion_erp = peticion_SoapRequest.GetValueNodo(NODO_NUMERO_DOCUMENTO, string.Empty);

                string extension_archivo = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_EXTENSION_ARCHIVO, EXTENSION_DEFAULT);
                string ruta_archivo_emitido = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_RUTA_ARCHIVO_EMITIDO, NODO_RUTA_DEFAULT);
                string ruta_estado_documento = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_ESTADO_DOCUMENTO, NODO_RUTA_DEFAULT);
                string ruta_archivo_procesado = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_PROCESADO_DIAN, NODO_RUTA_DEFAULT);

                extension_archivo = string.IsNullOrEmpty(extension_archivo) ? EXTENSION_DEFAULT : extension_archivo;

                string xml_envio = _Request.Xml_peticion_transformado;

                // A non-empty validation message is mapped through the UBL Colombia error
                // dictionary and aborts sending before any file is written.
                string msg_validacionXSD = XsdValidation_Universal.Validation(_Request.Xml_peticion_transformado, _Request.Facturador, facturador_electronico, tipo_documento, "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                if (!msg_validacionXSD.Equals(string.Empty))
                {
                    msg_validacionXSD = TellaVo.Utilities.Tools_DiccionarioErrores.FomatoError(@"Diccionario UBl Colombia.xml", msg_validacionXSD);
                    throw new ArgumentException("Validacion XSD: " + msg_validacionXSD);
                }

                // Example: prefix "FE", number "15", date text D and extension ".xml" give
                // "FE15_D.xml". Every dot is removed from the extension before one is added, and
                // an empty extension has already become txt.
                string nombre_archivo = string.Format("{0}{1}_{2}.{3}",
                                                     prefijo_numeracion,
                                                     numeracion_erp,
                                                     fecha_documento,
                                                     extension_archivo.Replace(".", ""));


                // Uses the default code page writer, which creates the folder if missing and
                // replaces a file with the same name.
                Helper_FacturadorUniversal.Escribir_archivo(ruta_archivo_emitido, nombre_archivo, xml_envio);

                // Code 00 only means the file was written. The transformed UBL is echoed in a
                // CDATA section, while the identifier and URL fields are left empty.
                string response = "<respuesta>" +
                                    "<respuesta_facturador>" +
                                        "<result_code>00</result_code>" +
                                        "<result_message>Factura emitida, en espera...</result_message>" +
                                        "<ruta_archivo_emitido>" + ruta_archivo_emitido + "</ruta_archivo_emitido>" +
                                        "<archivo_emitido>" + nombre_archivo + "</archivo_emitido>" +
                                        "<ubl><![CDATA[" + xml_envio + "]]></ubl>" +
                                        "<isSuccess>True</isSuccess>" +
                                        "<requestId></requestId>" +
                                        "<UUID></UUID>" +
                                        "<LDF></LDF>" +
                                        "<URL></URL>" +
                                        "<URLPDF></URLPDF>" +
                                    "</respuesta_facturador>" +
                                  "</respuesta>";
                return response;
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }
        /// <summary>
        /// Returns the reply XML as found on disk, or a generated one. The emitted-folder value
        /// appears only in the inactive branch's answer.
        /// </summary>
        public static string ConsultarDocumentos(SoapRequest _Request)
        {
            var parametrosAdicionales_SoapRequest = new ClsXMLFile(_Request.Xml_parametros_adicionales);

            string response = "";
            string nombre_archivo = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_NOMBRE_ARCHIVO, string.Empty);
            string extension_archivo = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_EXTENSION_ARCHIVO, EXTENSION_DEFAULT);
            string ruta_archivo_emitido = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_RUTA_ARCHIVO_EMITIDO, NODO_RUTA_DEFAULT);
            string ruta_estado_documento = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_ESTADO_DOCUMENTO, NODO_RUTA_DEFAULT);
            string ruta_archivo_procesado = parametrosAdicionales_SoapRequest.GetValueNodo(NODO_PROCESADO_DIAN, NODO_RUTA_DEFAULT);

            // The indexer throws KeyNotFoundException if the dictionary lacks the
            // UBLCOLOMBIA-Doble Via entry; its Estado is compared upper-cased with ACTIVO.
            Dictionary<string, clsFacturador> diccionarioFacturadores = Facturadores.Facturador;
            if (diccionarioFacturadores[UBLCOLOMBIA_DOBLE_VIA].Estado.ToUpper().Equals("ACTIVO"))
            {
                // The reply file is expected under the same name as the emitted file and is read
                // in the default code page. Without it, the answer is code 99, Sin respuesta.
                if (Helper_FacturadorUniversal.Exists_archivo(ruta_estado_documento, nombre_archivo))
                {
                    response = Helper_FacturadorUniversal.Leer_archivo(ruta_estado_documento, nombre_archivo);
                }
                else
                {
                    response = @"<respuesta><respuesta_facturador><result_code>99</result_code><result_message>Sin respuesta</result_message></respuesta_facturador></respuesta>";
                }

                var soapResponse = new ClsXMLFile(response);
                string xmlResponse_result_code = soapResponse.GetValueNodo(NODO_RESULT_CODE, string.Empty);

                // Codes 10 and 11 move the reply file from the status folder to the processed
                // folder, so a later query for the same name finds no file and gets code 99. Any
                // other code, including 99, leaves the files in place.
                if (xmlResponse_result_code.Equals("10") || xmlResponse_result_code.Equals("11"))
                {
                    Helper_FacturadorUniversal.Mover_archivo(nombre_archivo, ruta_estado_documento, ruta_archivo_procesado);
                }
            }
            else
            {
                // With the two-way entry inactive, nothing is read or moved. Every query gets code
                // 11, with the emitted folder and name echoed and an empty ubl element.
                response = "<respuesta>" +
                                "<respuesta_facturador>" +
                                    "<result_code>11</result_code>" +
                                    "<result_message>Respuesta automatica generada por Empresa Ejemplo Ltda.</result_message>" +
                                    "<ruta_archivo_emitido>" + ruta_archivo_emitido + "</ruta_archivo_emitido>" +
                                    "<archivo_emitido>" + nombre_archivo + "</archivo_emitido>" +
                                    "<ubl></ubl>" +
                                    "<isSuccess>True</isSuccess>" +
                                    "<requestId></requestId>" +
                                    "<UUID></UUID>" +
                                    "<LDF></LDF>" +
                                    "<URL></URL>" +
                                    "<URLPDF></URLPDF>" +
                                "</respuesta_facturador>" +
                           "</respuesta>";
            }
            return response;
        }
        /// <summary>
        /// Builds the same error element as the dispatcher's ErrorFormateado, but with
        /// string.Format, where {0} places nodo in both the opening and the closing tag.
        /// </summary>
        private static string errorFormateado(string nodo, string mensaje, string codigo)
        {
            return string.Format("<{0}><IsSuccess>false</IsSuccess><error><message><![CDATA[{1}]]></message><code>{2}</code></error></{0}>", nodo, mensaje, codigo);
        }

    }
}
