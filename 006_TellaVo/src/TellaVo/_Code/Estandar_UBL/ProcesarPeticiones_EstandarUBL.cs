/*
 * Routes one UBL-standard SOAP request to the electronic invoicer named in its
 * additional-parameters XML and formats the reply. Procesar first strips spaces between tags in
 * the request. It then reads the document type and invoicer into per-thread static fields and, for
 * ENVIAR_DOCUMENTO only, transforms the request through XSLT. Next it hands the request to the
 * BRIDEVIK or EBI PANAMA processor and transforms the returned XML as a response.
 * InicializarParametros must run before the request transformation, which reads tipo_documento.
 */
using System;
using System.Text.RegularExpressions;
using TellaVo.Clases;
using TellaVo._Code.Colombia.BRIDEVIK;
using TellaVo._Code.Panama.EBI;

namespace TellaVo._Code.Estandar_UBL
{
    public class ProcesarPeticiones_EstandarUBL
    {
        const string CARGAR_DOCUMENTO = "ENVIAR_DOCUMENTO";
        /// <summary>
        /// ThreadStatic applies to both fields in this declaration, so concurrent threads keep
        /// separate values. The empty initializers only run on the first thread, but
        /// InicializarParametros assigns both fields before they are read.
        /// </summary>
        [ThreadStatic]
        static string facturador_electronico = "", tipo_documento = "";
        static string SeguimientoLog = string.Empty;

        const string NODO_FACTURADOR_ELECTRONICO = "parametros_adicionales/facturador_electronico";
        const string documenttype = "parametros_adicionales/x-ref-documenttype";

        private static void InicializarParametros(SoapRequest _Request)
        {
            ClsXMLFile clsXMLFile = new ClsXMLFile(_Request.Xml_parametros_adicionales);
            tipo_documento = clsXMLFile.GetValueNodo(documenttype, string.Empty);
            facturador_electronico = clsXMLFile.GetValueNodo(NODO_FACTURADOR_ELECTRONICO, string.Empty).ToUpper();
        }

        public static SoapResponse Procesar(SoapRequest _Request)
        {
            string respuesta;

            SoapResponse response = new SoapResponse();

            // Removes runs of plain spaces between tags: "<a>   <b>" becomes "<a><b>", while tabs
            // and line breaks stay. If matching takes longer than half a second,
            // RegexMatchTimeoutException ends the request.
            _Request.Xml_peticion = Regex.Replace(_Request.Xml_peticion, @"> +<", "><", RegexOptions.IgnoreCase, TimeSpan.FromSeconds(0.5));

            //Inicializar los parametro x-ref-documenttype para obtener el tipo de documento
            SeguimientoLog = _Request.Proceso + " - Cargando XML Adicional - ESTANDAR UBL";
            Log.CreateLog(SeguimientoLog, false, "", true, "log");

            InicializarParametros(_Request);
            //Fin Inicializar

            string TipoFacturador = _Request.Facturador.ToUpper();

            // The XSLT key is the upper-cased Facturador, unless FacturadorElectronicoPA is
            // anything other than BRIDEVIK (in any case); then that value is used exactly as
            // given.
            if (!_Request.FacturadorElectronicoPA.Equals("BRIDEVIK", System.StringComparison.CurrentCultureIgnoreCase))
            {
                TipoFacturador = _Request.FacturadorElectronicoPA;
            }

            //Convertir el mensaje de entrada si el proceso es ENVIAR_DOCUMENTO
            if (_Request.Proceso.Equals(CARGAR_DOCUMENTO, StringComparison.CurrentCultureIgnoreCase))
            {
                _Request.Xml_peticion_transformado = XsltTransformation.TransformarUBL(_Request.Xml_peticion, TipoFacturador, tipo_documento, TipoXsltTransformation.Requests);
            }

            SeguimientoLog = _Request.Proceso + " - Seleccionando Facturador Adicional - " + facturador_electronico;
            Log.CreateLog(SeguimientoLog, false, "", true, "log");

            //Clasificar los OSE
            switch (facturador_electronico.ToUpper())
            {
                case "BRIDEVIK":
                    response = ProcesarPeticiones_BRIDEVIK.Procesar(_Request);
                    respuesta = response.Xml;
                    break;

                case "EBI PANAMA":
                    response = FE_Panama_EBI.Procesar(_Request);
                    respuesta = response.Xml;
                    break;
                // Any other invoicer name, including an empty or missing node, throws before any
                // response is produced.
                default:
                    throw new Exception("Debe digitar un facturador valido para el ESTANDAR UBL, los facturadores habilitados son: BRIDEVIK, EBI PANAMA");
            }

            //Formatear la respuesta
            string xml = XsltTransformation.TransformarXML(respuesta, TipoFacturador, string.Empty, TipoXsltTransformation.Responses);

            response.Xml = xml;

            return response;
        }
    }
}
