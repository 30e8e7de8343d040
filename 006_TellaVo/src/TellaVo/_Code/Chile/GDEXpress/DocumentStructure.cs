using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TellaVo._Code.Chile.GDEXpress
{
    /// <summary>
    /// Root of a document for XmlSerializer, which needs the public parameterless constructor.
    /// Public fields serialize under their own names, such as &lt;m_Encabezado&gt;. The constructor
    /// creates every part except m_Personalizado, which stays null and is omitted until assigned.
    /// m_Propina and m_Ted always exist, so they are always written.
    /// </summary>
    [Serializable()]
    public class DocumentStructure
    {
        public Encabezado m_Encabezado;
        public List<Detalle> m_Detalle;
        public Propina m_Propina;
        public List<DscRcgGlobal> m_DscRcgGlobal;
        public List<Referencia> m_Referencia;
        public List<Personalizado> m_Personalizado;
        public TED m_Ted;
        public List<MntPagos> m_MntPagos;

        public DocumentStructure()
        {
            this.m_Encabezado = new Encabezado();
            this.m_Detalle = new List<Detalle>();
            this.m_Propina = new Propina();
            this.m_DscRcgGlobal = new List<DscRcgGlobal>();
            this.m_Referencia = new List<Referencia>();
            this.m_Ted = new TED();
            this.m_MntPagos = new List<MntPagos>();
        }
    }

    /// <summary>
    /// m_Acteco and m_ImptoReten are not created here and stay null unless set. DateTime fields
    /// serialize with their time part. A null FchVenc is written as an element marked xsi:nil
    /// rather than left out. TasaIVA and IVANoRetOtrMnda hold whole numbers only.
    /// </summary>
    [Serializable()]
    public class Encabezado
    {
        public string TipoDTE { get; set; }
        public long Folio { get; set; }
        public int NroResolucion { get; set; }
        public DateTime FchResolucion { get; set; }
        public DateTime FchEmis { get; set; }
        public DateTime? FchVenc { get; set; }

        public string FmaPago { get; set; }
        public string IndServicio { get; set; }
        public string TpoTranVenta { get; set; }
        public string TpoTranCompra { get; set; }
        /*******************************************/
        /***************** EMISOR ******************/

        public string RUTEmisor { get; set; }
        public string RznSoc { get; set; }
        public string GiroEmis { get; set; }
        public List<int> m_Acteco { get; set; }        
        public string DirOrigen { get; set; }
        public string CmnaOrigen { get; set; }

        /*******************************************/
        /***************** RECPEPTOR ***************/
        public string RUTRecep { get; set; }
        public string RznSocRecep { get; set; }
        public string GiroRecep { get; set; }
        public string Contacto { get; set; }
        public string CorreoRecep { get; set; }
        public string DirRecep { get; set; }
        public string CmnaRecep { get; set; }
        public string CiudadRecep { get; set; }
        public string CdgIntRecep { get; set; }

        /*******************************************/
        /***************** TOTALES ***************/
        public decimal MntTotal { get; set; }
        public decimal MntNeto { get; set; }
        public decimal MntExe { get; set; }
        public decimal MontoNF { get; set; }
        public int TasaIVA { get; set; }
        public decimal IVA { get; set; }
        public string TpoMoneda { get; set; }
        public decimal VlrPagar { get; set; }
        public List<ImptoReten> m_ImptoReten { get; set; }

        /***************** TOTALES ***************/
        public string TpoMoneda_OtraMoneda { get; set; }
        public decimal MntTotOtrMnda { get; set; }
        public decimal TpoCambio { get; set; }
        public decimal MntNetoOtrMnda { get; set; }
        public decimal MntExeOtrMnda { get; set; }
        public decimal MntFaeCarneOtrMnda { get; set; }
        public decimal MntMargComOtrMnda { get; set; }
        public decimal IVAOtrMnda { get; set; }
        public int IVANoRetOtrMnda { get; set; }
        public string TipoImpOtrMnda { get; set; }
        public decimal VlrImpOtrMnda { get; set; }
        public decimal TasaImpOtrMnda { get; set; }
        public string Personalizados { get; set; }
    }

    /// <summary>
    /// One payment line: date, amount and description.
    /// </summary>
    [Serializable()]
    public class MntPagos
    {
        public DateTime FchPago { get; set; }
        public decimal MntPago { get; set; }
        public string GlosaPagos { get; set; }
    }

    [Serializable()]
    public class Detalle
    {
        public int NroLinDet { get; set; }
        public string NmbItem { get; set; }
        public decimal MontoItem { get; set; }
        public string DscItem { get; set; }
        public string UnmdItem { get; set; }
        public decimal QtyItem { get; set; }
        public decimal PrcItem { get; set; }
        public decimal DescuentoMonto { get; set; }
        /// <summary>
        /// Ind Exe; 1 = No Afecta o Exento de IVA
        /// </summary>
        public string IndExe { get; set; }
        /// <summary>
        /// Each code is written as a &lt;CodImp&gt; element inside &lt;CodImpAdic&gt;.
        /// </summary>
        [XmlArrayItem("CodImp")]
        public List<string> CodImpAdic { get; set; }
        public string TpoCodigo { get; set; }
        public string VlrCodigo { get; set; }
        
        /// <summary>
        /// Esta variable es necesaria cuando el campo TpoCodigo es diferente a CPCS que es el caso de medicamentos (PCP)
        /// </summary>
        public string UnmdRef { get; set; }
    }

    /// <summary>
    /// Unlike Detalle, amounts, quantity and price here are int, so fractional values cannot be
    /// held.
    /// </summary>
    [Serializable()]
    public class Propina
    {
        public int NroLinDet { get; set; }
        public string NmbItem { get; set; }
        public int MontoItem { get; set; }
        public string DscItem { get; set; }
        public int QtyItem { get; set; }
        public int PrcItem { get; set; }
        public string IndExe { get; set; }
        public string TpoCodigo { get; set; }
        public string VlrCodigo { get; set; }
    }

    [Serializable()]
    public class DscRcgGlobal
    {
        /// <summary>
        /// Numero de línea
        /// </summary>
        public int NroLinDR { get; set; }
        /// <summary>
        /// D: Descuento, R: Recargo
        /// </summary>
        public string TpoMov { get; set; }
        /// <summary>
        /// %: Porcentaje, $: Monto
        /// </summary>
        public string TpoValor { get; set; }
        /// <summary>
        /// Valor descuento o recargo
        /// </summary>
        public decimal ValorDR { get; set; }
        public string GlosaDR { get; set; }
    }

    /// <summary>
    /// FchRef is a non-nullable DateTime, so it is always written. If it is never set, it goes out
    /// as DateTime.MinValue, even for references that should not carry a date.
    /// </summary>
    [Serializable()]
    public class Referencia
    {
        /// <summary>
        /// Número de líneas numeradas en forma consecutiva, en primera línea debe indicar numeración papel.
        /// </summary>
        public int NroLinRef { get; set; }
        /// <summary>
        /// Para el caso de Boleta electrónica en mantención 33 si es ficticia o 34 Si es exenta.
        /// </summary>
        public string TpoDocRef { get; set; }
        /// <summary>
        /// Número del documento referenciado o interno.
        /// </summary>
        public string FolioRef { get; set; }
        /// <summary>
        /// Obligatorio para documentos emitidos física o electrónicamente (no para documentos ficticios). 
        /// Formato ISO 8601: YYYY-MM-DD
        /// </summary>
        public DateTime FchRef { get; set; }
        /// <summary>
        /// SET: Indica referencia del documento al SII. 
        /// CNT: Indica referencia contrato comercial (o acuerdo contractual).
        /// </summary>
        public string CodRef { get; set; }
        /// <summary>
        /// Glosa asociado a CodRef en caso de estar indicado.
        /// </summary>
        public string RazonRef { get; set; }
    }

    [Serializable()]
    public class ImptoReten
    {
        /// <summary>
        /// Se debe informar códigos de impuestos adicionales y/o retenciones, además de las que ya indica el DTE por omisión. 
        /// Se distingue con código 'DGI' para aquellos impuestos que debe declarar y pagar el emisor y códigos con 'DNV' para aquellos impuestos que el receptor debería pagar al emisor.
        /// </summary>
        public string TipoImp { get; set; }
        /// <summary>
        /// https://www.sii.cl/factura_electronica/notas_dpto_tecnico/codigo_impuestos.pdf
        /// </summary>
        public int TasaImp { get; set; }
        /// <summary>
        /// TasaImp above is an int, so only whole-number rates can be expressed, while MontoImp
        /// keeps decimals.
        /// </summary>
        public decimal MontoImp { get; set; }
    }

    [Serializable()]
    public class Personalizado
    {
        public string Nombre { get; set; }
        public string Valor { get; set; }
    }

    /// <summary>
    /// Contiene de manera codificada información sobre el documento, la cual además está protegida mediante una firma digital (que utilizan técnicas de encriptaciones asimétricas)
    /// </summary>
    [Serializable()]
    public class TED
    {
        /// <summary>
        /// Both parts are plain strings, and the serializer writes them as they are.
        /// </summary>
        public string Codigo {get; set;}
        public string Valor { get; set; }
    }
}
