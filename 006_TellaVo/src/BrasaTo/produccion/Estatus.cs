namespace BrasaTo.produccion {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    public delegate void EstatusCompletedEventHandler(object sender, EstatusCompletedEventArgs e);
}
