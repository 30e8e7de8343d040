using System;
using System.Text;
using TellaVo._Code.Estandar_UBL;
using Xunit;
using static TellaVo.Tests.SitioCentroamerica;

namespace TellaVo.Tests
{
    /// <summary>ESTANDAR UBL (ProcesarPeticiones_EstandarUBL) with EBI PANAMA (FE_Panama_EBI) and BRIDEVIK against their stand-ins.</summary>
    [Collection("Centroamerica")]
    public class EstandarUblTests
    {
        private const string R = "/respuesta/respuesta_facturador/response/";
        private readonly SitioCentroamerica sitio;
        public EstandarUblTests(SitioCentroamerica sitio) { this.sitio = sitio; }

        /// <summary>
        /// facturador picks the backend. The document type FACTURA, user, password and PRUEBAS
        /// environment are the same for every call.
        /// </summary>
        private string Procesar(string facturador, string proceso, string xml)
        {
            SoapRequest request = Peticion("ESTANDAR UBL", proceso, xml, "<facturador_electronico>" + facturador + "</facturador_electronico><x-ref-documenttype>FACTURA</x-ref-documenttype>" +
                                                                         "<username>empresa-pa</username><password>clave</password><environment_url>PRUEBAS</environment_url>");
            return sitio.Host.Run(() => ProcesarPeticiones_EstandarUBL.Procesar(request)).Xml;
        }

        /// <summary>An EBI invoice to a contributor (no check digits: the service asks for them) with two items.</summary>
        private static string DocumentoEbi(string numero, string total)
        {
            // Each item is worth 50.00, so two items sum to 100.00, which a matching totalFactura
            // must equal.
            string item = "<Item><descripcion>Servicio</descripcion><cantidad>1.00</cantidad><precioUnitario>50.00</precioUnitario><valorTotal>50.00</valorTotal><listaItemOTI /></Item>";
            return "<DocumentoElectronico><codigoSucursalEmisor>0000</codigoSucursalEmisor><tipoSucursal>1</tipoSucursal><serialDispositivo>SD01</serialDispositivo>" +
                   "<datosTransaccion><tipoEmision>01</tipoEmision><tipoDocumento>01</tipoDocumento><numeroDocumentoFiscal>" + numero + "</numeroDocumentoFiscal>" +
                   "<puntoFacturacionFiscal>001</puntoFacturacionFiscal><fechaEmision>2024-05-10T09:00:00-05:00</fechaEmision>" +
                   "<cliente><tipoClienteFE>01</tipoClienteFE><tipoContribuyente>2</tipoContribuyente><numeroRUC>155596713-2-2015</numeroRUC><razonSocial>Cliente PA S.A.</razonSocial></cliente>" +
                   "<listaDocsFiscalReferenciados /></datosTransaccion><listaItems>" + item + item + "</listaItems>" +
                   "<totalesSubTotales><totalFactura>" + total + "</totalFactura><listaDescBonificacion /><listaPagoPlazo /></totalesSubTotales></DocumentoElectronico>";
        }

        [Fact]
        public void EbiPanama_EnviarConsultarYDescargar()
        {
            string envio = Procesar("EBI PANAMA", "ENVIAR_DOCUMENTO", DocumentoEbi("501", "100.00"));

            Assert.Equal("true", Nodo(envio, R + "estado"));
            // The transaction id joins codigoSucursalEmisor 0000, numeroDocumentoFiscal 501,
            // puntoFacturacionFiscal 001, serialDispositivo SD01 and the two 01 codes. Later
            // status and download calls pass it as their code.
            const string ldf = "0000|501|001|SD01|01|01";
            Assert.Equal(ldf, Nodo(envio, R + "transactionId"));
            string cufe = Nodo(envio, R + "uuid");
            Assert.StartsWith("FE0100000010000000501", cufe);

            string estado = Procesar("EBI PANAMA", "ESTADO_DOCUMENTO", "<Listar><code>" + ldf + "</code></Listar>");
            // Status code 11 comes back with the same CUFE that the send produced.
            Assert.Equal("11", Nodo(estado, R + "result_code"));
            Assert.Equal(cufe, Nodo(estado, R + "uuid"));

            // The XML download arrives base64-encoded in response_json. DocumentoEbi sends no
            // check digit, so the downloaded document must carry the one that
            // DIGITO_VERIFICADOR_RUC computes for the same RUC.
            string xml = Encoding.UTF8.GetString(Convert.FromBase64String(Nodo(Procesar("EBI PANAMA", "DESCARGAR_DOCUMENTO", "<Listar><code>" + ldf + "</code><TipoDescarga>xml</TipoDescarga></Listar>"), R + "response_json")));
            string dv = Nodo(Procesar("EBI PANAMA", "DIGITO_VERIFICADOR_RUC", "<DigitoVerificadorRUC><tipoContribuyente>2</tipoContribuyente><RUC>155596713-2-2015</RUC></DigitoVerificadorRUC>"), R + "uuid");
            Assert.Contains("digitoVerificadorRUC>" + dv + "</", xml);
            // The PDF download is also base64; it is read as ASCII text and must name the CUFE.
            byte[] pdf = Convert.FromBase64String(Nodo(Procesar("EBI PANAMA", "DESCARGAR_DOCUMENTO", "<Listar><code>" + ldf + "</code><TipoDescarga>PDF</TipoDescarga></Listar>"), R + "response_json"));
            Assert.Contains("CUFE " + cufe, Encoding.ASCII.GetString(pdf));

            // A total of 120.00 against items summing to 100.00 is refused with result code 99.
            string rechazo = Procesar("EBI PANAMA", "ENVIAR_DOCUMENTO", DocumentoEbi("502", "120.00"));
            Assert.Equal("99", Nodo(rechazo, R + "result_code"));
            Assert.Equal("totalFactura 120.00 no corresponde a la suma de los items 100.00", Nodo(rechazo, R + "descripcion"));
        }

        [Fact]
        public void Bridevik_EnviaElUblYMapeaLaRespuesta()
        {
            // Builds a UBL Invoice with the given ID and PayableAmount, with a line total of
            // 100.00 and tax of 19.00.
            Func<string, string, string> factura = (numero, total) =>
                "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\" " +
                "xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\"><cbc:ProfileExecutionID>2</cbc:ProfileExecutionID><cbc:ID>" + numero + "</cbc:ID>" +
                "<cbc:IssueDate>2024-05-10</cbc:IssueDate><cbc:IssueTime>09:00:00-05:00</cbc:IssueTime>" +
                "<cac:AccountingSupplierParty><cac:Party><cac:PartyTaxScheme><cbc:CompanyID>900123456</cbc:CompanyID></cac:PartyTaxScheme></cac:Party></cac:AccountingSupplierParty>" +
                "<cac:AccountingCustomerParty><cac:Party><cac:PartyTaxScheme><cbc:CompanyID>800765432</cbc:CompanyID></cac:PartyTaxScheme></cac:Party></cac:AccountingCustomerParty>" +
                "<cac:TaxTotal><cbc:TaxAmount>19.00</cbc:TaxAmount></cac:TaxTotal><cac:LegalMonetaryTotal><cbc:LineExtensionAmount>100.00</cbc:LineExtensionAmount>" +
                "<cbc:PayableAmount>" + total + "</cbc:PayableAmount></cac:LegalMonetaryTotal><cac:InvoiceLine><cbc:LineExtensionAmount>100.00</cbc:LineExtensionAmount></cac:InvoiceLine></Invoice>";

            // 119.00 equals 100.00 + 19.00, so the invoice is accepted.
            string envio = Procesar("BRIDEVIK", "ENVIAR_DOCUMENTO", factura("SETP990000101", "119.00"));

            Assert.Equal("true", Nodo(envio, R + "estado"));
            string cufe = Nodo(envio, R + "uuid");
            // The CUFE is 96 lower-case hex characters and doubles as the transaction id.
            // codigoRequest names the invoice number, and resultDocument holds the sent UBL in
            // base64.
            Assert.Matches("^[0-9a-f]{96}$", cufe);
            Assert.Equal(cufe, Nodo(envio, R + "transactionId"));
            Assert.Contains("NumFac: SETP990000101", Nodo(envio, R + "codigoRequest"));
            Assert.Contains("<cbc:ID>SETP990000101</cbc:ID>", Encoding.UTF8.GetString(Convert.FromBase64String(Nodo(envio, R + "resultDocument"))));

            string rechazo = Procesar("BRIDEVIK", "ENVIAR_DOCUMENTO", factura("SETP990000102", "120.00"));
            Assert.Equal("false", Nodo(rechazo, R + "estado"));
            Assert.Equal("Documento con errores de validacion Regla FAU14: PayableAmount no corresponde a LineExtensionAmount mas TaxAmount", Nodo(rechazo, R + "descripcion"));
        }
    }
}
