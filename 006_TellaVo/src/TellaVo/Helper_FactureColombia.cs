/*
 * Provides static helpers that write log entries and turn objects to and from XML text with
 * XmlSerializer. GuardarLog either builds a text block from a RestSharp request's parameters or
 * takes a message as given, and passes the result to Log.CreateLog. Serializar and Deserializar
 * work on their own and share no state with the logging methods.
 */
using RestSharp;
using System;
using System.IO;
using System.Xml;
using TellaVo.Clases;
using Newtonsoft.Json;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Xml.Serialization;
using TellaVo._Code.General;

namespace TellaVo
{
    public class Helper_FactureColombia
    {
        #region GUARDAR LOG
        public static void GuardarLog(string RutaLog, RestRequest request, string URL = "")
        {
            string map = "";
            // The URL is written first with no line break after it, so the first parameter line
            // starts on the same line; each parameter after that ends with CRLF.
            map += URL;
            foreach (var item in request.Parameters)
            {
                map += string.Format("{0}\r\n", item.ToString());
            }
            Log.CreateLog(RutaLog, map);
        }

        public static void GuardarLog(string RutaLog, string message, string URL = "")
        {
            Log.CreateLog(RutaLog, message);
        }
        #endregion

        #region DESERIALIZE
        /// <summary>
        /// Deserialize a XML string
        /// </summary>
        public static Object Deserializar(String xmlSerializado, System.Type objectType)
        {
            try
            {
                // The serializer mapping is built from objectType, so the caller has to cast the
                // returned object back to that type.
                XmlSerializer mySerializer = new XmlSerializer(objectType);

                using (StringReader txtReader = new StringReader(xmlSerializado))
                {
                    Object Deserializado = mySerializer.Deserialize(txtReader);
                    return Deserializado;
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.InnerException.ToString());
            }
        }
        #endregion

        public static string Serializar(Object obj)
        {
            StringWriter textWriter = new StringWriter();
            XmlTextWriter xmlWriter = null;

            try
            {
                XmlSerializer mySerializer = new XmlSerializer(obj.GetType());
                // An XmlTextWriter over a StringWriter writes unindented XML whose declaration
                // names utf-16, the StringWriter's encoding.
                xmlWriter = new XmlTextWriter(textWriter);
                mySerializer.Serialize(xmlWriter, obj);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message);
            }
            finally
            {
                textWriter.Close();
                if (xmlWriter != null)
                {
                    xmlWriter.Close();
                }
            }
            // StringWriter keeps its buffer after Close, so ToString still returns the serialized
            // XML here.
            return textWriter.ToString();
        }
    }
}
