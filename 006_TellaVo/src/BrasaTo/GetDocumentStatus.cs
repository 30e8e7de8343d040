/*
 * Holds an error code and a status, both as settable strings.
 */
namespace BrasaTo
{
    public class GetDocumentStatus
    {
        public string ErrorCode { get; set; }
        public string Status { get; set; }
    }    
}
