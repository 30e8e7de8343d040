/*
 * Builds the flat XML reply of a document query as one string, placing each argument at its fixed
 * position inside a response element.
 */
using System.Security.AccessControl;
using TellaVo.Clases;

namespace TellaVo
{
    public class Helper_EfactPeru
    {
        public static string GetXmlResponseConsulta(string estado, string result_code, string transactionId, string descripcion, string archivo_emitido, string resultDocument,string urlPdf)
        {
            // The descripcion, resultDocument and urlPdf values go inside CDATA sections; the
            // other four values are inserted as given.
            string xml = string.Format(@"<response><estado>{0}</estado><result_code>{1}</result_code><transactionId>{2}</transactionId><descripcion><![CDATA[{3}]]></descripcion><archivo_emitido>{4}</archivo_emitido><resultDocument><![CDATA[{5}]]></resultDocument><urlPdf><![CDATA[{6}]]></urlPdf></response>", estado, result_code, transactionId, descripcion, archivo_emitido, resultDocument, urlPdf);
            return xml;
        }
       

    }
}
