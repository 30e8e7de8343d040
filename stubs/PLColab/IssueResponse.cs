// Stand-in for PLColab.Client.Core.Model.Responses.IssueResponse of the Facture Colombia SDK: the Facture reply to
// an issued document, or its event items when it was refused.
using System.Collections.Generic;

namespace PLColab.Client.Core.Model.Responses
{
    public class IssueResponse
    {
        public bool IsSuccess { get; set; }
        public string RequestId { get; set; }
        public string UUID { get; set; }
        public string LDF { get; set; }
        public string URL { get; set; }
        public string UrlPdf { get; set; }
        public List<EventItem> EventItems { get; set; }
    }

    public class EventItem
    {
        public string ErrorCode { get; set; }
        public string ShortDescription { get; set; }
        public string DetailDescription { get; set; }
    }
}
