/*
 * Wraps a FastReport Report together with an FrmReportes preview form. Each constructor gathers a
 * path and file name, or the report XML, either from a database row through ZeusFW_spReportes or
 * from its arguments. It then calls one crear* method, which validates those values, registers
 * this instance's database-login handler, and loads the report. The base-report variants hook
 * LoadBaseReport so that FastReport can load the parent definition. mostrarRpt registers the
 * handler again and shows the preview. Most errors end in a message box instead of an exception,
 * so a constructor can return with rep still null. The static helpers publish report XML to the
 * database and query published versions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FastReport;
using FastReport.Utils;
using System.Data;
using draroVel.zForms;
using draroVel;

namespace draroVel.Clases
{
    public class ZReporte
    {

        // Declaracion de variables a utilizar

        private string rutaRpt = string.Empty;
        /// <summary>
        /// File name and title of the main report; rutaRpt, just above, gets the file name appended
        /// once the report is loaded from disk.
        /// </summary>
        private string archivoRpt = string.Empty;
        private string nombreRpt = string.Empty;
        /// <summary>
        /// When empty, the login handler falls back to AppDatabase.getConnection().
        /// </summary>
        private string conexionRpt = string.Empty;

        /// <summary>
        /// The same values for the base report, filled only by the constructor that takes
        /// CodigoBase.
        /// </summary>
        private string rutaRptBase = string.Empty;
        private string archivoRptBase = string.Empty;
        private string nombreRptBase = string.Empty;
        private string conexionRptBase = string.Empty;

        /// <summary>
        /// Report definition as XML text, used in place of the path when fromXML is true.
        /// </summary>
        private string xmlRpt = string.Empty;
        private string xmlRptBase = string.Empty;

        private Report rep;
        private zForm frmRep;

        //PARA MANEJO DE ERRORES
        private bool tieneErrores;

        //VALIDAR PARAMETROS DEL REPORTE
        private bool validarParamRpt;

        //ALMACENA DATOS DEL REPORTE
        private Dictionary<string, object> dataRpt;
        /// <summary>
        /// The two-row result of the getBase query: row 0 describes the report and row 1 describes
        /// its base.
        /// </summary>
        private DataSet dsDatosRpt;

        //REPORTE CUYO MANEJADOR DE LOGIN ESTA REGISTRADO
        private static ZReporte loginActivo;

        /// <summary>
        /// Loads the report's row by code. dataRpt is set only by this constructor, which is why
        /// getRptData returns null for every other one.
        /// </summary>
        public ZReporte(string rCodigo, bool fromXML) {
            try {
                this.dataRpt = AppDatabase.ZeusFW_Global_Method("ZeusFW_spReportes", new object[]{"@ds_codigo:varchar", rCodigo, "@op:varchar", "S"}).GetRow();
                // ds_path is taken as relative to the executable's folder: StartupPath "C:\App"
                // with ds_path "Reportes" gives "C:\App\Reportes", and crearReporte later appends
                // "\r1.frx".
                this.rutaRpt = Application.StartupPath + "\\" + this.dataRpt["ds_path"].ToString();
                this.archivoRpt = this.dataRpt["ds_nombre_archivo"].ToString();
                this.nombreRpt = this.dataRpt["ds_titulo"].ToString();
                this.xmlRpt = this.dataRpt["ds_xml"].ToString();
                if (fromXML) {
                    this.crearRptFromXML();
                }
                else {
                    this.crearReporte();
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Unlike the constructor above, ds_path is used as stored, without the StartupPath prefix.
        /// A result with fewer than two rows throws when row 1 is read, and the error is shown by
        /// the catch.
        /// </summary>
        public ZReporte(string rCodigo, bool fromXML, string CodigoBase) {
            try {
                this.dsDatosRpt = AppDatabase.ZeusFW_Global_Method("ZeusFW_spReportes", new object[]{"@ds_codigo:varchar", rCodigo, "@ds_codigo_base:varchar", CodigoBase, "@op:varchar", "getBase"}).GetToData();
                this.rutaRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_path"].ToString();
                this.archivoRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_nombre_archivo"].ToString();
                this.nombreRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_titulo"].ToString();
                this.xmlRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_xml"].ToString();
                this.rutaRptBase = this.dsDatosRpt.Tables[0].Rows[1]["ds_path"].ToString();
                this.archivoRptBase = this.dsDatosRpt.Tables[0].Rows[1]["ds_nombre_archivo"].ToString();
                this.nombreRptBase = this.dsDatosRpt.Tables[0].Rows[1]["ds_titulo"].ToString();
                this.xmlRptBase = this.dsDatosRpt.Tables[0].Rows[1]["ds_xml"].ToString();
                if (fromXML) {
                    this.crearReporteConBaseFromXML();
                }
                else {
                    this.crearReporteConBase();
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// No try block is needed here because crearReporte catches its own errors. The connection
        /// stays empty, so the default connection is used.
        /// </summary>
        public ZReporte(string ruta, string rFile, string rNombre)
        {
            this.rutaRpt = ruta;
            this.archivoRpt = rFile;
            this.nombreRpt = rNombre;
            this.crearReporte();
        }

        /// <summary>
        /// rConexion takes the place of the application connection string whenever FastReport asks
        /// for a database login.
        /// </summary>
        public ZReporte(string ruta, string rFile, string rNombre, string rConexion)
        {
            this.rutaRpt = ruta;
            this.archivoRpt = rFile;
            this.nombreRpt = rNombre;
            this.conexionRpt = rConexion;
            this.crearReporte();
        }
        public ZReporte(string ruta, string rFile, string rNombre, string rConexion, bool rValidaParametros)
        {
            this.rutaRpt = ruta;
            this.archivoRpt = rFile;
            this.nombreRpt = rNombre;
            this.conexionRpt = rConexion;
            this.validarParamRpt = rValidaParametros;
            this.crearReporte();

        }

        /// <summary>
        /// Requires path, file and title; when any is missing it shows a message and returns,
        /// leaving rep and frmRep null.
        /// </summary>
        protected void crearReporte()
        {


            if (string.IsNullOrEmpty(this.rutaRpt) || string.IsNullOrEmpty(this.archivoRpt) || string.IsNullOrEmpty(this.nombreRpt))
            {
                MessageBox.Show("La ruta, el nombre del archivo y el nombre del reporte no pueden ser valores nulos o vacios.", "Error - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                
                    // The login handler is registered before the form and report are built, so
                    // this instance is the one answering login requests from that point.
                    this.activarLogin();
                    this.frmRep = new FrmReportes();
                    this.rep = new Report();
                    // rutaRpt is extended in place, turning the folder into the full file path
                    // passed to Load.
                    this.rutaRpt += "\\" + this.archivoRpt;
                    this.rep.Load(this.rutaRpt);
                    this.frmRep.Titulo = nombreRpt;



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Needs only the XML and the title; the path fields are ignored.
        /// </summary>
        protected void crearRptFromXML() {
            if (string.IsNullOrEmpty(this.xmlRpt) || string.IsNullOrEmpty(this.nombreRpt)) {
                MessageBox.Show("El XML y el nombre del reporte no pueden ser valores nulos o vacios.", "Error - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try {
                this.activarLogin();
                this.frmRep = new FrmReportes();
                this.rep = new Report();
                this.rep.LoadFromString(this.xmlRpt);
                this.frmRep.Titulo = nombreRpt;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Both the report and base path and file are required; the base title is not checked.
        /// </summary>
        protected void crearReporteConBase() {
            if (string.IsNullOrEmpty(this.rutaRpt) || string.IsNullOrEmpty(this.archivoRpt) || string.IsNullOrEmpty(this.nombreRpt) || string.IsNullOrEmpty(this.rutaRptBase) || string.IsNullOrEmpty(this.archivoRptBase)) {
                MessageBox.Show("La ruta, el nombre del archivo y el nombre del reporte o de su base no pueden ser valores nulos o vacios.", "Error - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try {
                this.activarLogin();
                this.frmRep = new FrmReportes();
                this.rep = new Report();
                this.rutaRpt += "\\" + this.archivoRpt;
                // The handler is attached before Load so that FastReport can raise LoadBaseReport
                // while it loads a report that inherits from a base.
                this.rep.LoadBaseReport += this.rep_LoadBaseReport;
                this.rep.Load(this.rutaRpt);
                this.frmRep.Titulo = nombreRpt;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// XML variant of the base-report load: the report and its base both come from XML columns
        /// instead of files.
        /// </summary>
        protected void crearReporteConBaseFromXML() {
            if (string.IsNullOrEmpty(this.xmlRpt) || string.IsNullOrEmpty(this.nombreRpt) || string.IsNullOrEmpty(this.xmlRptBase)) {
                MessageBox.Show("El XML y el nombre del reporte o de su base no pueden ser valores nulos o vacios.", "Error - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try {
                this.activarLogin();
                this.frmRep = new FrmReportes();
                this.rep = new Report();
                this.rep.LoadBaseReport += this.repFromXML_LoadBaseReport;
                this.rep.LoadFromString(this.xmlRpt);
                this.frmRep.Titulo = nombreRpt;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Must follow a constructor whose crear* call succeeded; otherwise rep or frmRep is null
        /// and only a message is shown.
        /// </summary>
        public void mostrarRpt()
        {
            try
            {
                if (this.rep == null || this.frmRep == null) {
                    MessageBox.Show("Debe inicializar el Reporte para poder mostrarlo.", "Error - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // When tieneErrores is false, the login handler is claimed again, because another
                // ZReporte may have taken the static slot since this one was built. rep.Show
                // renders into frmRep, and frmRep.Show displays it.
                if (this.tieneErrores == false) {
                    this.activarLogin();
                    this.rep.Show(this.frmRep);
                    this.frmRep.Show();
                }
                else {
                    MessageBox.Show("Hubo un Error al generar el reporte. Verifique los Parametros y los valores enviados al inicializarlo.", "Error - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            catch (NullReferenceException){ }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Returns the database row read by the code-only constructor, and null after any other
        /// constructor.
        /// </summary>
        public Dictionary<string,object> getRptData() {
            return dataRpt;
        }

        /// <summary>
        /// datosRpt holds pairs of code and file path: {"R1", "C:\a.frx"} loads that file and
        /// stores its resource string as the XML for R1, tagged with the current user's id. Pairs
        /// are written one by one, so an error midway leaves earlier pairs stored and returns
        /// false. An odd length fails on the last index.
        /// </summary>
        public static bool actualizarRptXML(string[] datosRpt) {
            try {
                for (int i = 0; i < datosRpt.Length; i += 2) {
                    Report rep = new Report();
                    rep.Load(datosRpt[i + 1].ToString());
                    AppDatabase.ZeusFW_Global_Method("ZeusFW_spReportes", new object[]{"@op:varchar", "updateXML", "@ds_codigo:varchar", datosRpt[i].ToString(), "@ds_xml:varchar", rep.ReportResourceString, "@id_usuario: int", Aplicacion.getUsuarioActual()["id_usuario"]}).Run();
                }
                return true;
            }
            catch (Exception e) {
                MessageBox.Show(e.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Asks the stored procedure to step the report back to its previous published version. If
        /// bt_res is true, the publication details are shown and true is returned; if it is false,
        /// a message is shown; a null bt_res returns false silently.
        /// </summary>
        public static bool getPreviousUpdate(string codigoRpt) {
            try {
                if (String.IsNullOrEmpty(codigoRpt)) {
                    MessageBox.Show("El codigo no puede ser vacio o nulo.", "Error - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return false;
                }
                Dictionary<string, object> row = AppDatabase.ZeusFW_Global_Method("ZeusFW_spReportes", new object[] { "@op:varchar", "getPreviousUpdate", "@ds_codigo:varchar", codigoRpt }).GetRow();
                object res = row["bt_res"];
                if (res != null) {
                    if ((bool)res) {
                        string num = row["num_actualizacion"].ToString();
                        string es_total = row["in_total"].ToString();
                        string fecha = row["dt_fecha"].ToString();
                        string login = row["ds_login"].ToString();
                        string nombre = row["ds_nombre"].ToString();
                        MessageBox.Show("El reporte se ha publicado exitosamente.\n\nDatos de la publicacion:\nNumero: " + num + " de " + es_total + "\nFecha: " + fecha + "\nLogin Usuario: " + login + "\nNombre Usuario: " + nombre, "Exito - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return true;
                    }
                    else {
                        MessageBox.Show("No existe una actualizacion anterior a la actual.", "Error - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                return false;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Mirror of getPreviousUpdate that steps forward to the next published version, with the
        /// same handling of bt_res.
        /// </summary>
        public static bool getNextUpdate(string codigoRpt) {
            try {
                if (String.IsNullOrEmpty(codigoRpt)) {
                    MessageBox.Show("El codigo no puede ser vacio o nulo.", "Error - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return false;
                }
                Dictionary<string, object> row = AppDatabase.ZeusFW_Global_Method("ZeusFW_spReportes", new object[] { "@op:varchar", "getNextUpdate", "@ds_codigo:varchar", codigoRpt }).GetRow();
                object res = row["bt_res"];
                if (res != null) {
                    if ((bool)res) {
                        string num = row["num_actualizacion"].ToString();
                        string es_total = row["in_total"].ToString();
                        string fecha = row["dt_fecha"].ToString();
                        string login = row["ds_login"].ToString();
                        string nombre = row["ds_nombre"].ToString();
                        MessageBox.Show("El reporte se ha publicado exitosamente.\n\nDatos de la publicacion:\nNumero: " + num + " de " + es_total + "\nFecha: " + fecha + "\nLogin Usuario: " + login + "\nNombre Usuario: " + nombre, "Exito - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return true;
                    }
                    else {
                        MessageBox.Show("No existe una actualizacion siguiente a la actual.", "Error - Reporte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                return false;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Config.ReportSettings.DatabaseLogin is a global FastReport event. Unsubscribing the
        /// previous owner before subscribing this instance keeps at most one handler from this
        /// class attached, so the most recently created or shown report supplies the connection
        /// string.
        /// </summary>
        private void activarLogin()
        {
            if (loginActivo != null)
                Config.ReportSettings.DatabaseLogin -= loginActivo.ReportSettings_DatabaseLogin;
            loginActivo = this;
            Config.ReportSettings.DatabaseLogin += this.ReportSettings_DatabaseLogin;
        }

        /// <summary>
        /// Fills the connection string FastReport asked for, using the instance's own string when
        /// one was given and the application default otherwise.
        /// </summary>
        private void ReportSettings_DatabaseLogin(object sender, DatabaseLoginEventArgs e)
        {
            try
            {
                e.ConnectionString = string.IsNullOrEmpty(this.conexionRpt) ? AppDatabase.getConnection() : conexionRpt;

                        
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        private void rep_LoadBaseReport(object sender, CustomLoadEventArgs e)
        {
            // The compound assignment also writes the combined path back into rutaRptBase, so each
            // time the event is raised the stored path is extended again.
            e.Report.Load(this.rutaRptBase += "\\" + this.archivoRptBase);
        }

        /// <summary>
        /// Loads the base from the XML read from row 1 of the getBase result.
        /// </summary>
        private void repFromXML_LoadBaseReport(object sender, CustomLoadEventArgs e) {
            e.Report.LoadFromString(this.xmlRptBase);
        }

    }
}
