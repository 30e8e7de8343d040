// Stand-in for the LiquidXML classes generated from the SII DTE schema (namespace DocumentoDTE.SiiDte): the
// elements ProcesarPeticiones_GDExpress fills for facturas, notas and exportaciones, declared in schema order,
// written as the DTE XML by DTEBoxCliente.EscritorXml (property = element, List = repeated element, null = absent).
using System.Collections.Generic;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime.Net20;

namespace DocumentoDTE.SiiDte
{
    /// <summary>Elemento DTE: un Documento o una Exportacion.</summary>
    public class DTEDefType
    {
        public DTE_Choice DTE_Choice { get; set; }
        public PersonalizadosA Personalizados { get; set; }
    }

    /// <summary>Eleccion del DTE; sus elementos se escriben directamente dentro de DTE.</summary>
    public class DTE_Choice
    {
        public Documento Documento { get; set; }
        public Exportaciones Exportaciones { get; set; }
    }

    #region Documento

    public class Documento
    {
        public Encabezado Encabezado { get; set; }
        public List<Detalle> Detalle { get; } = new List<Detalle>();
        public List<DscRcgGlobal> DscRcgGlobal { get; } = new List<DscRcgGlobal>();
        public List<Referencia> Referencia { get; } = new List<Referencia>();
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
        public Enumerations.TipoTransCOMPRA? TpoTranCompra { get; set; }
        public Enumerations.TipoTransVENTA? TpoTranVenta { get; set; }
        public Enumerations.IdDoc_FmaPago? FmaPago { get; set; }
        public List<MntPagos> MntPagos { get; } = new List<MntPagos>();
        public XmlDateTime FchVenc { get; set; }
    }

    public class MntPagos
    {
        public XmlDateTime FchPago { get; set; }
        public BigInteger MntPago { get; set; }
        public string GlosaPagos { get; set; }
    }

    public class Emisor
    {
        public string RUTEmisor { get; set; }
        public string RznSoc { get; set; }
        public string GiroEmis { get; set; }
        public List<BigInteger> Acteco { get; } = new List<BigInteger>();
        public string DirOrigen { get; set; }
        public string CmnaOrigen { get; set; }
    }

    public class Receptor
    {
        public string RUTRecep { get; set; }
        public string CdgIntRecep { get; set; }
        public string RznSocRecep { get; set; }
        public string GiroRecep { get; set; }
        public string Contacto { get; set; }
        public string CorreoRecep { get; set; }
        public string DirRecep { get; set; }
        public string CmnaRecep { get; set; }
        public string CiudadRecep { get; set; }
    }

    public class Totales
    {
        public BigInteger MntNeto { get; set; }
        public BigInteger MntExe { get; set; }
        public decimal? TasaIVA { get; set; }
        public BigInteger IVA { get; set; }
        public List<ImptoReten> ImptoReten { get; } = new List<ImptoReten>();
        public BigInteger MntTotal { get; set; }
        public BigInteger MontoNF { get; set; }
        public BigInteger VlrPagar { get; set; }
    }

    public class ImptoReten
    {
        public Enumerations.ImpAdicDTEType? TipoImp { get; set; }
        public decimal? TasaImp { get; set; }
        public BigInteger MontoImp { get; set; }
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
        public List<Enumerations.ImpAdicDTEType> CodImpAdic { get; } = new List<Enumerations.ImpAdicDTEType>();
        public BigInteger MontoItem { get; set; }
    }

    public class CdgItem
    {
        public string TpoCodigo { get; set; }
        public string VlrCodigo { get; set; }
    }

    public class DscRcgGlobal
    {
        public BigInteger NroLinDR { get; set; }
        public Enumerations.DscRcgGlobal_TpoMov? TpoMov { get; set; }
        public string GlosaDR { get; set; }
        public Enumerations.DineroPorcentajeType? TpoValor { get; set; }
        public decimal? ValorDR { get; set; }
    }

    public class Referencia
    {
        public BigInteger NroLinRef { get; set; }
        public string TpoDocRef { get; set; }
        public string FolioRef { get; set; }
        public XmlDateTime FchRef { get; set; }
        public Enumerations.Referencia_CodRef? CodRef { get; set; }
        public string RazonRef { get; set; }
    }

    #endregion

    #region Exportaciones

    public class Exportaciones
    {
        public EncabezadoB Encabezado { get; set; }
        public List<DetalleB> Detalle { get; } = new List<DetalleB>();
        public List<DscRcgGlobalA> DscRcgGlobal { get; } = new List<DscRcgGlobalA>();
        public List<ReferenciaB> Referencia { get; } = new List<ReferenciaB>();
    }

    public class EncabezadoB
    {
        public IdDocB IdDoc { get; set; }
        public EmisorB Emisor { get; set; }
        public ReceptorB Receptor { get; set; }
        public TotalesB Totales { get; set; }
        public OtraMonedaA OtraMoneda { get; set; }
    }

    public class IdDocB
    {
        public Enumerations.EXPType? TipoDTE { get; set; }
        public BigInteger Folio { get; set; }
        public XmlDateTime FchEmis { get; set; }
        public Enumerations.IdDocB_IndServicio? IndServicio { get; set; }
        public Enumerations.TipoTransVENTA? TpoTranVenta { get; set; }
        public Enumerations.IdDocB_FmaPago? FmaPago { get; set; }
        public List<MntPagosB> MntPagos { get; } = new List<MntPagosB>();
        public XmlDateTime FchVenc { get; set; }
    }

    public class MntPagosB : MntPagos { }

    public class EmisorB : Emisor { }

    public class ReceptorB : Receptor { }

    public class TotalesB
    {
        public Enumerations.TipMonType? TpoMoneda { get; set; }
        public decimal? MntExe { get; set; }
        public decimal? MntTotal { get; set; }
    }

    public class OtraMonedaA
    {
        public Enumerations.TipMonType? TpoMoneda { get; set; }
        public decimal? TpoCambio { get; set; }
        public decimal? MntExeOtrMnda { get; set; }
        public decimal? MntTotOtrMnda { get; set; }
    }

    public class DetalleB
    {
        public BigInteger NroLinDet { get; set; }
        public List<CdgItemB> CdgItem { get; } = new List<CdgItemB>();
        public Enumerations.DetalleB_IndExe? IndExe { get; set; }
        public string NmbItem { get; set; }
        public string DscItem { get; set; }
        public decimal? QtyItem { get; set; }
        public string UnmdItem { get; set; }
        public decimal? PrcItem { get; set; }
        public BigInteger DescuentoMonto { get; set; }
        public decimal? MontoItem { get; set; }
    }

    public class CdgItemB : CdgItem { }

    public class DscRcgGlobalA
    {
        public BigInteger NroLinDR { get; set; }
        public Enumerations.DscRcgGlobalA_TpoMov? TpoMov { get; set; }
        public string GlosaDR { get; set; }
        public Enumerations.DscRcgGlobalA_TpoValor? TpoValor { get; set; }
        public decimal? ValorDR { get; set; }
    }

    public class ReferenciaB
    {
        public BigInteger NroLinRef { get; set; }
        public string TpoDocRef { get; set; }
        public string FolioRef { get; set; }
        public XmlDateTime FchRef { get; set; }
        public Enumerations.ReferenciaB_CodRef? CodRef { get; set; }
        public string RazonRef { get; set; }
    }

    #endregion

    /// <summary>Campos personalizados del documento (extension del facturador).</summary>
    public class PersonalizadosA
    {
        public DocPersonalizadoA DocPersonalizado { get; set; }
    }

    public class DocPersonalizadoA
    {
        public List<CampoStringA> CampoString { get; } = new List<CampoStringA>();
    }

    /// <summary>campoString: atributo name y el valor como texto.</summary>
    public class CampoStringA
    {
        public string Name { get; set; }
        public string PrimitiveValue { get; set; }
    }

    public static class Enumerations
    {
        public enum DTEType
        {
            [XmlEnum("33")] Factura, [XmlEnum("34")] FacturaExenta, [XmlEnum("43")] Liquidacion, [XmlEnum("46")] FacturaCompra,
            [XmlEnum("52")] GuiaDespacho, [XmlEnum("56")] NotaDebito, [XmlEnum("61")] NotaCredito
        }
        public enum EXPType { [XmlEnum("110")] FacturaExportacion, [XmlEnum("111")] NotaDebitoExportacion, [XmlEnum("112")] NotaCreditoExportacion }
        public enum TipoTransCOMPRA
        {
            [XmlEnum("1")] ComprasDelGiro, [XmlEnum("2")] ComprasSupermercado, [XmlEnum("3")] BienRaiz, [XmlEnum("4")] ActivoFijo,
            [XmlEnum("5")] IvaUsoComun, [XmlEnum("6")] SinDerechoCredito, [XmlEnum("7")] NoCorrespondeIncluir
        }
        public enum TipoTransVENTA { [XmlEnum("1")] VentasDelGiro, [XmlEnum("2")] ActivoFijo, [XmlEnum("3")] BienRaiz, [XmlEnum("4")] NoIncluida }
        public enum IdDoc_FmaPago { [XmlEnum("1")] Contado, [XmlEnum("2")] Credito, [XmlEnum("3")] SinCosto }
        public enum IdDocB_FmaPago { [XmlEnum("1")] Contado, [XmlEnum("2")] Credito, [XmlEnum("3")] SinCosto }
        public enum IdDocB_IndServicio { [XmlEnum("1")] Domiciliarios, [XmlEnum("2")] OtrosPeriodicos, [XmlEnum("3")] Servicios, [XmlEnum("4")] ServiciosInternacionales, [XmlEnum("5")] Hoteleria }
        public enum Detalle_IndExe
        {
            [XmlEnum("1")] Exento, [XmlEnum("2")] NoFacturable, [XmlEnum("3")] GarantiaDeposito, [XmlEnum("4")] NoVenta,
            [XmlEnum("5")] Rebaja, [XmlEnum("6")] NoFacturableNegativo
        }
        public enum DetalleB_IndExe
        {
            [XmlEnum("1")] Exento, [XmlEnum("2")] NoFacturable, [XmlEnum("3")] GarantiaDeposito, [XmlEnum("4")] NoVenta,
            [XmlEnum("5")] Rebaja, [XmlEnum("6")] NoFacturableNegativo
        }
        public enum DscRcgGlobal_TpoMov { [XmlEnum("D")] Descuento, [XmlEnum("R")] Recargo }
        public enum DscRcgGlobalA_TpoMov { [XmlEnum("D")] Descuento, [XmlEnum("R")] Recargo }
        public enum DineroPorcentajeType { [XmlEnum("%")] Porcentaje, [XmlEnum("$")] Pesos }
        public enum DscRcgGlobalA_TpoValor { [XmlEnum("%")] Porcentaje, [XmlEnum("$")] Pesos }
        public enum Referencia_CodRef { [XmlEnum("1")] Anula, [XmlEnum("2")] CorrigeTexto, [XmlEnum("3")] CorrigeMontos }
        public enum ReferenciaB_CodRef { [XmlEnum("1")] Anula, [XmlEnum("2")] CorrigeTexto, [XmlEnum("3")] CorrigeMontos }
        public enum ImpAdicDTEType
        {
            [XmlEnum("14")] Codigo14, [XmlEnum("15")] Codigo15, [XmlEnum("17")] Codigo17,
            [XmlEnum("18")] Codigo18, [XmlEnum("19")] Codigo19, [XmlEnum("23")] Codigo23,
            [XmlEnum("24")] Codigo24, [XmlEnum("25")] Codigo25, [XmlEnum("26")] Codigo26,
            [XmlEnum("27")] Codigo27, [XmlEnum("271")] Codigo271, [XmlEnum("28")] Codigo28,
            [XmlEnum("30")] Codigo30, [XmlEnum("301")] Codigo301, [XmlEnum("31")] Codigo31,
            [XmlEnum("32")] Codigo32, [XmlEnum("33")] Codigo33, [XmlEnum("331")] Codigo331,
            [XmlEnum("34")] Codigo34, [XmlEnum("35")] Codigo35, [XmlEnum("36")] Codigo36,
            [XmlEnum("37")] Codigo37, [XmlEnum("38")] Codigo38, [XmlEnum("39")] Codigo39,
            [XmlEnum("41")] Codigo41, [XmlEnum("44")] Codigo44, [XmlEnum("45")] Codigo45,
            [XmlEnum("46")] Codigo46, [XmlEnum("47")] Codigo47, [XmlEnum("48")] Codigo48,
            [XmlEnum("49")] Codigo49, [XmlEnum("50")] Codigo50, [XmlEnum("51")] Codigo51,
            [XmlEnum("52")] Codigo52, [XmlEnum("53")] Codigo53, [XmlEnum("60")] Codigo60
        }
        public enum TipMonType
        {
            BOLIVAR, BOLIVIANO, CHELIN, [XmlEnum("CORONA DIN")] CORONA_DIN, [XmlEnum("CORONA NOR")] CORONA_NOR,
            [XmlEnum("CORONA SC")] CORONA_SC, [XmlEnum("CRUZEIRO REAL")] CRUZEIRO_REAL, DIRHAM,
            [XmlEnum("DOLAR AUST")] DOLAR_AUST, [XmlEnum("DOLAR CAN")] DOLAR_CAN, [XmlEnum("DOLAR HK")] DOLAR_HK,
            [XmlEnum("DOLAR NZ")] DOLAR_NZ, [XmlEnum("DOLAR SIN")] DOLAR_SIN, [XmlEnum("DOLAR TAI")] DOLAR_TAI,
            [XmlEnum("DOLAR USA")] DOLAR_USA, DRACMA, ESCUDO, EURO, FLORIN, [XmlEnum("FRANCO BEL")] FRANCO_BEL,
            [XmlEnum("FRANCO FR")] FRANCO_FR, [XmlEnum("FRANCO SZ")] FRANCO_SZ, GUARANI,
            [XmlEnum("LIBRA EST")] LIBRA_EST, LIRA, [XmlEnum("MARCO AL")] MARCO_AL,
            [XmlEnum("MARCO FIN")] MARCO_FIN, [XmlEnum("NUEVO SOL")] NUEVO_SOL,
            [XmlEnum("OTRAS MONEDAS")] OTRAS_MONEDAS, PESETA, PESO, [XmlEnum("PESO CL")] PESO_CL,
            [XmlEnum("PESO COL")] PESO_COL, [XmlEnum("PESO MEX")] PESO_MEX, [XmlEnum("PESO URUG")] PESO_URUG,
            RAND, RENMINBI, RUPIA, SUCRE, YEN
        }

        public static DTEType DTETypeFromString(string valor) { return ValoresXml.Desde<DTEType>(valor); }
        public static EXPType EXPTypeFromString(string valor) { return ValoresXml.Desde<EXPType>(valor); }
        public static TipoTransCOMPRA TipoTransCOMPRAFromString(string valor) { return ValoresXml.Desde<TipoTransCOMPRA>(valor); }
        public static TipoTransVENTA TipoTransVENTAFromString(string valor) { return ValoresXml.Desde<TipoTransVENTA>(valor); }
        public static IdDoc_FmaPago IdDoc_FmaPagoFromString(string valor) { return ValoresXml.Desde<IdDoc_FmaPago>(valor); }
        public static IdDocB_FmaPago IdDocB_FmaPagoFromString(string valor) { return ValoresXml.Desde<IdDocB_FmaPago>(valor); }
        public static IdDocB_IndServicio IdDocB_IndServicioFromString(string valor) { return ValoresXml.Desde<IdDocB_IndServicio>(valor); }
        public static Detalle_IndExe Detalle_IndExeFromString(string valor) { return ValoresXml.Desde<Detalle_IndExe>(valor); }
        public static DetalleB_IndExe DetalleB_IndExeFromString(string valor) { return ValoresXml.Desde<DetalleB_IndExe>(valor); }
        public static DscRcgGlobal_TpoMov DscRcgGlobal_TpoMovFromString(string valor) { return ValoresXml.Desde<DscRcgGlobal_TpoMov>(valor); }
        public static DscRcgGlobalA_TpoMov DscRcgGlobalA_TpoMovFromString(string valor) { return ValoresXml.Desde<DscRcgGlobalA_TpoMov>(valor); }
        public static DineroPorcentajeType DineroPorcentajeTypeFromString(string valor) { return ValoresXml.Desde<DineroPorcentajeType>(valor); }
        public static DscRcgGlobalA_TpoValor DscRcgGlobalA_TpoValorFromString(string valor) { return ValoresXml.Desde<DscRcgGlobalA_TpoValor>(valor); }
        public static Referencia_CodRef Referencia_CodRefFromString(string valor) { return ValoresXml.Desde<Referencia_CodRef>(valor); }
        public static ReferenciaB_CodRef ReferenciaB_CodRefFromString(string valor) { return ValoresXml.Desde<ReferenciaB_CodRef>(valor); }
        public static ImpAdicDTEType ImpAdicDTETypeFromString(string valor) { return ValoresXml.Desde<ImpAdicDTEType>(valor); }
        public static TipMonType TipMonTypeFromString(string valor) { return ValoresXml.Desde<TipMonType>(valor); }
    }
}
