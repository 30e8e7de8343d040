/*
 * Carries one property value together with the groups that say how it travels to and from a stored
 * procedure or a report. Value is the shared slot: the three typed setters write into it, and the
 * group lookups read it. getParametros turns Value into one SqlParameter for a loading ZControl
 * group, converting it by tipoDatoSQL. getParametrosReporte pairs the raw Value with a ZReporte
 * group's parameter name. SetValue_ValidadoGrupoDescarga overwrites Value when a group with that
 * name allows Descarga.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using draroVel.Clases.GruposDraroVel;

namespace draroVel.Clases.GrupoZPropiedad
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GrupozPropiedad
    {
        [Category("ZPropiedades")]
        [Description("Nombre de la Propiedad.")]
        public String Nombre { get; set; }

        [Category("ZPropiedades")]
        [Description("Tipo de Dato SQL")]
        public SqlDbType tipoDatoSQL { get; set; }

        /// <summary>
        /// The last write wins. Setting ValueNumeric, ValueTexto or ValueDate replaces Value, while
        /// setting Value directly leaves the typed fields as they were.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Valor de la Propiedad")]
        public Object Value { get; set; }

        /// <summary>
        /// Each typed getter returns only its own field. For example, ValueNumeric = 7 followed by
        /// ValueTexto = "x" leaves Value as "x", while ValueNumeric still reads 7.
        /// </summary>
        private Double numValue;
        [Category("ZPropiedades")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Double ValueNumeric
        {
            get { return numValue; }
            set
            {
                numValue = value;
                Value = value;
            }
        }

        private string sValue;
        [Category("ZPropiedades")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ValueTexto
        {
            get
            {
                return sValue;
            }
            set
            {
                sValue = value;
                Value = value;
            }
        }

        private DateTime dateValue;
        [Category("ZPropiedades")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DateTime ValueDate
        {
            get
            {
                return dateValue;
            }
            set
            {
                dateValue = value;
                Value = value;
            }
        }

        /// <summary>
        /// One collection instance lives for the object's lifetime. With no setter and Content
        /// serialization, the designer writes groups into this existing collection rather than
        /// assigning a new one.
        /// </summary>
        internal ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();

        [Category("ZPropiedades")]
        [Description("Grupos con sus respectivas propiedades asignadas a este componente.")]
        [Editor(typeof(EditorColeccionesDraroVel), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get
            {
                return colGruposDraroVel;
            }
        }

        /// <summary>
        /// Returns at most one parameter, taken from the first group whose name matches, whose
        /// TipoGrupo is ZControl and whose Carga is true. A group with the right name that fails
        /// either test is skipped and the search goes on. If that group's ParametroSP is null, or
        /// no group qualifies, the result is null, not an empty list. NombreGrupo must not be null,
        /// because Equals is called on it.
        /// </summary>
        public List<SqlParameter> getParametros(String NombreGrupo)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            foreach (GrupoZControl grupo in colGruposDraroVel)
            {
                if (NombreGrupo.Equals(grupo.NombreGrupo))
                {
                    if (grupo.TipoGrupo.Equals(TipoGrupo.ZControl))
                    {
                        if (grupo.Carga)
                        {
                            if (grupo.ParametroSP == null)
                            {
                                return null;
                            }
                            else
                            {
                                SqlParameter param = new SqlParameter();
                                // For example, ParametroSP "idCliente" becomes "@idCliente".
                                param.ParameterName = "@" + grupo.ParametroSP;
                                // If conversion fails, getValorSql yields null, and that null
                                // becomes the parameter value.
                                param.Value = this.getValorSql;
                                Parametros.Add(param);
                                return Parametros;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Takes the first ZReporte group with this name and maps its NombreParametroReporte to the
        /// unconverted Value. Any exception, such as a null NombreGrupo or a null key in
        /// Dictionary.Add, is swallowed. Errors therefore return null, the same result as finding
        /// no matching group.
        /// </summary>
        public Dictionary<string, object> getParametrosReporte(String NombreGrupo)
        {
            try
            {
                Dictionary<string, object> parametros = new Dictionary<string, object>();
                foreach (GrupoZControl grupo in colGruposDraroVel)
                {
                    if (NombreGrupo.Equals(grupo.NombreGrupo))
                    {
                        if (grupo.TipoGrupo.Equals(TipoGrupo.ZReporte))
                        {
                            parametros.Add(grupo.NombreParametroReporte, this.Value);
                            return parametros;
                        }
                    }
                }
                return null;
            }
            catch { return null; }
        }

        /// <summary>
        /// Integer SQL types parse Value's text as int (BigInt as long), and real types parse it as
        /// double; other types return Value unchanged. ValueNumeric = 7 gives "7", which becomes 7.
        /// But 3.5 fails int.Parse and yields null, as does a null Value or a number beyond the range.
        /// </summary>
        private Object getValorSql
        {
            get
            {
                try
                {
                    // SqlDbType.Int has no case, so it falls to the default branch and Value
                    // passes through unparsed. TinyInt and SmallInt come back as int.
                    switch (this.tipoDatoSQL)
                    {
                        case SqlDbType.BigInt:
                            return long.Parse(Value.ToString());
                        case SqlDbType.SmallInt:
                        case SqlDbType.TinyInt:
                            return int.Parse(Value.ToString());
                        case SqlDbType.Decimal:
                        case SqlDbType.Float:
                        case SqlDbType.Money:
                        case SqlDbType.Real:
                        case SqlDbType.SmallMoney:
                            return double.Parse(Value.ToString());
                        default:
                            return this.Value;
                    }
                }
                catch
                {
                    return null;
                }
            }
        }

        private Object getValor()
        {
            return this.Value;
        }

        /// <summary>
        /// Every group with this name and Descarga true assigns Valor, so several matches just
        /// write the same value again. TipoGrupo is not checked. With no match, Value keeps its old
        /// content, and the typed fields are never updated here. A null NombreGrupo throws on
        /// Equals.
        /// </summary>
        public void SetValue_ValidadoGrupoDescarga(String NombreGrupo, Object Valor)
        {
            foreach (GrupoZControl grupo in colGruposDraroVel)
            {
                if (NombreGrupo.Equals(grupo.NombreGrupo))
                {
                    if (grupo.Descarga == true)
                    {
                        this.Value = Valor;
                    }
                }
            }
        }
    }
}
