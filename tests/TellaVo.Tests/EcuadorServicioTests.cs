using Tests.Shared;
using Xunit;
using Cliente012 = RenriTo.FactureCommunication;

namespace TellaVo.Tests
{
    /// <summary>The service over SOAP keeps the licence check in force for the Ecuador providers of parts A (SRI, FreeRisk) and B.</summary>
    public class EcuadorServicioTests
    {
        [Fact]
        public void Exec_ProveedoresDeEcuador_SinLicencia_SeRechazan()
        {
            using (var servicio = new TellaVoService())
            {
                var ws = new Cliente012.ServiceWSFacture { Url = servicio.Url };
                foreach (var facturador in new[] { "DATAEXPRESS_ECUADOR", "SINERGIASS", "TELEFONICA", "FENDADOR", "SRI", "FREERISK" })
                    Assert.StartsWith("<respuesta><zenrilin><error><![CDATA[El facturador " + facturador + " se encuentra en estado: DISCO DURO INVALID TIPO DE LICENCIA INVALIDA",
                        ws.ExecFacturacionElectronica(new Cliente012.SoapRequest { Facturador = facturador, Proceso = "ENVIAR_DOCUMENTO", Xml_peticion = "<factura/>", Xml_parametros_adicionales = "<parametros_adicionales/>" }).Xml);
                Assert.StartsWith("<respuesta><zenrilin><error><![CDATA[El facturador MYSATCOM_EC se encuentra en estado: DISCO DURO INVALID",
                    ws.ExecFacturacionElectronica(new Cliente012.SoapRequest { Facturador = "FACTURADOR UNIVERSAL", Proceso = "ENVIAR_DOCUMENTO", Xml_peticion = "<factura/>",
                        Xml_parametros_adicionales = "<parametros_adicionales><facturador_electronico>MYSATCOM_EC</facturador_electronico></parametros_adicionales>" }).Xml);
            }
        }
    }
}
