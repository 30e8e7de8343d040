namespace BrasaTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Dfactur-e.com/")]
    public partial class Cancelacion {
        
        private bool procesadoField;
        
        private string numeroErrorField;
        
        private string mensajeErrorField;
        
        private string xmlBajaField;
        
        private string nroticketdeatencionField;
        
        private string uUIDField;
        
        public string MensajeError {
            get {
                return this.mensajeErrorField;
            }
            set {
                this.mensajeErrorField = value;
            }
        }
        
        public string Nroticketdeatencion {
            get {
                return this.nroticketdeatencionField;
            }
            set {
                this.nroticketdeatencionField = value;
            }
        }
        
        public string NumeroError {
            get {
                return this.numeroErrorField;
            }
            set {
                this.numeroErrorField = value;
            }
        }
        
        public bool Procesado {
            get {
                return this.procesadoField;
            }
            set {
                this.procesadoField = value;
            }
        }
        
        public string UUID {
            get {
                return this.uUIDField;
            }
            set {
                this.uUIDField = value;
            }
        }
        
        public string XmlBaja {
            get {
                return this.xmlBajaField;
            }
            set {
                this.xmlBajaField = value;
            }
        }
    }
}
