/*
 * Captures the reply of a WCF client call and converts between text and bytes. InspectorBehavior
 * adds a SimpleMessageInspector to the client runtime. Before each request that inspector logs the
 * message when SaveLog is set, and after each reply it passes the reply text to
 * Helper_Telefonica.SetXMLResponse. SetXMLResponse stores the inner XML of the reply body in the
 * thread-static RespuestaTelefonica, which callers read on the same thread after the call returns.
 * Exceptions in each member are rethrown unchanged.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Data;
using System.Xml;
using System.IO;
using TellaVo._Code.Telefonica;
using System.Net.Mail;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace TellaVo._Code.Telefonica
{
    public class Helper_Telefonica
    {
        /// <summary>
        /// Kept per thread, so each reply replaces the value only for the thread that made the call.
        /// </summary>
        [ThreadStatic]
        public static string RespuestaTelefonica = string.Empty;


        /// <summary>
        /// Writes xml as UTF-8 without a byte order mark, the StreamWriter default, and returns the
        /// written bytes.
        /// </summary>
        public static byte[] ConvertToBytes(string xml)
        {
            MemoryStream stream_return = new MemoryStream();

            TextWriter writer = new StreamWriter(stream_return);
            writer.Write(xml);
            writer.Flush();

            byte[] buffer = new byte[16384];

            int read;
            while ((read = stream_return.Read(buffer, 0, buffer.Length)) > 0)
            {
                stream_return.Write(buffer, 0, read);
            }

            return stream_return.ToArray();
        }

        public static string ConvertToString(byte[] arr_byte)
        {
            return System.Text.Encoding.UTF8.GetString(arr_byte);
        }


        //CONVIERTE EL MENSAJE RECIBIDO DEL SERVICIO DE TELEFONICA
        //EN CADENA
        public static void SetXMLResponse(string xml)
        {
            try
            {

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xml);
                
                // Takes the second child of the first top-level node; for an envelope holding a
                // header and then a body, this is the body's inner XML. A reply whose first node
                // has fewer than two children throws.
                RespuestaTelefonica = xmlDoc.ChildNodes[0].ChildNodes[1].InnerXml;
            }
            catch (Exception)
            {
                throw;
            }            
        }


        /// <summary>
        /// Works like ConvertToBytes, but WriteLine appends a line terminator, so the bytes end
        /// with Environment.NewLine.
        /// </summary>
        public static byte[] GetFile(string xml)
        {            
            try
            {
                MemoryStream stream_return = new MemoryStream();

                TextWriter writer = new StreamWriter(stream_return);
                writer.WriteLine(xml);
                writer.Flush();
                return stream_return.ToArray();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }


    public class SimpleMessageInspector : IClientMessageInspector
    {
       bool SaveLog;
       string RutaLog;

        public SimpleMessageInspector(bool SaveLog, string RutaLog)
        {
            try
            {
                this.SaveLog = SaveLog;
                this.RutaLog = RutaLog;
            }
            catch (Exception)
            {
                throw;
            }

        }

        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
                try
                {
                    // Message.ToString gives the reply as XML text, which SetXMLResponse parses; a
                    // parse failure propagates out of the call.
                    string reply_text = reply.ToString();
                    
                    Helper_Telefonica.SetXMLResponse(reply_text);
                }
                catch (Exception)
                {
                    throw;
                }
        }

        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel)
        {
            try
            {
                if (SaveLog) {
                    Log.CreateLog(RutaLog, request.ToString());
                }
            }
            catch (Exception)
            {
                throw;
            }

                // DBNull is the correlation state passed to AfterReceiveReply, which ignores it.
                return Convert.DBNull;
        }
    }

    public class InspectorBehavior : IEndpointBehavior
    {
        string RutaLog;
        private bool SaveLog = false;
        public InspectorBehavior(bool SaveLog, string RutaLog)
        {
            try
            {
                this.SaveLog = SaveLog;
                this.RutaLog = RutaLog;
            }
            catch (Exception)
            {
                throw;
            }

        }

        public    void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void  ApplyClientBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {

            try
            {
                // Each client gets a new inspector carrying this behavior's flag and folder.
                clientRuntime.MessageInspectors.Add(new SimpleMessageInspector(SaveLog, RutaLog)); 
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void  ApplyDispatchBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        public    void Validate(ServiceEndpoint endpoint)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
