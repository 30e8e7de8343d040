// Stand-in for the LiquidXML classes generated from the SII boleta electronica schema (namespace
// DocumentoBoleta.SiiDte): the elements ProcesarPeticiones_GDExpress fills, declared in schema order, written as
// the DTE XML by DTEBoxCliente.EscritorXml (property = element, List = repeated element, null = absent).
using System.Collections.Generic;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime.Net20;

namespace DocumentoBoleta.SiiDte
{
    /// <summary>Elemento DTE de una boleta.</summary>
    public class BOLETADefType
    {
        public Documento Documento { get; set; }
        public Personalizados Personalizados { get; set; }
    }

    public class Documento
    {
        public Encabezado Encabezado { get; set; }
        public List<Detalle> Detalle { get; } = new List<Detalle>();
        public List<DscRcgGlobal> DscRcgGlobal { get; } = new List<DscRcgGlobal>();
    }

    public class Encabezado
    {
        public IdDoc IdDoc { get; set; }
        public Emisor Emisor { get; set; }
        public Receptor Receptor { get; set; }
        public Totales Totales { get; set; }
    }

    public class IdDoc
    {
        public Enumerations.DTEType? TipoDTE { get; set; }
        public BigInteger Folio { get; set; }
        public XmlDateTime FchEmis { get; set; }
        public Enumerations.IdDoc_IndServicio? IndServicio { get; set; }
        public XmlDateTime FchVenc { get; set; }
    }

    public class Emisor
    {
        public string RUTEmisor { get; set; }
        public string RznSocEmisor { get; set; }
        public string GiroEmisor { get; set; }
        public string DirOrigen { get; set; }
        public string CmnaOrigen { get; set; }
    }

    public class Receptor
    {
        public string RUTRecep { get; set; }
        public string CdgIntRecep { get; set; }
        public string RznSocRecep { get; set; }
    }

    public class Totales
    {
        public BigInteger MntExe { get; set; }
        public BigInteger MntTotal { get; set; }
    }

    public class Detalle
    {
        public BigInteger NroLinDet { get; set; }
        public List<CdgItem> CdgItem { get; } = new List<CdgItem>();
        public Enumerations.Detalle_IndExe? IndExe { get; set; }
        public string NmbItem { get; set; }
        public string DscItem { get; set; }
        public decimal? QtyItem { get; set; }
        public string UnmdItem { get; set; }
        public decimal? PrcItem { get; set; }
        public BigInteger DescuentoMonto { get; set; }
        public BigInteger MontoItem { get; set; }
    }

    public class CdgItem : DocumentoDTE.SiiDte.CdgItem { }

    public class DscRcgGlobal
    {
        public BigInteger NroLinDR { get; set; }
        public Enumerations.DscRcgGlobal_TpoMov? TpoMov { get; set; }
        public string GlosaDR { get; set; }
        public Enumerations.DscRcgGlobal_TpoValor? TpoValor { get; set; }
        public decimal? ValorDR { get; set; }
    }

    /// <summary>Campos personalizados del documento (extension del facturador).</summary>
    public class Personalizados
    {
        public DocPersonalizado DocPersonalizado { get; set; }
    }

    public class DocPersonalizado
    {
        public List<CampoString> CampoString { get; } = new List<CampoString>();
    }

    /// <summary>campoString: atributo name y el valor como texto.</summary>
    public class CampoString : DocumentoDTE.SiiDte.CampoStringA { }

    public static class Enumerations
    {
        public enum DTEType { [XmlEnum("39")] BoletaElectronica, [XmlEnum("41")] BoletaExentaElectronica }
        public enum IdDoc_IndServicio { [XmlEnum("1")] ServiciosPeriodicosDomiciliarios, [XmlEnum("2")] OtrosServiciosPeriodicos, [XmlEnum("3")] VentaYServicios, [XmlEnum("4")] Espectaculos }
        public enum Detalle_IndExe { [XmlEnum("1")] Exento, [XmlEnum("2")] NoFacturable, [XmlEnum("6")] NoFacturableNegativo }
        public enum DscRcgGlobal_TpoMov { [XmlEnum("D")] Descuento, [XmlEnum("R")] Recargo }
        public enum DscRcgGlobal_TpoValor { [XmlEnum("%")] Porcentaje, [XmlEnum("$")] Pesos }

        public static DTEType DTETypeFromString(string valor) { return ValoresXml.Desde<DTEType>(valor); }
        public static IdDoc_IndServicio IdDoc_IndServicioFromString(string valor) { return ValoresXml.Desde<IdDoc_IndServicio>(valor); }
        public static Detalle_IndExe Detalle_IndExeFromString(string valor) { return ValoresXml.Desde<Detalle_IndExe>(valor); }
        public static DscRcgGlobal_TpoMov DscRcgGlobal_TpoMovFromString(string valor) { return ValoresXml.Desde<DscRcgGlobal_TpoMov>(valor); }
        public static DscRcgGlobal_TpoValor DscRcgGlobal_TpoValorFromString(string valor) { return ValoresXml.Desde<DscRcgGlobal_TpoValor>(valor); }
    }
}
