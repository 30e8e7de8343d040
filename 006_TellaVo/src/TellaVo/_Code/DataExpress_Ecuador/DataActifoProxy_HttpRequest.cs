/*
 * Logs outgoing WCF client messages. InspectorBehavior, added to an endpoint, puts a
 * SimpleMessageInspector with its log flag and folder into the client runtime, and that inspector
 * writes each request through Log.CreateLog while SaveLog is true. Replies are not inspected.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;

namespace TellaVo._Code.DataExpress_Ecuador
{
    public class SimpleMessageInspector : IClientMessageInspector
    {
        bool SaveLog;
        string RutaLog;
        public SimpleMessageInspector(bool SaveLog, string RutaLog)
        {
            this.SaveLog = SaveLog;
            this.RutaLog = RutaLog;
        }

        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
        }

        /// <summary>
        /// Logs the whole message text before it is sent; the returned DBNull is the correlation
        /// state that WCF hands back to AfterReceiveReply, where it is not used.
        /// </summary>
        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel)
        {
            if (SaveLog)
            {
                Log.CreateLog(RutaLog, request.ToString());
            }
            return Convert.DBNull;
        }
    }

    public class InspectorBehavior : IEndpointBehavior
    {
        string RutaLog;
        private bool SaveLog = false;
        public InspectorBehavior(bool SaveLog, string RutaLog)
        {
            this.SaveLog = SaveLog;
            this.RutaLog = RutaLog;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// Each client built with this behavior gets its own inspector, carrying the flag and
        /// folder given to the constructor.
        /// </summary>
        public void  ApplyClientBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new SimpleMessageInspector(SaveLog, RutaLog));
        }
        

        public void  ApplyDispatchBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher)
        {
        }

        public void  Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
