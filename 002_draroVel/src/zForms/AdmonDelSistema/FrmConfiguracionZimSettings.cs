/*
 * Edits the settings of the identity module kept in the static ZeusZIM.ZIM object. On load, the
 * form reads the activation flag from the configuration entry named by strEmpresaConexion, calls
 * getInformacionZIM, and copies the client, realm, both URLs and the code into text boxes. Saving
 * reverses that path: it copies the boxes back into ZeusZIM.ZIM, builds and configures a new
 * ZeusOidcClient, tries Reconectar(false), and then persists with setInformacionZIM. The checkbox
 * writes the flag on its own, apart from the save button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using draroVel.Clases;
using draroVel.Componentes;
using draroVel.zForms;
using draroVel;
using draroVel.zForms.AdmonDelSistema;
using draroVel.Clases.ModuloZenrilinZIM_OpenID_Connect;

namespace draroVel.zForms.AdmonDelSistema {
    public class FrmConfiguracionZimSettings : draroVel.zForm {
        public FrmConfiguracionZimSettings() {
            InitializeComponent();
        }

        /// <summary>
        /// Steps run in a fixed order: the flag is read first, and then getInformacionZIM's Client
        /// value replaces the strAplicacionZim text shown in the client box. An exception at any
        /// step shows only its message, and the boxes not yet filled keep their designer values,
        /// such as "master" for the realm.
        /// </summary>
        private void FrmConfiguracionZimSettings_Load(object sender, EventArgs e) {
            try {
                zTxtCliente.Text = ZeusZIM.ZIM.strAplicacionZim;
                cargar_ModoZim();
                //clase que estableces la variable cliente
                ZeusZIM.ZIM.getInformacionZIM();
                zTxtCliente.Text = ZeusZIM.ZIM.Client;
                zTxtRealm.Text = ZeusZIM.ZIM.Realm;
                zTxtUrlZim.Text = ZeusZIM.ZIM.URL;
                zTxtUrlVault.Text = ZeusZIM.ZIM.URL_Vault;
                zTxtSecreto.Text = ZeusZIM.ZIM.Code;

                // The new client is only created here and is not configured; Configure is called
                // only from the save handler.
                ZeusZIM.ZIM.ZeusIdentityManager = new Zeus.IdentityManager.Api.ZeusOidcClient();
            } catch (Exception ex) {

                MessageBox.Show(ex.Message, "Compañía Ejemplo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void zbGuardar1_Click(object sender, EventArgs e) {
            try {
                // Client and strAplicacionZim both take the client box value, so they are equal
                // after a save.
                ZeusZIM.ZIM.Client = zTxtCliente.Text;
                ZeusZIM.ZIM.strAplicacionZim = zTxtCliente.Text;
                ZeusZIM.ZIM.Realm = zTxtRealm.Text;
                ZeusZIM.ZIM.URL = zTxtUrlZim.Text;
                ZeusZIM.ZIM.URL_Vault = zTxtUrlVault.Text;
                ZeusZIM.ZIM.Code = zTxtSecreto.Text;
                // The previous client is replaced before Configure runs, so a failed Configure
                // leaves ZeusZIM.ZIM holding an unconfigured client.
                ZeusZIM.ZIM.ZeusIdentityManager = new Zeus.IdentityManager.Api.ZeusOidcClient();
                try {
                    ZeusZIM.ZIM.ZeusIdentityManager.Configure(ZeusZIM.ZIM.URL, ZeusZIM.ZIM.Realm, ZeusZIM.ZIM.Client, ZeusZIM.ZIM.Code);
                } catch (Exception ex) {

                    // Configure errors are rethrown with only their message, which sends them to
                    // the outer catch.
                    throw new ArgumentException(ex.Message);
                }


                // A false result only shows a notice; setInformacionZIM and the success message
                // still run afterwards.
                if (!ZeusZIM.ZIM.Reconectar(false)) {
                    MessageBox.Show("Usted no se encuentra autorizado.", "Compañía Ejemplo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                ZeusZIM.ZIM.setInformacionZIM();
                mostrarMensaje("Proceso realizado con éxito", false, "exito", null);
            } catch (Exception ex) {

                // Any failure in the save writes "0" to the activation flag in the configuration
                // entry, but the checkbox on screen keeps its current state.
                guardar_ModoZIM(false);
                MessageBox.Show(ex.Message, "Compañía Ejemplo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// This also fires when cargar_ModoZim sets Checked during load, as long as the value
        /// differs from the designer default of unchecked. For example, a stored "1" is written
        /// back as "1" immediately.
        /// </summary>
        private void zChkActivarZim_CheckedChanged(object sender, EventArgs e) {
            guardar_ModoZIM(zChkActivarZim.Checked);
        }

        /// <summary>
        /// Writes the whole entry back because actualizarConexion takes every field, so the values
        /// are read first and passed through.
        /// </summary>
        private void guardar_ModoZIM(bool bitActivar) {
            String URLServidor;
            String DB;
            String User;
            String Password;

            String servidorSeguridad;
            String baseDatosSeguridad;
            String usuarioSeguridad;
            String contrasenaSeguridad;
            String activarZim;

            draroVel.Clases.ZArchivoConfiguracion.mostrarConexion(
                          ZeusZIM.ZIM.strEmpresaConexion,
                          out URLServidor, out DB, out User, out Password, out servidorSeguridad, out baseDatosSeguridad,
                          out usuarioSeguridad, out contrasenaSeguridad, out activarZim
                      );

            // The activarZim field holds the on/off flag as "1" or "0". Every other field is read back
            // and written unchanged, except the application, which comes from
            // strAplicacionConexion.
            activarZim = bitActivar ? "1" : "0";

            draroVel.Clases.ZArchivoConfiguracion.actualizarConexion(
                ZeusZIM.ZIM.strEmpresaConexion,

            URLServidor,
                      DB,
                      User,
                      Password,
                      ZeusZIM.ZIM.strAplicacionConexion,
                      servidorSeguridad,
                      baseDatosSeguridad,
                      usuarioSeguridad,
                      contrasenaSeguridad,
                      activarZim
            );
        }

        /// <summary>
        /// Only the flag is used, and the other out values are discarded. "1" checks the box; "0"
        /// or any other value leaves it unchecked.
        /// </summary>
        private void cargar_ModoZim() {

            String URLServidor;
            String DB;
            String User;
            String Password;

            String servidorSeguridad;
            String baseDatosSeguridad;
            String usuarioSeguridad;
            String contrasenaSeguridad;
            String activarZim;

            draroVel.Clases.ZArchivoConfiguracion.mostrarConexion(
                          ZeusZIM.ZIM.strEmpresaConexion,
                          out URLServidor, out DB, out User, out Password, out servidorSeguridad, out baseDatosSeguridad,
                          out usuarioSeguridad, out contrasenaSeguridad, out activarZim
                      );

            // A null flag would throw here, and the Load handler's catch would report it.
            zChkActivarZim.Checked = activarZim.Equals("1") ? true : false;
        }

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmConfiguracionZimSettings));
            this.zTxtUrlZim = new draroVel.zText();
            this.zTxtSecreto = new draroVel.zText();
            this.zTxtUrlVault = new draroVel.zText();
            this.zLabel1 = new draroVel.zLabel();
            this.zLabel2 = new draroVel.zLabel();
            this.zLabel3 = new draroVel.zLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zChkActivarZim = new draroVel.zCheckBox();
            this.zLabel5 = new draroVel.zLabel();
            this.zTxtRealm = new draroVel.zText();
            this.zLabel4 = new draroVel.zLabel();
            this.zTxtCliente = new draroVel.zText();
            this.zbAgregar1 = new draroVel.zbAgregar();
            this.zbGuardar1 = new draroVel.zbGuardar();
            this.zbEliminar1 = new draroVel.zbEliminar();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zTxtUrlZim
            // 
            this.zTxtUrlZim.ExpRegular = "";
            this.zTxtUrlZim.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zTxtUrlZim.Location = new System.Drawing.Point(155, 36);
            this.zTxtUrlZim.MensajeError = null;
            this.zTxtUrlZim.Name = "zTxtUrlZim";
            this.zTxtUrlZim.NombreCampo = "";
            this.zTxtUrlZim.Size = new System.Drawing.Size(443, 20);
            this.zTxtUrlZim.TabIndex = 3;
            this.zTxtUrlZim.TieneValidacion = false;
            this.zTxtUrlZim.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zTxtUrlZim.TipoValidacion = draroVel.tipo.None;
            this.zTxtUrlZim.ValidacionInmediata = true;
            // 
            // zTxtSecreto
            // 
            this.zTxtSecreto.ExpRegular = "";
            this.zTxtSecreto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zTxtSecreto.Location = new System.Drawing.Point(155, 95);
            this.zTxtSecreto.MensajeError = null;
            this.zTxtSecreto.Name = "zTxtSecreto";
            this.zTxtSecreto.NombreCampo = "";
            this.zTxtSecreto.Size = new System.Drawing.Size(443, 20);
            this.zTxtSecreto.TabIndex = 5;
            this.zTxtSecreto.TieneValidacion = false;
            this.zTxtSecreto.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zTxtSecreto.TipoValidacion = draroVel.tipo.None;
            this.zTxtSecreto.ValidacionInmediata = true;
            // 
            // zTxtUrlVault
            // 
            this.zTxtUrlVault.ExpRegular = "";
            this.zTxtUrlVault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zTxtUrlVault.Location = new System.Drawing.Point(155, 65);
            this.zTxtUrlVault.MensajeError = null;
            this.zTxtUrlVault.Name = "zTxtUrlVault";
            this.zTxtUrlVault.NombreCampo = "";
            this.zTxtUrlVault.Size = new System.Drawing.Size(443, 20);
            this.zTxtUrlVault.TabIndex = 4;
            this.zTxtUrlVault.TieneValidacion = false;
            this.zTxtUrlVault.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zTxtUrlVault.TipoValidacion = draroVel.tipo.None;
            this.zTxtUrlVault.ValidacionInmediata = true;
            // 
            // zLabel1
            // 
            this.zLabel1.AutoSize = true;
            this.zLabel1.BackColor = System.Drawing.Color.Transparent;
            this.zLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel1.Location = new System.Drawing.Point(5, 99);
            this.zLabel1.Name = "zLabel1";
            this.zLabel1.Size = new System.Drawing.Size(146, 13);
            this.zLabel1.TabIndex = 10003;
            this.zLabel1.Text = "Secreto de la Aplicación";
            this.zLabel1.Traducir = true;
            // 
            // zLabel2
            // 
            this.zLabel2.AutoSize = true;
            this.zLabel2.BackColor = System.Drawing.Color.Transparent;
            this.zLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel2.Location = new System.Drawing.Point(93, 40);
            this.zLabel2.Name = "zLabel2";
            this.zLabel2.Size = new System.Drawing.Size(58, 13);
            this.zLabel2.TabIndex = 10004;
            this.zLabel2.Text = "URL ZIM";
            this.zLabel2.Traducir = true;
            // 
            // zLabel3
            // 
            this.zLabel3.AutoSize = true;
            this.zLabel3.BackColor = System.Drawing.Color.Transparent;
            this.zLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel3.Location = new System.Drawing.Point(86, 69);
            this.zLabel3.Name = "zLabel3";
            this.zLabel3.Size = new System.Drawing.Size(65, 13);
            this.zLabel3.TabIndex = 10005;
            this.zLabel3.Text = "URL Vault";
            this.zLabel3.Traducir = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.zChkActivarZim);
            this.panel1.Controls.Add(this.zLabel5);
            this.panel1.Controls.Add(this.zTxtRealm);
            this.panel1.Controls.Add(this.zLabel4);
            this.panel1.Controls.Add(this.zTxtCliente);
            this.panel1.Controls.Add(this.zLabel2);
            this.panel1.Controls.Add(this.zLabel3);
            this.panel1.Controls.Add(this.zTxtUrlZim);
            this.panel1.Controls.Add(this.zTxtSecreto);
            this.panel1.Controls.Add(this.zLabel1);
            this.panel1.Controls.Add(this.zTxtUrlVault);
            this.panel1.Location = new System.Drawing.Point(6, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(610, 151);
            this.panel1.TabIndex = 10006;
            // 
            // zChkActivarZim
            // 
            this.zChkActivarZim.AutoSize = true;
            this.zChkActivarZim.BackColor = System.Drawing.Color.Transparent;
            this.zChkActivarZim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zChkActivarZim.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zChkActivarZim.GuardarComoBoolean = false;
            this.zChkActivarZim.Location = new System.Drawing.Point(155, 123);
            this.zChkActivarZim.MensajeError = null;
            this.zChkActivarZim.Name = "zChkActivarZim";
            this.zChkActivarZim.NombreCampo = "";
            this.zChkActivarZim.Size = new System.Drawing.Size(197, 17);
            this.zChkActivarZim.TabIndex = 10010;
            this.zChkActivarZim.Text = "Activar Zenrilin Identity Manager";
            this.zChkActivarZim.TieneValidacion = false;
            this.zChkActivarZim.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zChkActivarZim.Traducir = true;
            this.zChkActivarZim.UseVisualStyleBackColor = false;
            this.zChkActivarZim.ValidacionInmediata = true;
            this.zChkActivarZim.CheckedChanged += new System.EventHandler(this.zChkActivarZim_CheckedChanged);
            // 
            // zLabel5
            // 
            this.zLabel5.AutoSize = true;
            this.zLabel5.BackColor = System.Drawing.Color.Transparent;
            this.zLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel5.Location = new System.Drawing.Point(337, 12);
            this.zLabel5.Name = "zLabel5";
            this.zLabel5.Size = new System.Drawing.Size(85, 13);
            this.zLabel5.TabIndex = 10009;
            this.zLabel5.Text = "Configuración";
            this.zLabel5.Traducir = true;
            // 
            // zTxtRealm
            // 
            this.zTxtRealm.ExpRegular = "";
            this.zTxtRealm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zTxtRealm.Location = new System.Drawing.Point(426, 8);
            this.zTxtRealm.MensajeError = null;
            this.zTxtRealm.Name = "zTxtRealm";
            this.zTxtRealm.NombreCampo = "";
            this.zTxtRealm.Size = new System.Drawing.Size(172, 20);
            this.zTxtRealm.TabIndex = 2;
            this.zTxtRealm.Text = "master";
            this.zTxtRealm.TieneValidacion = false;
            this.zTxtRealm.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zTxtRealm.TipoValidacion = draroVel.tipo.None;
            this.zTxtRealm.ValidacionInmediata = true;
            // 
            // zLabel4
            // 
            this.zLabel4.AutoSize = true;
            this.zLabel4.BackColor = System.Drawing.Color.Transparent;
            this.zLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel4.Location = new System.Drawing.Point(105, 11);
            this.zLabel4.Name = "zLabel4";
            this.zLabel4.Size = new System.Drawing.Size(46, 13);
            this.zLabel4.TabIndex = 10007;
            this.zLabel4.Text = "Cliente";
            this.zLabel4.Traducir = true;
            // 
            // zTxtCliente
            // 
            this.zTxtCliente.ExpRegular = "";
            this.zTxtCliente.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zTxtCliente.Location = new System.Drawing.Point(155, 8);
            this.zTxtCliente.MensajeError = null;
            this.zTxtCliente.Name = "zTxtCliente";
            this.zTxtCliente.NombreCampo = "";
            this.zTxtCliente.ReadOnly = true;
            this.zTxtCliente.Size = new System.Drawing.Size(172, 20);
            this.zTxtCliente.TabIndex = 1;
            this.zTxtCliente.TieneValidacion = false;
            this.zTxtCliente.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zTxtCliente.TipoValidacion = draroVel.tipo.None;
            this.zTxtCliente.ValidacionInmediata = true;
            // 
            // zbAgregar1
            // 
            this.zbAgregar1.Accion = "CREAR";
            this.zbAgregar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.zbAgregar1.Location = new System.Drawing.Point(469, 6);
            this.zbAgregar1.Margin = new System.Windows.Forms.Padding(0);
            this.zbAgregar1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbAgregar1.Name = "zbAgregar1";
            this.zbAgregar1.Size = new System.Drawing.Size(35, 35);
            this.zbAgregar1.TabIndex = 8;
            this.zbAgregar1.Traducir = true;
            this.zbAgregar1.UseVisualStyleBackColor = false;
            this.zbAgregar1.Visible = false;
            // 
            // zbGuardar1
            // 
            this.zbGuardar1.Accion = "MODIFICAR";
            this.zbGuardar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.zbGuardar1.Location = new System.Drawing.Point(541, 6);
            this.zbGuardar1.Margin = new System.Windows.Forms.Padding(0);
            this.zbGuardar1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbGuardar1.Name = "zbGuardar1";
            this.zbGuardar1.ResetForma = true;
            this.zbGuardar1.Size = new System.Drawing.Size(35, 35);
            this.zbGuardar1.TabIndex = 6;
            this.zbGuardar1.Traducir = true;
            this.zbGuardar1.UseVisualStyleBackColor = false;
            this.zbGuardar1.Click += new System.EventHandler(this.zbGuardar1_Click);
            // 
            // zbEliminar1
            // 
            this.zbEliminar1.Accion = "BORRAR";
            this.zbEliminar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.zbEliminar1.Location = new System.Drawing.Point(505, 6);
            this.zbEliminar1.Margin = new System.Windows.Forms.Padding(0);
            this.zbEliminar1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbEliminar1.Name = "zbEliminar1";
            this.zbEliminar1.Size = new System.Drawing.Size(35, 35);
            this.zbEliminar1.TabIndex = 7;
            this.zbEliminar1.Traducir = true;
            this.zbEliminar1.UseVisualStyleBackColor = false;
            this.zbEliminar1.Visible = false;
            // 
            // FrmConfiguracionZimSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BarraZVisible = true;
            this.ClientSize = new System.Drawing.Size(623, 256);
            this.Controls.Add(this.zbAgregar1);
            this.Controls.Add(this.zbGuardar1);
            this.Controls.Add(this.zbEliminar1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(639, 295);
            this.MinimumSize = new System.Drawing.Size(639, 295);
            this.Name = "FrmConfiguracionZimSettings";
            this.Text = "Configuración del Sistema";
            this.Titulo = "Configuración ZIM";
            this.Load += new System.EventHandler(this.FrmConfiguracionZimSettings_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.zbEliminar1, 0);
            this.Controls.SetChildIndex(this.zbGuardar1, 0);
            this.Controls.SetChildIndex(this.zbAgregar1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        private zText zTxtUrlZim;
        private zText zTxtSecreto;
        private zText zTxtUrlVault;
        private zLabel zLabel1;
        private zLabel zLabel2;
        private zLabel zLabel3;
        private System.Windows.Forms.Panel panel1;
        public zbAgregar zbAgregar1;
        public zbGuardar zbGuardar1;
        public zbEliminar zbEliminar1;
        private zLabel zLabel4;
        /// <summary>
        /// The client box is read-only, so the saved client is always the value that Load placed
        /// there.
        /// </summary>
        private zText zTxtCliente;
        private zLabel zLabel5;
        private zText zTxtRealm;
        private zCheckBox zChkActivarZim;
        #endregion
    }
}
