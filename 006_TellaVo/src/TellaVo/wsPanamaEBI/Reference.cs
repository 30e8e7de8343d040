/*
 * Declares the XML data contracts for four groups of values: a transaction header, invoice totals,
 * a global purchase order and logistics details, all in the same data contract namespace.
 * DataContractSerializer reads and writes each class, following the DataMember order it declares,
 * and the class also carries [Serializable] for binary serialization. Every setter stores the
 * value and then raises PropertyChanged through the class's own RaisePropertyChanged, which makes
 * the objects usable for data binding. Each class keeps the elements it does not recognise in
 * ExtensionData, so that a read-then-write cycle gives them back. Nothing here validates, parses
 * or computes values: what callers assign is what goes on the wire.
 */
namespace TellaVo.wsPanamaEBI {
    using System.Runtime.Serialization;


    /// <summary>
    /// Class to describe the datosTransaccion
    /// </summary>

    [System.Diagnostics.DebuggerStepThroughAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0"), System.Runtime.Serialization.DataContractAttribute(Name="datosTransaccion", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    [System.SerializableAttribute()]
    public class datosTransaccion : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds incoming XML elements that match no data member, so that they are written out
        /// again on the next serialization. NonSerialized keeps this field out of [Serializable]
        /// binary serialization, so a binary round trip drops those unknown elements.
        /// </summary>
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets binary deserialization accept a stream that lacks this field, leaving
        /// it null. For the data contract serializer, members are optional because DataMember
        /// defaults IsRequired to false.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoEmisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fechaInicioContingenciaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string motivoContingenciaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoDocumentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string numeroDocumentoFiscalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string puntoFacturacionFiscalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fechaEmisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fechaSalidaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string naturalezaOperacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoOperacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string destinoOperacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string formatoCAFEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string entregaCAFEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string envioContenedorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string procesoGeneracionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoVentaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string informacionInteresField;
        
        /// <summary>
        /// Holds a nested contract object that is written as a child element. It stays null unless
        /// a caller assigns it or an incoming message contains it.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.cliente clienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.datosFacturaExportacion datosFacturaExportacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.listaDocsFiscalReferenciados listaDocsFiscalReferenciadosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.listaAutorizadosDescargaFEyEventos listaAutorizadosDescargaFEyEventosField;
        
        /// <summary>
        /// Implements IExtensibleDataObject: the serializer fills this on read and writes it back
        /// on write. The setter raises no PropertyChanged, and Browsable(false) hides it from
        /// property grids.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// A DataMember with no Order defaults to -1, so this element is written first, before
        /// Order 1 through 20 in ascending order. The element name is the property name because no
        /// Name is given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string tipoEmision {
            get {
                return this.tipoEmisionField;
            }
            set {
                // ReferenceEquals makes the check by identity. Assigning the same instance, or
                // null over null, does nothing. Assigning a different string with equal text, such
                // as a freshly built "01" over an existing "01", still stores the value and raises
                // the event.
                if ((object.ReferenceEquals(this.tipoEmisionField, value) != true)) {
                    this.tipoEmisionField = value;
                    // The event argument must match the property name exactly, since binding
                    // clients look the property up by this string. Renaming the property without
                    // changing the string leaves listeners watching a name that no longer exists.
                    this.RaisePropertyChanged("tipoEmision");
                }
            }
        }
        
        /// <summary>
        /// Order matters on read as well as on write. The data contract serializer reads members in
        /// sequence, so an element that arrives out of order is treated as unknown: it goes into
        /// ExtensionData and this property stays null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string fechaInicioContingencia {
            get {
                return this.fechaInicioContingenciaField;
            }
            set {
                if ((object.ReferenceEquals(this.fechaInicioContingenciaField, value) != true)) {
                    this.fechaInicioContingenciaField = value;
                    this.RaisePropertyChanged("fechaInicioContingencia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string motivoContingencia {
            get {
                return this.motivoContingenciaField;
            }
            set {
                if ((object.ReferenceEquals(this.motivoContingenciaField, value) != true)) {
                    this.motivoContingenciaField = value;
                    this.RaisePropertyChanged("motivoContingencia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string tipoDocumento {
            get {
                return this.tipoDocumentoField;
            }
            set {
                if ((object.ReferenceEquals(this.tipoDocumentoField, value) != true)) {
                    this.tipoDocumentoField = value;
                    this.RaisePropertyChanged("tipoDocumento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string numeroDocumentoFiscal {
            get {
                return this.numeroDocumentoFiscalField;
            }
            set {
                if ((object.ReferenceEquals(this.numeroDocumentoFiscalField, value) != true)) {
                    this.numeroDocumentoFiscalField = value;
                    this.RaisePropertyChanged("numeroDocumentoFiscal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string puntoFacturacionFiscal {
            get {
                return this.puntoFacturacionFiscalField;
            }
            set {
                if ((object.ReferenceEquals(this.puntoFacturacionFiscalField, value) != true)) {
                    this.puntoFacturacionFiscalField = value;
                    this.RaisePropertyChanged("puntoFacturacionFiscal");
                }
            }
        }
        
        /// <summary>
        /// This is stored as plain text with no date parsing. The caller must supply the format the
        /// receiving service expects, and a malformed value only surfaces on the service side.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string fechaEmision {
            get {
                return this.fechaEmisionField;
            }
            set {
                if ((object.ReferenceEquals(this.fechaEmisionField, value) != true)) {
                    this.fechaEmisionField = value;
                    this.RaisePropertyChanged("fechaEmision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string fechaSalida {
            get {
                return this.fechaSalidaField;
            }
            set {
                if ((object.ReferenceEquals(this.fechaSalidaField, value) != true)) {
                    this.fechaSalidaField = value;
                    this.RaisePropertyChanged("fechaSalida");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string naturalezaOperacion {
            get {
                return this.naturalezaOperacionField;
            }
            set {
                if ((object.ReferenceEquals(this.naturalezaOperacionField, value) != true)) {
                    this.naturalezaOperacionField = value;
                    this.RaisePropertyChanged("naturalezaOperacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string tipoOperacion {
            get {
                return this.tipoOperacionField;
            }
            set {
                if ((object.ReferenceEquals(this.tipoOperacionField, value) != true)) {
                    this.tipoOperacionField = value;
                    this.RaisePropertyChanged("tipoOperacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string destinoOperacion {
            get {
                return this.destinoOperacionField;
            }
            set {
                if ((object.ReferenceEquals(this.destinoOperacionField, value) != true)) {
                    this.destinoOperacionField = value;
                    this.RaisePropertyChanged("destinoOperacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string formatoCAFE {
            get {
                return this.formatoCAFEField;
            }
            set {
                if ((object.ReferenceEquals(this.formatoCAFEField, value) != true)) {
                    this.formatoCAFEField = value;
                    this.RaisePropertyChanged("formatoCAFE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string entregaCAFE {
            get {
                return this.entregaCAFEField;
            }
            set {
                if ((object.ReferenceEquals(this.entregaCAFEField, value) != true)) {
                    this.entregaCAFEField = value;
                    this.RaisePropertyChanged("entregaCAFE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string envioContenedor {
            get {
                return this.envioContenedorField;
            }
            set {
                if ((object.ReferenceEquals(this.envioContenedorField, value) != true)) {
                    this.envioContenedorField = value;
                    this.RaisePropertyChanged("envioContenedor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string procesoGeneracion {
            get {
                return this.procesoGeneracionField;
            }
            set {
                if ((object.ReferenceEquals(this.procesoGeneracionField, value) != true)) {
                    this.procesoGeneracionField = value;
                    this.RaisePropertyChanged("procesoGeneracion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string tipoVenta {
            get {
                return this.tipoVentaField;
            }
            set {
                if ((object.ReferenceEquals(this.tipoVentaField, value) != true)) {
                    this.tipoVentaField = value;
                    this.RaisePropertyChanged("tipoVenta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string informacionInteres {
            get {
                return this.informacionInteresField;
            }
            set {
                if ((object.ReferenceEquals(this.informacionInteresField, value) != true)) {
                    this.informacionInteresField = value;
                    this.RaisePropertyChanged("informacionInteres");
                }
            }
        }
        
        /// <summary>
        /// Assigning a new instance raises the event even when its contents are identical. Changing
        /// properties inside the current instance raises nothing on this class; only that object's
        /// own PropertyChanged fires.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public TellaVo.wsPanamaEBI.cliente cliente {
            get {
                return this.clienteField;
            }
            set {
                if ((object.ReferenceEquals(this.clienteField, value) != true)) {
                    this.clienteField = value;
                    this.RaisePropertyChanged("cliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public TellaVo.wsPanamaEBI.datosFacturaExportacion datosFacturaExportacion {
            get {
                return this.datosFacturaExportacionField;
            }
            set {
                if ((object.ReferenceEquals(this.datosFacturaExportacionField, value) != true)) {
                    this.datosFacturaExportacionField = value;
                    this.RaisePropertyChanged("datosFacturaExportacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public TellaVo.wsPanamaEBI.listaDocsFiscalReferenciados listaDocsFiscalReferenciados {
            get {
                return this.listaDocsFiscalReferenciadosField;
            }
            set {
                if ((object.ReferenceEquals(this.listaDocsFiscalReferenciadosField, value) != true)) {
                    this.listaDocsFiscalReferenciadosField = value;
                    this.RaisePropertyChanged("listaDocsFiscalReferenciados");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public TellaVo.wsPanamaEBI.listaAutorizadosDescargaFEyEventos listaAutorizadosDescargaFEyEventos {
            get {
                return this.listaAutorizadosDescargaFEyEventosField;
            }
            set {
                if ((object.ReferenceEquals(this.listaAutorizadosDescargaFEyEventosField, value) != true)) {
                    this.listaAutorizadosDescargaFEyEventosField = value;
                    this.RaisePropertyChanged("listaAutorizadosDescargaFEyEventos");
                }
            }
        }
        
        /// <summary>
        /// Raised by RaisePropertyChanged after a setter has stored a new reference. It is never
        /// raised by ExtensionData or during field-level deserialization.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Copies the delegate into a local first, so that a handler unsubscribing on another
        /// thread between the null check and the call cannot cause a null invocation. It is
        /// protected, which lets derived classes raise the event for their own members.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run synchronously on the setter's thread, after the field has already
                // been updated. If a handler throws, the exception leaves the setter and the new
                // value is kept.
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Class to describe the totalesSubTotales
    /// </summary>

    [System.Diagnostics.DebuggerStepThroughAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0"), System.Runtime.Serialization.DataContractAttribute(Name="totalesSubTotales", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    [System.SerializableAttribute()]
    public class totalesSubTotales : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Keeps elements from incoming messages that this class does not declare. Like the other
        /// classes, it is excluded from binary serialization.
        /// </summary>
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Amounts are held as strings, so the class does no arithmetic, rounding or consistency
        /// checks between totals. Whatever text the caller formats is sent as is.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalPrecioNetoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalITBMSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalISCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalMontoGravadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalDescuentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalAcarreoCobradoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string valorSeguroCobradoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalFacturaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalValorRecibidoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vueltoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tiempoPagoField;
        
        /// <summary>
        /// Item counts are also strings, so nothing checks that the text agrees with the number of
        /// items supplied elsewhere.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nroItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalTodosItemsField;
        
        /// <summary>
        /// The list-typed members below are nested contract objects written as child elements after
        /// the string members. Each one is null unless assigned.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.listaDescBonificacion listaDescBonificacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.listaFormaPago listaFormaPagoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.retencion retencionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.listaPagoPlazo listaPagoPlazoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.listaTotalOTI listaTotalOTIField;
        
        /// <summary>
        /// Round-trips unknown elements for this contract; no change notification is raised when it
        /// is replaced.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// With no Order given, this member is written first. The rest follow at Order 1 through
        /// 17, and the receiving side must see them in that sequence.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string totalPrecioNeto {
            get {
                return this.totalPrecioNetoField;
            }
            set {
                // The check is by identity. A different string instance with the same text still
                // counts as a change and raises the event.
                if ((object.ReferenceEquals(this.totalPrecioNetoField, value) != true)) {
                    this.totalPrecioNetoField = value;
                    this.RaisePropertyChanged("totalPrecioNeto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string totalITBMS {
            get {
                return this.totalITBMSField;
            }
            set {
                if ((object.ReferenceEquals(this.totalITBMSField, value) != true)) {
                    this.totalITBMSField = value;
                    this.RaisePropertyChanged("totalITBMS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string totalISC {
            get {
                return this.totalISCField;
            }
            set {
                if ((object.ReferenceEquals(this.totalISCField, value) != true)) {
                    this.totalISCField = value;
                    this.RaisePropertyChanged("totalISC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string totalMontoGravado {
            get {
                return this.totalMontoGravadoField;
            }
            set {
                if ((object.ReferenceEquals(this.totalMontoGravadoField, value) != true)) {
                    this.totalMontoGravadoField = value;
                    this.RaisePropertyChanged("totalMontoGravado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string totalDescuento {
            get {
                return this.totalDescuentoField;
            }
            set {
                if ((object.ReferenceEquals(this.totalDescuentoField, value) != true)) {
                    this.totalDescuentoField = value;
                    this.RaisePropertyChanged("totalDescuento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string totalAcarreoCobrado {
            get {
                return this.totalAcarreoCobradoField;
            }
            set {
                if ((object.ReferenceEquals(this.totalAcarreoCobradoField, value) != true)) {
                    this.totalAcarreoCobradoField = value;
                    this.RaisePropertyChanged("totalAcarreoCobrado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string valorSeguroCobrado {
            get {
                return this.valorSeguroCobradoField;
            }
            set {
                if ((object.ReferenceEquals(this.valorSeguroCobradoField, value) != true)) {
                    this.valorSeguroCobradoField = value;
                    this.RaisePropertyChanged("valorSeguroCobrado");
                }
            }
        }
        
        /// <summary>
        /// Nothing computes this from the net, tax, discount or other members; the caller sets it
        /// directly, and the class keeps no relation between them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string totalFactura {
            get {
                return this.totalFacturaField;
            }
            set {
                if ((object.ReferenceEquals(this.totalFacturaField, value) != true)) {
                    this.totalFacturaField = value;
                    this.RaisePropertyChanged("totalFactura");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string totalValorRecibido {
            get {
                return this.totalValorRecibidoField;
            }
            set {
                if ((object.ReferenceEquals(this.totalValorRecibidoField, value) != true)) {
                    this.totalValorRecibidoField = value;
                    this.RaisePropertyChanged("totalValorRecibido");
                }
            }
        }
        
        /// <summary>
        /// Stored independently of totalValorRecibido and totalFactura, with no subtraction here.
        /// The caller supplies the final text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string vuelto {
            get {
                return this.vueltoField;
            }
            set {
                if ((object.ReferenceEquals(this.vueltoField, value) != true)) {
                    this.vueltoField = value;
                    this.RaisePropertyChanged("vuelto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string tiempoPago {
            get {
                return this.tiempoPagoField;
            }
            set {
                if ((object.ReferenceEquals(this.tiempoPagoField, value) != true)) {
                    this.tiempoPagoField = value;
                    this.RaisePropertyChanged("tiempoPago");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string nroItems {
            get {
                return this.nroItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.nroItemsField, value) != true)) {
                    this.nroItemsField = value;
                    this.RaisePropertyChanged("nroItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string totalTodosItems {
            get {
                return this.totalTodosItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.totalTodosItemsField, value) != true)) {
                    this.totalTodosItemsField = value;
                    this.RaisePropertyChanged("totalTodosItems");
                }
            }
        }
        
        /// <summary>
        /// A reference comparison on the list object itself: adding entries to the existing list
        /// raises no event on this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public TellaVo.wsPanamaEBI.listaDescBonificacion listaDescBonificacion {
            get {
                return this.listaDescBonificacionField;
            }
            set {
                if ((object.ReferenceEquals(this.listaDescBonificacionField, value) != true)) {
                    this.listaDescBonificacionField = value;
                    this.RaisePropertyChanged("listaDescBonificacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public TellaVo.wsPanamaEBI.listaFormaPago listaFormaPago {
            get {
                return this.listaFormaPagoField;
            }
            set {
                if ((object.ReferenceEquals(this.listaFormaPagoField, value) != true)) {
                    this.listaFormaPagoField = value;
                    this.RaisePropertyChanged("listaFormaPago");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public TellaVo.wsPanamaEBI.retencion retencion {
            get {
                return this.retencionField;
            }
            set {
                if ((object.ReferenceEquals(this.retencionField, value) != true)) {
                    this.retencionField = value;
                    this.RaisePropertyChanged("retencion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public TellaVo.wsPanamaEBI.listaPagoPlazo listaPagoPlazo {
            get {
                return this.listaPagoPlazoField;
            }
            set {
                if ((object.ReferenceEquals(this.listaPagoPlazoField, value) != true)) {
                    this.listaPagoPlazoField = value;
                    this.RaisePropertyChanged("listaPagoPlazo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public TellaVo.wsPanamaEBI.listaTotalOTI listaTotalOTI {
            get {
                return this.listaTotalOTIField;
            }
            set {
                if ((object.ReferenceEquals(this.listaTotalOTIField, value) != true)) {
                    this.listaTotalOTIField = value;
                    this.RaisePropertyChanged("listaTotalOTI");
                }
            }
        }
        
        /// <summary>
        /// Raised from every setter in this class after the stored reference changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Uses the same local-copy pattern as the other classes, so that concurrent unsubscription
        /// cannot null the delegate between the check and the call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Class to describe the pedidoComercialGlobal
    /// </summary>

    [System.Diagnostics.DebuggerStepThroughAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0"), System.Runtime.Serialization.DataContractAttribute(Name="pedidoComercialGlobal", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    [System.SerializableAttribute()]
    public class pedidoComercialGlobal : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Keeps unknown elements for re-emission and is excluded from binary serialization.
        /// </summary>
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nroPedidoCompraGlobalField;
        
        /// <summary>
        /// The field name and type name differ from the wire name. The element is called
        /// listaNroAceptacion, taken from the property, while the type is listaNumeroAceptacion.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TellaVo.wsPanamaEBI.listaNumeroAceptacion listaNroAceptacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string codigoReceptorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string codigoSistemaEmisorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string infoPedidoField;

        /// <summary>
        /// The IExtensibleDataObject storage for this contract; replacing it raises no
        /// PropertyChanged.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// With the default Order of -1, this element comes first; the others follow at Order 1
        /// through 4.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nroPedidoCompraGlobal {
            get {
                return this.nroPedidoCompraGlobalField;
            }
            set {
                if ((object.ReferenceEquals(this.nroPedidoCompraGlobalField, value) != true)) {
                    this.nroPedidoCompraGlobalField = value;
                    this.RaisePropertyChanged("nroPedidoCompraGlobal");
                }
            }
        }
        
        /// <summary>
        /// A nested contract object, written as a child element between the purchase order number
        /// and the receiver code.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public TellaVo.wsPanamaEBI.listaNumeroAceptacion listaNroAceptacion {
            get {
                return this.listaNroAceptacionField;
            }
            set {
                if ((object.ReferenceEquals(this.listaNroAceptacionField, value) != true)) {
                    this.listaNroAceptacionField = value;
                    this.RaisePropertyChanged("listaNroAceptacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string codigoReceptor {
            get {
                return this.codigoReceptorField;
            }
            set {
                if ((object.ReferenceEquals(this.codigoReceptorField, value) != true)) {
                    this.codigoReceptorField = value;
                    this.RaisePropertyChanged("codigoReceptor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string codigoSistemaEmisor {
            get {
                return this.codigoSistemaEmisorField;
            }
            set {
                if ((object.ReferenceEquals(this.codigoSistemaEmisorField, value) != true)) {
                    this.codigoSistemaEmisorField = value;
                    this.RaisePropertyChanged("codigoSistemaEmisor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string infoPedido {
            get {
                return this.infoPedidoField;
            }
            set {
                if ((object.ReferenceEquals(this.infoPedidoField, value) != true)) {
                    this.infoPedidoField = value;
                    this.RaisePropertyChanged("infoPedido");
                }
            }
        }

        /// <summary>
        /// Raised only when a setter stores a different reference.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Copies the delegate to a local before testing and calling it, so that a concurrent
        /// unsubscription cannot cause a null call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Class to describe the infoLogistica
    /// </summary>

    [System.Diagnostics.DebuggerStepThroughAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0"), System.Runtime.Serialization.DataContractAttribute(Name="infoLogistica", Namespace="http://schemas.datacontract.org/2004/07/Services.ObjComprobante.v1_0")]
    [System.SerializableAttribute()]
    public class infoLogistica : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Unknown incoming elements are held here for re-serialization and skipped by binary
        /// serialization.
        /// </summary>
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Volume counts are kept as text, so no numeric range or format is enforced here.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nroVolumenesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pesoCargaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string unidadPesoTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string licVehiculoCargaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string razonSocialTransportistaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tipoRucTransportistaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string rucTransportistaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string digitoVerifRucTransportistaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string infoLogisticaEmisorField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// This member and the next two have no Order, so all three share the default of -1. The
        /// serializer writes them first, sorted alphabetically among themselves: nroVolumenes,
        /// pesoCarga, then unidadPesoTotal, followed by Order 3 through 8. Renaming any of the
        /// three can change their relative order on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nroVolumenes {
            get {
                return this.nroVolumenesField;
            }
            set {
                if ((object.ReferenceEquals(this.nroVolumenesField, value) != true)) {
                    this.nroVolumenesField = value;
                    this.RaisePropertyChanged("nroVolumenes");
                }
            }
        }
        
        /// <summary>
        /// Shares the default Order with nroVolumenes and unidadPesoTotal, so its position depends
        /// on alphabetical sorting. "pesoCarga" sorts after "nroVolumenes" and before
        /// "unidadPesoTotal".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string pesoCarga {
            get {
                return this.pesoCargaField;
            }
            set {
                if ((object.ReferenceEquals(this.pesoCargaField, value) != true)) {
                    this.pesoCargaField = value;
                    this.RaisePropertyChanged("pesoCarga");
                }
            }
        }
        
        /// <summary>
        /// Sorts last of the three default-Order members by name, which places it just before
        /// licVehiculoCarga at Order 3.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string unidadPesoTotal {
            get {
                return this.unidadPesoTotalField;
            }
            set {
                if ((object.ReferenceEquals(this.unidadPesoTotalField, value) != true)) {
                    this.unidadPesoTotalField = value;
                    this.RaisePropertyChanged("unidadPesoTotal");
                }
            }
        }
        
        /// <summary>
        /// Explicit ordering starts here at 3, after the three alphabetically sorted default-Order
        /// members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string licVehiculoCarga {
            get {
                return this.licVehiculoCargaField;
            }
            set {
                if ((object.ReferenceEquals(this.licVehiculoCargaField, value) != true)) {
                    this.licVehiculoCargaField = value;
                    this.RaisePropertyChanged("licVehiculoCarga");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string razonSocialTransportista {
            get {
                return this.razonSocialTransportistaField;
            }
            set {
                if ((object.ReferenceEquals(this.razonSocialTransportistaField, value) != true)) {
                    this.razonSocialTransportistaField = value;
                    this.RaisePropertyChanged("razonSocialTransportista");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string tipoRucTransportista {
            get {
                return this.tipoRucTransportistaField;
            }
            set {
                if ((object.ReferenceEquals(this.tipoRucTransportistaField, value) != true)) {
                    this.tipoRucTransportistaField = value;
                    this.RaisePropertyChanged("tipoRucTransportista");
                }
            }
        }
        
        /// <summary>
        /// Stored separately from digitoVerifRucTransportista. Nothing in this class checks that
        /// the two values belong together or that either has a particular length.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string rucTransportista {
            get {
                return this.rucTransportistaField;
            }
            set {
                if ((object.ReferenceEquals(this.rucTransportistaField, value) != true)) {
                    this.rucTransportistaField = value;
                    this.RaisePropertyChanged("rucTransportista");
                }
            }
        }
        
        /// <summary>
        /// A plain string with no computation or validation against rucTransportista; the caller
        /// supplies it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string digitoVerifRucTransportista {
            get {
                return this.digitoVerifRucTransportistaField;
            }
            set {
                if ((object.ReferenceEquals(this.digitoVerifRucTransportistaField, value) != true)) {
                    this.digitoVerifRucTransportistaField = value;
                    this.RaisePropertyChanged("digitoVerifRucTransportista");
                }
            }
        }
        
        /// <summary>
        /// Last in the element sequence at Order 8.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string infoLogisticaEmisor {
            get {
                return this.infoLogisticaEmisorField;
            }
            set {
                if ((object.ReferenceEquals(this.infoLogisticaEmisorField, value) != true)) {
                    this.infoLogisticaEmisorField = value;
                    this.RaisePropertyChanged("infoLogisticaEmisor");
                }
            }
        }
        
        /// <summary>
        /// Raised from each setter after the field takes a new reference.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Reads the delegate once into a local, then null-checks and invokes that copy, so that an
        /// unsubscription racing with the call cannot throw.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
