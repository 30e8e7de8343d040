using Xunit;
using static TellaVo.Tests.SitioCentroamerica;

namespace TellaVo.Tests
{
    /// <summary>DATAEXPRESS (ProcesarPeticiones_DataExpressGuatemala): registrarDte against the GFACE listener stand-in.</summary>
    [Collection("Centroamerica")]
    public class DataExpressGuatemalaTests
    {
        /// <summary>
        /// The * step matches whatever element the processor places under respuesta_facturador.
        /// </summary>
        private const string R = "/respuesta/respuesta_facturador/*/";
        private readonly SitioCentroamerica sitio;
        public DataExpressGuatemalaTests(SitioCentroamerica sitio) { this.sitio = sitio; }

        /// <summary>A DTE of series A (numbers 1 to 500) with two lines of 56.00; its elements in the order of the dte type.</summary>
        private string Registrar(string numero, string total)
        {
            // Each line is 2 x 28.00 = 56.00, so the two lines make 112.00, the total that both
            // calls pass.
            string detalle = "<detalleDte><cantidad>2</cantidad><codigoProducto>P1</codigoProducto><descripcionProducto>Producto</descripcionProducto>" +
                             "<importeTotalOperacion>56.00</importeTotalOperacion><precioUnitario>28.00</precioUnitario></detalleDte>";
            string dte = "<dte><codigoEstablecimiento>1</codigoEstablecimiento><codigoMoneda>GTQ</codigoMoneda>" + detalle + detalle +
                         "<fechaDocumento>2024-05-10T00:00:00</fechaDocumento><idDispositivo>001</idDispositivo><montoTotalOperacion>" + total + "</montoTotalOperacion>" +
                         "<nitComprador>CF</nitComprador><nitVendedor>1234567-8</nitVendedor><numeroDocumento>" + numero + "</numeroDocumento>" +
                         "<rangoFinalAutorizado>500</rangoFinalAutorizado><rangoInicialAutorizado>1</rangoInicialAutorizado><serieAutorizada>A</serieAutorizada>" +
                         "<tipoDocumento>FACE</tipoDocumento></dte>";
            SoapRequest request = Peticion("DATAEXPRESS", "ENVIAR_DOCUMENTO", dte, "<username>demo-gt</username><password>clave</password>");
            return sitio.Host.Run(() => ProcesarPeticiones_DataExpressGuatemala.Procesar(request)).Xml;
        }

        [Fact]
        public void RegistrarDte_NumeraYDaCaeORechazaFueraDeRango()
        {
            // 101 lies within the authorized range 1 to 500, so the DTE is valid and keeps its
            // number. It also gets a CAE of 64 upper-case hex characters and a non-empty DTE
            // number.
            string respuesta = Registrar("101", "112.00");

            Assert.Equal("true", Nodo(respuesta, R + "valido"));
            Assert.Equal("101", Nodo(respuesta, R + "numeroDocumento"));
            Assert.Matches("^[0-9A-F]{64}$", Nodo(respuesta, R + "cae"));
            Assert.NotEqual("", Nodo(respuesta, R + "numeroDte"));

            // 501 is one past rangoFinalAutorizado, so the same DTE is refused with a message
            // naming the number and the series.
            string rechazo = Registrar("501", "112.00");
            Assert.Equal("false", Nodo(rechazo, R + "valido"));
            Assert.Equal("El numero 501 esta fuera del rango autorizado de la serie A", Nodo(rechazo, R + "descripcion"));
        }
    }
}
