namespace BrasaTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Dfactur-e.com/")]
    public partial class RespuestaTimbradoTXT {
        
        private string mensajeErrorField;
        
        private string numeroErrorField;
        
        public string MensajeError {
            get {
                return this.mensajeErrorField;
            }
            set {
                this.mensajeErrorField = value;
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
    }
}
