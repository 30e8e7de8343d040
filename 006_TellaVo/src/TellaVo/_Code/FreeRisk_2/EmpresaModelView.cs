/*
 * Maps a company record in a data-contract namespace for reading and writing with XmlSerializer.
 * Every element carries that same namespace. Every value, including flags, dates and identifiers,
 * is kept as raw element text in a string property, so nothing is parsed or validated here.
 * Properties are declared in ordinal alphabetical order, the default member order
 * DataContractSerializer uses, so serialized output comes out in the order such a peer expects.
 */
using System.Xml.Serialization;

namespace TellaVo._Code.FreeRisk_2
{
    /// <summary>
    /// Both the root element name and its namespace must match for XmlSerializer to accept the
    /// document; a root in any other namespace makes Deserialize throw InvalidOperationException.
    /// </summary>
    [XmlRoot(ElementName = "EmpresaModelView", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
    public class EmpresaModelView
    {
        /// <summary>
        /// Activo and the other flag-like elements (ObligadoContabilidad, TieneImagen, TieneToken)
        /// stay as text, so callers must compare the text themselves rather than read a bool.
        /// </summary>
        [XmlElement(ElementName = "Activo", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string Activo { get; set; }
        [XmlElement(ElementName = "ContribuyenteEspecial", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string ContribuyenteEspecial { get; set; }
        /// <summary>
        /// Each document kind has its own email element, and each is copied as one string; nothing
        /// here splits a list of several addresses.
        /// </summary>
        [XmlElement(ElementName = "EmailNotificaciones", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string EmailNotificaciones { get; set; }
        [XmlElement(ElementName = "EmailNotificacionesFacturas", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string EmailNotificacionesFacturas { get; set; }
        [XmlElement(ElementName = "EmailNotificacionesGuias", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string EmailNotificacionesGuias { get; set; }
        [XmlElement(ElementName = "EmailNotificacionesNotasCredito", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string EmailNotificacionesNotasCredito { get; set; }
        [XmlElement(ElementName = "EmailNotificacionesNotasDebito", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string EmailNotificacionesNotasDebito { get; set; }
        [XmlElement(ElementName = "EmailNotificacionesRetenciones", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string EmailNotificacionesRetenciones { get; set; }
        [XmlElement(ElementName = "Estado", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string Estado { get; set; }
        [XmlElement(ElementName = "EtiquetaEmail", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string EtiquetaEmail { get; set; }
        [XmlElement(ElementName = "ExportadorHabitualBienes", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string ExportadorHabitualBienes { get; set; }
        /// <summary>
        /// FechaAlta and FechaVencimiento keep the text exactly as received, so any date format
        /// passes through with no conversion and no culture effects.
        /// </summary>
        [XmlElement(ElementName = "FechaAlta", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string FechaAlta { get; set; }
        [XmlElement(ElementName = "FechaVencimiento", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string FechaVencimiento { get; set; }
        /// <summary>
        /// A missing element leaves its property null, and a null property is left out when
        /// serializing rather than written as an empty element.
        /// </summary>
        [XmlElement(ElementName = "Id", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string Id { get; set; }
        /// <summary>
        /// Imagen holds the image content as element text. Nothing here decodes it, and TieneImagen
        /// is never checked against it.
        /// </summary>
        [XmlElement(ElementName = "Imagen", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string Imagen { get; set; }
        [XmlElement(ElementName = "InformacionAdicional", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string InformacionAdicional { get; set; }
        [XmlElement(ElementName = "NombreComercial", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string NombreComercial { get; set; }
        [XmlElement(ElementName = "NombreImagen", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string NombreImagen { get; set; }
        [XmlElement(ElementName = "ObligadoContabilidad", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string ObligadoContabilidad { get; set; }
        [XmlElement(ElementName = "RazonSocial", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string RazonSocial { get; set; }
        [XmlElement(ElementName = "Ruc", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string Ruc { get; set; }
        [XmlElement(ElementName = "TieneImagen", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string TieneImagen { get; set; }
        [XmlElement(ElementName = "TieneToken", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string TieneToken { get; set; }
        [XmlElement(ElementName = "Token", Namespace = "http://schemas.datacontract.org/2004/07/Invoice.Services.Business.ModelsViews")]
        public string Token { get; set; }
        /// <summary>
        /// Maps an attribute named i in the xmlns namespace, which captures an xmlns:i prefix
        /// declaration on the root; its value is whatever namespace the document declares.
        /// </summary>
        [XmlAttribute(AttributeName = "i", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string I { get; set; }
        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }
    }
}
