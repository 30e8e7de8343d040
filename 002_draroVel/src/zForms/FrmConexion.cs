/*
 * Edits per-company SQL Server connection entries kept by ZArchivoConfiguracion. Each entry holds
 * a main connection, an optional security connection and a flag stored as "1" or "0". Leaving the
 * company field loads the stored entry into the text boxes. Saving checks the required fields,
 * opens and closes a test connection to each configured server, then updates the existing entry or
 * creates a new one. Creating or deleting an entry sets conexiones_modificadas so the caller can
 * tell the list changed.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using draroVel.Clases;
using Autenticacion;

namespace draroVel.zForms
{
    public class FrmConexion : zForm
    {
        #region Campos

        /// <summary>
        /// Set only by the second constructor; the rest of the form reads the company from
        /// txtempresa.
        /// </summary>
        private string empresa;
        /// <summary>
        /// This and the other connection fields below receive the out values of mostrarConexion in
        /// txtempresa_Leave, which then copies them into the text boxes.
        /// </summary>
        private string servidor;
        private string baseDatos;
        private string usuario;
        private string contrasena;
        private string nombreAplicacion;
        /// <summary>
        /// Becomes true only after a create or a delete. A successful update closes the form
        /// without setting it.
        /// </summary>
        public bool conexiones_modificadas;
        /// <summary>
        /// Holds the company text captured when the field gained focus. txtempresa_Leave compares
        /// against it so that leaving an unchanged name does not reload and overwrite edited
        /// fields.
        /// </summary>
        private string temp = String.Empty;
        private string empresa_seguridad;
        private string servidor_seguridad;
        private string baseDatos_seguridad;
        private string usuario_seguridad;
        private string contrasena_seguridad;
        private IContainer components;

        #endregion

        #region Propiedades Públicas
        public zbGuardar zbGuardar1;
        public zbEliminar zbEliminar1;
        public zbAgregar zbAgregar1;
        public zLabel zLabel5;
        public zText txtempresa;
        public zLabel zLabel1;
        public zLabel zLabel2;
        public zLabel zLabel3;
        public zText txtpass;
        public zLabel zLabel4;
        public zText txtusuario;
        public zText txtservidor;
        public zText txtBaseDatos;
        public zText txtbasedatos_seguridad;
        public zText txtservidor_seguridad;
        public zLabel zLabel6;
        public zText txtusuario_seguridad;
        public zLabel zLabel7;
        public zLabel zLabel8;
        public zLabel zLabel9;
        public zText txtpass_seguridad;
        public zGroupBox zGroupBox1;
        public zCheckBox zCheckBox1;
        public zGroupBox zGroupBox2;
        /// <summary>
        /// The designer hides this box, but its state is still loaded from and saved to the
        /// configuration.
        /// </summary>
        private zCheckBox zChkActivarZim;

        #endregion

        #region Constructores

        public FrmConexion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// temp is still empty here, so calling the Leave handler directly treats any non-empty
        /// name as changed and loads its stored entry.
        /// </summary>
        public FrmConexion(string empresa, string nombreAplicacion)
        {
            InitializeComponent();
            this.nombreAplicacion = nombreAplicacion;
            this.empresa = empresa;
            txtempresa.Text = empresa;
            if (!string.IsNullOrEmpty(empresa))
            {
                txtempresa_Leave(null, null);
            }
        }

        private void FrmConexion_Load(object sender, EventArgs e)
        {
            txtempresa.Select();
        }

        #endregion

        #region Eventos de los Botones

        /// <summary>
        /// Clears only the main fields. The security fields and both check boxes keep their values.
        /// </summary>
        private void zbAgregar1_Click(object sender, EventArgs e)
        {
            txtempresa.reset();
            txtservidor.reset();
            txtBaseDatos.reset();
            txtusuario.reset();
            txtpass.reset();
            txtempresa.Select();
        }

        private void zbGuardar1_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in the order company, server, database, user. The first empty one
                // shows its error message, takes focus and ends the save. The main password may be
                // empty.
                if (string.IsNullOrEmpty(txtempresa.Text))
                {
                    txtempresa.getMensajeError();
                    txtempresa.Select();
                    return;
                }
                if (string.IsNullOrEmpty(txtservidor.Text))
                {
                    txtservidor.getMensajeError();
                    txtservidor.Select();
                    return;
                }
                if (string.IsNullOrEmpty(txtBaseDatos.Text))
                {
                    txtBaseDatos.getMensajeError();
                    txtBaseDatos.Select();
                    return;
                }
                if (string.IsNullOrEmpty(txtusuario.Text))
                {
                    txtusuario.getMensajeError();
                    txtusuario.Select();
                    return;
                }

                // Server and user are required only when security is enabled. The security
                // password may be empty, and the database field is read-only.
                if (zCheckBox1.Checked == true)
                {
                    if (string.IsNullOrEmpty(txtservidor_seguridad.Text))
                    {
                        txtservidor_seguridad.getMensajeError();
                        txtservidor_seguridad.Select();
                        return;
                    }
                    if (string.IsNullOrEmpty(txtusuario_seguridad.Text))
                    {
                        txtusuario_seguridad.getMensajeError();
                        txtusuario_seguridad.Select();
                        return;
                    }
                }
                else
                {
                    // With security off, these fields are reset before they are passed to the save
                    // call. The read-only database field keeps its default and is passed empty.
                    txtservidor_seguridad.reset();
                    txtbasedatos_seguridad.Text = "ZeusComplementos";
                    txtusuario_seguridad.reset();
                    txtpass_seguridad.reset();
                }

                //comprobar conexion principal
                try
                {
                    // Opening the connection is the whole test. Any exception shows its message
                    // and returns before the configuration is touched.
                    SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
                    csb.DataSource = txtservidor.Text;
                    csb.InitialCatalog = txtBaseDatos.Text;
                    csb.UserID = txtusuario.Text;
                    csb.Password = txtpass.Text;
                    // nombreAplicacion stays null after the parameterless constructor, so an empty
                    // name is used in that case.
                    csb.ApplicationName = nombreAplicacion ?? string.Empty;
                    SqlConnection conn = new SqlConnection(csb.ConnectionString);
                    conn.Open();
                    conn.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The security connection is tested only after the main one succeeded, and only
                // when security is enabled.
                if (zCheckBox1.Checked == true)
                {
                    //comprobar conexion de seguridad
                    try
                    {
                        SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
                        csb.DataSource = txtservidor_seguridad.Text;
                        csb.InitialCatalog = txtbasedatos_seguridad.Text;
                        csb.UserID = txtusuario_seguridad.Text;
                        csb.Password = txtpass_seguridad.Text;
                        csb.ApplicationName = nombreAplicacion ?? string.Empty;
                        SqlConnection conn = new SqlConnection(csb.ConnectionString);
                        conn.Open();
                        conn.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                //se guarda la config del zim en el archivo de configuracion
                string zimConfigValue = zChkActivarZim.Checked ? "1" : "0";

                // The company name alone decides between updating an existing entry and creating a
                // new one.
                if (ZArchivoConfiguracion.existenConexiones(txtempresa.Text))
                {
                    // If the call returns false, the form stays open and no message is shown.
                    if (ZArchivoConfiguracion.actualizarConexion(txtempresa.Text, txtservidor.Text, txtBaseDatos.Text, txtusuario.Text, txtpass.Text, nombreAplicacion, txtservidor_seguridad.Text, zCheckBox1.Checked ? txtbasedatos_seguridad.Text : string.Empty, txtusuario_seguridad.Text, txtpass_seguridad.Text, zimConfigValue))
                    {
                        MessageBox.Show("Se ha actualizado la conexión de la empresa " + txtempresa.Text + " correctamente.", Titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                }
                else
                {
                    // As with the update, a false result leaves the form open and silent.
                    if (ZArchivoConfiguracion.crearConexion(txtempresa.Text, txtservidor.Text, txtBaseDatos.Text, txtusuario.Text, txtpass.Text, nombreAplicacion, txtservidor_seguridad.Text, zCheckBox1.Checked ? txtbasedatos_seguridad.Text : string.Empty, txtusuario_seguridad.Text, txtpass_seguridad.Text, zimConfigValue))
                    {
                        MessageBox.Show("Se ha creado la conexión de la empresa " + txtempresa.Text + " correctamente.", Titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        conexiones_modificadas = true;

                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions from the configuration calls, which the inner test blocks do
                // not cover.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void txtempresa_Leave(object sender, EventArgs e)
        {
            // The comparison ignores case. For example, entering with "ACME" and leaving with
            // "acme" counts as unchanged and reloads nothing.
            if (!this.temp.ToUpper().Equals(txtempresa.Text.ToUpper()))
            {
                // An empty name shows the error but leaves the current field values in place.
                if (string.IsNullOrEmpty(txtempresa.Text))
                {
                    txtempresa.getMensajeError();
                    return;
                }

                string configDef = "";
                ZArchivoConfiguracion.mostrarConexion(txtempresa.Text, out servidor, out baseDatos, out usuario, out contrasena, out servidor_seguridad, out baseDatos_seguridad, out usuario_seguridad, out contrasena_seguridad, out configDef);

                txtservidor.Text = servidor;
                txtBaseDatos.Text = baseDatos;
                txtusuario.Text = usuario;
                txtpass.Text = contrasena;
                txtservidor_seguridad.Text = servidor_seguridad;
                // An empty stored security database falls back to the form's default name.
                txtbasedatos_seguridad.Text = string.IsNullOrEmpty(baseDatos_seguridad) ? "ZeusComplementos" : baseDatos_seguridad;
                txtusuario_seguridad.Text = usuario_seguridad;
                txtpass_seguridad.Text = contrasena_seguridad;

                // Only the exact text "1" checks the box. Any other stored value, including empty,
                // clears it.
                zChkActivarZim.Checked = configDef.Equals("1");

                // This check box is set when a security server is stored but never cleared here.
                // After loading a company without security, it keeps its previous state.
                if (string.IsNullOrEmpty(servidor_seguridad) == false)
                {
                    zCheckBox1.Checked = true;
                }
            }
        }

        /// <summary>
        /// Only a company name is needed. When the button asks for confirmation (it is enabled), an
        /// answer of No keeps the entry.
        /// </summary>
        private void zbEliminar1_Click(object sender, EventArgs e)
        {
            if (zbEliminar1.habilitado && !zbEliminar1.confirmado)
                return;

            // Deleting needs only the company name; the other fields are not checked.
            if (string.IsNullOrEmpty(txtempresa.Text))
            {
                txtempresa.getMensajeError();
                return;
            }

            // A false result leaves the form open with no message.
            if (ZArchivoConfiguracion.borrarConexion(txtempresa.Text))
            {
                MessageBox.Show("Se ha eliminado la conexión de la empresa " + txtempresa.Text + " correctamente.", Titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                conexiones_modificadas = true;
                Close();
            }
        }

        private void txtempresa_Enter(object sender, EventArgs e)
        {
            this.temp = txtempresa.Text;
        }

        /// <summary>
        /// Both maximum and minimum sizes are set to the same height, 441 with the security group
        /// shown or 305 without it, so the user cannot resize the form. The width stays at its
        /// current value.
        /// </summary>
        private void zCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (zCheckBox1.Checked == true)
            {
                this.MaximumSize = new System.Drawing.Size(this.Size.Width, 441);
                this.MinimumSize = new System.Drawing.Size(this.Size.Width, 441);
                this.Height = 441;
                zGroupBox1.Visible = true;
            }
            else
            {
                this.MaximumSize = new System.Drawing.Size(this.Size.Width, 305);
                this.MinimumSize = new System.Drawing.Size(this.Size.Width, 305);
                this.Height = 305;
                zGroupBox1.Visible = false;
            }
        }
        #endregion

        #region Código generado por el Diseñador

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The security group box is nested inside the main group box, and the Zim
        /// check box starts hidden. The Click, Enter, Leave, CheckedChanged and Load handlers are
        /// wired here, so renaming a handler means changing its wiring too.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConexion));
            this.zbGuardar1 = new draroVel.zbGuardar();
            this.zbEliminar1 = new draroVel.zbEliminar();
            this.zbAgregar1 = new draroVel.zbAgregar();
            this.zLabel5 = new draroVel.zLabel();
            this.txtempresa = new draroVel.zText();
            this.zLabel1 = new draroVel.zLabel();
            this.zLabel2 = new draroVel.zLabel();
            this.zLabel3 = new draroVel.zLabel();
            this.txtpass = new draroVel.zText();
            this.zLabel4 = new draroVel.zLabel();
            this.txtusuario = new draroVel.zText();
            this.txtservidor = new draroVel.zText();
            this.txtBaseDatos = new draroVel.zText();
            this.txtbasedatos_seguridad = new draroVel.zText();
            this.txtservidor_seguridad = new draroVel.zText();
            this.zLabel6 = new draroVel.zLabel();
            this.txtusuario_seguridad = new draroVel.zText();
            this.zLabel7 = new draroVel.zLabel();
            this.zLabel8 = new draroVel.zLabel();
            this.zLabel9 = new draroVel.zLabel();
            this.txtpass_seguridad = new draroVel.zText();
            this.zGroupBox1 = new draroVel.zGroupBox();
            this.zCheckBox1 = new draroVel.zCheckBox();
            this.zGroupBox2 = new draroVel.zGroupBox();
            this.zChkActivarZim = new draroVel.zCheckBox();
            this.zGroupBox1.SuspendLayout();
            this.zGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // zbGuardar1
            // 
            this.zbGuardar1.Accion = "MODIFICAR";
            this.zbGuardar1.AutoEllipsis = true;
            this.zbGuardar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbGuardar1.Descripcion = "Guardar";
            this.zbGuardar1.EjecutarGrupoEspecifico = "";
            this.zbGuardar1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbGuardar1.FlatAppearance.BorderSize = 0;
            this.zbGuardar1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbGuardar1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbGuardar1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbGuardar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zbGuardar1.Image = ((System.Drawing.Image)(resources.GetObject("zbGuardar1.Image")));
            this.zbGuardar1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbGuardar1.ImgDisabled")));
            this.zbGuardar1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbGuardar1.ImgEnabled")));
            this.zbGuardar1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbGuardar1.ImgHover")));
            this.zbGuardar1.Location = new System.Drawing.Point(491, 6);
            this.zbGuardar1.Margin = new System.Windows.Forms.Padding(0);
            this.zbGuardar1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbGuardar1.Name = "zbGuardar1";
            this.zbGuardar1.ResetForma = true;
            this.zbGuardar1.Size = new System.Drawing.Size(35, 35);
            this.zbGuardar1.TabIndex = 10;
            this.zbGuardar1.Traducir = true;
            this.zbGuardar1.UseVisualStyleBackColor = false;
            this.zbGuardar1.Click += new System.EventHandler(this.zbGuardar1_Click);
            // 
            // zbEliminar1
            // 
            this.zbEliminar1.Accion = "BORRAR";
            this.zbEliminar1.AutoEllipsis = true;
            this.zbEliminar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbEliminar1.Descripcion = "Eliminar";
            this.zbEliminar1.EjecutarGrupoEspecifico = "";
            this.zbEliminar1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbEliminar1.FlatAppearance.BorderSize = 0;
            this.zbEliminar1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbEliminar1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbEliminar1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbEliminar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zbEliminar1.Image = ((System.Drawing.Image)(resources.GetObject("zbEliminar1.Image")));
            this.zbEliminar1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbEliminar1.ImgDisabled")));
            this.zbEliminar1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbEliminar1.ImgEnabled")));
            this.zbEliminar1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbEliminar1.ImgHover")));
            this.zbEliminar1.Location = new System.Drawing.Point(455, 6);
            this.zbEliminar1.Margin = new System.Windows.Forms.Padding(0);
            this.zbEliminar1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbEliminar1.Name = "zbEliminar1";
            this.zbEliminar1.Size = new System.Drawing.Size(35, 35);
            this.zbEliminar1.TabIndex = 11;
            this.zbEliminar1.Traducir = true;
            this.zbEliminar1.UseVisualStyleBackColor = false;
            this.zbEliminar1.Click += new System.EventHandler(this.zbEliminar1_Click);
            // 
            // zbAgregar1
            // 
            this.zbAgregar1.Accion = "CREAR";
            this.zbAgregar1.AutoEllipsis = true;
            this.zbAgregar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAgregar1.Descripcion = "Nuevo";
            this.zbAgregar1.EjecutarGrupoEspecifico = "";
            this.zbAgregar1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAgregar1.FlatAppearance.BorderSize = 0;
            this.zbAgregar1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAgregar1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAgregar1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbAgregar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zbAgregar1.Image = ((System.Drawing.Image)(resources.GetObject("zbAgregar1.Image")));
            this.zbAgregar1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbAgregar1.ImgDisabled")));
            this.zbAgregar1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbAgregar1.ImgEnabled")));
            this.zbAgregar1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbAgregar1.ImgHover")));
            this.zbAgregar1.Location = new System.Drawing.Point(419, 6);
            this.zbAgregar1.Margin = new System.Windows.Forms.Padding(0);
            this.zbAgregar1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbAgregar1.Name = "zbAgregar1";
            this.zbAgregar1.Size = new System.Drawing.Size(35, 35);
            this.zbAgregar1.TabIndex = 12;
            this.zbAgregar1.Traducir = true;
            this.zbAgregar1.UseVisualStyleBackColor = false;
            this.zbAgregar1.Click += new System.EventHandler(this.zbAgregar1_Click);
            // 
            // zLabel5
            // 
            this.zLabel5.AutoSize = true;
            this.zLabel5.BackColor = System.Drawing.Color.Transparent;
            this.zLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel5.Location = new System.Drawing.Point(87, 18);
            this.zLabel5.Name = "zLabel5";
            this.zLabel5.Size = new System.Drawing.Size(55, 13);
            this.zLabel5.TabIndex = 1010;
            this.zLabel5.Text = "Empresa";
            this.zLabel5.Traducir = true;
            // 
            // txtempresa
            // 
            this.txtempresa.ExpRegular = "";
            this.txtempresa.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtempresa.Location = new System.Drawing.Point(148, 15);
            this.txtempresa.MensajeError = "El campo Empresa no puede estar vacio.";
            this.txtempresa.Name = "txtempresa";
            this.txtempresa.NombreCampo = "Empresa";
            this.txtempresa.Size = new System.Drawing.Size(346, 20);
            this.txtempresa.TabIndex = 1;
            this.txtempresa.TieneValidacion = false;
            this.txtempresa.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.txtempresa.TipoValidacion = draroVel.tipo.None;
            this.txtempresa.ValidacionInmediata = true;
            this.txtempresa.Enter += new System.EventHandler(this.txtempresa_Enter);
            this.txtempresa.Leave += new System.EventHandler(this.txtempresa_Leave);
            // 
            // zLabel1
            // 
            this.zLabel1.AutoSize = true;
            this.zLabel1.BackColor = System.Drawing.Color.Transparent;
            this.zLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel1.Location = new System.Drawing.Point(88, 44);
            this.zLabel1.Name = "zLabel1";
            this.zLabel1.Size = new System.Drawing.Size(54, 13);
            this.zLabel1.TabIndex = 1006;
            this.zLabel1.Text = "Servidor";
            this.zLabel1.Traducir = true;
            // 
            // zLabel2
            // 
            this.zLabel2.AutoSize = true;
            this.zLabel2.BackColor = System.Drawing.Color.Transparent;
            this.zLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel2.Location = new System.Drawing.Point(71, 122);
            this.zLabel2.Name = "zLabel2";
            this.zLabel2.Size = new System.Drawing.Size(71, 13);
            this.zLabel2.TabIndex = 1007;
            this.zLabel2.Text = "Contraseña";
            this.zLabel2.Traducir = true;
            // 
            // zLabel3
            // 
            this.zLabel3.AutoSize = true;
            this.zLabel3.BackColor = System.Drawing.Color.Transparent;
            this.zLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel3.Location = new System.Drawing.Point(64, 96);
            this.zLabel3.Name = "zLabel3";
            this.zLabel3.Size = new System.Drawing.Size(78, 13);
            this.zLabel3.TabIndex = 1008;
            this.zLabel3.Text = "Usuario SQL";
            this.zLabel3.Traducir = true;
            // 
            // txtpass
            // 
            this.txtpass.ExpRegular = "";
            this.txtpass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtpass.Location = new System.Drawing.Point(148, 119);
            this.txtpass.MensajeError = null;
            this.txtpass.Name = "txtpass";
            this.txtpass.NombreCampo = "Contraseña";
            this.txtpass.PasswordChar = '*';
            this.txtpass.Size = new System.Drawing.Size(346, 20);
            this.txtpass.TabIndex = 5;
            this.txtpass.TieneValidacion = false;
            this.txtpass.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.txtpass.TipoValidacion = draroVel.tipo.None;
            this.txtpass.ValidacionInmediata = true;
            // 
            // zLabel4
            // 
            this.zLabel4.AutoSize = true;
            this.zLabel4.BackColor = System.Drawing.Color.Transparent;
            this.zLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel4.Location = new System.Drawing.Point(52, 70);
            this.zLabel4.Name = "zLabel4";
            this.zLabel4.Size = new System.Drawing.Size(90, 13);
            this.zLabel4.TabIndex = 1009;
            this.zLabel4.Text = "Base de Datos";
            this.zLabel4.Traducir = true;
            // 
            // txtusuario
            // 
            this.txtusuario.ExpRegular = "";
            this.txtusuario.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtusuario.Location = new System.Drawing.Point(148, 93);
            this.txtusuario.MensajeError = "El campo Usuario SQL no puede estar vacio.";
            this.txtusuario.Name = "txtusuario";
            this.txtusuario.NombreCampo = "Usuario SQL ";
            this.txtusuario.Size = new System.Drawing.Size(346, 20);
            this.txtusuario.TabIndex = 4;
            this.txtusuario.TieneValidacion = false;
            this.txtusuario.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.txtusuario.TipoValidacion = draroVel.tipo.None;
            this.txtusuario.ValidacionInmediata = true;
            // 
            // txtservidor
            // 
            this.txtservidor.ExpRegular = "";
            this.txtservidor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtservidor.Location = new System.Drawing.Point(148, 41);
            this.txtservidor.MensajeError = "El campo Servidor no puede estar vacio.";
            this.txtservidor.Name = "txtservidor";
            this.txtservidor.NombreCampo = "Servidor";
            this.txtservidor.Size = new System.Drawing.Size(346, 20);
            this.txtservidor.TabIndex = 2;
            this.txtservidor.TieneValidacion = false;
            this.txtservidor.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.txtservidor.TipoValidacion = draroVel.tipo.None;
            this.txtservidor.ValidacionInmediata = true;
            // 
            // txtBaseDatos
            // 
            this.txtBaseDatos.ExpRegular = "";
            this.txtBaseDatos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtBaseDatos.Location = new System.Drawing.Point(148, 67);
            this.txtBaseDatos.MensajeError = "El campo Base de Datos no puede estar vacio.";
            this.txtBaseDatos.Name = "txtBaseDatos";
            this.txtBaseDatos.NombreCampo = "Base de Datos";
            this.txtBaseDatos.Size = new System.Drawing.Size(346, 20);
            this.txtBaseDatos.TabIndex = 3;
            this.txtBaseDatos.TieneValidacion = false;
            this.txtBaseDatos.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.txtBaseDatos.TipoValidacion = draroVel.tipo.None;
            this.txtBaseDatos.ValidacionInmediata = true;
            // 
            // txtbasedatos_seguridad
            // 
            this.txtbasedatos_seguridad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(239)))));
            this.txtbasedatos_seguridad.ExpRegular = "";
            this.txtbasedatos_seguridad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtbasedatos_seguridad.Location = new System.Drawing.Point(99, 45);
            this.txtbasedatos_seguridad.MensajeError = "";
            this.txtbasedatos_seguridad.Name = "txtbasedatos_seguridad";
            this.txtbasedatos_seguridad.NombreCampo = "Base de Datos";
            this.txtbasedatos_seguridad.ReadOnly = true;
            this.txtbasedatos_seguridad.Size = new System.Drawing.Size(234, 20);
            this.txtbasedatos_seguridad.TabIndex = 8;
            this.txtbasedatos_seguridad.TabStop = false;
            this.txtbasedatos_seguridad.Text = "ZeusComplementos";
            this.txtbasedatos_seguridad.TieneValidacion = false;
            this.txtbasedatos_seguridad.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.txtbasedatos_seguridad.TipoValidacion = draroVel.tipo.None;
            this.txtbasedatos_seguridad.ValidacionInmediata = true;
            // 
            // txtservidor_seguridad
            // 
            this.txtservidor_seguridad.ExpRegular = "";
            this.txtservidor_seguridad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtservidor_seguridad.Location = new System.Drawing.Point(99, 19);
            this.txtservidor_seguridad.MensajeError = "El campo Servidor de Seguridad no puede estar vacio.";
            this.txtservidor_seguridad.Name = "txtservidor_seguridad";
            this.txtservidor_seguridad.NombreCampo = "Servidor de Seguridad";
            this.txtservidor_seguridad.Size = new System.Drawing.Size(234, 20);
            this.txtservidor_seguridad.TabIndex = 7;
            this.txtservidor_seguridad.TieneValidacion = false;
            this.txtservidor_seguridad.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.txtservidor_seguridad.TipoValidacion = draroVel.tipo.None;
            this.txtservidor_seguridad.ValidacionInmediata = true;
            // 
            // zLabel6
            // 
            this.zLabel6.AutoSize = true;
            this.zLabel6.BackColor = System.Drawing.Color.Transparent;
            this.zLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel6.Location = new System.Drawing.Point(39, 22);
            this.zLabel6.Name = "zLabel6";
            this.zLabel6.Size = new System.Drawing.Size(54, 13);
            this.zLabel6.TabIndex = 1014;
            this.zLabel6.Text = "Servidor";
            this.zLabel6.Traducir = true;
            // 
            // txtusuario_seguridad
            // 
            this.txtusuario_seguridad.ExpRegular = "";
            this.txtusuario_seguridad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtusuario_seguridad.Location = new System.Drawing.Point(99, 71);
            this.txtusuario_seguridad.MensajeError = "El campo Usuario SQL de Seguridad no puede estar vacio.";
            this.txtusuario_seguridad.Name = "txtusuario_seguridad";
            this.txtusuario_seguridad.NombreCampo = "Usuario SQL de Seguridad ";
            this.txtusuario_seguridad.Size = new System.Drawing.Size(234, 20);
            this.txtusuario_seguridad.TabIndex = 8;
            this.txtusuario_seguridad.TieneValidacion = false;
            this.txtusuario_seguridad.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.txtusuario_seguridad.TipoValidacion = draroVel.tipo.None;
            this.txtusuario_seguridad.ValidacionInmediata = true;
            // 
            // zLabel7
            // 
            this.zLabel7.AutoSize = true;
            this.zLabel7.BackColor = System.Drawing.Color.Transparent;
            this.zLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel7.Location = new System.Drawing.Point(22, 100);
            this.zLabel7.Name = "zLabel7";
            this.zLabel7.Size = new System.Drawing.Size(71, 13);
            this.zLabel7.TabIndex = 1015;
            this.zLabel7.Text = "Contraseña";
            this.zLabel7.Traducir = true;
            // 
            // zLabel8
            // 
            this.zLabel8.AutoSize = true;
            this.zLabel8.BackColor = System.Drawing.Color.Transparent;
            this.zLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel8.Location = new System.Drawing.Point(3, 48);
            this.zLabel8.Name = "zLabel8";
            this.zLabel8.Size = new System.Drawing.Size(90, 13);
            this.zLabel8.TabIndex = 1017;
            this.zLabel8.Text = "Base de Datos";
            this.zLabel8.Traducir = true;
            // 
            // zLabel9
            // 
            this.zLabel9.AutoSize = true;
            this.zLabel9.BackColor = System.Drawing.Color.Transparent;
            this.zLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel9.Location = new System.Drawing.Point(15, 74);
            this.zLabel9.Name = "zLabel9";
            this.zLabel9.Size = new System.Drawing.Size(78, 13);
            this.zLabel9.TabIndex = 1016;
            this.zLabel9.Text = "Usuario SQL";
            this.zLabel9.Traducir = true;
            // 
            // txtpass_seguridad
            // 
            this.txtpass_seguridad.ExpRegular = "";
            this.txtpass_seguridad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtpass_seguridad.Location = new System.Drawing.Point(99, 97);
            this.txtpass_seguridad.MensajeError = null;
            this.txtpass_seguridad.Name = "txtpass_seguridad";
            this.txtpass_seguridad.NombreCampo = "Contraseña";
            this.txtpass_seguridad.PasswordChar = '*';
            this.txtpass_seguridad.Size = new System.Drawing.Size(234, 20);
            this.txtpass_seguridad.TabIndex = 9;
            this.txtpass_seguridad.TieneValidacion = false;
            this.txtpass_seguridad.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.txtpass_seguridad.TipoValidacion = draroVel.tipo.None;
            this.txtpass_seguridad.ValidacionInmediata = true;
            // 
            // zGroupBox1
            // 
            this.zGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.zGroupBox1.Controls.Add(this.txtbasedatos_seguridad);
            this.zGroupBox1.Controls.Add(this.txtservidor_seguridad);
            this.zGroupBox1.Controls.Add(this.txtpass_seguridad);
            this.zGroupBox1.Controls.Add(this.zLabel9);
            this.zGroupBox1.Controls.Add(this.zLabel6);
            this.zGroupBox1.Controls.Add(this.zLabel8);
            this.zGroupBox1.Controls.Add(this.zLabel7);
            this.zGroupBox1.Controls.Add(this.txtusuario_seguridad);
            this.zGroupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zGroupBox1.Location = new System.Drawing.Point(89, 171);
            this.zGroupBox1.Name = "zGroupBox1";
            this.zGroupBox1.Size = new System.Drawing.Size(346, 129);
            this.zGroupBox1.TabIndex = 7;
            this.zGroupBox1.TabStop = false;
            this.zGroupBox1.Text = "Seguridad";
            // 
            // zCheckBox1
            // 
            this.zCheckBox1.AutoSize = true;
            this.zCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.zCheckBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zCheckBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zCheckBox1.GuardarComoBoolean = false;
            this.zCheckBox1.Location = new System.Drawing.Point(355, 147);
            this.zCheckBox1.MensajeError = null;
            this.zCheckBox1.Name = "zCheckBox1";
            this.zCheckBox1.NombreCampo = "";
            this.zCheckBox1.Size = new System.Drawing.Size(143, 17);
            this.zCheckBox1.TabIndex = 6;
            this.zCheckBox1.Text = "Configurar seguridad";
            this.zCheckBox1.TieneValidacion = false;
            this.zCheckBox1.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zCheckBox1.Traducir = true;
            this.zCheckBox1.UseVisualStyleBackColor = true;
            this.zCheckBox1.ValidacionInmediata = true;
            this.zCheckBox1.CheckedChanged += new System.EventHandler(this.zCheckBox1_CheckedChanged);
            // 
            // zGroupBox2
            // 
            this.zGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.zGroupBox2.Controls.Add(this.zChkActivarZim);
            this.zGroupBox2.Controls.Add(this.txtempresa);
            this.zGroupBox2.Controls.Add(this.zCheckBox1);
            this.zGroupBox2.Controls.Add(this.zLabel3);
            this.zGroupBox2.Controls.Add(this.zGroupBox1);
            this.zGroupBox2.Controls.Add(this.txtpass);
            this.zGroupBox2.Controls.Add(this.zLabel4);
            this.zGroupBox2.Controls.Add(this.zLabel5);
            this.zGroupBox2.Controls.Add(this.zLabel2);
            this.zGroupBox2.Controls.Add(this.txtBaseDatos);
            this.zGroupBox2.Controls.Add(this.txtusuario);
            this.zGroupBox2.Controls.Add(this.zLabel1);
            this.zGroupBox2.Controls.Add(this.txtservidor);
            this.zGroupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zGroupBox2.Location = new System.Drawing.Point(11, 50);
            this.zGroupBox2.Name = "zGroupBox2";
            this.zGroupBox2.Size = new System.Drawing.Size(556, 173);
            this.zGroupBox2.TabIndex = 1020;
            this.zGroupBox2.TabStop = false;
            // 
            // zChkActivarZim
            // 
            this.zChkActivarZim.AutoSize = true;
            this.zChkActivarZim.BackColor = System.Drawing.Color.Transparent;
            this.zChkActivarZim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zChkActivarZim.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zChkActivarZim.GuardarComoBoolean = false;
            this.zChkActivarZim.Location = new System.Drawing.Point(148, 147);
            this.zChkActivarZim.MensajeError = null;
            this.zChkActivarZim.Name = "zChkActivarZim";
            this.zChkActivarZim.NombreCampo = "";
            this.zChkActivarZim.Size = new System.Drawing.Size(197, 17);
            this.zChkActivarZim.TabIndex = 1011;
            this.zChkActivarZim.Text = "Activar Zeus Identity Manager";
            this.zChkActivarZim.TieneValidacion = false;
            this.zChkActivarZim.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zChkActivarZim.Traducir = true;
            this.zChkActivarZim.UseVisualStyleBackColor = false;
            this.zChkActivarZim.ValidacionInmediata = true;
            this.zChkActivarZim.Visible = false;
            // 
            // FrmConexion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BarraZVisible = true;
            this.ClientSize = new System.Drawing.Size(577, 271);
            this.ConfirmarAlSalir = false;
            this.Controls.Add(this.zGroupBox2);
            this.Controls.Add(this.zbAgregar1);
            this.Controls.Add(this.zbGuardar1);
            this.Controls.Add(this.zbEliminar1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(593, 310);
            this.MinimumSize = new System.Drawing.Size(593, 310);
            this.Name = "FrmConexion";
            this.Text = "Crea conexión con el servidor SQL";
            this.Titulo = "Conexión con el Servidor SQL";
            this.Load += new System.EventHandler(this.FrmConexion_Load);
            this.Controls.SetChildIndex(this.zbEliminar1, 0);
            this.Controls.SetChildIndex(this.zbGuardar1, 0);
            this.Controls.SetChildIndex(this.zbAgregar1, 0);
            this.Controls.SetChildIndex(this.zGroupBox2, 0);
            this.zGroupBox1.ResumeLayout(false);
            this.zGroupBox1.PerformLayout();
            this.zGroupBox2.ResumeLayout(false);
            this.zGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
