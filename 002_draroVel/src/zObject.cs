/*
 * Keeps a design-time list of named entries and lets callers read a value, write a value or fetch
 * SQL parameters for one of them by name. All three lookups walk colzPropiedadesLocales in order
 * and compare Nombre with a case-sensitive Equals, so a null name throws before any match is
 * tried.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace draroVel
{
    public class zObject:Component
    {
        private IContainer components;
        /// <summary>
        /// Filled by the designer through the ListaZPropiedadesLocales editor; the getter hands out
        /// this same instance.
        /// </summary>
        internal Clases.GrupoZPropiedad.ColeccionGruposZPropiedad colzPropiedadesLocales =
            new Clases.GrupoZPropiedad.ColeccionGruposZPropiedad();

        public zObject()
        {

        }
        #region Override

        // Propiedades

        [Category("ZPropiedades")]
        [Description("Propiedades")]
        [Editor(typeof(Clases.GrupoZPropiedad.EditorColeccionesZPropiedad),
            typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual Clases.GrupoZPropiedad.ColeccionGruposZPropiedad ListaZPropiedadesLocales
        {
            get { return this.colzPropiedadesLocales; }
        }

        // Métodos
        /// <summary>
        /// Obtiene el valor de alguna propiedad del objeto
        /// (Caption, Text, etc.)
        /// </summary>
        /// <param name="NombrePropiedad">Nombre de la propiedad</param>
        /// <remarks></remarks>
        public object GetValuePropiedad(string NombrePropiedad)
        {
            // Returns the first match, so with duplicate names later entries are never read; an
            // empty list or unknown name yields null, which callers cannot tell apart from a
            // stored null.
            foreach (Clases.GrupoZPropiedad.GrupozPropiedad itemLocal in this.colzPropiedadesLocales)
            {
                if (NombrePropiedad.Equals(itemLocal.Nombre))
                    return itemLocal.Value;
            }

            return null;
        }
        /// <summary>
        /// Asigna un valor a alguna propiedad del objeto
        /// (Caption, Text, etc.)
        /// </summary>
        /// <param name="NombrePropiedad"></param>
        /// <remarks></remarks>
        public void SetValuePropiedad(string NombrePropiedad, object Valor)
        {
            // Unlike the getter it does not stop at the first match: every entry with that name
            // receives Valor, and an unknown name changes nothing without error.
            foreach (Clases.GrupoZPropiedad.GrupozPropiedad itemLocal in this.colzPropiedadesLocales)
            {
                if (NombrePropiedad.Equals(itemLocal.Nombre))
                    itemLocal.Value = Valor;
            }
        }
        //Metodos
        public IEnumerable<SqlParameter> GetParametrosSQL(string NombrePropiedad,string GrupoActivo)
        {
            // The group name is passed to the matched entry, which builds the parameters; with no
            // match the result is null, not an empty sequence.
            foreach (Clases.GrupoZPropiedad.GrupozPropiedad itemLocal in this.colzPropiedadesLocales)
            {
                if (NombrePropiedad.Equals(itemLocal.Nombre))
                    return itemLocal.getParametros(GrupoActivo);
            }

            return default(IEnumerable<SqlParameter>);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
