namespace TellaVo.ServiceDataExpress {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://listener.ingface.com/")]
    public class detalleDte : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double cantidadField;
        
        private bool cantidadFieldSpecified;
        
        private string codigoProductoField;
        
        private string descripcionProductoField;
        
        private double detalleImpuestosIvaField;
        
        private bool detalleImpuestosIvaFieldSpecified;
        
        private double importeExentoField;
        
        private bool importeExentoFieldSpecified;
        
        private double importeNetoGravadoField;
        
        private bool importeNetoGravadoFieldSpecified;
        
        private double importeOtrosImpuestosField;
        
        private bool importeOtrosImpuestosFieldSpecified;
        
        private double importeTotalOperacionField;
        
        private bool importeTotalOperacionFieldSpecified;
        
        private double montoBrutoField;
        
        private bool montoBrutoFieldSpecified;
        
        private double montoDescuentoField;
        
        private bool montoDescuentoFieldSpecified;
        
        private string personalizado_01Field;
        
        private string personalizado_02Field;
        
        private string personalizado_03Field;
        
        private string personalizado_04Field;
        
        private string personalizado_05Field;
        
        private string personalizado_06Field;
        
        private double precioUnitarioField;
        
        private bool precioUnitarioFieldSpecified;
        
        private string tipoProductoField;
        
        private string unidadMedidaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public double cantidad {
            get {
                return this.cantidadField;
            }
            set {
                this.cantidadField = value;
                this.RaisePropertyChanged("cantidad");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cantidadSpecified {
            get {
                return this.cantidadFieldSpecified;
            }
            set {
                this.cantidadFieldSpecified = value;
                this.RaisePropertyChanged("cantidadSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string codigoProducto {
            get {
                return this.codigoProductoField;
            }
            set {
                this.codigoProductoField = value;
                this.RaisePropertyChanged("codigoProducto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string descripcionProducto {
            get {
                return this.descripcionProductoField;
            }
            set {
                this.descripcionProductoField = value;
                this.RaisePropertyChanged("descripcionProducto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public double detalleImpuestosIva {
            get {
                return this.detalleImpuestosIvaField;
            }
            set {
                this.detalleImpuestosIvaField = value;
                this.RaisePropertyChanged("detalleImpuestosIva");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool detalleImpuestosIvaSpecified {
            get {
                return this.detalleImpuestosIvaFieldSpecified;
            }
            set {
                this.detalleImpuestosIvaFieldSpecified = value;
                this.RaisePropertyChanged("detalleImpuestosIvaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public double importeExento {
            get {
                return this.importeExentoField;
            }
            set {
                this.importeExentoField = value;
                this.RaisePropertyChanged("importeExento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeExentoSpecified {
            get {
                return this.importeExentoFieldSpecified;
            }
            set {
                this.importeExentoFieldSpecified = value;
                this.RaisePropertyChanged("importeExentoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public double importeNetoGravado {
            get {
                return this.importeNetoGravadoField;
            }
            set {
                this.importeNetoGravadoField = value;
                this.RaisePropertyChanged("importeNetoGravado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeNetoGravadoSpecified {
            get {
                return this.importeNetoGravadoFieldSpecified;
            }
            set {
                this.importeNetoGravadoFieldSpecified = value;
                this.RaisePropertyChanged("importeNetoGravadoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public double importeOtrosImpuestos {
            get {
                return this.importeOtrosImpuestosField;
            }
            set {
                this.importeOtrosImpuestosField = value;
                this.RaisePropertyChanged("importeOtrosImpuestos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeOtrosImpuestosSpecified {
            get {
                return this.importeOtrosImpuestosFieldSpecified;
            }
            set {
                this.importeOtrosImpuestosFieldSpecified = value;
                this.RaisePropertyChanged("importeOtrosImpuestosSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public double importeTotalOperacion {
            get {
                return this.importeTotalOperacionField;
            }
            set {
                this.importeTotalOperacionField = value;
                this.RaisePropertyChanged("importeTotalOperacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeTotalOperacionSpecified {
            get {
                return this.importeTotalOperacionFieldSpecified;
            }
            set {
                this.importeTotalOperacionFieldSpecified = value;
                this.RaisePropertyChanged("importeTotalOperacionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public double montoBruto {
            get {
                return this.montoBrutoField;
            }
            set {
                this.montoBrutoField = value;
                this.RaisePropertyChanged("montoBruto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montoBrutoSpecified {
            get {
                return this.montoBrutoFieldSpecified;
            }
            set {
                this.montoBrutoFieldSpecified = value;
                this.RaisePropertyChanged("montoBrutoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public double montoDescuento {
            get {
                return this.montoDescuentoField;
            }
            set {
                this.montoDescuentoField = value;
                this.RaisePropertyChanged("montoDescuento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool montoDescuentoSpecified {
            get {
                return this.montoDescuentoFieldSpecified;
            }
            set {
                this.montoDescuentoFieldSpecified = value;
                this.RaisePropertyChanged("montoDescuentoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public string personalizado_01 {
            get {
                return this.personalizado_01Field;
            }
            set {
                this.personalizado_01Field = value;
                this.RaisePropertyChanged("personalizado_01");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public string personalizado_02 {
            get {
                return this.personalizado_02Field;
            }
            set {
                this.personalizado_02Field = value;
                this.RaisePropertyChanged("personalizado_02");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public string personalizado_03 {
            get {
                return this.personalizado_03Field;
            }
            set {
                this.personalizado_03Field = value;
                this.RaisePropertyChanged("personalizado_03");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public string personalizado_04 {
            get {
                return this.personalizado_04Field;
            }
            set {
                this.personalizado_04Field = value;
                this.RaisePropertyChanged("personalizado_04");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public string personalizado_05 {
            get {
                return this.personalizado_05Field;
            }
            set {
                this.personalizado_05Field = value;
                this.RaisePropertyChanged("personalizado_05");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public string personalizado_06 {
            get {
                return this.personalizado_06Field;
            }
            set {
                this.personalizado_06Field = value;
                this.RaisePropertyChanged("personalizado_06");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public double precioUnitario {
            get {
                return this.precioUnitarioField;
            }
            set {
                this.precioUnitarioField = value;
                this.RaisePropertyChanged("precioUnitario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool precioUnitarioSpecified {
            get {
                return this.precioUnitarioFieldSpecified;
            }
            set {
                this.precioUnitarioFieldSpecified = value;
                this.RaisePropertyChanged("precioUnitarioSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public string tipoProducto {
            get {
                return this.tipoProductoField;
            }
            set {
                this.tipoProductoField = value;
                this.RaisePropertyChanged("tipoProducto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public string unidadMedida {
            get {
                return this.unidadMedidaField;
            }
            set {
                this.unidadMedidaField = value;
                this.RaisePropertyChanged("unidadMedida");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
