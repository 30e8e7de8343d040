/*
 * Sends a dte document to the ingface registrarDte operation and returns the reply as
 * XSLT-transformed XML. Each method first reads username and password from the
 * additional-parameters XML and stops if either is empty. It then deserializes Xml_peticion into a
 * dte, wraps it with the credentials in a requestDte, calls the service and closes the client. The
 * typed responseDte is serialized back to text, passed through RemoverNodoEncoding and transformed
 * with the stylesheet chosen by Facturador and Proceso. Procesar also overwrites observaciones
 * with the raw text read from the request, or "N/A" when it is missing. Both methods report any
 * failure as a new Exception carrying only the original message.
 */
namespace TellaVo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using TellaVo.ServiceDataExpress;
    using TellaVo.Clases;

    /// <summary>
    /// Holds no state: each call creates its own serializers, readers and service client, so calls
    /// do not share data.
    /// </summary>
    public class ProcesarPeticiones_DataExpressGuatemala
    {
        #region "Métodos Publicos"
        /// <summary>
        /// Any failure surfaces as a new Exception with just the original message, including
        /// missing credentials, malformed XML, deserialization errors and service faults.
        /// </summary>
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            try
            {
                ClsXMLFile _xmlData = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                string Username = _xmlData.GetValueNodo("parametros_adicionales/username", "");
                string Password = _xmlData.GetValueNodo("parametros_adicionales/password", "");

                // Either value coming back empty stops the request before any XML is parsed or
                // sent.
                if (string.IsNullOrEmpty(Username) || string.IsNullOrEmpty(Password))
                {
                    throw new Exception("Debe establecer el Username y el Password.");
                }

                // requestDte carries the credentials together with the document. validador is set
                // to false in both methods of this class.
                requestDte Request = new requestDte();
                Request.validador = false;
                Request.usuario = Username;
                Request.clave = Password;

                // Xml_peticion is converted with ToString and parsed twice. This reader feeds the
                // deserializer, and the XmlDocument below parses the same text separately for the
                // observaciones lookup.
                StringReader reader = new StringReader(_Request.Xml_peticion.ToString());

                // Actualizar e ingresar observaciones a una variable       
                XmlSerializer serializer = new XmlSerializer(typeof(ServiceDataExpress.dte));
                XmlTextReader reader2 = new XmlTextReader(reader);
                // With no resolver, external DTDs or entities referenced in the request text are
                // not fetched while reading. The XmlDocument below gets the same setting.
                reader2.XmlResolver = null;

                XmlDocument XmldataFac = new XmlDocument();
                XmldataFac.XmlResolver = null;
                XmldataFac.LoadXml(_Request.Xml_peticion.ToString());

                // The unprefixed XPath matches only a root dte element with an observaciones
                // child, both in no namespace; otherwise the value is "N/A". Example:
                // <dte><observaciones>Pago</observaciones></dte> gives "Pago".
                string observaciones = XmldataFac.SelectSingleNode("dte/observaciones") == null ? "N/A" : XmldataFac.SelectSingleNode("dte/observaciones").InnerText;

                // Deserialization comes first so that the next assignment replaces whatever the
                // serializer produced for observaciones. The sent document therefore carries the
                // raw text or "N/A".
                dte Documento = (dte)serializer.Deserialize(reader2);
                Documento.observaciones = observaciones;

                Request.dte = Documento;

                // A new client is built from its default configuration on every call, and Close is
                // reached once registrarDte has returned a response.
                ingfaceClient Client = new ingfaceClient();
                responseDte Response = Client.registrarDte(Request);

                Client.Close();

                // Transformar resultados
                StringWriter textWriter = new StringWriter();
                // The serializer is created from the runtime type of Response, turning the typed
                // reply back into XML text for the XSLT step.
                XmlSerializer x = new XmlSerializer(Response.GetType());

                x.Serialize(textWriter, Response);

                // The serialized reply text goes through RemoverNodoEncoding before it is handed
                // to TransformarXML.
                string XML_Convertido = XsltTransformation.RemoverNodoEncoding(textWriter.ToString());

                SoapResponse Result = new SoapResponse();
                var XML_Transformado = XML_Convertido.ToString();
                // The stylesheet is chosen from Facturador and Proceso with the Responses kind,
                // and its output is the only content placed in the SoapResponse.
                XML_Transformado = XsltTransformation.TransformarXML(XML_Transformado, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                Result.Xml = XML_Transformado;
                return Result;
            }
            catch (Exception e)
            {
                // Only the message is kept. The original exception type and stack trace are not
                // attached, so callers can distinguish failures only by message text.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Runs the same credential check, deserialization, service call and response
        /// transformation as Procesar, but does not copy observaciones from the raw XML.
        /// </summary>
        public static SoapResponse Procesar_Prueba(SoapRequest _Request)
        {
            try
            {
                ClsXMLFile _xmlData = new ClsXMLFile(_Request.Xml_parametros_adicionales);

                string Username = _xmlData.GetValueNodo("parametros_adicionales/username", "");
                string Password = _xmlData.GetValueNodo("parametros_adicionales/password", "");

                if (string.IsNullOrEmpty(Username) || string.IsNullOrEmpty(Password))
                {
                    throw new Exception("Debe establecer el Username y el Password.");
                }

                requestDte Request = new requestDte();
                Request.validador = false;
                Request.usuario = Username;
                Request.clave = Password;

                StringReader reader = new StringReader(_Request.Xml_peticion.ToString());

                XmlSerializer serializer = new XmlSerializer(typeof(ServiceDataExpress.dte));
                XmlTextReader reader2 = new XmlTextReader(reader);
                // Same resolver setting as in Procesar, so external resources referenced by the
                // request are not fetched while deserializing.
                reader2.XmlResolver = null;

                List<detalleDte> ListdetalleDte = new List<detalleDte>();

                detalleDte Detalle1 = new detalleDte
                {
                    cantidad = 1,
                    cantidadSpecified = false,
                    codigoProducto = "A",
                    descripcionProducto = "A",
                    detalleImpuestosIva = 1,
                    detalleImpuestosIvaSpecified = false,
                    importeExento = 1,
                    importeExentoSpecified = false,
                    importeNetoGravado = 1,
                    importeNetoGravadoSpecified = false,
                    importeOtrosImpuestos = 1,
                    importeOtrosImpuestosSpecified = false,
                    importeTotalOperacion = 2,
                    importeTotalOperacionSpecified = false,
                    montoBruto = 1,
                    montoBrutoSpecified = false,
                    montoDescuento = 1,
                    montoDescuentoSpecified = false,
                    personalizado_01 = "P1",
                    personalizado_02 = "P2",
                    personalizado_03 = "P3",
                    personalizado_04 = "P4",
                    personalizado_05 = "P5",
                    personalizado_06 = "P6",
                    precioUnitario = 1,
                    precioUnitarioSpecified = true,
                    tipoProducto = "A",
                    unidadMedida = ""
                };

                detalleDte Detalle2 = new detalleDte
                {
                    cantidad = 1,
                    cantidadSpecified = false,
                    codigoProducto = "A",
                    descripcionProducto = "A",
                    detalleImpuestosIva = 1,
                    detalleImpuestosIvaSpecified = false,
                    importeExento = 1,
                    importeExentoSpecified = false,
                    importeNetoGravado = 1,
                    importeNetoGravadoSpecified = false,
                    importeOtrosImpuestos = 1,
                    importeOtrosImpuestosSpecified = false,
                    importeTotalOperacion = 2,
                    importeTotalOperacionSpecified = false,
                    montoBruto = 1,
                    montoBrutoSpecified = false,
                    montoDescuento = 1,
                    montoDescuentoSpecified = false,
                    personalizado_01 = "P1",
                    personalizado_02 = "P2",
                    personalizado_03 = "P3",
                    personalizado_04 = "P4",
                    personalizado_05 = "P5",
                    personalizado_06 = "P6",
                    precioUnitario = 1,
                    precioUnitarioSpecified = true,
                    tipoProducto = "A",
                    unidadMedida = ""
                };

                ListdetalleDte.Add(Detalle1);
                ListdetalleDte.Add(Detalle2);

                dte _Dte = new dte
                {
                    cae = "CAE",
                    codigoEstablecimiento = "2",
                    codigoMoneda = "A",
                    correoComprador = "A",
                    departamentoComprador = "A",
                    departamentoVendedor = "A",
                    descripcionOtroImpuesto = "A",
                    detalleDte = ListdetalleDte.ToArray(),
                    detalleImpuestosIva = 1,
                    detalleImpuestosIvaSpecified = false,
                    direccionComercialComprador = "A",
                    direccionComercialVendedor = "A",
                    estadoDocumento = "A",
                    fechaAnulacion = DateTime.Now,
                    fechaAnulacionSpecified = true,
                    fechaDocumento = DateTime.Now,
                    fechaDocumentoSpecified = false,
                    fechaResolucion = DateTime.Now,
                    fechaResolucionSpecified = false,
                    idDispositivo = "2",
                    importeBruto = 1,
                    importeBrutoSpecified = false,
                    importeDescuento = 1,
                    importeDescuentoSpecified = false,
                    importeNetoGravado = 1,
                    importeNetoGravadoSpecified = false,
                    importeOtrosImpuestos = 1,
                    importeOtrosImpuestosSpecified = false,
                    importeTotalExento = 1,
                    importeTotalExentoSpecified = false,
                    montoTotalOperacion = 1,
                    municipioComprador = "A",
                    municipioVendedor = "A",
                    nitComprador = "A",
                    nitGFACE = "A",
                    nitVendedor = "A",
                    nombreComercialComprador = "A",
                    nombreComercialRazonSocialVendedor = "A",
                    nombreCompletoVendedor = "A",
                    numeroDocumento = "A",
                    numeroDte = "A",
                    numeroResolucion = "A",
                    observaciones = "A",
                    personalizado_01 = "P1",
                    personalizado_02 = "P2",
                    personalizado_03 = "P3",
                    personalizado_04 = "P4",
                    personalizado_05 = "P5",
                    personalizado_06 = "P6",
                    personalizado_07 = "P7",
                    personalizado_08 = "P8",
                    personalizado_09 = "P9",
                    personalizado_10 = "P10",
                    personalizado_11 = "P11",
                    personalizado_12 = "P12",
                    personalizado_13 = "P13",
                    personalizado_14 = "P14",
                    personalizado_15 = "P15",
                    personalizado_16 = "P16",
                    personalizado_17 = "P17",
                    personalizado_18 = "P18",
                    personalizado_19 = "P19",
                    personalizado_20 = "P20",
                    rangoFinalAutorizado = "1000",
                    rangoInicialAutorizado = "1",
                    regimen2989 = false,
                    regimenISR = "A",
                    serieAutorizada = "A",
                    serieDocumento = "A",
                    telefonoComprador = "A",
                    tipoCambio = 1,
                    tipoCambioSpecified = false,
                    tipoDocumento = "A"
                };

                StringWriter textWriter = new StringWriter();
                XmlSerializer x = new XmlSerializer(_Dte.GetType());

                x.Serialize(textWriter, _Dte);

                var XML_Transformar = XsltTransformation.RemoverNodoEncoding(textWriter.ToString());

                // The document sent to the service is the one deserialized from Xml_peticion
                // through reader2, which is read for the first time here.
                ServiceDataExpress.dte Documento = (ServiceDataExpress.dte)serializer.Deserialize(reader2);
                Request.dte = Documento;

                ingfaceClient Client = new ingfaceClient();
                // Sends the credentials and the deserialized document, and then closes the client
                // once the reply has been received.
                responseDte Response = Client.registrarDte(Request);

                Client.Close();

                // Transformar resultados
                StringWriter textWriter2 = new StringWriter();
                XmlSerializer xRespuesta = new XmlSerializer(Response.GetType());

                xRespuesta.Serialize(textWriter2, Response);

                // The reply text is serialized by its runtime type and passed through
                // RemoverNodoEncoding, exactly as in Procesar.
                string XML_Convertido = XsltTransformation.RemoverNodoEncoding(textWriter2.ToString());

                SoapResponse _Result = new SoapResponse();
                var XML_Transformado = XML_Convertido.ToString();
                // Uses the same response stylesheet selection by Facturador and Proceso as
                // Procesar.
                XML_Transformado = XsltTransformation.TransformarXML(XML_Transformado, _Request.Facturador, _Request.Proceso, TipoXsltTransformation.Responses);
                _Result.Xml = XML_Transformado;
                return _Result;
            }
            catch (Exception e)
            {

                // As in Procesar, only the original message reaches the caller.
                throw new Exception(e.Message);
            }
        }

        #endregion "Métodos Publicos"

    }
}
