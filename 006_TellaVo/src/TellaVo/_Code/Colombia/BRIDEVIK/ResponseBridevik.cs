/*
 * Data-contract shape of one reply from an invoicing service. It holds result fields, a list of
 * validation messages and several error-message fields, so success data and error text are read
 * from the same object.
 */
using System.Runtime.Serialization;

namespace TellaVo._Code.Colombia.BRIDEVIK
{
    [DataContract]
    public class ResponseBridevik
    {
        [DataMember]
        public string codigo { get; set; }

        [DataMember]
        public string mensaje { get; set; }

        [DataMember]
        public string[] validaciones { get; set; }

        [DataMember]
        public string documento { get; set; }

        [DataMember]
        public string applicationResponse { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string cufe { get; set; }

        [DataMember]
        public string qrdata { get; set; }

        [DataMember]
        public string token { get; set; }

        /// <summary>
        /// Nested error detail with its own Message and ExceptionMessage, giving the error text one
        /// level down in the reply.
        /// </summary>
        [DataMember]
        public ResponseBridevikInner InnerException { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string ExceptionMessage { get; set; }
    }

    public class ResponseBridevikInner
    {
        [DataMember]
        public string ExceptionMessage { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
