namespace TellaVo
{
    /// <summary>
    /// Holds only the XML string returned to the client. It stays null until a processor sets it.
    /// </summary>
    public class SoapResponse
    {
        private string _sXml;

        /// <summary>
        /// Presenta el xml de salida que se estará retornando al cliente.
        /// </summary>
        public string Xml { get { return _sXml; } set { _sXml = value; } }




    }
}
