using System.Text.RegularExpressions;

namespace TellaVo._Code.Colombia.Nortetec
{
    /// <summary>
    /// The Carvajal SOAP bodies without the WS-Security header: Nortetec sends the credentials as
    /// Basic authorization on the HTTP request instead.
    /// </summary>
    public class RequestXml
    {
        public static string GetXmlEmision(string companyId, string accountId, string xml, string nombreArchivo)
        {
            return SinCabecera(Carvajal.RequestXml.GetXmlEmision(string.Empty, string.Empty, companyId, accountId, xml, nombreArchivo));
        }

        public static string GetXmlConsulta(string companyId, string accountId, string transactionId)
        {
            return SinCabecera(Carvajal.RequestXml.GetXmlConsulta(string.Empty, string.Empty, companyId, accountId, transactionId));
        }

        public static string GetXmlDownload(string companyId, string accountId, string documentType, string documentNumber, string documentPrefix, string resourceType)
        {
            return SinCabecera(Carvajal.RequestXml.GetXmlDownload(string.Empty, string.Empty, companyId, accountId, documentType, documentNumber, documentPrefix, resourceType));
        }

        /// <summary>
        /// Replaces the header with its empty form; the document inside the body may hold any
        /// text, so only the first header block is taken.
        /// </summary>
        private static string SinCabecera(string xml)
        {
            return new Regex("<soapenv:Header>.*?</soapenv:Header>", RegexOptions.Singleline).Replace(xml, "<soapenv:Header/>", 1);
        }
    }
}
