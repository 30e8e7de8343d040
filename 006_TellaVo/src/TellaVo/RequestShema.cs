/*
 * Holds the issuer NIT, copy address and document XML as strings, each starting empty rather than
 * null.
 */
namespace TellaVo
{
    public class RequestShema
    {
        public string nit_emisor { get; set; }
        public string correo_copia { get; set; }
        public string xml_dte { get; set; }

        public RequestShema()
        {
            this.nit_emisor = "";
            this.correo_copia = "";
            this.xml_dte = "";
        }
    }
}
