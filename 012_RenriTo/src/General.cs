/*
 * Entry points that SQL Server calls as CLR stored procedures. Two variants send an
 * electronic-invoicing request to a SOAP service and return its answer through output parameters,
 * one encrypts text, one reports a fixed version, and two produce a contingency key. The invoicing
 * paths check the required arguments and parse the extra-parameters XML, adjusting it for one
 * facturador value. They then strip control characters from the request XML and call
 * ServiceWSFacture at the caller's URL. Failures never escape those two methods; they become sCode
 * FAIL plus an XML error envelope.
 */
using System;
using System.Data.SqlTypes;
using System.Threading;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;
using System.Xml;
using RenriTo.Clases;

namespace RenriTo
{
    public class General
    {
        /// <summary>
        /// Marker searched for in the upper-cased proceso; its presence turns on diagnostic
        /// logging, and it is removed before the value is sent.
        /// </summary>
        const string LOG = "_LOG";
        /// <summary>
        /// Static, so every call in the loaded assembly shares it; ExecFacturacionElectronica sets
        /// it at the start of each call and reads it later in that call.
        /// </summary>
        static private bool stwLog = false;

        /// <summary>
        /// Not marked as a SQL procedure. It uses the same validation and error envelope as
        /// ExecFacturacionElectronica, but for one facturador value it appends a claveContingencia
        /// element carrying the supplied key to the first child of the extra-parameters document,
        /// then sends the re-serialized XML.
        /// </summary>
        public static void ExecFacturacionElectronicaCLR(string facturador, string proceso, string xml_peticion, string url
          , string xml_parametros_adicionales, string claveContingencia, out string sCode, out string sMessage)
        {
            sMessage = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(facturador))
                {
                    throw new Exception("El parámetro 'facturador' no puede estar vacio.");
                }
                if (string.IsNullOrEmpty(proceso))
                {
                    throw new Exception("El parámetro 'proceso' no puede estar vacio.");
                }
                if (string.IsNullOrEmpty(xml_peticion))
                {
                    throw new Exception("El parámetro 'xml_peticion' no puede estar vacio.");
                }
                if (string.IsNullOrEmpty(url))
                {
                    throw new Exception("El parámetro 'url' no puede estar vacio.");
                }

                XmlDocument xmldoc = new XmlDocument();
                // LoadXml throws on null, empty or malformed extra-parameters text, so such input
                // ends in the FAIL envelope and never reaches the service.
                xmldoc.LoadXml(xml_parametros_adicionales);
                if (facturador.ToUpper().Equals("FACTURE COLOMBIA"))
                {
                    //Validacion datoNecesario para FacZenrilin
                    XmlNode parametros_adicionales = xmldoc.FirstChild;
                    XmlElement datoNecesario = xmldoc.CreateElement("claveContingencia");
                    datoNecesario.InnerText = claveContingencia;
                    parametros_adicionales.AppendChild(datoNecesario);
                    xml_parametros_adicionales = xmldoc.InnerXml;
                }

                FactureCommunication.SoapRequest Request = new FactureCommunication.SoapRequest
                {
                    Xml_peticion = Clases.Helper.RemoveControlCharacters(xml_peticion),
                    Facturador = facturador,
                    Proceso = proceso,
                    Xml_parametros_adicionales = xml_parametros_adicionales
                };

                FactureCommunication.ServiceWSFacture ws = new FactureCommunication.ServiceWSFacture();
                ws.Url = url;
                // Timeout is in milliseconds, so 300000 is five minutes.
                ws.Timeout = 300000;
                FactureCommunication.SoapResponse Response = ws.ExecFacturacionElectronica(Request);
                sCode = "OK";
                sMessage = Response.Xml;
            }
            catch (Exception e)
            {
                // The exception message is wrapped in CDATA inside a respuesta/zenrilin/error
                // envelope, so callers parse the same XML shape for failures as for service
                // answers.
                sCode = "FAIL";
                sMessage = "<respuesta><zenrilin><error><![CDATA[" + e.Message + " //CLR-ExecFacturacionElectronica]]></error></zenrilin></respuesta>";
            }
        }

        /// <summary>
        /// Procedure variant whose proceso may carry the log marker: 'emision_log' becomes
        /// 'EMISION' with logging on. Without the marker, proceso is sent unchanged.
        /// </summary>
        [Microsoft.SqlServer.Server.SqlProcedure]
        public static void ExecFacturacionElectronica(string facturador, string proceso, string xml_peticion, string url
          , string xml_parametros_adicionales, out string sCode, out string sMessage)
        {
            sMessage = string.Empty;
            stwLog = false;
            // The null check comes before ToUpper, so a null proceso skips this block and is
            // rejected by the validation below. A proceso that is only the marker ends up empty
            // and is rejected too.
            if (proceso != null && proceso.ToUpper().Contains(LOG))
            {
                stwLog = true;
                proceso = proceso.ToUpper().Replace(LOG, "");
                sMessage = ", \r\nLog: ";
            }

            try
            {
                if (string.IsNullOrEmpty(facturador))
                {
                    throw new Exception("El parámetro 'facturador' no puede estar vacio.");
                }
                if (string.IsNullOrEmpty(proceso))
                {
                    throw new Exception("El parámetro 'proceso' no puede estar vacio.");
                }
                if (string.IsNullOrEmpty(xml_peticion))
                {
                    throw new Exception("El parámetro 'xml_peticion' no puede estar vacio.");
                }
                if (string.IsNullOrEmpty(url))
                {
                    throw new Exception("El parámetro 'url' no puede estar vacio.");
                }

                //Validacion datoNecesario para FacZenrilin
                #region Convertir Desde XML_REQUEST a XML_PARAMETROS_ADICIONALS
                XmlDocument xmldoc = new XmlDocument();
                // Parsing rejects null, empty or malformed extra-parameters XML with an exception
                // that the catch block turns into FAIL.
                xmldoc.LoadXml(xml_parametros_adicionales);
                if (facturador.ToUpper().Equals("FACTURE COLOMBIA"))
                {
                    // Passed by ref, so the helper can replace the whole extra-parameters string
                    // that goes into the request.
                    Helper.GetSerialParametros_adicionales(ref xml_parametros_adicionales);
                }
                #endregion

                FactureCommunication.SoapRequest Request = new FactureCommunication.SoapRequest
                {
                    Xml_peticion = Clases.Helper.RemoveControlCharacters(xml_peticion),
                    Facturador = facturador,
                    Proceso = proceso,
                    Xml_parametros_adicionales = xml_parametros_adicionales
                };
                // The log records the original xml_peticion, not the control-character-stripped
                // text that is actually sent.
                if(stwLog)
                {
                    sMessage = sMessage + string.Format("\r\nXml Peticion: <![CDATA[{0}]]>, \r\nXml Parametros Adicionales: <![CDATA[{1}]]>, \r\nFacturador: {2}, \r\nProceso: {3}, ", xml_peticion, xml_parametros_adicionales, facturador, proceso);
                }

                FactureCommunication.SoapResponse Response = new FactureCommunication.SoapResponse();
                FactureCommunication.ServiceWSFacture ws = new FactureCommunication.ServiceWSFacture();
                ws.Url = url;
                if (stwLog)
                {
                    sMessage = sMessage + string.Format("\r\nUrl: {0}; ", url);
                    sMessage = sMessage + string.Format("\r\nSoap Response 1: {0}; ", Response);
                }
                Response = ws.ExecFacturacionElectronica(Request);
                // On success both branches return only Response.Xml, overwriting the accumulated
                // log text. The log reaches the caller only when an exception lands in the catch
                // block.
                if (stwLog)
                {
                    sMessage = sMessage + string.Format("\r\nSoap Response 2: {0}; ", Response.Xml);
                    sCode = "OK";
                    sMessage = Response.Xml;
                }
                else
                {
                    sCode = "OK";
                    sMessage = Response.Xml;
                }
            }
            catch (Exception e)
            {
                sCode = "FAIL";
                // sLog keeps the accumulated log before sMessage is replaced, so it can be
                // embedded in the error envelope when logging is on.
                string sLog = sMessage;
                sMessage = "<respuesta><zenrilin><error><![CDATA[" + e.Message + " - //CLR-ExecFacturacionElectronica]]></error></zenrilin></respuesta>";
                if(stwLog)
                    sMessage = "<respuesta><zenrilin><error><![CDATA[" + e.Message + " " + sLog + " - //CLR-ExecFacturacionElectronica]]></error></zenrilin></respuesta>";
            }
        }

        /// <summary>
        /// On failure the out value is empty, and the error envelope is sent to the client as a
        /// one-row result set in an XMLResult column instead of being thrown.
        /// </summary>
        [Microsoft.SqlServer.Server.SqlProcedure]
        public static void Encode(string texto, out String texto_encriptado)
        {
            try
            {
                texto_encriptado = IniCryptClass.Encode(texto);
            }
            catch (Exception e)
            {
                texto_encriptado = string.Empty;
                string result = "<respuesta><zenrilin><error><![CDATA[" + e.Message + " - //CLR-Encode]]></error></zenrilin></respuesta>";
                PublicFunctions.SendDataTableOverPipe(result, "XMLResult");
            }
        }

        [Microsoft.SqlServer.Server.SqlProcedure]
        public static void Version()
        {
            // Sends one row with two nvarchar(10) columns straight through the pipe as a
            // single-row result set.
            SqlDataRecord outrec = new SqlDataRecord(new SqlMetaData("Version", System.Data.SqlDbType.NVarChar, (long)10), new SqlMetaData("Revision", System.Data.SqlDbType.NVarChar, (long)10));
            outrec.SetSqlString(0, "19.05.00");
            outrec.SetSqlString(1, "1");
            SqlContext.Pipe.Send(outrec);
        }

        [Microsoft.SqlServer.Server.SqlProcedure]
        public static void ClaveContingencia(string ambiente)
        {
            try
            {
                // A null ambiente makes ToUpper throw. Like any failure here, it is only logged
                // through Helper.CreateLog, and no result set is sent.
                string result = Clases.Helper.ClaveContingencia(ambiente.ToUpper());
                // Length -1 declares the key column as nvarchar(max).
                SqlDataRecord outrec = new SqlDataRecord(new SqlMetaData("ClaveContingencia", SqlDbType.NVarChar, (long)-1));
                outrec.SetSqlString(0, result);
                SqlContext.Pipe.Send(outrec);
            }
            catch (Exception e)
            {
                RenriTo.Clases.Helper.CreateLog("ClaveContingencia " + e.Message, true, "CLR");
            }
        }

        public static string ClaveContingenciaTest(string ambiente)
        {

            try
            {
                // Sets the helper's static isTest flag, and this method never resets it.
                Clases.Helper.isTest = true;
                string result = Clases.Helper.ClaveContingencia(ambiente.ToUpper());
                SqlDataRecord outrec = new SqlDataRecord(new SqlMetaData("ClaveContingencia", SqlDbType.NVarChar, -1));
                return result;
            }
            catch (Exception e)
            {
                // Unlike the procedure version, failures are rethrown to the caller as an
                // ArgumentException carrying the original message.
                throw new ArgumentException("ClaveContingencia - " + e.Message + " ");
            }
        }
    
    }

}
