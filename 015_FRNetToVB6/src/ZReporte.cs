namespace FRNetToVB6
{
    using FastReport;
    using FastReport.Data;
    using FastReport.Format;
    using FastReport.Preview;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Holds one report at a time in rep, with its preview form in frmRep and its environment
    /// settings in EnvSettings; the public fields and properties near the end are output options
    /// read by mostrarRpt.
    /// </summary>
    public class ZReporte
    {
        // Constructor
        public ZReporte(XmlDocument rXml, string nombreRpt)
        {
            // Resets output and injection options before anything else; InitReporte for a code
            // sets MostrarImpresoras from the database, which a later reset would undo.
            this.InicializarVariables();
            this.InitReporte(rXml, nombreRpt);
        }

        private void InitReporte(XmlDocument rXml, string nombreRpt)
        {
            // Only the markup text is kept; crearRptFromXML parses it again through
            // LoadFromString.
            this.xmlRpt = rXml.InnerXml;
            this.nombreRpt = nombreRpt;
            this.crearRptFromXML();
        }

        // Constructor b
        public ZReporte(string rCodigo)
        {
            this.InicializarVariables();
            this.InitReporte(rCodigo);
        }

        public ZReporte(string rCodigo, CodeInjectionType injectionType, string injected_StoredProcedure, string injected_Parameter, string injected_Query)
        {
            this.InicializarVariables();
            // Injection settings must be stored before InitReporte, because every builder it
            // reaches calls InjectCode at the end and reads them then.
            this.AssignInjectionProperties(injectionType, injected_StoredProcedure, injected_Parameter, injected_Query);
            this.InitReporte(rCodigo);
        }

        /// <summary>
        /// Expects the lookup to return at least two tables: table 0 with a row describing the
        /// report (paths, title, XML, flags and base report) and table 1 with one row per preview
        /// button code and a bt_checked flag. A missing row or column throws, which is caught below
        /// and shown in a message box, leaving rep null so that later calls to addValorParamRpt or
        /// mostrarRpt only show the message asking to initialize the report.
        /// </summary>
        private void InitReporte(string rCodigo)
        {
            SqlConnection connection = new SqlConnection();
            List<string> botonesDeshabilitados = new List<string>();
            bool fromXML = false;
            try
            {
                connection.ConnectionString = PublicFunctions.getConnection();
                connection.Open();
                List<SqlParameter> Paramins = new List<SqlParameter>();
                Paramins.Add(new SqlParameter("ds_codigo", rCodigo));
                // op selects the action of the shared stored procedure; the same procedure answers
                // "getBase", "updateXML", "getPreviousUpdate", "getNextUpdate" and "logRpts"
                // elsewhere in this class.
                Paramins.Add(new SqlParameter("op", "S"));
                this.dsDatosRpt = PublicFunctions.getData(connection, "ZeusFW_spReportes", CommandType.StoredProcedure, Paramins);
                // Closed as soon as the data is read; the finally block closes it again for the
                // failure path, and closing an already closed SqlConnection has no effect.
                connection.Close();
                // rutaRpt holds only the folder, relative to the application's startup directory;
                // crearReporte and crearReporteConBase later append the file name.
                this.rutaRpt = Application.StartupPath + @"\" + this.dsDatosRpt.Tables[0].Rows[0]["ds_path"].ToString();
                this.archivoRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_nombre_archivo"].ToString();
                this.nombreRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_titulo"].ToString();
                this.xmlRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_xml"].ToString();
                fromXML = Convert.ToBoolean(this.dsDatosRpt.Tables[0].Rows[0]["bt_from_xml"]);
                // The stored flag is inverted: when the row asks for output to the default
                // printer, the print dialog is not shown and mostrarRpt picks the printer itself.
                this.MostrarImpresoras = !Convert.ToBoolean(this.dsDatosRpt.Tables[0].Rows[0]["bt_salida_impresora_defecto"]);
                // An empty base XML or base file name means the report has no base, which selects
                // the builder further down.
                this.xmlRptBase = this.dsDatosRpt.Tables[0].Rows[0]["ds_xml_reporte_base"].ToString();
                this.rutaRptBase = Application.StartupPath + @"\" + this.dsDatosRpt.Tables[0].Rows[0]["ds_path_reporte_base"].ToString();
                this.archivoRptBase = this.dsDatosRpt.Tables[0].Rows[0]["ds_nombre_archivo_reporte_base"].ToString();
                // Collects the codes of buttons marked as disabled; rows whose bt_checked is false
                // are ignored.
                for (int i = 0; i < this.dsDatosRpt.Tables[1].Rows.Count; i++)
                {
                    string item = this.dsDatosRpt.Tables[1].Rows[i]["cd_boton"].ToString();
                    bool deshabilitado = Convert.ToBoolean(this.dsDatosRpt.Tables[1].Rows[i]["bt_checked"]);
                    if (deshabilitado)
                    {
                        botonesDeshabilitados.Add(item);
                    }
                }
                // Each code equal to the upper-cased name of a PreviewButtons member adds that
                // member, and each absent one adds Find instead, so Find is always part of the
                // result. Matching is case-sensitive on the stored code, so "print" is not
                // recognised where "PRINT" is. Example: codes {"PRINT", "EMAIL"} give Print |
                // Email | Find. This must be set before the builders run, because they call
                // ButtonsEnabled.
                this.BotonesDeshabilitado = (botonesDeshabilitados.Contains<string>(PreviewButtons.All.ToString().ToUpper()) ? PreviewButtons.All : PreviewButtons.Find)
                    | (botonesDeshabilitados.Contains<string>(PreviewButtons.Close.ToString().ToUpper()) ? PreviewButtons.Close : PreviewButtons.Find)
                    | (botonesDeshabilitados.Contains<string>(PreviewButtons.Edit.ToString().ToUpper()) ? PreviewButtons.Edit : PreviewButtons.Find)
                    | (botonesDeshabilitados.Contains<string>(PreviewButtons.Email.ToString().ToUpper()) ? PreviewButtons.Email : PreviewButtons.Find)
                    | (botonesDeshabilitados.Contains<string>(PreviewButtons.Navigator.ToString().ToUpper()) ? PreviewButtons.Navigator : PreviewButtons.Find)
                    | (botonesDeshabilitados.Contains<string>(PreviewButtons.None.ToString().ToUpper()) ? PreviewButtons.None : PreviewButtons.Find)
                    | (botonesDeshabilitados.Contains<string>(PreviewButtons.Open.ToString().ToUpper()) ? PreviewButtons.Open : PreviewButtons.Find)
                    | (botonesDeshabilitados.Contains<string>(PreviewButtons.Outline.ToString().ToUpper()) ? PreviewButtons.Outline : PreviewButtons.Find)
                    | (botonesDeshabilitados.Contains<string>(PreviewButtons.PageSetup.ToString().ToUpper()) ? PreviewButtons.PageSetup : PreviewButtons.Find)
                    | (botonesDeshabilitados.Contains<string>(PreviewButtons.Print.ToString().ToUpper()) ? PreviewButtons.Print : PreviewButtons.Find)
                    | (botonesDeshabilitados.Contains<string>(PreviewButtons.Save.ToString().ToUpper()) ? PreviewButtons.Save : PreviewButtons.Find)
                    | (botonesDeshabilitados.Contains<string>(PreviewButtons.Watermark.ToString().ToUpper()) ? PreviewButtons.Watermark : PreviewButtons.Find)
                    | (botonesDeshabilitados.Contains<string>(PreviewButtons.Zoom.ToString().ToUpper()) ? PreviewButtons.Zoom : PreviewButtons.Find);
                // With bt_from_xml set, the stored XML is used and a non-empty base XML selects
                // the merged builder; otherwise the base report's file name decides between a
                // plain file load and a merged file load.
                if (fromXML)
                {
                    if (string.IsNullOrEmpty(this.xmlRptBase))
                    {
                        this.crearRptFromXML();
                    }
                    else
                    {
                        this.crearReporteConBaseFromXML();
                    }
                }
                else if (string.IsNullOrEmpty(this.archivoRptBase))
                {
                    this.crearReporte();
                }
                else
                {
                    this.crearReporteConBase();
                }
            }
            catch (Exception exception)
            {
                // Failures of the lookup end here; the object still exists, but rep may be null.
                MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                connection.Close();
            }
        }

        // Constructor c
        public ZReporte(string rCodigo, bool fromXML)
        {
            this.InicializarVariables();
            this.InitReporte(rCodigo, fromXML);
        }

        public ZReporte(string rCodigo, bool fromXML, CodeInjectionType injectionType, string injected_StoredProcedure, string injected_Parameter, string injected_Query)
        {
            this.InicializarVariables();
            this.AssignInjectionProperties(injectionType, injected_StoredProcedure, injected_Parameter, injected_Query);
            this.InitReporte(rCodigo, fromXML);
        }

        /// <summary>
        /// Same lookup as the single-argument overload, but the caller decides between XML and
        /// file, base-report columns and button codes are not read, and MostrarImpresoras keeps its
        /// reset value of false; the connection stays open through the builder and is closed in
        /// finally.
        /// </summary>
        private void InitReporte(string rCodigo, bool fromXML)
        {
            SqlConnection connection = new SqlConnection();
            try
            {
                connection.ConnectionString = PublicFunctions.getConnection();
                connection.Open();
                List<SqlParameter> Paramins = new List<SqlParameter>();
                Paramins.Add(new SqlParameter("ds_codigo", rCodigo));
                Paramins.Add(new SqlParameter("op", "S"));
                this.dsDatosRpt = PublicFunctions.getData(connection, "ZeusFW_spReportes", CommandType.StoredProcedure, Paramins);
                this.nombreRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_titulo"].ToString();
                this.xmlRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_xml"].ToString();
                this.rutaRpt = Application.StartupPath + @"\" + this.dsDatosRpt.Tables[0].Rows[0]["ds_path"].ToString();
                this.archivoRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_nombre_archivo"].ToString();
                if (fromXML)
                {
                    this.crearRptFromXML();
                }
                else
                {
                    this.crearReporte();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                connection.Close();
            }
        }

        // Constructor d
        public ZReporte(string rCodigo, bool fromXML, string CodigoBase)
        {
            this.InicializarVariables();
            this.InitReporte(rCodigo, fromXML, CodigoBase);
        }

        public ZReporte(string rCodigo, bool fromXML, string CodigoBase, CodeInjectionType injectionType, string injected_StoredProcedure, string injected_Parameter, string injected_Query)
        {
            this.InicializarVariables();
            this.AssignInjectionProperties(injectionType, injected_StoredProcedure, injected_Parameter, injected_Query);
            this.InitReporte(rCodigo, fromXML, CodigoBase);
        }

        /// <summary>
        /// Asks the stored procedure with op "getBase" for the report and a second report used as
        /// its base; table 0 must hold the report in row 0 and the base in row 1, read with the
        /// same column names. Fewer than two rows throws, and the catch below shows the message.
        /// </summary>
        private void InitReporte(string rCodigo, bool fromXML, string CodigoBase)
        {
            SqlConnection connection = new SqlConnection();
            try
            {
                connection.ConnectionString = PublicFunctions.getConnection();
                connection.Open();
                List<SqlParameter> Paramins = new List<SqlParameter>();
                Paramins.Add(new SqlParameter("ds_codigo", rCodigo));
                Paramins.Add(new SqlParameter("ds_codigo_base", CodigoBase));
                Paramins.Add(new SqlParameter("op", "getBase"));
                this.dsDatosRpt = PublicFunctions.getData(connection, "ZeusFW_spReportes", CommandType.StoredProcedure, Paramins);
                this.rutaRpt = Application.StartupPath + @"\" + this.dsDatosRpt.Tables[0].Rows[0]["ds_path"].ToString();
                this.archivoRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_nombre_archivo"].ToString();
                this.nombreRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_titulo"].ToString();
                this.xmlRpt = this.dsDatosRpt.Tables[0].Rows[0]["ds_xml"].ToString();
                this.rutaRptBase = Application.StartupPath + @"\" + this.dsDatosRpt.Tables[0].Rows[1]["ds_path"].ToString();
                this.archivoRptBase = this.dsDatosRpt.Tables[0].Rows[1]["ds_nombre_archivo"].ToString();
                this.nombreRptBase = this.dsDatosRpt.Tables[0].Rows[1]["ds_titulo"].ToString();
                this.xmlRptBase = this.dsDatosRpt.Tables[0].Rows[1]["ds_xml"].ToString();
                // The fromXML choice applies to both reports: the merged XML builder reads
                // xmlRptBase and the file builder reads rutaRptBase and archivoRptBase.
                if (fromXML)
                {
                    this.crearReporteConBaseFromXML();
                }
                else
                {
                    this.crearReporteConBase();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                connection.Close();
            }
        }

        // Constructor e
        public ZReporte(string ruta, string rFile, string rNombre)
        {
            this.InicializarVariables();
            this.InitReporte(ruta, rFile, rNombre);
        }

        public ZReporte(string ruta, string rFile, string rNombre, CodeInjectionType injectionType, string injected_StoredProcedure, string injected_Parameter, string injected_Query)
        {
            this.InicializarVariables();
            this.AssignInjectionProperties(injectionType, injected_StoredProcedure, injected_Parameter, injected_Query);
            this.InitReporte(ruta, rFile, rNombre);
        }

        private void InitReporte(string ruta, string rFile, string rNombre)
        {
            // Paths are stored as given, not made relative to the startup folder as in the
            // database overloads.
            this.rutaRpt = ruta;
            this.archivoRpt = rFile;
            this.nombreRpt = rNombre;
            this.crearReporte();
        }

        // Constructor f
        public ZReporte(string ruta, string rFile, string rNombre, string rConexion)
        {
            this.InicializarVariables();
            this.InitReporte(ruta, rFile, rNombre, rConexion);
        }

        public ZReporte(string ruta, string rFile, string rNombre, string rConexion, CodeInjectionType injectionType, string injected_StoredProcedure, string injected_Parameter, string injected_Query)
        {
            this.InicializarVariables();
            this.AssignInjectionProperties(injectionType, injected_StoredProcedure, injected_Parameter, injected_Query);
            this.InitReporte(ruta, rFile, rNombre, rConexion);
        }

        private void InitReporte(string ruta, string rFile, string rNombre, string rConexion)
        {
            this.rutaRpt = ruta;
            this.archivoRpt = rFile;
            this.nombreRpt = rNombre;
            this.conexionRpt = rConexion;
            this.crearReporte();
        }

        // Constructor g
        public ZReporte(string ruta, string rFile, string rNombre, string rConexion, bool rValidaParametros)
        {
            this.InicializarVariables();
            this.InitReporte(ruta, rFile, rNombre, rConexion, rValidaParametros);
        }

        public ZReporte(string ruta, string rFile, string rNombre, string rConexion, bool rValidaParametros, CodeInjectionType injectionType, string injected_StoredProcedure, string injected_Parameter, string injected_Query)
        {
            this.InicializarVariables();
            this.AssignInjectionProperties(injectionType, injected_StoredProcedure, injected_Parameter, injected_Query);
            this.InitReporte(ruta, rFile, rNombre, rConexion, rValidaParametros);
        }

        private void InitReporte(string ruta, string rFile, string rNombre, string rConexion, bool rValidaParametros)
        {
            this.rutaRpt = ruta;
            this.archivoRpt = rFile;
            this.nombreRpt = rNombre;
            this.conexionRpt = rConexion;
            this.validarParamRpt = rValidaParametros;
            this.crearReporte();
        }

        /// <summary>
        /// Output and injection defaults: PDF as export type, port 25 for mail, every action flag
        /// off. BotonesDeshabilitado, NombreImpresora and SendMail_CC are not touched here.
        /// </summary>
        private void InicializarVariables()
        {
            this.TipoArchivoExportar = eTipoArchivoExportar.Pdf_Export;
            this.ExportarArchivo = false;
            this.NombreArchivoExportar = "";
            this.AgregarExtensionDelArchivo = false;
            this.OcultarImpresionEnPantalla = false;
            this.EnviarAImpresora = false;
            this.MostrarImpresoras = false;
            this.EnviarCorreo = false;
            this.SendMail_Server = "";
            this.SendMail_Port = 25;
            this.SendMail_User = "";
            this.SendMail_PassWord = "";
            this.SendMail_From = "";
            this.SendMail_Recipient = "";
            this.SendMail_Subjet = "";
            this.SendMail_Text = "";
            this.SendMail_EnableSSL = false;
            this.SendMail_UseMAPI = false;
            this.SendMail_AttachName = false;
            this.InjectionType = CodeInjectionType.None;
            this.Injected_StoredProcedure = "";
            this.Injected_Parameter = "";
            this.Injected_Query = "";
        }

        /// <summary>
        /// Stores the injection settings as given without checks; InjectCode later pastes them into
        /// each data source's command text.
        /// </summary>
        private void AssignInjectionProperties(CodeInjectionType injectionType, string injected_StoredProcedure, string injected_Parameter, string injected_Query)
        {
            this.InjectionType = injectionType;
            this.Injected_StoredProcedure = injected_StoredProcedure;
            this.Injected_Parameter = injected_Parameter;
            this.Injected_Query = injected_Query;
        }

        protected void InjectCode()
        {
            if (this.InjectionType != CodeInjectionType.None)
            {
                // The report-level parameter is created with the expression "0" only when the
                // report lacks one of that name, so an existing parameter and its expression are
                // kept.
                if ((this.InjectionType == CodeInjectionType.Parameters) && (this.rep.Parameters.FindByName(this.Injected_Parameter) == null))
                {
                    FastReport.Data.Parameter parameter = new FastReport.Data.Parameter(this.Injected_Parameter);
                    parameter.Expression = "0";
                    this.rep.Parameters.Add(parameter);
                    parameter = null;
                }
                foreach (FastReport.Data.DataConnectionBase dataConnection in this.rep.Dictionary.Connections)
                {
                    foreach (FastReport.Data.TableDataSource source in dataConnection.Tables)
                    {
                        // The search is case-sensitive, so a mention of the procedure name in
                        // other casing does not stop the prefix from being added.
                        if (source.SelectCommand.IndexOf(this.Injected_StoredProcedure, 0) == -1)
                        {
                            switch (this.InjectionType)
                            {
                                case CodeInjectionType.Parameters:
                                    source.SelectCommand = "Execute " + this.Injected_StoredProcedure + " @" + this.Injected_Parameter + " = @" + this.Injected_Parameter + "\n" + source.SelectCommand;
                                    break;

                                case CodeInjectionType.Query:
                                    source.SelectCommand = "Execute " + this.Injected_StoredProcedure + " " + this.Injected_Query + "\n" + source.SelectCommand;
                                    break;
                            }
                        }
                        // Each data source also gets a VarChar command parameter of size 50 whose
                        // expression, such as "[Emp]", reads the report parameter of the same
                        // name, giving the @Emp in the prefix its value; it is added only when
                        // missing.
                        if ((this.InjectionType == CodeInjectionType.Parameters) && (source.Parameters.FindByName(this.Injected_Parameter) == null))
                        {
                            CommandParameter commandParameter = new CommandParameter();
                            commandParameter.DataType = (int)SqlDbType.VarChar;
                            commandParameter.Name = this.Injected_Parameter;
                            commandParameter.Expression = "[" + this.Injected_Parameter + "]";
                            commandParameter.Size = 50;
                            source.Parameters.Add(commandParameter);
                            commandParameter = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds from rutaRpt and archivoRpt; a missing path, file or title only shows a message
        /// and leaves rep and frmRep null. The login handler is registered first so that the
        /// database-login event reaches this instance.
        /// </summary>
        protected void crearReporte()
        {
            if ((string.IsNullOrEmpty(this.rutaRpt) || string.IsNullOrEmpty(this.archivoRpt)) || string.IsNullOrEmpty(this.nombreRpt))
            {
                MessageBox.Show("La ruta, el nombre del archivo y el nombre del reporte no pueden ser valores nulos o vacios.", "Error - Reporte");
            }
            else
            {
                try
                {
                    this.activarLogin();
                    // FrmReportes receives the current MenuType; mostrarRpt passes it again
                    // through SetMenuType before an embedded preview.
                    this.frmRep = new FrmReportes(this.MenuType);
                    this.rep = new FastReport.Report();
                    this.EnvSettings = new FastReport.EnvironmentSettings();
                    this.EnvSettings.ReportSettings.ShowProgress = true;
                    this.EnvSettings.ReportSettings.ShowPerformance = true;
                    this.EnvSettings.UseOffice2007Form = true;
                    this.EnvSettings.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
                    // ButtonsEnabled reads BotonesDeshabilitado, so the disabled codes must
                    // already be loaded when this runs.
                    this.EnvSettings.PreviewSettings.Buttons = this.ButtonsEnabled();
                    // From here rutaRpt holds the full file path rather than the folder.
                    this.rutaRpt = this.rutaRpt + @"\" + this.archivoRpt;
                    this.rep.Load(this.rutaRpt);
                    // Injection runs after loading because it edits the loaded dictionary's data
                    // sources and parameters.
                    this.InjectCode();
                    this.frmRep.Titulo = this.nombreRpt;
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same steps as crearReporte but parsed from xmlRpt with LoadFromString; it needs only XML
        /// and title, and it does not register the login handler, which mostrarRpt does before the
        /// report is prepared.
        /// </summary>
        protected void crearRptFromXML()
        {
            if (string.IsNullOrEmpty(this.xmlRpt) || string.IsNullOrEmpty(this.nombreRpt))
            {
                MessageBox.Show("El XML y el nombre del reporte no pueden ser valores nulos o vacios.", "Error - Reporte");
            }
            else
            {
                try
                {
                    this.frmRep = new FrmReportes(this.MenuType);
                    this.rep = new FastReport.Report();
                    this.EnvSettings = new FastReport.EnvironmentSettings();
                    this.EnvSettings.ReportSettings.ShowProgress = true;
                    this.EnvSettings.ReportSettings.ShowPerformance = true;
                    this.EnvSettings.UseOffice2007Form = true;
                    this.EnvSettings.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
                    this.EnvSettings.PreviewSettings.Buttons = this.ButtonsEnabled();
                    this.rep.LoadFromString(this.xmlRpt);
                    this.InjectCode();
                    this.frmRep.Titulo = this.nombreRpt;
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "Error - Reporte");
                }
            }
        }

        /// <summary>
        /// Requires all five of path, file, title, base path and base file. The LoadBaseReport
        /// handler is attached before Load so that it is in place when loading needs the base,
        /// which rep_LoadBaseReport supplies from rutaRptBase and archivoRptBase.
        /// </summary>
        protected void crearReporteConBase()
        {
            if ((((string.IsNullOrEmpty(this.rutaRpt) || string.IsNullOrEmpty(this.archivoRpt)) || string.IsNullOrEmpty(this.nombreRpt)) || string.IsNullOrEmpty(this.rutaRptBase)) || string.IsNullOrEmpty(this.archivoRptBase))
            {
                MessageBox.Show("La ruta, el nombre del archivo y el nombre del reporte o de su base no pueden ser valores nulos o vacios.", "Error - Reporte");
            }
            else
            {
                try
                {
                    this.activarLogin();
                    this.frmRep = new FrmReportes(this.MenuType);
                    this.rep = new FastReport.Report();
                    this.EnvSettings = new FastReport.EnvironmentSettings();
                    this.EnvSettings.ReportSettings.ShowProgress = true;
                    this.EnvSettings.ReportSettings.ShowPerformance = true;
                    this.EnvSettings.UseOffice2007Form = true;
                    this.EnvSettings.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
                    this.EnvSettings.PreviewSettings.Buttons = this.ButtonsEnabled();
                    this.rutaRpt = this.rutaRpt + @"\" + this.archivoRpt;
                    this.rep.LoadBaseReport += new CustomLoadEventHandler(this.rep_LoadBaseReport);
                    this.rep.Load(this.rutaRpt);
                    this.InjectCode();
                    this.frmRep.Titulo = this.nombreRpt;
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// XML counterpart of crearReporteConBase: the report comes from xmlRpt and
        /// repFromXML_LoadBaseReport supplies the base from xmlRptBase.
        /// </summary>
        protected void crearReporteConBaseFromXML()
        {
            if ((string.IsNullOrEmpty(this.xmlRpt) || string.IsNullOrEmpty(this.nombreRpt)) || string.IsNullOrEmpty(this.xmlRptBase))
            {
                MessageBox.Show("El XML y el nombre del reporte o de su base no pueden ser valores nulos o vacios.", "Error - Reporte");
            }
            else
            {
                try
                {
                    this.activarLogin();
                    this.frmRep = new FrmReportes(this.MenuType);
                    this.rep = new FastReport.Report();
                    this.EnvSettings = new FastReport.EnvironmentSettings();
                    this.EnvSettings.ReportSettings.ShowProgress = true;
                    this.EnvSettings.ReportSettings.ShowPerformance = true;
                    this.EnvSettings.UseOffice2007Form = true;
                    this.EnvSettings.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
                    this.EnvSettings.PreviewSettings.Buttons = this.ButtonsEnabled();
                    this.rep.LoadBaseReport += new CustomLoadEventHandler(this.repFromXML_LoadBaseReport);
                    this.rep.LoadFromString(this.xmlRpt);
                    this.InjectCode();
                    this.frmRep.Titulo = this.nombreRpt;
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "Error - Reporte");
                }
            }
        }

        /// <summary>
        /// Sets one report parameter. With validarParamRpt on, only a name equal to a declared
        /// parameter (case-sensitive) is set; an unknown name shows a message and sets
        /// tieneErrores, which makes mostrarRpt refuse every output. With validation off,
        /// SetParameterValue is called once with the given name and value, without a name check,
        /// provided the report declares at least one parameter; a report with none is left
        /// unchanged and no error is recorded.
        /// </summary>
        public void addValorParamRpt(string nombreParam, object valorParam)
        {
            try
            {
                if ((this.rep == null) || (this.frmRep == null))
                {
                    MessageBox.Show("Debe inicializar el Reporte para poder mostrarlo.", "Error - Reporte");
                }
                else if (this.validarParamRpt)
                {
                    foreach (FastReport.Data.Parameter parameter in this.rep.Parameters)
                    {
                        if (parameter.Name.Equals(nombreParam))
                        {
                            this.rep.SetParameterValue(nombreParam, valorParam);
                            return;
                        }
                    }
                    MessageBox.Show("No existe el Parametro " + nombreParam + " para este Reporte.", "Error - Reporte");
                    // tieneErrores is never reset on this instance, so one rejected name blocks
                    // every later mostrarRpt.
                    this.tieneErrores = true;
                }
                else
                {
                    foreach (FastReport.Data.Parameter parameter in this.rep.Parameters)
                    {
                        this.rep.SetParameterValue(nombreParam, valorParam);
                        return;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rewrites each band of the list for a fixed-width character layout: its text objects,
        /// ordered left to right, become one expression line whose pieces are padded or cut to a
        /// width in characters derived from their positions, and the original objects are hidden.
        /// The branch is chosen from the runtime type name, not from T.
        /// </summary>
        private void RptMatrizDePunto_ProcesarBandas<T>(List<T> ListObject)
        {
            Font font = new Font("Consolas", 7f, GraphicsUnit.Pixel);
            float Width = 0f;
            BandBase parentBand = null;
            List<TextObject> textObjects = null;
            foreach (T band in ListObject)
            {
                if (band.GetType().ToString() == "FastReport.ReportSummaryBand")
                {
                    // Convert.ChangeType on an object already of the target type returns it
                    // unchanged, so these calls only move the value from the generic T to the band
                    // type.
                    Width = ((ReportSummaryBand) Convert.ChangeType(band, typeof(ReportSummaryBand))).Width;
                    textObjects = (from x in ((BandBase) Convert.ChangeType(band, typeof(ReportSummaryBand))).Objects.OfType<TextObject>()
                        where x.Text != ""
                        orderby x.Left
                        select x).ToList<TextObject>();
                    parentBand = (ReportSummaryBand) Convert.ChangeType(band, typeof(ReportSummaryBand));
                }
                else if (band.GetType().ToString() == "FastReport.GroupHeaderBand")
                {
                    Width = ((GroupHeaderBand) Convert.ChangeType(band, typeof(GroupHeaderBand))).Width;
                    textObjects = (from x in ((BandBase) Convert.ChangeType(band, typeof(GroupHeaderBand))).Objects.OfType<TextObject>()
                        where x.Text != ""
                        orderby x.Left
                        select x).ToList<TextObject>();
                    parentBand = (GroupHeaderBand) Convert.ChangeType(band, typeof(GroupHeaderBand));
                }
                else if (band.GetType().ToString() == "FastReport.GroupFooterBand")
                {
                    Width = ((GroupFooterBand) Convert.ChangeType(band, typeof(GroupFooterBand))).Width;
                    textObjects = (from x in ((BandBase) Convert.ChangeType(band, typeof(GroupFooterBand))).Objects.OfType<TextObject>()
                        where x.Text != ""
                        orderby x.Left
                        select x).ToList<TextObject>();
                    parentBand = (GroupFooterBand) Convert.ChangeType(band, typeof(GroupFooterBand));
                }
                else if (band.GetType().ToString() == "FastReport.PageHeaderBand")
                {
                    Width = ((PageHeaderBand) Convert.ChangeType(band, typeof(PageHeaderBand))).Width;
                    // Page headers keep empty text objects too, unlike the other bands, so their
                    // empty boxes can be enlarged below.
                    textObjects = (from x in ((BandBase) Convert.ChangeType(band, typeof(PageHeaderBand))).Objects.OfType<TextObject>()
                        orderby x.Left
                        select x).ToList<TextObject>();
                }
                else if (band.GetType().ToString() == "FastReport.PageFooterBand")
                {
                    Width = ((PageFooterBand) Convert.ChangeType(band, typeof(PageFooterBand))).Width;
                    textObjects = (from x in ((BandBase) Convert.ChangeType(band, typeof(PageFooterBand))).Objects.OfType<TextObject>()
                        where x.Text != ""
                        orderby x.Left
                        select x).ToList<TextObject>();
                }
                else if (band.GetType().ToString() == "FastReport.DataHeaderBand")
                {
                    Width = ((DataHeaderBand) Convert.ChangeType(band, typeof(DataHeaderBand))).Width;
                    textObjects = (from x in ((BandBase) Convert.ChangeType(band, typeof(DataHeaderBand))).Objects.OfType<TextObject>()
                        where x.Text != ""
                        orderby x.Left
                        select x).ToList<TextObject>();
                    parentBand = (DataHeaderBand) Convert.ChangeType(band, typeof(DataHeaderBand));
                }
                else if (band.GetType().ToString() == "FastReport.DataFooterBand")
                {
                    Width = ((DataFooterBand) Convert.ChangeType(band, typeof(DataFooterBand))).Width;
                    textObjects = (from x in ((BandBase) Convert.ChangeType(band, typeof(DataFooterBand))).Objects.OfType<TextObject>()
                        where x.Text != ""
                        orderby x.Left
                        select x).ToList<TextObject>();
                    parentBand = (DataFooterBand) Convert.ChangeType(band, typeof(DataFooterBand));
                }
                else if (band.GetType().ToString() == "FastReport.ChildBand")
                {
                    Width = ((ChildBand) Convert.ChangeType(band, typeof(ChildBand))).Width;
                    textObjects = (from x in ((BandBase) Convert.ChangeType(band, typeof(ChildBand))).Objects.OfType<TextObject>()
                        where x.Text != ""
                        orderby x.Left
                        select x).ToList<TextObject>();
                    parentBand = (ChildBand) Convert.ChangeType(band, typeof(ChildBand));
                }
                else if (band.GetType().ToString() == "FastReport.DataBand")
                {
                    Width = ((DataBand) Convert.ChangeType(band, typeof(DataBand))).Width;
                    textObjects = (from x in ((BandBase) Convert.ChangeType(band, typeof(DataBand))).Objects.OfType<TextObject>()
                        where x.Text != ""
                        orderby x.Left
                        select x).ToList<TextObject>();
                    parentBand = (DataBand) Convert.ChangeType(band, typeof(DataBand));
                }
                if (textObjects != null)
                {
                    // lineText is one new object per band; each column appends its expression to
                    // its Text, and it is placed in parentBand from the first column on.
                    TextObject lineText = new TextObject();
                    // nextIndex points at the object to the right of the current one; accumulated
                    // sums the floored column widths so far, in characters.
                    int nextIndex = 1;
                    double accumulated = 0.0;
                    foreach (TextObject textObject in textObjects)
                    {
                        double columnWidth = 0.0;
                        double leftSum = 0.0;
                        double fraction = 0.0;
                        // Every column but the last is as wide as the gap to the next object's
                        // Left, scaled by 127/739. Example: Left 100.4 and next Left 248.2 give
                        // 147.8 × 127 / 739 = 25.4, used as 25. In the two special cases below,
                        // the fraction of the current Left, rounded by Convert.ToInt32 (0.4 gives
                        // 0, 0.6 gives 1), is added before flooring.
                        if (nextIndex < textObjects.Count<TextObject>())
                        {
                            TextObject nextObject = textObjects.ElementAt<TextObject>(nextIndex);
                            leftSum += textObject.Left;
                            fraction += textObject.Left - Math.Floor((double) textObject.Left);
                            // First special case: a general-format object followed by a
                            // number-format one inside a DataBand; the second is a left-aligned
                            // object followed by a right-aligned one inside a ChildBand.
                            if ((nextObject.Format.GetType().ToString() == "FastReport.Format.NumberFormat") && (textObject.Format.GetType().ToString() == "FastReport.Format.GeneralFormat") && (band.GetType().ToString() == "FastReport.DataBand"))
                            {
                                columnWidth = ((nextObject.Left - leftSum) * 127.0) / 739.0 + Convert.ToInt32(fraction);
                                accumulated += Math.Floor(columnWidth);
                            }
                            else if ((nextObject.HorzAlign == HorzAlign.Right) && (band.GetType().ToString() == "FastReport.ChildBand") && (textObject.HorzAlign == HorzAlign.Left))
                            {
                                columnWidth = ((nextObject.Left - leftSum) * 127.0) / 739.0 + Convert.ToInt32(fraction);
                                accumulated += Math.Floor(columnWidth);
                            }
                            else
                            {
                                columnWidth = ((nextObject.Left - leftSum) * 127.0) / 739.0;
                                accumulated += Math.Floor(columnWidth);
                            }
                            nextIndex++;
                        }
                        else
                        {
                            // The last column runs to the band's right edge. Its floored width is
                            // added first; if the total is still below 126, the shortfall is added
                            // so the line reaches 126 characters. Example: Width 739 and Left 600
                            // give 139 × 127 / 739 ≈ 23.89; with 90 already accumulated the total
                            // is 113, so the width becomes 23.89 + 13 = 36.89, used as 36.
                            accumulated += Math.Floor((double) ((Width - textObject.Left) * 127f / 739f));
                            if (accumulated < 126.0)
                            {
                                columnWidth = (Width - textObject.Left) * 127f / 739f + (126.0 - accumulated);
                            }
                            else
                            {
                                columnWidth = (Width - textObject.Left) * 127f / 739f;
                            }
                            if ((accumulated + (126.0 - accumulated)) < 126.0)
                            {
                                columnWidth = (Width - textObject.Left) * 127f / 739f + ((accumulated + (126.0 - accumulated)) - 126.0);
                            }
                        }
                        if ((band.GetType().ToString() == "FastReport.PageHeaderBand") || (band.GetType().ToString() == "FastReport.PageFooterBand"))
                        {
                            if (textObject.Text == "")
                            {
                                textObject.Height = textObject.Height + 5f;
                            }
                            if (textObject.Name == "Marco")
                            {
                                textObject.Visible = false;
                            }
                            if (textObject.Name == "DatosImpresion")
                            {
                                textObject.Top = textObjects.ElementAt<TextObject>(0).Height - 8f;
                                textObject.Left = 0f;
                                textObject.Width = Width;
                                textObject.Height = 15f;
                                textObject.Text = textObject.Text.Replace(Environment.NewLine, " ");
                                textObject.HorzAlign = HorzAlign.Left;
                                textObject.Font = font;
                            }
                            textObject.Font = font;
                        }
                        // In data headers and child bands every text is treated as literal and
                        // quoted: a left-aligned "Code" at width 25 appends
                        // [Left(PadRight("Code",25),25)], padding on the right and cutting to 25
                        // characters. Left and Right resolve to the script helpers added by
                        // RptMatrizDePunto. Objects aligned neither left nor right add nothing but
                        // are still hidden.
                        if ((band.GetType().ToString() == "FastReport.DataHeaderBand") || (band.GetType().ToString() == "FastReport.ChildBand"))
                        {
                            if (textObject.HorzAlign == HorzAlign.Left)
                            {
                                lineText.Text = lineText.Text + "[Left(PadRight(\"" + textObject.Text + "\"," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            else if (textObject.HorzAlign == HorzAlign.Right)
                            {
                                lineText.Text = lineText.Text + "[Right(PadLeft(\"" + textObject.Text + "\"," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            textObject.Visible = false;
                        }
                        // Group headers tell fields from literals by a leading "[": a field text
                        // is inserted unquoted so that it is evaluated, anything else is quoted.
                        // Hidden objects contribute nothing. Substring(0, 1) needs non-empty text,
                        // which the filter above guarantees for this band type.
                        if (band.GetType().ToString() == "FastReport.GroupHeaderBand")
                        {
                            if ((textObject.HorzAlign == HorzAlign.Left) && (textObject.Text.Substring(0, 1) == "[") && textObject.Visible)
                            {
                                lineText.Text = lineText.Text + "[Left(PadRight(" + textObject.Text + "," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            else if ((textObject.HorzAlign == HorzAlign.Right) && (textObject.Text.Substring(0, 1) == "[") && textObject.Visible)
                            {
                                lineText.Text = lineText.Text + "[Right(PadLeft(" + textObject.Text + "," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            else if ((textObject.HorzAlign == HorzAlign.Left) && (textObject.Text.Substring(0, 1) != "[") && textObject.Visible)
                            {
                                lineText.Text = lineText.Text + "[Left(PadRight(\"" + textObject.Text + "\"," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            else if ((textObject.HorzAlign == HorzAlign.Right) && (textObject.Text.Substring(0, 1) != "[") && textObject.Visible)
                            {
                                lineText.Text = lineText.Text + "[Right(PadLeft(\"" + textObject.Text + "\"," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            textObject.Visible = false;
                        }
                        // Footers, summaries and data bands also look at the object's format:
                        // number-formatted fields are wrapped in FormatNumber, date-formatted
                        // fields are replaced by a reference to an expression named after the
                        // object plus "Z", and general-format fields and literals are handled as
                        // in group headers. Branches are tested in order and only the first match
                        // appends.
                        if ((band.GetType().ToString() == "FastReport.GroupFooterBand") || (band.GetType().ToString() == "FastReport.ReportSummaryBand") || (band.GetType().ToString() == "FastReport.DataBand") || (band.GetType().ToString() == "FastReport.DataFooterBand"))
                        {
                            if ((textObject.HorzAlign == HorzAlign.Left) && (textObject.Text.Substring(0, 1) == "[") && (textObject.Format.GetType().ToString() == "FastReport.Format.GeneralFormat") && textObject.Visible)
                            {
                                lineText.Text = lineText.Text + "[Left(PadRight(" + textObject.Text + "," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            else if ((textObject.HorzAlign == HorzAlign.Right) && (textObject.Text.Substring(0, 1) == "[") && (textObject.Format.GetType().ToString() == "FastReport.Format.GeneralFormat") && textObject.Visible)
                            {
                                lineText.Text = lineText.Text + "[Right(PadLeft(" + textObject.Text + "," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            else if ((textObject.HorzAlign == HorzAlign.Right) && (textObject.Format.GetType().ToString() == "FastReport.Format.NumberFormat") && (textObject.Text.Substring(0, 1) == "[") && textObject.Visible)
                            {
                                lineText.Text = lineText.Text + "[Right(PadLeft(FormatNumber(" + textObject.Text + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            else if ((textObject.HorzAlign == HorzAlign.Left) && (textObject.Format.GetType().ToString() == "FastReport.Format.NumberFormat") && (textObject.Text.Substring(0, 1) == "[") && textObject.Visible)
                            {
                                lineText.Text = lineText.Text + "[Left(PadRight(FormatNumber(" + textObject.Text + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            else if ((textObject.HorzAlign == HorzAlign.Left) && (textObject.Text.Substring(0, 1) != "[") && textObject.Visible)
                            {
                                lineText.Text = lineText.Text + "[Left(PadRight(\"" + textObject.Text + "\"," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            else if ((textObject.HorzAlign == HorzAlign.Right) && (textObject.Text.Substring(0, 1) != "[") && textObject.Visible)
                            {
                                lineText.Text = lineText.Text + "[Right(PadLeft(\"" + textObject.Text + "\"," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            else if ((textObject.HorzAlign == HorzAlign.Right) && (textObject.Text.Substring(0, 1) == "[") && (textObject.Format.GetType().ToString() == "FastReport.Format.DateFormat") && textObject.Visible)
                            {
                                lineText.Text = lineText.Text + "[Right(PadLeft([" + textObject.Name + "Z]," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            else if ((textObject.HorzAlign == HorzAlign.Left) && (textObject.Text.Substring(0, 1) == "[") && (textObject.Format.GetType().ToString() == "FastReport.Format.DateFormat") && textObject.Visible)
                            {
                                lineText.Text = lineText.Text + "[Left(PadRight([" + textObject.Name + "Z]," + Convert.ToString(Math.Floor(columnWidth)) + ")," + Convert.ToString(Math.Floor(columnWidth)) + ")]";
                            }
                            textObject.Visible = false;
                        }
                        // The line's geometry is fixed: full band width, 15 high, at Left 0, in
                        // the same fixed-width font as the page headers.
                        lineText.Height = 15f;
                        lineText.Left = 0f;
                        lineText.Width = Width;
                        lineText.Font = font;
                        lineText.Parent = parentBand;
                    }
                }
            }
        }

        /// <summary>
        /// Turns text that mixes literal words and bracketed expressions into a concatenation: a
        /// leading literal is wrapped in quotes and +" "+ is inserted before every later "[".
        /// Example: Total [A] becomes "Total "+" "+[A]. The text must be non-empty and, when it
        /// does not start with "[", must contain one, because Substring and Insert throw otherwise.
        /// </summary>
        public string Cadena(string nueva)
        {
            int[] positions = new int[nueva.Split(new char[] { '[' }).Length - 1];
            int start = 0;
            if (nueva.Substring(0, 1) != "[")
            {
                nueva = nueva.Insert(0, "\"");
                nueva = nueva.Insert(nueva.IndexOf('['), "\"");
            }
            // The split count is recomputed each pass, which holds steady because the inserted
            // text has no "["; start moves six past a found bracket, skipping the five inserted
            // characters and the bracket itself.
            for (int i = 0; i < (nueva.Split(new char[] { '[' }).Length - 1); i++)
            {
                positions[i] = nueva.IndexOf('[', start);
                start = positions[i] + 6;
                if (positions[i] != 0)
                {
                    nueva = nueva.Insert(positions[i], "+\" \"+");
                }
            }
            // A trailing literal after the last "]" is joined the same way and closed with a
            // quote.
            if (nueva.Substring(nueva.Length - 1, 1) != "]")
            {
                nueva = nueva.Insert(nueva.LastIndexOf(']') + 1, "+\" \"+\"");
                nueva = nueva.Insert(nueva.Length, "\"");
            }
            return nueva;
        }

        /// <summary>
        /// Converts the loaded report to a fixed-width character layout before any output;
        /// mostrarRpt calls it when ImpresoraMatriz is set.
        /// </summary>
        protected void RptMatrizDePunto()
        {
            this.rep.PrintSettings.PrintOnSheetWidth = 1229f;
            // Splits the script at the first "ReportScript" and inserts Left and Right helpers
            // right after the next opening brace, at the top of the script class; the expressions
            // built by RptMatrizDePunto_ProcesarBandas call them. Each returns the text unchanged
            // when it is null, empty or shorter than Count, otherwise its first or last Count
            // characters.
            string scriptStart = this.rep.ScriptText.Substring(0, this.rep.ScriptText.IndexOf("ReportScript"));
            string scriptClass = this.rep.ScriptText.Substring(this.rep.ScriptText.IndexOf("ReportScript"));
            int index = scriptClass.IndexOf("{");
            scriptClass = scriptClass.Insert(index + 1, "\n\tpublic string Left(string Original, int Count)\n\t{\n\t\tif (Original == null || Original == string.Empty || Original.Length <Count) {\n\t\t\treturn Original;\n\t\t}\n\t\telse\n\t\t{\n\t\t\treturn Original.Substring(0, Count);\n\t\t}\n\t}\n\n\tpublic string Right(string Original, int Count)\n\t{\n\t\tif (Original == null || Original == string.Empty || Original.Length < Count) {\n\t\t\treturn Original;\n\t\t} else { \n\t\t\treturn Original.Substring(Original.Length - Count);\n\t\t}\n\t}\n ");
            StringBuilder builder = new StringBuilder();
            this.rep.ScriptText = builder.Append(scriptStart).Append(scriptClass).ToString();
            // Both are looked up by name; only a style called FuenteMatriz gets the 7-pixel
            // Consolas font.
            this.rep.SetParameterValue("Estilo_Visualizacion", "N");
            foreach (Style style in this.rep.Styles)
            {
                if (style.Name.Equals("FuenteMatriz"))
                {
                    style.Font = new Font("Consolas", 7f, GraphicsUnit.Pixel);
                }
            }
            // Each page is processed separately, but lines are collected from the whole report and
            // hidden on every pass.
            foreach (FastReport.PageBase page in this.rep.AllObjects.OfType<FastReport.PageBase>().ToList<FastReport.PageBase>())
            {
                List<LineObject> lines = this.rep.Report.AllObjects.OfType<LineObject>().ToList<LineObject>();
                List<TextObject> source = page.AllObjects.OfType<TextObject>().ToList<TextObject>();
                // query is deferred, so each foreach below reruns the filter and sort; no Left
                // changes before the snapping loop, so the first two loops see the objects in the
                // same order and lefts[i] belongs to the i-th object.
                var query = from c in source
                    where (c.Parent.GetType().ToString() != "FastReport.PageHeaderBand") && (c.Parent.GetType().ToString() != "FastReport.PageFooterBand") && (c.Text != "")
                    orderby c.Left
                    select c;
                int capacity = query.Count<TextObject>();
                float[] lefts = new float[capacity];
                float[,] columns = new float[capacity, 2];
                float[,] uniqueColumns = new float[capacity, 2];
                int position = 0;
                float tempLeft = 0f;
                float tempCount = 0f;
                foreach (LineObject line in lines)
                {
                    line.Visible = false;
                }
                foreach (TextObject textObject in query)
                {
                    lefts[position] = textObject.Left;
                    position++;
                }
                int row = 0;
                // For row r, columns[r,1] ends as the number of objects among rows 0..r whose Left
                // equals row r's Left, the object itself included. Example: lefts 10, 10, 40 give
                // counts 1, 2, 1.
                foreach (TextObject textObject in query)
                {
                    for (int i = 0; i <= row; i++)
                    {
                        columns[row, 0] = textObject.Left;
                        if (columns[i, 0] == lefts[row])
                        {
                            columns[row, 1]++;
                        }
                    }
                    row++;
                }
                // Exchange sort by Left, ascending, moving each count with its Left;
                // columns.Length / 2 is the row count because the array has two columns.
                for (int j = 0; j < (columns.Length / 2); j++)
                {
                    for (int k = j + 1; k < (columns.Length / 2); k++)
                    {
                        if (columns[j, 0] > columns[k, 0])
                        {
                            tempLeft = columns[j, 0];
                            columns[j, 0] = columns[k, 0];
                            columns[k, 0] = tempLeft;
                            tempCount = columns[j, 1];
                            columns[j, 1] = columns[k, 1];
                            columns[k, 1] = tempCount;
                        }
                    }
                }
                // Collapses equal Lefts into uniqueColumns, keeping the largest count for each;
                // the example above gives (10, 2) and (40, 1). Rows from uniqueCount on stay at
                // zero.
                int uniqueCount = 1;
                for (int m = 0; m < (columns.Length / 2); m++)
                {
                    if (m == 0)
                    {
                        uniqueColumns[m, 0] = columns[m, 0];
                        uniqueColumns[m, 1] = columns[m, 1];
                    }
                    else if (uniqueColumns[uniqueCount - 1, 0] != columns[m, 0])
                    {
                        uniqueColumns[uniqueCount, 0] = columns[m, 0];
                        uniqueColumns[uniqueCount, 1] = columns[m, 1];
                        uniqueCount++;
                    }
                    else if ((uniqueColumns[uniqueCount - 1, 0] == columns[m, 0]) && (uniqueColumns[uniqueCount - 1, 1] < columns[m, 1]))
                    {
                        uniqueColumns[uniqueCount - 1, 1] = columns[m, 1];
                    }
                }
                // Snaps an object onto a column start when its Left lies from that start to 7.56
                // right of it; the k-th object is compared with entries 0..k only. Example: with a
                // column at 40, an object at 45 moves to 40 and one at 48 stays.
                int processed = 0;
                foreach (TextObject textObject in query)
                {
                    for (int n = 0; n <= processed; n++)
                    {
                        if (((textObject.Left <= (uniqueColumns[n, 0] - 7.56)) && (textObject.Left >= uniqueColumns[n, 0])) || ((textObject.Left <= (uniqueColumns[n, 0] + 7.56)) && (textObject.Left >= uniqueColumns[n, 0])))
                        {
                            textObject.Left = uniqueColumns[n, 0];
                        }
                    }
                    processed++;
                }
                // Bands are rewritten type by type in this order; each call finds its objects
                // through page.AllObjects, which includes bands nested inside other bands.
                this.RptMatrizDePunto_ProcesarBandas<ReportSummaryBand>(page.AllObjects.OfType<ReportSummaryBand>().ToList<ReportSummaryBand>());
                this.RptMatrizDePunto_ProcesarBandas<SubreportObject>(page.AllObjects.OfType<SubreportObject>().ToList<SubreportObject>());
                this.RptMatrizDePunto_ProcesarBandas<GroupHeaderBand>(page.AllObjects.OfType<GroupHeaderBand>().ToList<GroupHeaderBand>());
                this.RptMatrizDePunto_ProcesarBandas<GroupFooterBand>(page.AllObjects.OfType<GroupFooterBand>().ToList<GroupFooterBand>());
                this.RptMatrizDePunto_ProcesarBandas<PageHeaderBand>(page.AllObjects.OfType<PageHeaderBand>().ToList<PageHeaderBand>());
                this.RptMatrizDePunto_ProcesarBandas<PageFooterBand>(page.AllObjects.OfType<PageFooterBand>().ToList<PageFooterBand>());
                this.RptMatrizDePunto_ProcesarBandas<DataHeaderBand>(page.AllObjects.OfType<DataHeaderBand>().ToList<DataHeaderBand>());
                this.RptMatrizDePunto_ProcesarBandas<DataFooterBand>(page.AllObjects.OfType<DataFooterBand>().ToList<DataFooterBand>());
                this.RptMatrizDePunto_ProcesarBandas<TextObject>(page.AllObjects.OfType<TextObject>().ToList<TextObject>());
                this.RptMatrizDePunto_ProcesarBandas<DataBand>(page.AllObjects.OfType<DataBand>().ToList<DataBand>());
                this.RptMatrizDePunto_ProcesarBandas<ChildBand>(page.AllObjects.OfType<ChildBand>().ToList<ChildBand>());
                // When saving is requested, the converted report is written after each page to the
                // same file, so the last save holds every page's changes.
                if (this.GuardarReporteMatriz && !string.IsNullOrEmpty(this.DirectorioReportesMatriz) && !string.IsNullOrEmpty(this.NombreReportesMatriz))
                {
                    this.rep.Save(this.DirectorioReportesMatriz + @"\" + this.NombreReportesMatriz);
                }
            }
        }

        /// <summary>
        /// Widens every report page to a paper width of 340.95 and gives each page-header text
        /// except DatosImpresion a width of 1172 and a 7-pixel Courier New font. It needs a built
        /// report; with rep null it throws.
        /// </summary>
        public void Ancho()
        {
            Font font = new Font("Courier New", 7f, GraphicsUnit.Pixel);
            foreach (FastReport.PageBase page in this.rep.Pages)
            {
                if (page is ReportPage)
                {
                    ((ReportPage)page).PaperWidth = Convert.ToSingle(340.95);
                }
            }
            var dataHeaders = this.rep.AllObjects.OfType<PageHeaderBand>().ToList();
            foreach (PageHeaderBand dataHeader in dataHeaders)
            {
                var objs = dataHeader.Objects.OfType<TextObject>().ToList<TextObject>().OrderBy<TextObject, float>(c => c.Left);
                foreach (TextObject textObject in objs)
                {
                    if (textObject.Name != "DatosImpresion")
                    {
                        textObject.Font = font;
                        textObject.Width = 1172f;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the requested outputs in a fixed order: matrix conversion, language texts,
        /// printing, file export, e-mail, and finally the preview unless OcultarImpresionEnPantalla
        /// is set. Any exception is caught here and shown with the inner exception's message
        /// appended, and then the instance is not disposed.
        /// </summary>
        public void mostrarRpt()
        {
            FastReport.Export.ExportBase exportBase = null;
            try
            {
                if ((this.rep == null) || (this.frmRep == null))
                {
                    MessageBox.Show("Debe inicializar el Reporte para poder mostrarlo.", "Error - Reporte");
                }
                else
                {
                    // Registers this instance for database login again, since a later instance may
                    // have taken over the static handler after this one was built.
                    this.activarLogin();
                    // Makes FastReport keep prepared pages in a file cache instead of memory.
                    this.rep.UseFileCache = true;
                    if (this.ImpresoraMatriz)
                    {
                        this.RptMatrizDePunto();
                    }
                    // tieneErrores is set only by a rejected parameter name in addValorParamRpt.
                    if (!this.tieneErrores)
                    {
                        this.RealizarCambiosAlReporteCargado(this.rep);
                        // With the dialog hidden, the printer comes from NombreImpresora or, when
                        // that is empty, from GetImpresoraDefecto; with it shown, the user picks.
                        if (this.EnviarAImpresora)
                        {
                            this.rep.PrintSettings.ShowDialog = this.MostrarImpresoras;
                            if (!this.MostrarImpresoras)
                            {
                                if ((this.NombreImpresora == "") || (this.NombreImpresora == null))
                                {
                                    this.rep.PrintSettings.Printer = GetImpresoraDefecto();
                                }
                                else
                                {
                                    this.rep.PrintSettings.Printer = this.NombreImpresora;
                                }
                            }
                            this.rep.Print();
                        }
                        // The file name gets the type's extension only when
                        // AgregarExtensionDelArchivo is set, and the property keeps the extended
                        // name; image export adds none.
                        if (this.ExportarArchivo)
                        {
                            switch (this.TipoArchivoExportar)
                            {
                                case eTipoArchivoExportar.CSV_Export:
                                    exportBase = new FastReport.Export.Csv.CSVExport();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".csv") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.DBF_Export:
                                    exportBase = new FastReport.Export.Dbf.DBFExport();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".dbf") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.HTML_Export:
                                    exportBase = new FastReport.Export.Html.HTMLExport();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".html") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.Image_Export:
                                    exportBase = new FastReport.Export.Image.ImageExport();
                                    break;

                                case eTipoArchivoExportar.Mht_Export:
                                    exportBase = new FastReport.Export.Mht.MHTExport();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".mht") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.ODF_Export:
                                    exportBase = new FastReport.Export.Odf.ODFExport();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".odf") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.ODS_Export:
                                    exportBase = new FastReport.Export.Odf.ODSExport();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".ods") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.ODT_Export:
                                    exportBase = new FastReport.Export.Odf.ODTExport();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".odt") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.PowerPoint2007_Export:
                                    exportBase = new FastReport.Export.OoXML.PowerPoint2007Export();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".pps") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.Excel2007_Export:
                                    exportBase = new FastReport.Export.OoXML.Excel2007Export();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".xls") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.Word2007_Export:
                                    exportBase = new FastReport.Export.OoXML.Word2007Export();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".doc") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.Pdf_Export:
                                    FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
                                    // Fonts are embedded in the PDF file.
                                    pdfExport.EmbeddingFonts = true;
                                    exportBase = pdfExport;
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".pdf") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.RichText_Export:
                                    exportBase = new FastReport.Export.RichText.RTFExport();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".rtf") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.Text_Export:
                                    exportBase = new FastReport.Export.Text.TextExport();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".txt") : this.NombreArchivoExportar;
                                    break;

                                case eTipoArchivoExportar.Xml_Export:
                                    exportBase = new FastReport.Export.Xml.XMLExport();
                                    this.NombreArchivoExportar = this.AgregarExtensionDelArchivo ? (this.NombreArchivoExportar + ".xml") : this.NombreArchivoExportar;
                                    break;
                            }
                            // Export, e-mail and the embedded preview each call Prepare themselves
                            // before using the report.
                            this.rep.Prepare();
                            this.rep.Export(exportBase, this.NombreArchivoExportar);
                        }
                        // The e-mail carries the exporter built above only when a file export was
                        // also requested; otherwise its Export is null.
                        if (this.EnviarCorreo)
                        {
                            FastReport.Export.Email.EmailExport emailExport = new FastReport.Export.Email.EmailExport();
                            emailExport.Account.Host = this.SendMail_Server;
                            emailExport.Account.Address = this.SendMail_From;
                            emailExport.Account.UserName = this.SendMail_User;
                            emailExport.Account.Password = this.SendMail_PassWord;
                            emailExport.Account.Port = this.SendMail_Port;
                            emailExport.Account.EnableSSL = this.SendMail_EnableSSL;
                            emailExport.Address = this.SendMail_Recipient;
                            emailExport.Subject = this.SendMail_Subjet;
                            emailExport.MessageBody = this.SendMail_Text;
                            emailExport.CC = this.SendMail_CC;
                            if (this.ExportarArchivo && (exportBase != null))
                            {
                                emailExport.Export = exportBase;
                            }
                            else
                            {
                                emailExport.Export = null;
                            }
                            this.rep.Prepare();
                            emailExport.SendEmail(this.rep);
                        }
                        if (!this.OcultarImpresionEnPantalla)
                        {
                            // Embedded preview: the report renders into the PreviewFR control of
                            // the FrmReportes form. An external caller gets a modal window and the
                            // instance is disposed once it closes; otherwise the form is shown
                            // modeless and the instance stays alive for it. Nothing is shown when
                            // Prepare returns false.
                            if (this.embeberRpt)
                            {
                                this.frmRep.SetMenuType(this.MenuType);
                                this.rep.Preview = this.frmRep.PreviewFR;
                                this.rep.Preview.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
                                this.rep.Preview.Buttons = this.ButtonsEnabled();
                                if (this.rep.Prepare())
                                {
                                    this.rep.ShowPrepared(this.frmRep);
                                    // The list is handed to the form after the pages are shown and
                                    // before the window opens.
                                    this.frmRep.LstSQLProcedureFilterReportGrid = this.LstSQLProcedureFilterReportGrid;
                                    if (this.IsExternalExecution)
                                    {
                                        this.frmRep.ShowDialog();
                                        this.Dispose();
                                    }
                                    else
                                    {
                                        this.frmRep.Show();
                                    }
                                }
                            }
                            else
                            {
                                // Without embedding, FastReport's own preview window is used with
                                // the environment settings' buttons; Show(true) makes it modal, so
                                // Dispose only runs after it closes.
                                this.EnvSettings.PreviewSettings.Buttons = this.ButtonsEnabled();
                                if (this.IsExternalExecution)
                                {
                                    this.rep.Show(true);
                                    this.Dispose();
                                }
                                else
                                {
                                    this.rep.Show();
                                }
                            }
                        }
                        else
                        {
                            // With on-screen display hidden, the instance is released right after
                            // printing, export and e-mail.
                            this.Dispose();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Hubo un Error al generar el reporte. Verifique los Parametros y los valores enviados al inicializarlo.", "Error - Reporte");
                    }
                }
            }
            catch (Exception exception)
            {
                string mensaje = exception.Message;
                if (exception.InnerException != null && !string.IsNullOrEmpty(exception.InnerException.Message))
                {
                    mensaje += "\r\nDetalles:\r\n" + exception.InnerException.Message;
                }
                MessageBox.Show(mensaje, "FastReport Net");
            }
        }

        /// <summary>
        /// Applies the LstTextObjectLanguage texts to the report before any output.
        /// </summary>
        private void RealizarCambiosAlReporteCargado(FastReport.Report rep)
        {
            this.CambiarIdiomaReporte(rep, this.LstTextObjectLanguage);
        }

        public Dictionary<string, object> getRptData()
        {
            return this.dataRpt;
        }

        /// <summary>
        /// With a value other than None, each of eight buttons appears unless its flag is in the
        /// disabled set, and Find is always added because every disabled button contributes Find in
        /// its place. Example: disabled Print | Email | Find gives Save | PageSetup | Outline |
        /// Watermark | Zoom | Navigator | Find, and disabled All leaves only Find. With None, the
        /// nine buttons listed below are shown. Close, Edit and Open are enabled by neither path.
        /// </summary>
        private PreviewButtons ButtonsEnabled()
        {
            if (this.BotonesDeshabilitado != PreviewButtons.None)
            {
                return (((this.BotonesDeshabilitado & PreviewButtons.Save) == 0) ? PreviewButtons.Save : PreviewButtons.Find)
                    | (((this.BotonesDeshabilitado & PreviewButtons.PageSetup) == 0) ? PreviewButtons.PageSetup : PreviewButtons.Find)
                    | (((this.BotonesDeshabilitado & PreviewButtons.Print) == 0) ? PreviewButtons.Print : PreviewButtons.Find)
                    | (((this.BotonesDeshabilitado & PreviewButtons.Email) == 0) ? PreviewButtons.Email : PreviewButtons.Find)
                    | (((this.BotonesDeshabilitado & PreviewButtons.Outline) == 0) ? PreviewButtons.Outline : PreviewButtons.Find)
                    | (((this.BotonesDeshabilitado & PreviewButtons.Watermark) == 0) ? PreviewButtons.Watermark : PreviewButtons.Find)
                    | (((this.BotonesDeshabilitado & PreviewButtons.Zoom) == 0) ? PreviewButtons.Zoom : PreviewButtons.Find)
                    | (((this.BotonesDeshabilitado & PreviewButtons.Navigator) == 0) ? PreviewButtons.Navigator : PreviewButtons.Find);
            }
            return PreviewButtons.Print | PreviewButtons.Save | PreviewButtons.Email | PreviewButtons.Find | PreviewButtons.Zoom
                | PreviewButtons.Outline | PreviewButtons.PageSetup | PreviewButtons.Watermark | PreviewButtons.Navigator;
        }

        /// <summary>
        /// Replaces the Text of every text object whose Name equals a key with that key's value;
        /// names match exactly and keys matching no object are ignored. A null dictionary, as after
        /// Dispose, ends in the catch and its message.
        /// </summary>
        private void CambiarIdiomaReporte(Report mReporte, Dictionary<string, string> LstTextObjectLanguage)
        {
            try
            {
                foreach (KeyValuePair<string, string> KeyValue in LstTextObjectLanguage)
                {
                    IEnumerable<TextObject> enumerable = from c in mReporte.AllObjects.OfType<TextObject>()
                        where c.Name == KeyValue.Key
                        select c;
                    foreach (TextObject textObject in enumerable)
                    {
                        textObject.Text = KeyValue.Value;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores report files as XML in the database. datosRpt is a flat list of pairs, code then
        /// file path, so {"R1", "a.frx", "R2", "b.frx"} updates two reports, each loaded and sent
        /// as its ReportResourceString with op "updateXML". An odd length throws when the last code
        /// has no path and returns false; pairs sent before that are not undone here.
        /// </summary>
        public static bool actualizarRptXML(string[] datosRpt)
        {
            SqlConnection connection = new SqlConnection();
            try
            {
                connection.ConnectionString = PublicFunctions.getConnection();
                connection.Open();
                int index = 0;
                while (index < datosRpt.Length)
                {
                    FastReport.Report report = new FastReport.Report();
                    report.Load(datosRpt[index + 1].ToString());
                    List<SqlParameter> Paramins = new List<SqlParameter>();
                    Paramins.Add(new SqlParameter("op", "updateXML"));
                    Paramins.Add(new SqlParameter("ds_codigo", datosRpt[index].ToString()));
                    Paramins.Add(new SqlParameter("ds_xml", report.ReportResourceString));
                    PublicFunctions.ExecuteNonQuery(connection, "ZeusFW_spReportes", CommandType.StoredProcedure, Paramins);
                    index += 2;
                }
                return true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Same pair format; also sends bt_actualizar_estandar as 1 or 0 from Convert.ToInt32.
        /// </summary>
        public static bool actualizarRptXML(string[] datosRpt, bool actualizarEstandar)
        {
            SqlConnection connection = new SqlConnection();
            try
            {
                connection.ConnectionString = PublicFunctions.getConnection();
                connection.Open();
                int index = 0;
                while (index < datosRpt.Length)
                {
                    FastReport.Report report = new FastReport.Report();
                    report.Load(datosRpt[index + 1].ToString());
                    List<SqlParameter> Paramins = new List<SqlParameter>();
                    Paramins.Add(new SqlParameter("op", "updateXML"));
                    Paramins.Add(new SqlParameter("ds_codigo", datosRpt[index].ToString()));
                    Paramins.Add(new SqlParameter("ds_xml", report.ReportResourceString));
                    Paramins.Add(new SqlParameter("bt_actualizar_estandar", Convert.ToInt32(actualizarEstandar)));
                    PublicFunctions.ExecuteNonQuery(connection, "ZeusFW_spReportes", CommandType.StoredProcedure, Paramins);
                    index += 2;
                }
                return true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Adds observaciones and a second flag, bt_actualizar_especial, to every pair's call; the
        /// same observation text goes with each report.
        /// </summary>
        public static bool actualizarRptXML(string[] datosRpt, bool actualizarEstandar, bool actualizarEspecial, string observaciones)
        {
            SqlConnection connection = new SqlConnection();
            try
            {
                connection.ConnectionString = PublicFunctions.getConnection();
                connection.Open();
                int index = 0;
                while (index < datosRpt.Length)
                {
                    FastReport.Report report = new FastReport.Report();
                    report.Load(datosRpt[index + 1].ToString());
                    List<SqlParameter> Paramins = new List<SqlParameter>();
                    Paramins.Add(new SqlParameter("op", "updateXML"));
                    Paramins.Add(new SqlParameter("ds_codigo", datosRpt[index].ToString()));
                    Paramins.Add(new SqlParameter("ds_xml", report.ReportResourceString));
                    Paramins.Add(new SqlParameter("ds_observaciones", observaciones));
                    Paramins.Add(new SqlParameter("bt_actualizar_estandar", Convert.ToInt32(actualizarEstandar)));
                    Paramins.Add(new SqlParameter("bt_actualizar_especial", Convert.ToInt32(actualizarEspecial)));
                    PublicFunctions.ExecuteNonQuery(connection, "ZeusFW_spReportes", CommandType.StoredProcedure, Paramins);
                    index += 2;
                }
                return true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Here the second item of each pair is XML text parsed with LoadFromString rather than a
        /// file path; what is stored is FastReport's serialization of the loaded report, not the
        /// given text.
        /// </summary>
        public static bool actualizarRptFromXML(string[] datosRpt, bool actualizarEstandar, bool actualizarEspecial)
        {
            SqlConnection connection = new SqlConnection();
            try
            {
                connection.ConnectionString = PublicFunctions.getConnection();
                connection.Open();
                int index = 0;
                while (index < datosRpt.Length)
                {
                    FastReport.Report report = new FastReport.Report();
                    report.LoadFromString(datosRpt[index + 1].ToString());
                    List<SqlParameter> Paramins = new List<SqlParameter>();
                    Paramins.Add(new SqlParameter("op", "updateXML"));
                    Paramins.Add(new SqlParameter("ds_codigo", datosRpt[index].ToString()));
                    Paramins.Add(new SqlParameter("ds_xml", report.ReportResourceString));
                    Paramins.Add(new SqlParameter("bt_actualizar_estandar", Convert.ToInt32(actualizarEstandar)));
                    Paramins.Add(new SqlParameter("bt_actualizar_especial", Convert.ToInt32(actualizarEspecial)));
                    PublicFunctions.ExecuteNonQuery(connection, "ZeusFW_spReportes", CommandType.StoredProcedure, Paramins);
                    index += 2;
                }
                return true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Asks the stored procedure with op "getPreviousUpdate" and reports the outcome in a
        /// message box: true with the returned update number, total, date and user when bt_res is
        /// true, false otherwise. The code check runs only after the connection opens, so an
        /// unreachable server fails first. A DBNull bt_res fails the bool cast and lands in the
        /// catch, also returning false.
        /// </summary>
        public static bool getPreviousUpdate(string codigoRpt)
        {
            SqlConnection connection = new SqlConnection();
            DataSet set = null;
            try
            {
                connection.ConnectionString = PublicFunctions.getConnection();
                connection.Open();
                if ((codigoRpt == "") || (codigoRpt == null))
                {
                    MessageBox.Show("El codigo no puede ser vacio o nulo.", "Error - Reporte");
                    return false;
                }
                List<SqlParameter> Paramins = new List<SqlParameter>();
                Paramins.Add(new SqlParameter("op", "getPreviousUpdate"));
                Paramins.Add(new SqlParameter("ds_codigo", codigoRpt));
                set = PublicFunctions.getData(connection, "ZeusFW_spReportes", CommandType.StoredProcedure, Paramins);
                object result = set.Tables[0].Rows[0]["bt_res"];
                if ((result != null) && ((bool)result))
                {
                    string numero = set.Tables[0].Rows[0]["num_actualizacion"].ToString();
                    string total = set.Tables[0].Rows[0]["in_total"].ToString();
                    string fecha = set.Tables[0].Rows[0]["dt_fecha"].ToString();
                    string login = set.Tables[0].Rows[0]["ds_login"].ToString();
                    string nombre = set.Tables[0].Rows[0]["ds_nombre"].ToString();
                    string mensaje = "El reporte se ha publicado exitosamente.\n\nDatos de la publicacion:\nNumero: " + numero + " de " + total + "\nFecha: " + fecha + "\nLogin Usuario: " + login + "\nNombre Usuario: " + nombre;
                    MessageBox.Show(mensaje, "Exito - Reporte");
                    return true;
                }
                MessageBox.Show("No existe una actualización anterior a la actual.", "Error - Reporte");
                return false;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Mirror of getPreviousUpdate with op "getNextUpdate"; result columns and messages are
        /// read the same way.
        /// </summary>
        public static bool getNextUpdate(string codigoRpt)
        {
            SqlConnection connection = new SqlConnection();
            DataSet set = null;
            try
            {
                connection.ConnectionString = PublicFunctions.getConnection();
                connection.Open();
                if ((codigoRpt == "") || (codigoRpt == null))
                {
                    MessageBox.Show("El codigo no puede ser vacio o nulo.", "Error - Reporte");
                    return false;
                }
                List<SqlParameter> Paramins = new List<SqlParameter>();
                Paramins.Add(new SqlParameter("op", "getNextUpdate"));
                Paramins.Add(new SqlParameter("ds_codigo", codigoRpt));
                set = PublicFunctions.getData(connection, "ZeusFW_spReportes", CommandType.StoredProcedure, Paramins);
                object result = set.Tables[0].Rows[0]["bt_res"];
                if ((result != null) && ((bool)result))
                {
                    string numero = set.Tables[0].Rows[0]["num_actualizacion"].ToString();
                    string total = set.Tables[0].Rows[0]["in_total"].ToString();
                    string fecha = set.Tables[0].Rows[0]["dt_fecha"].ToString();
                    string login = set.Tables[0].Rows[0]["ds_login"].ToString();
                    string nombre = set.Tables[0].Rows[0]["ds_nombre"].ToString();
                    string mensaje = "El reporte se ha publicado exitosamente.\n\nDatos de la publicacion:\nNumero: " + numero + " de " + total + "\nFecha: " + fecha + "\nLogin Usuario: " + login + "\nNombre Usuario: " + nombre;
                    MessageBox.Show(mensaje, "Exito - Reporte");
                    return true;
                }
                MessageBox.Show("No existe una actualizacion siguiente a la actual.", "Error - Reporte");
                return false;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns the log rows for a report code from op "logRpts", or null after showing the
        /// error; the code is passed on without a check.
        /// </summary>
        public static DataSet listarLog(string codigoRpt)
        {
            SqlConnection connection = new SqlConnection();
            DataSet data = null;
            try
            {
                connection.ConnectionString = PublicFunctions.getConnection();
                connection.Open();
                List<SqlParameter> Paramins = new List<SqlParameter>();
                Paramins.Add(new SqlParameter("op", "logRpts"));
                Paramins.Add(new SqlParameter("ds_codigo", codigoRpt));
                data = PublicFunctions.getData(connection, "ZeusFW_spReportes", CommandType.StoredProcedure, Paramins);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                data = null;
            }
            finally
            {
                connection.Close();
            }
            return data;
        }

        /// <summary>
        /// Tries each installed printer name and asks PrinterSettings whether it is the default;
        /// returns an empty string when none reports so, and mostrarRpt assigns that value as the
        /// printer.
        /// </summary>
        private static string GetImpresoraDefecto()
        {
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                PrinterSettings settings = new PrinterSettings();
                settings.PrinterName = PrinterSettings.InstalledPrinters[i].ToString();
                if (settings.IsDefaultPrinter)
                {
                    return PrinterSettings.InstalledPrinters[i].ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// FastReport's Config.ReportSettings.DatabaseLogin is process-wide, so one handler is
        /// kept: the previous instance's subscription is removed before this one is added. Without
        /// the removal, every activation would add another handler and all of them would run on
        /// each login.
        /// </summary>
        private void activarLogin()
        {
            if (loginActivo != null)
                FastReport.Utils.Config.ReportSettings.DatabaseLogin -= new DatabaseLoginEventHandler(loginActivo.ReportSettings_DatabaseLogin);
            loginActivo = this;
            FastReport.Utils.Config.ReportSettings.DatabaseLogin += new DatabaseLoginEventHandler(this.ReportSettings_DatabaseLogin);
        }

        /// <summary>
        /// Supplies the connection string whenever FastReport raises the login event: conexionRpt
        /// when a constructor set it, otherwise PublicFunctions.getConnection().
        /// </summary>
        private void ReportSettings_DatabaseLogin(object sender, FastReport.DatabaseLoginEventArgs e)
        {
            try
            {
                e.ConnectionString = string.IsNullOrEmpty(this.conexionRpt) ? PublicFunctions.getConnection() : this.conexionRpt;
            }
            catch (Exception exception1)
            {
                MessageBox.Show(exception1.Message, "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MyEvento(object sender, FastReport.AfterDatabaseLoginEventArgs e)
        {
        }

        /// <summary>
        /// Loads the base report file when FastReport asks for it; the combined folder and file
        /// path is also stored back into rutaRptBase.
        /// </summary>
        private void rep_LoadBaseReport(object sender, FastReport.CustomLoadEventArgs e)
        {
            e.Report.Load(this.rutaRptBase = this.rutaRptBase + @"\" + this.archivoRptBase);
        }

        /// <summary>
        /// Supplies the base report from xmlRptBase.
        /// </summary>
        private void repFromXML_LoadBaseReport(object sender, FastReport.CustomLoadEventArgs e)
        {
            e.Report.LoadFromString(this.xmlRptBase);
        }

        /// <summary>
        /// Passed to the FrmReportes constructor in each builder and again in mostrarRpt before an
        /// embedded preview, so a value set after construction still reaches the embedded form.
        /// </summary>
        public ApplicationType MenuType { get; set; }


        // Propiedades
        public PreviewButtons BotonesDeshabilitado { get; set; }
        /// <summary>
        /// When true, mostrarRpt rewrites the report through RptMatrizDePunto before any output.
        /// </summary>
        public bool ImpresoraMatriz = false;

        /// <summary>
        /// With a directory and name also set, RptMatrizDePunto saves the converted report there.
        /// </summary>
        public bool GuardarReporteMatriz = false;

        public string DirectorioReportesMatriz = "";
        public string NombreReportesMatriz = "";

        /// <summary>
        /// Selects the exporter in mostrarRpt; read only when ExportarArchivo is true.
        /// </summary>
        public eTipoArchivoExportar TipoArchivoExportar { get; set; }
        public bool ExportarArchivo { get; set; }
        public string NombreArchivoExportar { get; set; }
        public bool AgregarExtensionDelArchivo { get; set; }
        /// <summary>
        /// Suppresses the preview; mostrarRpt then disposes the instance after the other outputs.
        /// </summary>
        public bool OcultarImpresionEnPantalla { get; set; }
        public bool EnviarAImpresora { get; set; }
        /// <summary>
        /// Shows the print dialog when true; when false, mostrarRpt picks the printer itself.
        /// InitReporte for a code sets it from the report's row.
        /// </summary>
        public bool MostrarImpresoras { get; set; }
        public bool EnviarCorreo { get; set; }
        public string SendMail_Server { get; set; }
        public int SendMail_Port { get; set; }
        public string SendMail_User { get; set; }
        public string SendMail_PassWord { get; set; }
        public string SendMail_From { get; set; }
        public string SendMail_Recipient { get; set; }
        /// <summary>
        /// Copy recipients for the e-mail output; InicializarVariables does not reset it, so it
        /// stays null unless set.
        /// </summary>
        public string[] SendMail_CC { get; set; }
        public string SendMail_Subjet { get; set; }
        public string SendMail_Text { get; set; }
        public bool SendMail_EnableSSL { get; set; }
        public bool SendMail_UseMAPI { get; set; }
        public bool SendMail_AttachName { get; set; }

        /// <summary>
        /// The setter accepts only an installed printer, compared case-insensitively, and stores
        /// the name as given. An unknown name shows a message and stores the default printer
        /// instead; null or empty is ignored and keeps the previous value, and an empty stored
        /// value makes mostrarRpt use the default printer.
        /// </summary>
        public string NombreImpresora
        {
            get { return mNombreImpresora; }
            set
            {
                String[] vSpecificPrinters = new String[PrinterSettings.InstalledPrinters.Count];
                // Copied one by one: Mono's PrinterSettings.StringCollection.CopyTo throws NotImplementedException.
                for (int i = 0; i < vSpecificPrinters.Length; i++) vSpecificPrinters[i] = PrinterSettings.InstalledPrinters[i];
                List<string> lstSpecificPrinters = vSpecificPrinters.ToList();

                if ((value != "") && (value != null))
                {
                    if (lstSpecificPrinters.ToList().FindAll(delegate(String impresora) { return impresora.ToUpper() == value.ToUpper(); }).Count > 0)
                        mNombreImpresora = value;
                    else
                    {
                        MessageBox.Show("Se ha utilizado un nombre de impresora que no esta instalada. Se utilizara la Impresora predeterminada.", "FastReport.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mNombreImpresora = GetImpresoraDefecto();
                    }
                }
            }
        }
        private string mNombreImpresora;
        /// <summary>
        /// Reads through to the live report's parameter collection, so it needs a built report and
        /// fails after Dispose.
        /// </summary>
        public FastReport.Data.ParameterCollection ParametrosInternosRpt { get { return rep.Parameters; } }
        public Dictionary<string, object> ParametrosRpt = new Dictionary<string, Object>();

        /// <summary>
        /// Set only through AssignInjectionProperties by the constructors, so injection is fixed
        /// before any builder runs.
        /// </summary>
        public CodeInjectionType InjectionType { get; private set; }
        public string Injected_StoredProcedure { get; private set; }
        public string Injected_Parameter { get; private set; }
        public string Injected_Query { get; private set; }
        /// <summary>
        /// When true, mostrarRpt shows the preview modally and disposes the instance after it
        /// closes.
        /// </summary>
        public bool IsExternalExecution { get; set; }
        public List<string> LstSQLProcedureFilterReportGrid = new List<string>();
        /// <summary>
        /// Maps an object name to its replacement text, applied by CambiarIdiomaReporte just before
        /// output.
        /// </summary>
        public Dictionary<string, string> LstTextObjectLanguage = new Dictionary<string, string>();

        /// <summary>
        /// Releases the report, environment settings, form and lookup data set and drops the
        /// collections; errors while disposing the report are swallowed. Afterwards mostrarRpt and
        /// addValorParamRpt only report that the report is not initialized.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (this.rep != null)
                {
                    this.rep.Dispose();
                }
            }
            catch {}
            finally
            {
                this.rep = null;
                if (EnvSettings != null) { EnvSettings.Dispose(); } EnvSettings = null;
                if (frmRep != null) { frmRep.Dispose(); } frmRep = null; 
                dataRpt = null; 
                if(dsDatosRpt != null) { dsDatosRpt.Dispose(); } dsDatosRpt = null;
                ParametrosRpt = null; 
                SendMail_CC = null; 
                LstSQLProcedureFilterReportGrid = null; 
                LstTextObjectLanguage = null; 
            }
        }

        /// <summary>
        /// Folder of the report file until a file builder runs, then the full path including the
        /// file name.
        /// </summary>
        private string rutaRpt = string.Empty;
        private string archivoRpt = string.Empty;
        private string nombreRpt = string.Empty;
        /// <summary>
        /// Connection string from constructors f and g; empty means ReportSettings_DatabaseLogin
        /// falls back to PublicFunctions.getConnection().
        /// </summary>
        private string conexionRpt = string.Empty;
        /// <summary>
        /// The instance whose handler is currently subscribed to FastReport's global database-login
        /// event; shared by all instances.
        /// </summary>
        private static ZReporte loginActivo;
        /// <summary>
        /// Report definition as XML text, from the database row or from the XmlDocument
        /// constructor.
        /// </summary>
        private string xmlRpt = string.Empty;
        private FastReport.Report rep = null;
        private FastReport.EnvironmentSettings EnvSettings = null;

        /// <summary>
        /// Folder of the base report; rep_LoadBaseReport turns it into the full file path when it
        /// runs.
        /// </summary>
        private string rutaRptBase = string.Empty;
        private string archivoRptBase = string.Empty;
        private string nombreRptBase = string.Empty;
        private string conexionRptBase = string.Empty;
        private string xmlRptBase = string.Empty;

        private FrmReportes frmRep = null;
        /// <summary>
        /// Blocks every output in mostrarRpt once addValorParamRpt rejects a name.
        /// </summary>
        private bool tieneErrores = false;
        /// <summary>
        /// Only constructor g turns this on.
        /// </summary>
        private bool validarParamRpt = false;
        private Dictionary<string, object> dataRpt = null;
        /// <summary>
        /// Result of the database lookup, kept until Dispose.
        /// </summary>
        private DataSet dsDatosRpt = null;

        /// <summary>
        /// True routes the preview into the FrmReportes window; false uses FastReport's own preview
        /// window.
        /// </summary>
        public bool embeberRpt = true;

    }
}
