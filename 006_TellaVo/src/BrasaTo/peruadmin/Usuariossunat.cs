namespace BrasaTo.peruadmin {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    public delegate void usuariossunatCompletedEventHandler(object sender, usuariossunatCompletedEventArgs e);
}
