// Clases de datos (XmlSerializer, estilo wsdl.exe /fields) del servicio PeruService que usan Class1 y Facturacion.
// Espacios de nombres de los contratos: PeruService.Classes (documento) y PeruService.Response (respuestas).
namespace ConectorBase21 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class Anticipos {
        public string codigoTipoMoneda;
        public string fecha;
        public string identificador;
        public string montoPrepagado;
        public string rucEmisorComprobante;
        public string tipodocumento;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class BVMETransporteFerrovario {
        public string RUCAgenteVentas;
        public string direccionDestino;
        public string direccionOrigen;
        public string formaPago;
        public string horaProgramada;
        public string inicioViaje;
        public string numDocPasajero;
        public string numeroAsiento;
        public string numeroAutorizacionTransaccion;
        public string razonSocialPasajero;
        public string tipoDocPasajero;
        public string ubigeoDestino;
        public string ubigeoOrigen;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class CargosGlobales {
        public string baseImponible;
        public string monto;
        public string motivo;
        public string porcentaje;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class cartaPorteAereo {
        public string direccionDestino;
        public string direccionOrigen;
        public string ubigeoDestino;
        public string ubigeoOrigen;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class Delivery {
        public string codigoPais;
        public string departamento;
        public string direccion;
        public string distrito;
        public string paisUsoServicio;
        public string provincia;
        public string ubigeo;
        public string urbanizacion;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class DescuentosGlobales {
        public string baseImponible;
        public string monto;
        public string motivo;
        public string porcentaje;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class DetalleTramos {
        public string descripcion;
        public string identificador;
        public string puntoDestino;
        public string puntoOrigen;
        public string valorPreliminarReferencia;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class DetalleVehiculo {
        public string cargaEfectiva;
        public string cargaUtil;
        public string configuracionVehicular;
        public string factordeRetorno;
        public string valorPreliminar;
        public string valorReferencial;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class Detraccion {
        public string codigo;
        public string medioPago;
        public string monto;
        public string numCuentaBancodelaNacion;
        public string porcentaje;
        public RecursosHidrobiologicos[] recursosHidrobiologicos;
        public ServicioTransporteCarga[] servicioTransporteCarga;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class DocumentoElectronico {
        public Anticipos[] anticipo;
        public CargosGlobales cargosGlobales;
        public string codigoTipoOperacion;
        public string correlativo;
        public DescuentosGlobales descuentosGlobales;
        public Emisor emisor;
        public Delivery entregaBienoServicio;
        public FacturaGuia facturaGuia;
        public string fechaEmision;
        public string fechaVencimiento;
        public GastosHipotecarios[] gastosHipotecarios;
        public string horaEmision;
        public LineasAdicionales[] lineasAdicionales;
        public MigracionDocsAutorizados[] migracionDocsAutorizados;
        public OperacionesTuristicas[] operacionesTuristicas;
        public Pago pago;
        public Percepcion percepcion;
        public PersonalizacionPDF[] personalizacionPDF;
        public Producto[] producto;
        public Receptor receptor;
        public Relacionado[] relacionado;
        public RelacionadoNotas relacionadoNotas;
        public string serie;
        public string tipoDocumento;
        public Totales totales;
        public VentasSectorPublico ventasSectorPublico;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class Emisor {
        public string codigoPais;
        public string departamento;
        public string distrito;
        public string domicilioFiscal;
        public string lugarExpedicion;
        public string nombreComercial;
        public string provincia;
        public string ruc;
        public string serialCaja;
        public string ubigeo;
        public string urbanizacion;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class FacturaGuia {
        public string cantidadVehiculos;
        public string fechaInicio;
        public InformacionLlegada informacionLlegada;
        public InformacionPartida informacionPartida;
        public InformacionVehiculo informacionVehiculo;
        public string motivoTraslado;
        public string pesoBrutototal;
        public string subcontrato;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class FondoIncSocEnergetico {
        public string Motivo;
        public string baseImponible;
        public string monto;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class GastosHipotecarios {
        public string codigoUbigeo;
        public string departamento;
        public string direccionCompleta;
        public string distrito;
        public string fechaOtorgamientoCredito;
        public string indicadorPrimeraVivienda;
        public string numContrato;
        public string partidaRegistral;
        public string provincia;
        public string tipoPrestamo;
        public string urbanizacion;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class Hospedaje {
        public string codigoPaisEmisionPasaporte;
        public string codigoPaisResidenciaHuesped;
        public string diasPermanencia;
        public string fechaConsumo;
        public string fechaIngresoHotel;
        public string fechaIngresoPais;
        public string fechaSalidaHotel;
        public string numDocumentoHuesped;
        public string razonSocialHuesped;
        public string tipoDocumentoHuesped;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class InformacionLlegada {
        public string departamento;
        public string direccion;
        public string distrito;
        public string provincia;
        public string ubigeo;
        public string urbanizacion;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class InformacionPartida {
        public string direccion;
        public string ubigeo;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class InformacionVehiculo {
        public string constanciaInscripcion;
        public string documentacionTransportista;
        public string modalidad;
        public string placaVehiculo;
        public string razonSocialTransportista;
        public string registroMTC;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class LineasAdicionales {
        public string codigo;
        public string valor;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class MigracionDocsAutorizados {
        public BVMETransporteFerrovario[] BVMETransporteFerrovario;
        public cartaPorteAereo[] cartaPorteAereo;
        public pagoRegaliaPetrolera[] pagoRegaliaPetrolera;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class OperacionesTuristicas {
        public Hospedaje[] hospedaje;
        public PaqueteTuristico[] paqueteTuristico;
        public TransportePasajeros[] transportePasajeros;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class Pago {
        public string fechaFin;
        public string fechaInicio;
        public string metodoPago;
        public string moneda;
        public string tipoCambio;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class pagoRegaliaPetrolera {
        public string areaContrato;
        public string decreto;
        public string fechaFinPago;
        public string fechaInicioPago;
        public string fechaPago;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class PaqueteTuristico {
        public string codigoPaisEmisionPasaporte;
        public string numDocumentoHuesped;
        public string razonSocialHuesped;
        public string tipoDocumentoHuesped;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class Percepcion {
        public string baseImponible;
        public string codigo;
        public string monto;
        public string porcentaje;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class PersonalizacionPDF {
        public string seccion;
        public string titulo;
        public string valor;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class Producto {
        public ProductoIGV IGV;
        public ProductoISC ISC;
        public ProductoIVAP IVAP;
        public string cantidad;
        public ProductoCargo cargo;
        public string codigoGS1;
        public string codigoPLU;
        public string codigoPLUSunat;
        public string descripcion;
        public ProductoDescuento descuento;
        public string montoTotalImpuestoItem;
        public string numeroOrden;
        public string numeroPlacaVehiculo;
        public ProductoOtrosTributos[] otrosTributos;
        public string precioVentaUnitarioItem;
        public string unidadMedida;
        public string valorReferencialUnitario;
        public string valorUnitarioBI;
        public string valorVentaItemQxBI;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class ProductoCargo {
        public string baseImponible;
        public string codigo;
        public string monto;
        public string porcentaje;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class ProductoDescuento {
        public string baseImponible;
        public string codigo;
        public string monto;
        public string porcentaje;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class ProductoIGV {
        public string baseImponible;
        public string monto;
        public string porcentaje;
        public string tipo;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class ProductoISC {
        public string baseImponible;
        public string monto;
        public string porcentaje;
        public string tipo;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class ProductoIVAP {
        public string baseImponible;
        public string monto;
        public string porcentaje;
        public string tipo;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class ProductoOtrosTributos {
        public string baseImponible;
        public string monto;
        public string porcentaje;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class Receptor {
        public string departamento;
        public string direccion;
        public string distrito;
        public string email;
        public string notificar;
        public string numDocumento;
        public string pais;
        public string provincia;
        public string razonSocial;
        public string telefono;
        public string tipoDocumento;
        public string ubigeo;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class RecursosHidrobiologicos {
        public string cantidadEspecie;
        public string codigo;
        public string descripcionEspecie;
        public string fechaDescarga;
        public string lugarDescarga;
        public string matricula;
        public string nombre;
        public string unidadMedida;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class Relacionado {
        public string numeroDocRelacionado;
        public string numeroGRRelacionada;
        public string numeroOrdenCompra;
        public string tipoDocRelacionado;
        public string tipoGRRelacionada;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class RelacionadoNotas {
        public string codigoTipoNota;
        public string numeroDocAfectado;
        public string observaciones;
        public string tipoDocAfectado;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class ServicioTransporteCarga {
        public DetalleTramos[] detalleTramos;
        public DetalleVehiculo[] detalleVehiculo;
        public string detalledelViaje;
        public string direccionDestino;
        public string direccionOrigen;
        public string referenciaCargaEfectiva;
        public string referenciaCargaNominal;
        public string referenciaServicio;
        public string ubigeoDestino;
        public string ubigeoOrigen;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class Subtotal {
        public string IGV;
        public string ISC;
        public string IVAP;
        public string exoneradas;
        public string exportacion;
        public string gratuitas;
        public string inafectas;
        public string otrosTributos;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class Totales {
        public string importeTotalPagar;
        public string importeTotalVenta;
        public string montoRedondeo;
        public string montoTotalAnticipos;
        public string montoTotalImpuestos;
        public Subtotal subtotal;
        public string subtotalValorVenta;
        public string sumaTotalDescuentosporItem;
        public string sumatoriaImpuestosOG;
        public string totalIGV;
        public string totalISC;
        public string totalIVAP;
        public string totalOtrostributos;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class TransportePasajeros {
        public string direccionDestino;
        public string direccionOrigen;
        public string fechaHoraInicioProgramado;
        public string infoManifiestoPasajero;
        public string numAsiento;
        public string numIDPasajero;
        public string razonSocialPasajero;
        public string tipoIDPasajero;
        public string ubigeoDestino;
        public string ubigeoOrigen;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Classes")]
    public partial class VentasSectorPublico {
        public string codigoUnidadEjecutora;
        public string expediente;
        public string numContrato;
        public string numProcesoSeleccion;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Response")]
    public partial class Respuesta {
        public string archivo;
        public int codigo;
        public string mensaje;
        public string numeracion;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Response")]
    public partial class RespuestaComprobantes {
        public int codigo;
        public bool estatus;
        public string hora;
        public string idtransaccion;
        public string mensaje;
        public string numeracion;
        public string xml;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Response")]
    public partial class RespuestaEnviar {
        public int codigo;
        public string crc;
        public bool estatus;
        public string hora;
        public string idtransaccion;
        public string mensaje;
        public string numeracion;
        public string xml;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PeruService.Response")]
    public partial class RespuestaGuiaRemision {
        public int codigo;
        public bool estatus;
        public string hora;
        public string idtransaccion;
        public string mensaje;
        public string numeracion;
        public string xml;
    }
}
