/*
 * A designer collection editor that creates every new item as a grupozForm. Each item is labeled
 * with its group name, followed by the stored procedure for ZControl groups or the report code for
 * ZReporte groups.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace draroVel
{
    public class editorColecciones : CollectionEditor
    {
        public editorColecciones(Type type)
            : base(type)
        { }

        protected override Type CreateCollectionItemType()
        {
            return typeof(grupozForm);
        }

        protected override String GetDisplayText(Object value)
        {
            grupozForm obj = (grupozForm)value;
            string Valor = string.Empty;
            switch (obj.TipoGrupo)
            {
                case TipoGrupo.ZControl:
                    Valor = obj.StoredProcedure;
                    break;
                case TipoGrupo.ZReporte:
                    Valor = obj.CodigoReporte;
                    break;
                
                // Any other group type shows the name followed by an empty value, for example
                // "Grupo1, ".
                default:
                    break;
            }

            return base.GetDisplayText(String.Format("{0}, {1}", obj.NombreGrupo, Valor));
        }
    }
}
