// Stand-in for PLColab.Client.Core.Model.Requests.IssueRequest of the Facture Colombia SDK: the document to issue
// (its XML, format and type), the codes and positions the callers set, and its attachments.
using System.Collections.Generic;

namespace PLColab.Client.Core.Model.Requests
{
    public class IssueRequest
    {
        public enum FormatTypeEnum { FACTURE, FACTURE_V3, SupplierBasic }

        public enum DocumentTypeEnum
        {
            FACTURE_DE_VENTA, NOTA_CREDITO, NOTA_DEBITO, FACTURA_DE_CONTINGENCIA_DIAN,
            DOCUMENTO_SOPORTE_EN_ADQUISICIONES_EXCLUIDAS, NOTA_DE_AJUSTE_DE_DOCUMENTO_SOPORTE,
            Invoice, CreditNote, DebitNote
        }

        // Codigo x-ref-documenttype de cada DocumentTypeEnum, en su orden.
        private static readonly string[] CodigosDocumento = { "FA", "NC", "ND", "FC", "SA", "NA", "FA", "NC", "ND" };

        public IssueRequest(string xml, FormatTypeEnum formatType)
        {
            Xml = xml;
            FormatType = formatType;
        }

        public string Xml { get; private set; }
        public FormatTypeEnum FormatType { get; private set; }
        public DocumentTypeEnum DocumentType { get; set; }
        public bool RunSyncAllSteps { get; set; }
        public string FolioKeyControl { get; set; }
        public string ProcessCode { get; set; }
        public string BranchCode { get; set; }
        public int CUFE_PositionX { get; set; }
        public int CUFE_PositionY { get; set; }
        public int QR_PositionX { get; set; }
        public int QR_PositionY { get; set; }
        public string GraphicRepresentationTemplateName { get; set; }

        internal string DocumentTypeCode { get { return CodigosDocumento[(int)DocumentType]; } }
        internal Dictionary<string, byte[]> Attachments { get; } = new Dictionary<string, byte[]>();
        internal string GraphicRepresentationFolio { get; private set; }
        internal byte[] GraphicRepresentation { get; private set; }

        public void AddAttachment(string fileName, byte[] data)
        {
            Attachments[fileName] = data;
        }

        /// <summary>Representacion grafica (PDF) propia del documento, en lugar de la plantilla.</summary>
        public void AddGraphicRepresentation(string folio, byte[] pdf)
        {
            GraphicRepresentationFolio = folio;
            GraphicRepresentation = pdf;
        }
    }
}
