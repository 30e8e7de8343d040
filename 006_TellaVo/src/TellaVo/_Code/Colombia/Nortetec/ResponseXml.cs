namespace TellaVo._Code.Colombia.Nortetec
{
    /// <summary>
    /// The Nortetec answer has the layout of the general issuing answer.
    /// </summary>
    public class ResponseXml
    {
        public static string GetXmlResponseEmision(string estado, string result_code, string transactionId, string descripcion, string archivo_emitido, string resultDocument, string json_message)
        {
            return TellaVo.ResponseXml.GetXmlResponseEmision(estado, result_code, transactionId, descripcion, archivo_emitido, resultDocument, json_message);
        }
    }
}
