
/*
 * Sends a Costa Rica request to the biller named in FacturadorElectronicoPA. Only "SAP" is
 * accepted and any other value throws. The response XML then goes through the Responses XSLT
 * chosen for the request's Facturador.
 */
namespace TellaVo._Code.Costa_Rica
{
    public static class FE_CostaRica_General
    {
        public static SoapResponse Procesar(SoapRequest _Request)
        {
            SoapResponse _Response = new SoapResponse();

            switch (_Request.FacturadorElectronicoPA)
            {
                case "SAP":
                    _Response = SAP.FE_CostaRica_SAP.Procesar(_Request);
                    break;

                default:
                    throw new System.Exception("Debe digitar un facturador valido para COSTA RICA, los facturadores habilitados son: SAP");
            }

            _Response.Xml = XsltTransformation.TransformarXML(_Response.Xml, _Request.Facturador, string.Empty, TipoXsltTransformation.Responses);
            return _Response;
        }
    }
}
