/*
 * Adds a WS-Security UsernameToken to outgoing WCF client requests and can keep a copy of each
 * request. InspectorBehavior puts its UsernameTokenMessageInspector on the client runtime. Before
 * each send, the inspector calls UsernameTokenHeader.Agregar. If SaveLog is set, it then buffers
 * the message and passes its text to Log.CreateLog. InspectorFileDocumentBehavior only swaps in an
 * inspector built with its own file naming. The behavior must be on the endpoint when the channel
 * is built, because WCF calls ApplyClientBehavior at that point.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace TellaVo._Code.FreeRisk
{
    /// <summary>
    /// WS-Security header with a UsernameToken (password as PasswordText), as the provider's SOAP
    /// services ask for it.
    /// </summary>
    public class UsernameTokenHeader : MessageHeader
    {
        private const string WSSE = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string PASSWORD_TEXT = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";
        string Username;
        string Password;

        public UsernameTokenHeader(string Username, string Password)
        {
            this.Username = Username;
            this.Password = Password;
        }

        public override string Name { get { return "Security"; } }
        public override string Namespace { get { return WSSE; } }
        /// <summary>
        /// Marks the header mustUnderstand, so a receiver that does not process the Security header
        /// has to reject the message rather than ignore it.
        /// </summary>
        public override bool MustUnderstand { get { return true; } }

        protected override void OnWriteStartHeader(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            // The explicit "wsse" prefix is shared with the child elements below.
            // WriteHeaderAttributes emits the standard header attributes, including
            // mustUnderstand.
            writer.WriteStartElement("wsse", Name, Namespace);
            WriteHeaderAttributes(writer, messageVersion);
        }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            writer.WriteStartElement("wsse", "UsernameToken", WSSE);
            writer.WriteElementString("wsse", "Username", WSSE, Username);
            writer.WriteStartElement("wsse", "Password", WSSE);
            // The Type URI declares the password as plain text, not a digest.
            writer.WriteAttributeString("Type", PASSWORD_TEXT);
            writer.WriteString(Password);
            writer.WriteEndElement();
            // Closes Password and then UsernameToken only; the base MessageHeader closes the
            // Security element after this method returns.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Adds the header to request unless it already carries one.
        /// </summary>
        public static void Agregar(Message request, string Username, string Password)
        {
            // FindHeader returns -1 when no Security header in the WSSE namespace exists. A
            // message that already carries one is left untouched, so it never gets two.
            if (request.Headers.FindHeader("Security", WSSE) < 0)
            {
                request.Headers.Add(new UsernameTokenHeader(Username, Password));
            }
        }
    }

    /// <summary>
    /// Adds the UsernameToken to each request and, when SaveLog is set, writes the request with
    /// Log.CreateLog under the file naming it takes (NombreArchivo, AgregaCabecera, Extension).
    /// </summary>
    public class UsernameTokenMessageInspector : IClientMessageInspector
    {
        string Username;
        string Password;
        bool SaveLog;
        string RutaLog;
        bool ModificarNombreArchivo;
        string NombreArchivo;
        bool AgregaCabecera;
        string Extension;

        /// <summary>
        /// The defaults keep the log's own file name (ModificarNombreArchivo false), add the log
        /// header and use the "log" extension.
        /// </summary>
        public UsernameTokenMessageInspector(string Username, string Password, bool SaveLog, string RutaLog, bool ModificarNombreArchivo = false, string NombreArchivo = "", bool AgregaCabecera = true, string Extension = "log")
        {
            this.Username = Username;
            this.Password = Password;
            this.SaveLog = SaveLog;
            this.RutaLog = RutaLog;
            this.ModificarNombreArchivo = ModificarNombreArchivo;
            this.NombreArchivo = NombreArchivo;
            this.AgregaCabecera = AgregaCabecera;
            this.Extension = Extension;
        }

        public object BeforeSendRequest(ref Message request, System.ServiceModel.IClientChannel channel)
        {
            UsernameTokenHeader.Agregar(request, Username, Password);
            if (SaveLog)
            {
                // Reading a WCF message consumes it, so the request is buffered first.
                // int.MaxValue sets no practical size limit on that buffer.
                MessageBuffer buffer = request.CreateBufferedCopy(int.MaxValue);
                // The original request may no longer be sendable, so it is replaced by a fresh
                // copy before a second copy is turned into text for the log.
                request = buffer.CreateMessage();
                Log.CreateLog(RutaLog, buffer.CreateMessage().ToString(), ModificarNombreArchivo, NombreArchivo, AgregaCabecera, Extension);
            }
            // No correlation state is needed, since AfterReceiveReply does nothing.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }

    public class InspectorBehavior : IEndpointBehavior
    {
        /// <summary>
        /// Protected so a derived behavior can replace the inspector in its constructor, before
        /// ApplyClientBehavior registers it.
        /// </summary>
        protected UsernameTokenMessageInspector Inspector;

        public InspectorBehavior(string Username, string Password, bool SaveLog = false, string RutaLog = "")
        {
            Inspector = new UsernameTokenMessageInspector(Username, Password, SaveLog, RutaLog);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(Inspector);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }

    /// <summary>
    /// Keeps a copy of each request, with its UsernameToken, as the file
    /// Ruta\NombreArchivo_yyyyMMdd.Extension, with the log header when AgregarCabecera is set.
    /// </summary>
    public class InspectorFileDocumentBehavior : InspectorBehavior
    {
        public InspectorFileDocumentBehavior(string Username, string Password, bool GuardarArchivo, string Ruta, string NombreArchivo, string Extension, bool AgregarCabecera)
            : base(Username, Password)
        {
            // Replaces the non-logging inspector the base constructor just built.
            // ModificarNombreArchivo is true here, so NombreArchivo and Extension shape the file
            // name.
            Inspector = new UsernameTokenMessageInspector(Username, Password, GuardarArchivo, Ruta, true, NombreArchivo, AgregarCabecera, Extension);
        }
    }
}
