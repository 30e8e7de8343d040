/*
 * Exposes a group collection as a design-time property, so the designer edits it through
 * editorColecciones and writes its items into the form's generated code.
 */
using System.ComponentModel;
using System.Data.SqlClient;

namespace draroVel
{
    public  class zGrupos:Component
    {
        /// <summary>
        /// Created once per instance and never replaced: the property has only a getter, and
        /// Content serialization adds items to this same collection.
        /// </summary>
        protected Clases.ColecccionGrupos colGrupos = new Clases.ColecccionGrupos();
        public zGrupos()
        {

        }

        /// <summary>
        /// Grupos con sus respectivos SP's
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Grupos con sus respectivos SP's")]
        [Editor(typeof(editorColecciones), 
            typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual Clases.ColecccionGrupos ListaGrupos
        {
            get { return colGrupos; }
        }
    }
    
}
