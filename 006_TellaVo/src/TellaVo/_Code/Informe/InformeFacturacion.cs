/*
 * Builds a call to the ZeusFE_Reporte stored procedure with five text arguments, sends it as SQL
 * inside an XML envelope to a central HTTP endpoint, and reads back an encrypted status. Informe
 * escapes each argument with FormatoXml and hands the query to SendCentral. It then parses the
 * response body with ClsXMLFile, decrypts the Estado node and splits the result to get a flag. Any
 * failure in either public path is rethrown as an ArgumentException carrying only the original
 * message.
 */
using RestSharp;
using System;
using System.Configuration;
using System.Text.RegularExpressions;
using TellaVo.Clases;
using TellaVo._Code.General;

namespace TellaVo._Code.Informe
{
    public class InformeFacturacion
    {
        /// <summary>
        /// Path into the response XML whose text holds the encrypted status.
        /// </summary>
        private const string NODO_SAA_ESTADO = "SaaSRS/SaaSResultSet/SaaSElement/Estado";
        public static bool Informe(string xmlRequest, string strProceso, string strFacturador, string xmlResponse, string xmlParametros)
        {
            try
            {
                // Each argument passes through FormatoXml before being placed between single
                // quotes, so quotes inside it are doubled and CDATA end markers cannot close the
                // section SendCentral wraps around the query.
                string Query = "Exec [dbo].[ZeusFE_Reporte] " +
                                "@xmlInforme = '" + FormatoXml(xmlRequest) + "'," +
                                "@strProceso = '" + FormatoXml(strProceso) + "'," +
                                "@strFacturador = '" + FormatoXml(strFacturador) + "'," +
                                "@xmlResponse = '" + FormatoXml(xmlResponse) + "'," +
                                "@xmlParametros = '" + FormatoXml(xmlParametros) + "'";

                IRestResponse ws = SendCentral(Query);

                ClsXMLFile xmlEstado = new ClsXMLFile(ws.Content);

                string Estado = xmlEstado.GetValueNodo(NODO_SAA_ESTADO, string.Empty);

                string Descencriptado = Helper_EstadoCliente.Desencripta(Estado);
                string Seperador = "@!@";

                // The decrypted text must hold at least two fields joined by "@!@", and the second
                // is the result code: "x@!@1" splits to ["x","1"] and returns false, while any
                // other second value returns true.
                string[] ArrayEstado = Regex.Split(Descencriptado, Seperador);
                string Respuesta = ArrayEstado[1];

                return (Respuesta.Equals("1") ? false : true);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }

        private static IRestResponse SendCentral(string strQuery)
        {
            try
            {

                // The query goes into CDATA unchanged, which is why FormatoXml replaces the CDATA
                // markers in the arguments first.
                string XMLRequest =
                    "<SaaSRQ>" +
                    "<Cabecera>" +
                        "<CodigoHotel>" + ConfigurationManager.AppSettings["Central_Codigo"] + "</CodigoHotel>" +
                    "</Cabecera>" +
                    "<Sql>" +
                    "<![CDATA[" + strQuery + "]]>" +
                    "</Sql>" +
                    "</SaaSRQ>";

                string url = ConfigurationManager.AppSettings["Central_URL"];
                var client = new RestClient(url);
                var request = new RestRequest(Method.POST);

                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/xml");
                request.AddParameter("application/xml", XMLRequest, ParameterType.RequestBody);
                // No HTTP status check is made here; Informe reads only the Content of what is
                // returned.
                IRestResponse response = client.Execute(request);

                return response;
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
        }
        private static string FormatoXml(string xml)
        {
            // The CDATA markers are replaced before < and > become entities, because afterwards
            // "<![CDATA[" would no longer match. A null argument throws here.
            return xml.Replace("<![CDATA[", "cdatainicial").Replace("]]>", "cdatafinal").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "''");
        }
    }
}
