// Namespaces that files of this part name in a using directive and that hold none of the types
// they use; declared so those directives resolve.
namespace draroVel.Scripts.Agentes { }
namespace draroVel.IO { }
namespace draroVel.Componentes { }
namespace draroVel.Clases.GruposZEtiquetas { }
namespace draroVel.Clases.ModuloZenrilinZIM_OpenID_Connect { }
namespace Autenticacion { }
