using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using draroVel.Clases;

namespace draroVel
{
    /// <summary>
    /// Estado compartido de la aplicación: usuario que ingresó, sus acciones, parámetros del
    /// sistema y traducciones.
    /// </summary>
    public static class Aplicacion
    {
        #region Variables globales
        private static Dictionary<string, object> usuarioActual;
        private static List<string> accionesUsuarioActual = new List<string>();
        private static DataTable parametrosSistema;
        public static bool isZim;
        #endregion

        #region Traduccion
        /// <summary>
        /// Busca el texto en los recursos del idioma de la interfaz (en-US para inglés, es-CO
        /// para los demás); devuelve vacío cuando no hay traducción.
        /// </summary>
        public static string obtenerTraduccion(string texto)
        {
            System.Resources.ResourceManager recursos = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "en"
                ? draroVel.Lenguajes.en_US.ResourceManager
                : draroVel.Lenguajes.es_CO.ResourceManager;
            return recursos.GetString(texto, CultureInfo.InvariantCulture) ?? string.Empty;
        }
        #endregion

        #region Formulario contenedor
        /// <summary>
        /// Sube por los padres del control hasta el formulario o control que implementa
        /// IzUserControlForm; null si no hay ninguno.
        /// </summary>
        public static IzUserControlForm BuscarContenedorPrincipal(Control control)
        {
            Control padre = control;
            while (padre != null && !(padre is IzUserControlForm))
                padre = padre.Parent;
            return (IzUserControlForm)padre;
        }
        #endregion

        #region Usuario actual
        public static Dictionary<string, object> getUsuarioActual()
        {
            return usuarioActual;
        }

        public static void setUsuarioActual(Dictionary<string, object> usuario)
        {
            usuarioActual = usuario;
        }

        public static bool existeUsuarioActual()
        {
            return usuarioActual != null && usuarioActual.Count > 0;
        }

        public static List<string> getAccionesUsuarioActual()
        {
            return accionesUsuarioActual;
        }

        public static void setAccionesUsuarioActual(List<string> acciones)
        {
            accionesUsuarioActual = acciones;
        }
        #endregion

        #region Parametros del sistema
        /// <summary>
        /// Carga los parámetros del sistema (tabla ZeusFW_Parametros) una vez ingresado el usuario.
        /// </summary>
        public static void setParametrosSistema()
        {
            DataSet ds = AppDatabase.ZeusFW_Global_Method("ZeusFW_spParametros", "@op:varchar", "S").GetToData();
            parametrosSistema = ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }
        #endregion

        #region Utilidades
        /// <summary>
        /// Contraseña de Zeus Hoteles: se guarda cifrada con la clase de cifrado del framework.
        /// </summary>
        public static string encriptarHoteles(string contrasena)
        {
            return IniCryptClass.Encode(contrasena);
        }

        /// <summary>
        /// Escribe las columnas visibles de la grilla en un archivo CSV (separador "," si no se da otro).
        /// </summary>
        public static void GridToCSV(DataGridView grid, string nombreArchivo, string separador)
        {
            separador = separador ?? ",";
            StringBuilder csv = new StringBuilder();
            List<DataGridViewColumn> columnas = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn columna in grid.Columns)
                if (columna.Visible) columnas.Add(columna);
            List<string> campos = new List<string>();
            foreach (DataGridViewColumn columna in columnas)
                campos.Add(campoCSV(columna.HeaderText, separador));
            csv.AppendLine(string.Join(separador, campos));
            foreach (DataGridViewRow fila in grid.Rows)
            {
                if (fila.IsNewRow) continue;
                campos.Clear();
                foreach (DataGridViewColumn columna in columnas)
                    campos.Add(campoCSV(Convert.ToString(fila.Cells[columna.Index].Value), separador));
                csv.AppendLine(string.Join(separador, campos));
            }
            File.WriteAllText(nombreArchivo, csv.ToString(), Encoding.UTF8);
        }

        private static string campoCSV(string valor, string separador)
        {
            if (valor.Contains(separador) || valor.Contains("\"") || valor.Contains("\n"))
                return "\"" + valor.Replace("\"", "\"\"") + "\"";
            return valor;
        }
        #endregion
    }
}
