/*
 * Runs a form's data cycle by finding its controls through reflection and calling members they
 * expose by name. procesar chains the steps. getGrupoActivo picks the form's group settings,
 * cargar gathers SqlParameters and report parameters from controls bound to that group, and three
 * validators check the controls in tab order. enviar then runs the group's stored procedure or
 * prints its report, and descargar writes result cells back into the controls. Shared state lives
 * in fields: cargar rebuilds parametrosSQL and enviar sends it, enviar fills dataSet and getValor
 * reads it, procesar prepares rpt and cargar fills it. Most steps report failures through the
 * form's creaManejadorErrores and return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using FRNetToVB6;
using draroVel.Clases;
using draroVel.Clases.Estados;
using draroVel.Clases.GruposDraroVel;
using draroVel.Clases.GrupoZPropiedad;

namespace draroVel
{
    /// <summary>
    /// Drives one form entirely by reflection. Any field whose type declares a member with the
    /// expected name (colGruposDraroVel, colzPropiedadesLocales, tieneValidacion, traducir,
    /// f4Principal, colEstadosZBoton, accion) counts as a participating control; there is no shared
    /// interface. Renaming such a member on a control type drops that control from processing
    /// without any error.
    /// </summary>
    class ProcesarControles
    {
        /// <summary>
        /// The form whose fields are scanned. It also holds the active group name, the active group
        /// settings and the message and error helpers used throughout.
        /// </summary>
        IzUserControlForm ObjectoAProcesar;
        /// <summary>
        /// Values set through AsignarValorParametro, keyed first by group name and then by
        /// parameter name without the leading '@'. cargar uses them to override what controls
        /// return. Nothing in this class removes entries, so they apply to every later load of that
        /// group.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> ParametrosEspeciales = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Result of the last stored procedure run by enviar; getValor reads cells from it during
        /// descargar.
        /// </summary>
        private DataSet dataSet;
        /// <summary>
        /// Rebuilt from scratch on each cargar and passed as the argument array in enviar.
        /// </summary>
        private List<SqlParameter> parametrosSQL;
        /// <summary>
        /// Report prepared in procesar for ZReporte groups. cargar adds values to its ParametrosRpt
        /// and enviar prints it. It is assigned only for report groups and is not cleared for other
        /// groups.
        /// </summary>
        private ZReporte rpt;

        public ProcesarControles(IzUserControlForm Obj)
        {
            ObjectoAProcesar = Obj;
            parametrosSQL = new List<SqlParameter>();
        }

        /// <summary>
        /// Returns the field itself, so a caller holding it sees it cleared and refilled by each
        /// later cargar.
        /// </summary>
        public List<SqlParameter> ParametrosSQL
        {
            get
            {
                return parametrosSQL;
            }
        }

        /// <summary>
        /// Translates the form caption first, then each control whose traducir field is true, by
        /// calling that control's public ejecutarTraduccion. An exception from any control ends the
        /// loop in the catch, so controls after it keep their text.
        /// </summary>
        public void aplicarIdioma()
        {
            ejecutarTraduccion();
            try
            {
                foreach (FieldInfo campo in ObjectoAProcesar.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    if (campo.FieldType.GetField("traducir", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) != null)
                    {
                        // InvokeMember with GetField reads the control instance held in the form
                        // field; the type check above only shows that the field's type has the
                        // member.
                        Object obj = ObjectoAProcesar.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField, null, ObjectoAProcesar, null);
                        // The flag is read from the control instance itself. A control type with
                        // traducir but no public ejecutarTraduccion makes GetMethod return null,
                        // so the call throws and ends the loop.
                        if ((Boolean)campo.FieldType.GetField("traducir", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj))
                        {
                            campo.FieldType.GetMethod("ejecutarTraduccion", BindingFlags.Public | BindingFlags.Instance).Invoke(obj, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjectoAProcesar.creaManejadorErrores(ex);
            }
        }

        /// <summary>
        /// Only the form's own Text is handled. An empty translation leaves the text unchanged.
        /// </summary>
        public void ejecutarTraduccion()
        {
            decimal valorTemp;
            // Text "Clientes" is looked up for a translation; Text "150" parses as a decimal and
            // is skipped.
            if (!string.IsNullOrEmpty(ObjectoAProcesar.Text) && !decimal.TryParse(ObjectoAProcesar.Text, out valorTemp))
            {
                string textoATraducir = Aplicacion.obtenerTraduccion(ObjectoAProcesar.Text);
                if (!string.IsNullOrEmpty(textoATraducir))
                {
                    ObjectoAProcesar.Text = textoATraducir;
                }
            }
        }

        /// <summary>
        /// Steps run in a fixed order and stop at the first one that returns false: load
        /// parameters, optionally validate, send, then write results back. Validation follows
        /// loading because the validators read the same getParametro values the load uses. Returns
        /// true only when every step succeeded.
        /// </summary>
        public bool procesar(string nombreGrupo, bool incluirValidacion, string opcion)
        {
            // Must run first, because every later step reads grupoActivo. These lines sit before
            // the try, so an exception here reaches the caller instead of creaManejadorErrores.
            getGrupoActivo(nombreGrupo);
            if (ObjectoAProcesar.grupoActivo.ActivarOper)
            {
                // Stored before cargar, which copies ParametrosAdicionales and so sends OP with
                // this value. When ActivarOper is false, cargar skips any OP entry.
                ObjectoAProcesar.ParametrosAdicionales["OP"] = opcion;
            }

            //Atributos para el reporte
            if (ObjectoAProcesar.grupoActivo.TipoGrupo.Equals(TipoGrupo.ZReporte))
            {
                // Only report groups get a report object; cargar adds parameters to it and enviar
                // prints it.
                rpt = draroVel.Clases.ZReporteFRNet.PrepararReporte(ObjectoAProcesar.grupoActivo.CodigoReporte);
            }

            try
            {
                //Cargar Propiedades
                if (cargarPropiedades(nombreGrupo))
                {
                    //Incluir Validacion
                    if (incluirValidacion)
                    {
                        //Validar
                        if (validacionGeneral(nombreGrupo))
                        {
                            //Enviar
                            if (enviar(nombreGrupo))
                            {
                                //Descargar Propiedades
                                if (descargarPropiedades(nombreGrupo))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    else
                    {
                        //Enviar
                        if (enviar(nombreGrupo))
                        {
                            //Descargar Propiedades
                            if (descargarPropiedades(nombreGrupo))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                ObjectoAProcesar.creaManejadorErrores(ex);
                return false;
            }
        }

        public bool cargarPropiedades(string grupo)
        {
            // Sets the active group name that cargar compares against while loading.
            ObjectoAProcesar.nombreGrupoActivo = grupo;
            return cargar();
        }

        public void AsignarValorParametro(string nombreGrupo, string parametro, string valor)
        {
            ObjectoAProcesar.nombreGrupoActivo = nombreGrupo;
            if (!ParametrosEspeciales.ContainsKey(nombreGrupo))
            {
                ParametrosEspeciales.Add(nombreGrupo, new Dictionary<string, string>());
            }

            Dictionary<string, string> valoresCampo = ParametrosEspeciales[nombreGrupo];

            if (valoresCampo.ContainsKey(parametro))
            {
                valoresCampo[parametro] = valor;
            }
            else
            {
                valoresCampo.Add(parametro, valor);
            }
        }

        private bool cargar()
        {
            // Cleared first so parameters from an earlier group or call never reach the next send.
            parametrosSQL.Clear();

            #region Carga los Parametros Adicionales
            // Form-level extra parameters are added before any control parameter. The OP entry is
            // included only when the active group enables it.
            foreach(KeyValuePair<string, string> par in ObjectoAProcesar.ParametrosAdicionales)
            {
                if (par.Key.Equals("OP"))
                {
                    if (ObjectoAProcesar.grupoActivo.ActivarOper)
                    {
                        this.parametrosSQL.Add(new SqlParameter(par.Key, par.Value));
                    }
                }
                else
                {
                    this.parametrosSQL.Add(new SqlParameter(par.Key, par.Value));
                }
            }

            #endregion

            try
            {
                // Each form field is checked for one of two shapes: a control with
                // colGruposDraroVel, or a holder of local properties with colzPropiedadesLocales.
                // A field type with both is handled only as the first.
                foreach (FieldInfo campo in ObjectoAProcesar.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    #region Carga los Parametros
                    if (campo.FieldType.GetField("colGruposDraroVel", BindingFlags.NonPublic | BindingFlags.Instance) != null)
                    {
                        Object obj = ObjectoAProcesar.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, ObjectoAProcesar, null);
                        foreach (GrupoZControl gzc in (ColeccionGruposDraroVel)campo.FieldType.GetField("colGruposDraroVel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj))
                        {
                            // Group names are matched ignoring case here, unlike the validators
                            // and descargar, which compare exactly.
                            if (ObjectoAProcesar.nombreGrupoActivo.ToUpper().Equals(gzc.NombreGrupo.ToUpper()))
                            {
                                TipoGrupo tipo = gzc.TipoGrupo;
                                if (tipo.Equals(TipoGrupo.ZControl))
                                {
                                    // Only entries flagged Carga contribute. getParametro may
                                    // return one SqlParameter or an array; null array entries are
                                    // skipped.
                                    if (gzc.Carga)
                                    {
                                        Object valObj = campo.FieldType.GetMethod("getParametro", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, null);
                                        if (valObj != null)
                                        {
                                            if (valObj is IEnumerable<SqlParameter>)
                                            {
                                                foreach (SqlParameter par in (SqlParameter[])valObj)
                                                {
                                                    if (par != null)
                                                    {
                                                        parametrosSQL.Add(par);
                                                    }
                                                }
                                            }
                                            else 
                                            {
                                                parametrosSQL.Add((SqlParameter)valObj);
                                            }

                                            // parametros modificados localmente
                                            if (ParametrosEspeciales.ContainsKey(gzc.NombreGrupo))
                                            {
                                                foreach (SqlParameter parEsp in (valObj is IEnumerable<SqlParameter>) ? (SqlParameter[])valObj : new SqlParameter[] { (SqlParameter)valObj })
                                                {
                                                    if (parEsp == null)
                                                    {
                                                        continue;
                                                    }
                                                    // SqlParameter.ToString returns ParameterName, so
                                                    // "@Id" becomes the key "Id".
                                                    string parametroEsp = parEsp.ToString().Replace("@", "");
                                                    if (ParametrosEspeciales[gzc.NombreGrupo].ContainsKey(parametroEsp))
                                                    {
                                                        parEsp.Value = ParametrosEspeciales[gzc.NombreGrupo][parametroEsp];
                                                        // parEsp is the same instance added above, so its
                                                        // Value is already updated there; removing and
                                                        // adding it again moves it to the end of the list.
                                                        if (parametrosSQL.Contains(parEsp))
                                                        {
                                                            parametrosSQL.Remove(parEsp);
                                                        }

                                                        parametrosSQL.Add(parEsp);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (tipo.Equals(TipoGrupo.ZReporte))
                                {
                                    // For report groups, the control's getValor result becomes the
                                    // report parameter named in the group settings. No Carga check
                                    // applies to this branch.
                                    Object valObj = campo.FieldType.GetMethod("getValor", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, null);
                                    rpt.ParametrosRpt.Add(gzc.NombreParametroReporte, valObj);
                                }
                            }
                        }
                    }
                    else
                        if (campo.FieldType.GetField("colzPropiedadesLocales", BindingFlags.NonPublic | BindingFlags.Instance) != null)
                        {
                            Object obj = ObjectoAProcesar.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, ObjectoAProcesar, null);
                            foreach (GrupozPropiedad gzp in (ColeccionGruposZPropiedad)campo.FieldType.GetField("colzPropiedadesLocales", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj))
                            {
                                // Each local property returns its parameters for the active group
                                // name; null means it has none. They are added whether or not a
                                // report is being built.
                                List<SqlParameter> parametrosLocales = gzp.getParametros(ObjectoAProcesar.nombreGrupoActivo);
                                if (parametrosLocales != null)
                                {
                                    parametrosSQL.AddRange(parametrosLocales);
                                }

                                // Report parameters from local properties are written by key. They
                                // therefore replace any value stored under the same name earlier
                                // in the loop.
                                if (rpt != null)
                                {
                                    Dictionary<string, object> parametrosReporteLocales = gzp.getParametrosReporte(ObjectoAProcesar.nombreGrupoActivo);
                                    if (parametrosReporteLocales != null)
                                    {
                                        foreach (KeyValuePair<string, object> parRpt in parametrosReporteLocales)
                                        {
                                            rpt.ParametrosRpt[parRpt.Key] = parRpt.Value;
                                        }
                                    }
                                }
                            }
                        }
                    #endregion
                }
                return true;
            }
            catch (Exception ex)
            {
                ObjectoAProcesar.creaManejadorErrores(ex);
                return false;
            }
        }

        /// <summary>
        /// Runs the required, per-control and SQL data-type checks in that order and stops at the
        /// first failure. validarControl is not limited to the group: every control with
        /// tieneValidacion set is checked.
        /// </summary>
        public bool validacionGeneral(string nombreGrupo)
        {

            // Resets the form's flag for this run before it is read.
            ObjectoAProcesar.validaGrupoExito = true;

            try
            {
                if (!ObjectoAProcesar.validaGrupoExito)
                {
                    return false;
                }
            }
            catch (Exception)
            {
            }

            //Si pasa la Validacion
            if (validarControlRequerido(nombreGrupo))
            {
                if (validarControl())
                {
                    if (validarControlDatoSQL(nombreGrupo))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks each control of the named group marked Requerido, in tab order, comparing group
        /// names exactly with case. A control counts as empty when getParametro returns null, or
        /// returns an array whose first element is null. On the first empty control it shows the
        /// ControlRequerido message with the control's nombreCampo, focuses the control and returns
        /// false.
        /// </summary>
        public bool validarControlRequerido(string nombreGrupo)
        {
            try
            {
                FieldInfo[] campos = (ObjectoAProcesar.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));

                // Only controls with colGruposDraroVel survive this call, sorted by TabIndex. The
                // first failing control in tab order is therefore the one reported and focused.
                OrderByTabIndex(ref campos);

                #region Recorre Cada Control
                foreach (FieldInfo campo in campos)
                {
                    //Validaciones de Obligatoriedad 
                    //Verifica que sea un control con Propiedades

                    if (campo.FieldType.GetField("colGruposDraroVel", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                    {
                        Object obj = ObjectoAProcesar.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, ObjectoAProcesar, null);
                        ColeccionGruposDraroVel colgrupos = (ColeccionGruposDraroVel)campo.FieldType.GetField("colGruposDraroVel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
                        // Controls with no group entries are skipped without calling getParametro.
                        if (colgrupos.Count > 0)
                        {
                            #region Valida que no tenga vacio
                            foreach (GrupoZControl gzc in colgrupos)
                            {
                                if (nombreGrupo.Equals(gzc.NombreGrupo))
                                {
                                    if (gzc.Requerido)
                                    {
                                        object val = campo.FieldType.GetMethod("getParametro", BindingFlags.Public | BindingFlags.Instance).Invoke(obj, null);
                                        if(val != null){
                                            // For an array only element 0 is tested. If it is set,
                                            // continue moves on to the control's next group entry
                                            // and skips the null check below.
                                            if(val is IEnumerable<SqlParameter>){
                                                if(((SqlParameter[])val)[0] == null)
                                                {
                                                    string nombreCampo = (campo.FieldType.GetField("nombreCampo", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj)).ToString();
                                                    ObjectoAProcesar.mostrarMensaje("ControlRequerido", true, "error", nombreCampo);
                                                    campo.FieldType.GetMethod("setFoco", BindingFlags.Public | BindingFlags.Instance).Invoke(obj, null);
                                                    return false;
                                                }
                                                else
                                                {
                                                    continue;
                                                }
                                            }
                                        }
                                        // A single non-null SqlParameter passes, so only a null
                                        // result fails here.
                                        if (val == null)
                                        {
                                            string nombreCampo = (campo.FieldType.GetField("nombreCampo", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj)).ToString();
                                            ObjectoAProcesar.mostrarMensaje("ControlRequerido", true, "error", nombreCampo);
                                            campo.FieldType.GetMethod("setFoco", BindingFlags.Public | BindingFlags.Instance).Invoke(obj, null);
                                            return false;
                                        }
                                    }
                                }
                            }

                            #endregion
                        }

                    }

                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                ObjectoAProcesar.creaManejadorErrores(ex);
                return false;
            }
        }

        /// <summary>
        /// Calls validar on every control whose tieneValidacion is true, in tab order, whatever
        /// group it belongs to. The first false result focuses that control and returns false. No
        /// message is shown from here.
        /// </summary>
        public bool validarControl()
        {
            bool resultadoValidacion = true;

            try
            {
                FieldInfo[] campos = (ObjectoAProcesar.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));

                // OrderByTabIndex keeps only fields with colGruposDraroVel. A control that has
                // tieneValidacion but no group collection is therefore never validated.
                OrderByTabIndex(ref campos);

                #region Recorre Cada Control
                foreach (FieldInfo campo in campos)
                {
                    #region  Validar Campo
                    //Si el control tiene validacion del == true valida.
                    if (campo.FieldType.GetField("tieneValidacion", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                    {
                        Object obj = ObjectoAProcesar.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, ObjectoAProcesar, null);
                        if ((Boolean)campo.FieldType.GetField("tieneValidacion", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj))
                        {
                            // When tieneValidacion is false the earlier value stays in place, and
                            // it is always true at this point because any false result has already
                            // returned.
                            resultadoValidacion = (Boolean)campo.FieldType.GetMethod("validar", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, null);
                        }

                        if (resultadoValidacion == false)
                        {
                            campo.FieldType.GetMethod("setFoco", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, null);
                            return false;
                        }
                    }
                    #endregion
                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                ObjectoAProcesar.creaManejadorErrores(ex);
                return false;
            }
        }

        /// <summary>
        /// Calls validarTipoDatoSQL on each control of the named group, exact case match, in tab
        /// order. A false result returns at once with no message or focus change here. A control
        /// listing the group more than once is checked once per entry.
        /// </summary>
        public bool validarControlDatoSQL(string nombreGrupo)
        {
            try
            {
                FieldInfo[] campos = (ObjectoAProcesar.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));

                OrderByTabIndex(ref campos);

                #region Recorre Cada Control
                foreach (FieldInfo campo in campos)
                {
                    //Verifica que sea un control con Propiedades
                    if (campo.FieldType.GetField("colGruposDraroVel", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                    {
                        Object obj = ObjectoAProcesar.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, ObjectoAProcesar, null);
                        ColeccionGruposDraroVel colgrupos = (ColeccionGruposDraroVel)campo.FieldType.GetField("colGruposDraroVel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
                        if (colgrupos.Count > 0)
                        {
                            #region Valida que no tenga vacio
                            foreach (GrupoZControl gzc in colgrupos)
                            {
                                if (nombreGrupo.Equals(gzc.NombreGrupo))
                                {
                                    if (!(Boolean)campo.FieldType.GetMethod("validarTipoDatoSQL", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, null))
                                    {
                                        return false;
                                    }
                                }
                            }

                            #endregion
                        }

                    }

                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                ObjectoAProcesar.creaManejadorErrores(ex);
                return false;
            }
        }

        #region Enviar/Recivir
        /// <summary>
        /// Finds the group by name in the form's group list, ignoring case. The action follows the
        /// active group's type, not the matched entry's, so getGrupoActivo must already have run
        /// for the same group. With no match, or a type that is neither ZControl nor ZReporte, the
        /// loop ends with the GrupoNoEncontrado message and false.
        /// </summary>
        public bool enviar(string nombreG)
        {
            foreach (grupozForm gf in ObjectoAProcesar.GetListaGrupos())
            {
                if (nombreG.ToUpper().Equals(gf.NombreGrupo.ToUpper()))
                {
                    if (ObjectoAProcesar.grupoActivo.TipoGrupo.Equals(TipoGrupo.ZControl))
                    {
                        try
                        {
                            // Runs the stored procedure named in the group, with surrounding
                            // spaces trimmed, using the parameters cargar collected.
                            dataSet = AppDatabase.ZeusFW_Global_Method(gf.StoredProcedure.Trim(),
                                                                       parametrosSQL.ToArray())
                                                 .GetToData();
                            // Kept in two places: the field feeds getValor during descargar, and
                            // the group keeps its own copy.
                            ObjectoAProcesar.grupoActivo.dataSet = dataSet;
                            return true;
                        }
                        catch (Exception ex)
                        {
                            ObjectoAProcesar.creaManejadorErrores(ex);
                            return false;
                        }
                    }
                    else if (ObjectoAProcesar.grupoActivo.TipoGrupo.Equals(TipoGrupo.ZReporte))
                    {
                        try
                        {
                            // Prints the report that procesar prepared and cargar filled.
                            ZReporteFRNet.ImprimirRpt(rpt);
                            return true;
                        }
                        catch (Exception ex)
                        {
                            ObjectoAProcesar.creaManejadorErrores(ex);
                            return false;
                        }
                    }
                }
            }
            // The message key is passed with no extra argument.
            ObjectoAProcesar.mostrarMensaje("GrupoNoEncontrado", true, "error", null);
            return false;
        }


        public bool descargarPropiedades(string grupo)
        {
            ObjectoAProcesar.nombreGrupoActivo = grupo;
            return descargar();
        }

        /// <summary>
        /// Walks only the form's non-public fields, while cargar also scans public ones. Each group
        /// entry that matches the active name exactly and has Descarga set supplies the Tabla,
        /// Columna and Fila of a cell in dataSet. Controls receive the value through setValor, or
        /// are reset when there is none. Local properties get the value or an empty string. Nothing
        /// is written for report groups.
        /// </summary>
        private bool descargar()
        {
            // Starting values only; each matching entry overwrites all three before getValor reads
            // them.
            Object tabla = "1";
            Object columna = "1";
            int fila = 1;

            try
            {
                foreach (FieldInfo campo in ObjectoAProcesar.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                {
                    #region Descargo Parametros
                    if (campo.FieldType.GetField("colGruposDraroVel", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                    {
                        Object obj = ObjectoAProcesar.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.NonPublic, null, ObjectoAProcesar, null);
                        foreach (GrupoZControl gzc in (ColeccionGruposDraroVel)campo.FieldType.GetField("colGruposDraroVel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj))
                        {
                            if (ObjectoAProcesar.nombreGrupoActivo.Equals(gzc.NombreGrupo))
                            {
                                // The type comes from the active group settings, not from the
                                // control's entry.
                                TipoGrupo tipo = ObjectoAProcesar.grupoActivo.TipoGrupo;
                                if (tipo.Equals(TipoGrupo.ZControl) && gzc.Descarga)
                                {
                                    tabla = gzc.Tabla;
                                    columna = gzc.Columna;
                                    fila = gzc.Fila;

                                    // setValor takes the value as its single argument, so it is
                                    // wrapped in an object array for Invoke.
                                    Object[] valor = new object[] { getValor(tabla, columna, fila) };
                                    if (valor[0] != null)
                                    {
                                        // setValor gets the raw cell value, which is DBNull.Value
                                        // for a database null, since only a C# null leads to
                                        // reset.
                                        campo.FieldType.GetMethod("setValor", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, valor);
                                    }
                                    else
                                    {
                                        campo.FieldType.GetMethod("reset", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, null);
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        if (campo.FieldType.GetField("colzPropiedadesLocales", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                        {
                            Object obj = ObjectoAProcesar.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.NonPublic, null, ObjectoAProcesar, null);
                            foreach (GrupozPropiedad gzp in (ColeccionGruposZPropiedad)campo.FieldType.GetField("colzPropiedadesLocales", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj))
                            {
                                // Each local property carries its own group entries, which decide
                                // which cell supplies its value.
                                foreach (GrupoZControl gzc in gzp.colGruposDraroVel)
                                {
                                    if (ObjectoAProcesar.nombreGrupoActivo.Equals(gzc.NombreGrupo))
                                    {
                                        TipoGrupo tipo = ObjectoAProcesar.grupoActivo.TipoGrupo;
                                        if (tipo.Equals(TipoGrupo.ZControl) && gzc.Descarga)
                                        {
                                            tabla = gzc.Tabla;
                                            columna = gzc.Columna;
                                            fila = gzc.Fila;

                                            Object[] valor = new object[] { getValor(tabla, columna, fila) };
                                            if (valor[0] != null)
                                            {
                                                gzp.Value = valor[0];
                                            }
                                            else
                                            {
                                                gzp.Value = "";
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
            
                    #endregion

                }


                return true;
            }
            catch (Exception ex)
            {
                ObjectoAProcesar.creaManejadorErrores(ex);
                return false;
            }
        }

        #endregion

        #region Consultas
        /// <summary>
        /// Scans the whole list and keeps the last entry whose name matches exactly, with case.
        /// With no match, grupoActivo keeps whatever it held before.
        /// </summary>
        public void getGrupoActivo(string nombreGrupo)
        {
            foreach (grupozForm gf in ObjectoAProcesar.GetListaGrupos())
            {
                if (nombreGrupo.Equals(gf.NombreGrupo))
                {
                    ObjectoAProcesar.grupoActivo = gf;
                }
            }

        }

        /// <summary>
        /// Calls resetAll on every group-bound control when nombreGrupo is "All", otherwise only on
        /// controls listing that group. resetAll runs once per matching entry, so a control listing
        /// the group twice is reset twice.
        /// </summary>
        public bool reset(string nombreGrupo)
        {
            try
            {
                foreach (FieldInfo campo in ObjectoAProcesar.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                {
                    if (campo.FieldType.GetField("colGruposDraroVel", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                    {
                        Object obj = ObjectoAProcesar.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.NonPublic, null, ObjectoAProcesar, null);
                        ColeccionGruposDraroVel colgzc = (ColeccionGruposDraroVel)campo.FieldType.GetField("colGruposDraroVel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);

                        if (nombreGrupo == "All")
                        {
                            campo.FieldType.GetMethod("resetAll", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, null);
                        }
                        else
                        {
                            foreach (GrupoZControl gzc in colgzc)
                            {
                                if (nombreGrupo.Equals(gzc.NombreGrupo))
                                {
                                    campo.FieldType.GetMethod("resetAll", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, null);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ObjectoAProcesar.creaManejadorErrores(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns a cell, a DataColumn, a DataTable or the whole DataSet, depending on the
        /// coordinates, and null when nothing can be read. A positive fila picks row fila-1, and
        /// fila 0 or less returns the column object. A columna of 0 or less returns the table.
        /// </summary>
        private object getValor(Object tabla, Object columna, int fila)
        {
            int i;
            // Table, column and row are 1-based positions taken from the control's group settings.
            // A non-numeric tabla is kept when the result holds a table of that name and is
            // otherwise replaced by 1; the count check below applies only to a number.
            // Example: tabla "2", columna "3", fila 1 reads Tables[1].Rows[0][2].
            tabla = (int.TryParse(tabla.ToString(), out i) || dataSet.Tables.Contains(tabla.ToString())) ? tabla : 1;
            // A numeric tabla larger than the table count returns null without reading; a table
            // name always passes this check.
            if (!int.TryParse(tabla.ToString(), out i) || dataSet.Tables.Count >= i)
            {
                try
                {
                    object val = null;
                    try
                    {
                        // A table name makes int.Parse throw, which sends the read to the
                        // name-based branch in the outer catch.
                        int producttable = int.Parse(tabla.ToString());
                        producttable--;
                        try
                        {
                            int columnIntParse = int.Parse(columna.ToString());
                            if (columnIntParse > 0)
                            {
                                columnIntParse--;
                                if (fila > 0)
                                {
                                    // Example: tabla "1", columna "2", fila 3 reads
                                    // Tables[0].Rows[2][1].
                                    val = dataSet.Tables[producttable].Rows[fila - 1][columnIntParse];
                                }
                                else
                                {
                                    val = dataSet.Tables[producttable].Columns[columnIntParse];
                                }
                            }
                            else
                            {
                                // With a numeric tabla, columna "0" returns the DataTable itself.
                                val = dataSet.Tables[producttable];
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception in the positional read, including an out-of-range
                            // index, lands here and retries columna as a column name. For example,
                            // "Nombre" with fila 2 reads Rows[1]["Nombre"]. If this also throws,
                            // the outer catch retries with tabla as a table name.
                            string columnString = columna.ToString();
                            if (fila > 0)
                            {
                                fila--;
                                val = dataSet.Tables[producttable].Rows[fila][columnString];
                            }
                            else
                            {
                                val = dataSet.Tables[producttable].Columns[columnString];
                            }
                        }
                    }
                    catch (Exception)
                    {
                        try
                        {
                            // Reads the table by name. Here a columna of 0 or less returns the
                            // whole DataSet rather than the table.
                            int columnIntParse = int.Parse(columna.ToString());
                            if (columnIntParse > 0)
                            {
                                columnIntParse--;
                                if (fila > 0)
                                {
                                    val = dataSet.Tables[tabla.ToString()].Rows[fila - 1][columnIntParse];
                                }
                                else
                                {
                                    val = dataSet.Tables[tabla.ToString()].Columns[columnIntParse];
                                }
                            }
                            else
                            {
                                val = dataSet;
                            }
                        }
                        catch (Exception)
                        {
                            // Column by name on a named table. A failure here reaches the last
                            // catch, which yields null.
                            string columnString = columna.ToString();
                            if (fila > 0)
                            {
                                fila--;
                                val = dataSet.Tables[tabla.ToString()].Rows[fila][columnString];
                            }
                            else
                            {
                                val = dataSet.Tables[tabla.ToString()].Columns[columnString];
                            }
                        }
                    }

                    {
                        return val;
                    }
                }
                catch (Exception)
                {
                    // Every read that throws at all levels ends here as null.
                    return null;
                }

            }
            return null;
        }

        /// <summary>
        /// Returns the Value of the control's SqlParameter. It returns null for a null control, a
        /// control without colGruposDraroVel, or a null parameter. An array from getParametro fails
        /// the cast, and the empty catch also turns that into null.
        /// </summary>
        public object getValorControl(Control ctrl)
        {
            if (ctrl == null) return ctrl;
            try
            {
                if (ctrl.GetType().GetField("colGruposDraroVel", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                {
                    // Only the parameter's Value is returned, not its name.
                    Object temSql = ctrl.GetType().GetMethod("getParametro", BindingFlags.Instance | BindingFlags.Public).Invoke(ctrl, null);
                    if (temSql != null)
                    {
                        return ((SqlParameter)temSql).Value;
                    }
                }
            }
            catch{}
            return null;
        }
        #endregion

        #region Estados y Acciones
        /// <summary>
        /// For each control with colEstadosZBoton, calls setEstado once for every entry whose name
        /// equals the form's current state, with exact case. setEstado takes no argument, so the
        /// control decides what the state means.
        /// </summary>
        public void establecerEstados()
        {
            try
            {
                foreach (FieldInfo campo in ObjectoAProcesar.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (campo.FieldType.GetField("colEstadosZBoton", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null)
                    {
                        Object obj = ObjectoAProcesar.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, ObjectoAProcesar, null);
                        draroVel.Clases.Estados.EstadosZBoton.ColeccionEstadosZBoton colEstados = (draroVel.Clases.Estados.EstadosZBoton.ColeccionEstadosZBoton)campo.FieldType.GetField("colEstadosZBoton", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(obj);
                        if (colEstados.Count > 0)
                        {
                            #region estados
                            foreach (draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estado in colEstados)
                            {
                                // A control with no matching entry is left as it is.
                                if (ObjectoAProcesar.nombreEstadoActual.Equals(estado.NombreEstado))
                                {
                                    campo.FieldType.GetMethod("setEstado", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, null);
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                ObjectoAProcesar.creaManejadorErrores(ex);
            }
        }


        /// <summary>
        /// Calls setAccion on each field whose type has an accion member. An exception from any
        /// control ends the loop in the catch.
        /// </summary>
        public void habilitarAcciones()
        {
            try
            {
                foreach (FieldInfo campo in ObjectoAProcesar.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (campo.FieldType.GetField("accion", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null)
                    {
                        // The field value is read with NonPublic only, while the scan above also
                        // lists public fields.
                        Object obj = ObjectoAProcesar.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.NonPublic, null, ObjectoAProcesar, null);
                        campo.FieldType.GetMethod("setAccion", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ObjectoAProcesar.creaManejadorErrores(ex);
            }

        }
        #endregion

        /// <summary>
        /// Calls setFoco on each control whose f4Principal field is true, in the order GetFields
        /// returns them.
        /// </summary>
        public void setFocoF4Principal()
        {
            try
            {
                foreach (FieldInfo campo in ObjectoAProcesar.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (campo.FieldType.GetField("f4Principal", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                    {
                        Object obj = ObjectoAProcesar.GetType().InvokeMember(campo.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, ObjectoAProcesar, null);
                        if ((Boolean)campo.FieldType.GetField("f4Principal", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj))
                        {
                            campo.FieldType.GetMethod("setFoco", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjectoAProcesar.creaManejadorErrores(ex);
            }
                

        }

        /// <summary>
        /// Replaces campos with only the fields whose type has colGruposDraroVel, sorted by
        /// TabIndex ascending. A missing TabIndex property, or a null control, counts as 0.
        /// List.Sort is not stable, so controls with equal TabIndex may come in any order.
        /// </summary>
        private void OrderByTabIndex(ref FieldInfo[] campos)
        {
            var fieldList = new List<FieldInfo>();

            foreach (FieldInfo campo in campos)
            {
                if (campo.FieldType.GetField("colGruposDraroVel", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                {
                    fieldList.Add(campo);
                }
            }

            // The comparer reads both controls from the form on every comparison, so each
            // comparison costs several reflection calls.
            fieldList.Sort(delegate(FieldInfo x, FieldInfo y)
                            {
                                Object xobj = ObjectoAProcesar.GetType().InvokeMember(x.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, ObjectoAProcesar, null);
                                
                                Object yobj = ObjectoAProcesar.GetType().InvokeMember(y.Name.ToString(), BindingFlags.GetField | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, ObjectoAProcesar, null);

                                PropertyInfo xProp = x.FieldType.GetProperty("TabIndex", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                                PropertyInfo yProp = y.FieldType.GetProperty("TabIndex", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

                                //and don`t throw an exception, when GRUPODRAROVEL has no TabIndex property 
                                int X = ((xProp != null) && (xobj != null)) ? Convert.ToInt32(xProp.GetValue(xobj, null)):0 ;
                                int Y = ((yProp != null) && (yobj != null)) ? Convert.ToInt32(yProp.GetValue(yobj, null)):0 ;

                                    return X.CompareTo(Y);
                            });

            // The caller's array is replaced through ref by the filtered, sorted one.
            campos = fieldList.ToArray();
        }
    }
}
