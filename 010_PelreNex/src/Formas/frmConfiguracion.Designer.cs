namespace PelreNex.Formas
{
    partial class frmConfiguracion
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguracion));
            this.zLabel1 = new draroVel.zLabel();
            this.txtUsuarioFact = new draroVel.zText();
            this.txtPasswordFact = new draroVel.zText();
            this.zLabel2 = new draroVel.zLabel();
            this.txtContrato = new draroVel.zText();
            this.zLabel3 = new draroVel.zLabel();
            this.zGroupBox1 = new draroVel.zGroupBox();
            this.zLabel10 = new draroVel.zLabel();
            this.txtSubscripcion = new draroVel.zText();
            this.zGroupBox2 = new draroVel.zGroupBox();
            this.zLabel9 = new draroVel.zLabel();
            this.Puerto = new draroVel.zLabel();
            this.txtPuerto = new draroVel.zText();
            this.zCmbAmbiente = new draroVel.zComboBox();
            this.zLabel8 = new draroVel.zLabel();
            this.zLabel7 = new draroVel.zLabel();
            this.txtBasedatos = new draroVel.zText();
            this.zLabel4 = new draroVel.zLabel();
            this.txtUsuario = new draroVel.zText();
            this.zLabel5 = new draroVel.zLabel();
            this.txtPassword = new draroVel.zText();
            this.zLabel6 = new draroVel.zLabel();
            this.txtServidor = new draroVel.zText();
            this.btnEjecutar = new draroVel.zbEjecutar();
            this.zGroupBox3 = new draroVel.zGroupBox();
            this.chkGuardarLog = new draroVel.zCheckBox();
            this.zGroupBox4 = new draroVel.zGroupBox();
            this.zLabel11 = new draroVel.zLabel();
            this.txtContratoHijo = new draroVel.zText();
            this.btnEliminar = new draroVel.zbEjecutar();
            this.zbEjecutar1 = new draroVel.zbEjecutar();
            this.zGroupBox1.SuspendLayout();
            this.zGroupBox2.SuspendLayout();
            this.zGroupBox3.SuspendLayout();
            this.zGroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // zLabel1
            // 
            this.zLabel1.AutoSize = true;
            this.zLabel1.BackColor = System.Drawing.Color.Transparent;
            this.zLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel1.Location = new System.Drawing.Point(49, 19);
            this.zLabel1.Name = "zLabel1";
            this.zLabel1.Size = new System.Drawing.Size(82, 13);
            this.zLabel1.TabIndex = 10000;
            this.zLabel1.Text = "Usuario Zenrilin";
            this.zLabel1.Traducir = true;
            // 
            // txtUsuarioFact
            // 
            this.txtUsuarioFact.Enabled = false;
            this.txtUsuarioFact.ExpRegular = "";
            this.txtUsuarioFact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtUsuarioFact.Location = new System.Drawing.Point(134, 16);
            this.txtUsuarioFact.MensajeError = null;
            this.txtUsuarioFact.Name = "txtUsuarioFact";
            this.txtUsuarioFact.NombreCampo = "";
            this.txtUsuarioFact.Size = new System.Drawing.Size(372, 20);
            this.txtUsuarioFact.TabIndex = 7;
            this.txtUsuarioFact.TieneValidacion = false;
            this.txtUsuarioFact.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtUsuarioFact.TipoValidacion = draroVel.tipo.Ninguno;
            this.txtUsuarioFact.ValidacionInmediata = true;
            this.txtUsuarioFact.TextChanged += new System.EventHandler(this.txtUsuarioFact_TextChanged);
            // 
            // txtPasswordFact
            // 
            this.txtPasswordFact.Enabled = false;
            this.txtPasswordFact.ExpRegular = "";
            this.txtPasswordFact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtPasswordFact.Location = new System.Drawing.Point(134, 44);
            this.txtPasswordFact.MensajeError = null;
            this.txtPasswordFact.Name = "txtPasswordFact";
            this.txtPasswordFact.NombreCampo = "";
            this.txtPasswordFact.Size = new System.Drawing.Size(372, 20);
            this.txtPasswordFact.TabIndex = 8;
            this.txtPasswordFact.TieneValidacion = false;
            this.txtPasswordFact.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtPasswordFact.TipoValidacion = draroVel.tipo.Ninguno;
            this.txtPasswordFact.ValidacionInmediata = true;
            this.txtPasswordFact.TextChanged += new System.EventHandler(this.txtPasswordFact_TextChanged);
            // 
            // zLabel2
            // 
            this.zLabel2.AutoSize = true;
            this.zLabel2.BackColor = System.Drawing.Color.Transparent;
            this.zLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel2.Location = new System.Drawing.Point(5, 47);
            this.zLabel2.Name = "zLabel2";
            this.zLabel2.Size = new System.Drawing.Size(126, 13);
            this.zLabel2.TabIndex = 10002;
            this.zLabel2.Text = "Password Encriptada";
            this.zLabel2.Traducir = true;
            // 
            // txtContrato
            // 
            this.txtContrato.Enabled = false;
            this.txtContrato.ExpRegular = "";
            this.txtContrato.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtContrato.Location = new System.Drawing.Point(134, 72);
            this.txtContrato.MensajeError = null;
            this.txtContrato.Name = "txtContrato";
            this.txtContrato.NombreCampo = "";
            this.txtContrato.Size = new System.Drawing.Size(372, 20);
            this.txtContrato.TabIndex = 9;
            this.txtContrato.TieneValidacion = false;
            this.txtContrato.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtContrato.TipoValidacion = draroVel.tipo.Ninguno;
            this.txtContrato.ValidacionInmediata = true;
            this.txtContrato.TextChanged += new System.EventHandler(this.txtContrato_TextChanged);
            // 
            // zLabel3
            // 
            this.zLabel3.AutoSize = true;
            this.zLabel3.BackColor = System.Drawing.Color.Transparent;
            this.zLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel3.Location = new System.Drawing.Point(44, 75);
            this.zLabel3.Name = "zLabel3";
            this.zLabel3.Size = new System.Drawing.Size(87, 13);
            this.zLabel3.TabIndex = 10004;
            this.zLabel3.Text = "Contrato Zenrilin";
            this.zLabel3.Traducir = true;
            // 
            // zGroupBox1
            // 
            this.zGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.zGroupBox1.Controls.Add(this.zLabel10);
            this.zGroupBox1.Controls.Add(this.txtSubscripcion);
            this.zGroupBox1.Controls.Add(this.zLabel1);
            this.zGroupBox1.Controls.Add(this.txtUsuarioFact);
            this.zGroupBox1.Controls.Add(this.zLabel2);
            this.zGroupBox1.Controls.Add(this.txtPasswordFact);
            this.zGroupBox1.Controls.Add(this.zLabel3);
            this.zGroupBox1.Controls.Add(this.txtContrato);
            this.zGroupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zGroupBox1.Location = new System.Drawing.Point(6, 269);
            this.zGroupBox1.Name = "zGroupBox1";
            this.zGroupBox1.Size = new System.Drawing.Size(536, 130);
            this.zGroupBox1.TabIndex = 10010;
            this.zGroupBox1.TabStop = false;
            this.zGroupBox1.Text = "Credenciales del Facturador";
            // 
            // zLabel10
            // 
            this.zLabel10.AutoSize = true;
            this.zLabel10.BackColor = System.Drawing.Color.Transparent;
            this.zLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel10.Location = new System.Drawing.Point(51, 101);
            this.zLabel10.Name = "zLabel10";
            this.zLabel10.Size = new System.Drawing.Size(80, 13);
            this.zLabel10.TabIndex = 10006;
            this.zLabel10.Text = "Subscripción";
            this.zLabel10.Traducir = true;
            // 
            // txtSubscripcion
            // 
            this.txtSubscripcion.Enabled = false;
            this.txtSubscripcion.ExpRegular = "";
            this.txtSubscripcion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtSubscripcion.Location = new System.Drawing.Point(134, 98);
            this.txtSubscripcion.MensajeError = null;
            this.txtSubscripcion.Name = "txtSubscripcion";
            this.txtSubscripcion.NombreCampo = "";
            this.txtSubscripcion.Size = new System.Drawing.Size(372, 20);
            this.txtSubscripcion.TabIndex = 10;
            this.txtSubscripcion.TieneValidacion = false;
            this.txtSubscripcion.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtSubscripcion.TipoValidacion = draroVel.tipo.Ninguno;
            this.txtSubscripcion.ValidacionInmediata = true;
            this.txtSubscripcion.TextChanged += new System.EventHandler(this.txtSubscripcion_TextChanged);
            // 
            // zGroupBox2
            // 
            this.zGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.zGroupBox2.Controls.Add(this.zLabel9);
            this.zGroupBox2.Controls.Add(this.Puerto);
            this.zGroupBox2.Controls.Add(this.txtPuerto);
            this.zGroupBox2.Controls.Add(this.zCmbAmbiente);
            this.zGroupBox2.Controls.Add(this.zLabel8);
            this.zGroupBox2.Controls.Add(this.zLabel7);
            this.zGroupBox2.Controls.Add(this.txtBasedatos);
            this.zGroupBox2.Controls.Add(this.zLabel4);
            this.zGroupBox2.Controls.Add(this.txtUsuario);
            this.zGroupBox2.Controls.Add(this.zLabel5);
            this.zGroupBox2.Controls.Add(this.txtPassword);
            this.zGroupBox2.Controls.Add(this.zLabel6);
            this.zGroupBox2.Controls.Add(this.txtServidor);
            this.zGroupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zGroupBox2.Location = new System.Drawing.Point(6, 52);
            this.zGroupBox2.Name = "zGroupBox2";
            this.zGroupBox2.Size = new System.Drawing.Size(536, 212);
            this.zGroupBox2.TabIndex = 10011;
            this.zGroupBox2.TabStop = false;
            this.zGroupBox2.Text = "Configuración Base de Datos";
            // 
            // zLabel9
            // 
            this.zLabel9.AutoSize = true;
            this.zLabel9.BackColor = System.Drawing.Color.Transparent;
            this.zLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel9.Location = new System.Drawing.Point(6, 161);
            this.zLabel9.Name = "zLabel9";
            this.zLabel9.Size = new System.Drawing.Size(508, 13);
            this.zLabel9.TabIndex = 10018;
            this.zLabel9.Text = "Nota: Antes de cambiar la facturación a produccion debe registrarlo por esta aplicación.";
            this.zLabel9.Traducir = true;
            // 
            // Puerto
            // 
            this.Puerto.AutoSize = true;
            this.Puerto.BackColor = System.Drawing.Color.Transparent;
            this.Puerto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Puerto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.Puerto.Location = new System.Drawing.Point(87, 51);
            this.Puerto.Name = "Puerto";
            this.Puerto.Size = new System.Drawing.Size(44, 13);
            this.Puerto.TabIndex = 10016;
            this.Puerto.Text = "Puerto";
            this.Puerto.Traducir = true;
            // 
            // txtPuerto
            // 
            this.txtPuerto.ExpRegular = "";
            this.txtPuerto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtPuerto.Location = new System.Drawing.Point(134, 47);
            this.txtPuerto.MensajeError = null;
            this.txtPuerto.Name = "txtPuerto";
            this.txtPuerto.NombreCampo = "";
            this.txtPuerto.Size = new System.Drawing.Size(372, 20);
            this.txtPuerto.TabIndex = 2;
            this.txtPuerto.TieneValidacion = false;
            this.txtPuerto.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtPuerto.TipoValidacion = draroVel.tipo.Ninguno;
            this.txtPuerto.ValidacionInmediata = true;
            // 
            // zCmbAmbiente
            // 
            this.zCmbAmbiente.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.zCmbAmbiente.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.zCmbAmbiente.ColumnaValor = "1";
            this.zCmbAmbiente.ColumnaVisual = "1";
            this.zCmbAmbiente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zCmbAmbiente.EnviarColumnaValor = false;
            this.zCmbAmbiente.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zCmbAmbiente.FormattingEnabled = true;
            this.zCmbAmbiente.GuardarPosicion = false;
            this.zCmbAmbiente.Items.AddRange(new object[] {
            "Pruebas",
            "Produccion"});
            this.zCmbAmbiente.Location = new System.Drawing.Point(134, 182);
            this.zCmbAmbiente.MaxDropDownItems = 100;
            this.zCmbAmbiente.Name = "zCmbAmbiente";
            this.zCmbAmbiente.NombreCampo = "";
            this.zCmbAmbiente.ResetIndex = 0;
            this.zCmbAmbiente.Size = new System.Drawing.Size(206, 21);
            this.zCmbAmbiente.TabIndex = 6;
            this.zCmbAmbiente.TieneValidacion = false;
            this.zCmbAmbiente.Traducir = false;
            this.zCmbAmbiente.SelectedIndexChanged += new System.EventHandler(this.zCmbAmbiente_SelectedIndexChanged);
            // 
            // zLabel8
            // 
            this.zLabel8.AutoSize = true;
            this.zLabel8.BackColor = System.Drawing.Color.Transparent;
            this.zLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel8.Location = new System.Drawing.Point(72, 186);
            this.zLabel8.Name = "zLabel8";
            this.zLabel8.Size = new System.Drawing.Size(59, 13);
            this.zLabel8.TabIndex = 10014;
            this.zLabel8.Text = "Ambiente";
            this.zLabel8.Traducir = true;
            // 
            // zLabel7
            // 
            this.zLabel7.AutoSize = true;
            this.zLabel7.BackColor = System.Drawing.Color.Transparent;
            this.zLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel7.Location = new System.Drawing.Point(59, 78);
            this.zLabel7.Name = "zLabel7";
            this.zLabel7.Size = new System.Drawing.Size(72, 13);
            this.zLabel7.TabIndex = 10012;
            this.zLabel7.Text = "Base Datos";
            this.zLabel7.Traducir = true;
            // 
            // txtBasedatos
            // 
            this.txtBasedatos.ExpRegular = "";
            this.txtBasedatos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtBasedatos.Location = new System.Drawing.Point(134, 75);
            this.txtBasedatos.MensajeError = null;
            this.txtBasedatos.Name = "txtBasedatos";
            this.txtBasedatos.NombreCampo = "";
            this.txtBasedatos.Size = new System.Drawing.Size(372, 20);
            this.txtBasedatos.TabIndex = 3;
            this.txtBasedatos.TieneValidacion = false;
            this.txtBasedatos.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtBasedatos.TipoValidacion = draroVel.tipo.Ninguno;
            this.txtBasedatos.ValidacionInmediata = true;
            this.txtBasedatos.TextChanged += new System.EventHandler(this.txtBasedatos_TextChanged);
            // 
            // zLabel4
            // 
            this.zLabel4.AutoSize = true;
            this.zLabel4.BackColor = System.Drawing.Color.Transparent;
            this.zLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel4.Location = new System.Drawing.Point(81, 104);
            this.zLabel4.Name = "zLabel4";
            this.zLabel4.Size = new System.Drawing.Size(50, 13);
            this.zLabel4.TabIndex = 10006;
            this.zLabel4.Text = "Usuario";
            this.zLabel4.Traducir = true;
            // 
            // txtUsuario
            // 
            this.txtUsuario.ExpRegular = "";
            this.txtUsuario.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtUsuario.Location = new System.Drawing.Point(134, 101);
            this.txtUsuario.MensajeError = null;
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.NombreCampo = "";
            this.txtUsuario.Size = new System.Drawing.Size(372, 20);
            this.txtUsuario.TabIndex = 4;
            this.txtUsuario.TieneValidacion = false;
            this.txtUsuario.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtUsuario.TipoValidacion = draroVel.tipo.Ninguno;
            this.txtUsuario.ValidacionInmediata = true;
            this.txtUsuario.TextChanged += new System.EventHandler(this.txtUsuario_TextChanged);
            // 
            // zLabel5
            // 
            this.zLabel5.AutoSize = true;
            this.zLabel5.BackColor = System.Drawing.Color.Transparent;
            this.zLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel5.Location = new System.Drawing.Point(70, 132);
            this.zLabel5.Name = "zLabel5";
            this.zLabel5.Size = new System.Drawing.Size(61, 13);
            this.zLabel5.TabIndex = 10008;
            this.zLabel5.Text = "Password";
            this.zLabel5.Traducir = true;
            // 
            // txtPassword
            // 
            this.txtPassword.ExpRegular = "";
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtPassword.Location = new System.Drawing.Point(134, 129);
            this.txtPassword.MensajeError = null;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.NombreCampo = "";
            this.txtPassword.Size = new System.Drawing.Size(372, 20);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.TieneValidacion = false;
            this.txtPassword.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtPassword.TipoValidacion = draroVel.tipo.Ninguno;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.ValidacionInmediata = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // zLabel6
            // 
            this.zLabel6.AutoSize = true;
            this.zLabel6.BackColor = System.Drawing.Color.Transparent;
            this.zLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel6.Location = new System.Drawing.Point(77, 22);
            this.zLabel6.Name = "zLabel6";
            this.zLabel6.Size = new System.Drawing.Size(54, 13);
            this.zLabel6.TabIndex = 10010;
            this.zLabel6.Text = "Servidor";
            this.zLabel6.Traducir = true;
            // 
            // txtServidor
            // 
            this.txtServidor.ExpRegular = "";
            this.txtServidor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtServidor.Location = new System.Drawing.Point(134, 19);
            this.txtServidor.MensajeError = null;
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.NombreCampo = "";
            this.txtServidor.Size = new System.Drawing.Size(372, 20);
            this.txtServidor.TabIndex = 1;
            this.txtServidor.TieneValidacion = false;
            this.txtServidor.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtServidor.TipoValidacion = draroVel.tipo.Ninguno;
            this.txtServidor.ValidacionInmediata = true;
            this.txtServidor.TextChanged += new System.EventHandler(this.txtServidor_TextChanged);
            // 
            // btnEjecutar
            // 
            this.btnEjecutar.Accion = "";
            this.btnEjecutar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEjecutar.AutoEllipsis = true;
            this.btnEjecutar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.btnEjecutar.Descripcion = "Registrar el servidor a Facture Colombia";
            this.btnEjecutar.EjecutarGrupoEspecifico = "";
            this.btnEjecutar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.btnEjecutar.FlatAppearance.BorderSize = 0;
            this.btnEjecutar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.btnEjecutar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.btnEjecutar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEjecutar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.btnEjecutar.Image = ((System.Drawing.Image)(resources.GetObject("btnEjecutar.Image")));
            this.btnEjecutar.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("btnEjecutar.ImgDisabled")));
            this.btnEjecutar.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("btnEjecutar.ImgEnabled")));
            this.btnEjecutar.ImgHover = ((System.Drawing.Image)(resources.GetObject("btnEjecutar.ImgHover")));
            this.btnEjecutar.Location = new System.Drawing.Point(465, 6);
            this.btnEjecutar.Margin = new System.Windows.Forms.Padding(0);
            this.btnEjecutar.MinimumSize = new System.Drawing.Size(35, 35);
            this.btnEjecutar.Name = "btnEjecutar";
            this.btnEjecutar.Size = new System.Drawing.Size(35, 36);
            this.btnEjecutar.TabIndex = 13;
            this.btnEjecutar.Traducir = true;
            this.btnEjecutar.UseVisualStyleBackColor = false;
            this.btnEjecutar.Click += new System.EventHandler(this.btnEjecutar_Click);
            // 
            // zGroupBox3
            // 
            this.zGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.zGroupBox3.Controls.Add(this.chkGuardarLog);
            this.zGroupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zGroupBox3.Location = new System.Drawing.Point(6, 456);
            this.zGroupBox3.Name = "zGroupBox3";
            this.zGroupBox3.Size = new System.Drawing.Size(536, 47);
            this.zGroupBox3.TabIndex = 10018;
            this.zGroupBox3.TabStop = false;
            this.zGroupBox3.Text = "Log de Emisiones";
            // 
            // chkGuardarLog
            // 
            this.chkGuardarLog.AutoSize = true;
            this.chkGuardarLog.BackColor = System.Drawing.Color.Transparent;
            this.chkGuardarLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGuardarLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.chkGuardarLog.GuardarComoBoolean = false;
            this.chkGuardarLog.Location = new System.Drawing.Point(9, 19);
            this.chkGuardarLog.MensajeError = null;
            this.chkGuardarLog.Name = "chkGuardarLog";
            this.chkGuardarLog.NombreCampo = "";
            this.chkGuardarLog.Size = new System.Drawing.Size(311, 17);
            this.chkGuardarLog.TabIndex = 12;
            this.chkGuardarLog.Text = "Generar archivo log en carpeta temporal de la raiz";
            this.chkGuardarLog.TieneValidacion = false;
            this.chkGuardarLog.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.chkGuardarLog.Traducir = true;
            this.chkGuardarLog.UseVisualStyleBackColor = false;
            this.chkGuardarLog.ValidacionInmediata = true;
            // 
            // zGroupBox4
            // 
            this.zGroupBox4.BackColor = System.Drawing.Color.Transparent;
            this.zGroupBox4.Controls.Add(this.zLabel11);
            this.zGroupBox4.Controls.Add(this.txtContratoHijo);
            this.zGroupBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zGroupBox4.Location = new System.Drawing.Point(6, 405);
            this.zGroupBox4.Name = "zGroupBox4";
            this.zGroupBox4.Size = new System.Drawing.Size(536, 47);
            this.zGroupBox4.TabIndex = 10019;
            this.zGroupBox4.TabStop = false;
            this.zGroupBox4.Text = "Datos del Cliente";
            // 
            // zLabel11
            // 
            this.zLabel11.AutoSize = true;
            this.zLabel11.BackColor = System.Drawing.Color.Transparent;
            this.zLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel11.Location = new System.Drawing.Point(33, 22);
            this.zLabel11.Name = "zLabel11";
            this.zLabel11.Size = new System.Drawing.Size(98, 13);
            this.zLabel11.TabIndex = 10016;
            this.zLabel11.Text = "Contrato Cliente";
            this.zLabel11.Traducir = true;
            // 
            // txtContratoHijo
            // 
            this.txtContratoHijo.ExpRegular = "";
            this.txtContratoHijo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtContratoHijo.Location = new System.Drawing.Point(134, 19);
            this.txtContratoHijo.MensajeError = null;
            this.txtContratoHijo.Name = "txtContratoHijo";
            this.txtContratoHijo.NombreCampo = "";
            this.txtContratoHijo.Size = new System.Drawing.Size(372, 20);
            this.txtContratoHijo.TabIndex = 11;
            this.txtContratoHijo.TieneValidacion = false;
            this.txtContratoHijo.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtContratoHijo.TipoValidacion = draroVel.tipo.Ninguno;
            this.txtContratoHijo.ValidacionInmediata = true;
            this.txtContratoHijo.TextChanged += new System.EventHandler(this.txtContratoHijo_TextChanged);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Accion = "";
            this.btnEliminar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEliminar.AutoEllipsis = true;
            this.btnEliminar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.btnEliminar.Descripcion = "Cancelar Suscripción";
            this.btnEliminar.EjecutarGrupoEspecifico = "";
            this.btnEliminar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.btnEliminar.FlatAppearance.BorderSize = 0;
            this.btnEliminar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.btnEliminar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.btnEliminar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEliminar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.btnEliminar.Image = ((System.Drawing.Image)(resources.GetObject("btnEliminar.Image")));
            this.btnEliminar.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("btnEliminar.ImgDisabled")));
            this.btnEliminar.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("btnEliminar.ImgEnabled")));
            this.btnEliminar.ImgHover = ((System.Drawing.Image)(resources.GetObject("btnEliminar.ImgHover")));
            this.btnEliminar.Location = new System.Drawing.Point(426, 6);
            this.btnEliminar.Margin = new System.Windows.Forms.Padding(0);
            this.btnEliminar.MinimumSize = new System.Drawing.Size(35, 35);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(35, 35);
            this.btnEliminar.TabIndex = 10020;
            this.btnEliminar.Traducir = true;
            this.btnEliminar.UseVisualStyleBackColor = false;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // zbEjecutar1
            // 
            this.zbEjecutar1.Accion = "";
            this.zbEjecutar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zbEjecutar1.AutoEllipsis = true;
            this.zbEjecutar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbEjecutar1.Descripcion = "Verificar Clave Seguridad";
            this.zbEjecutar1.EjecutarGrupoEspecifico = "";
            this.zbEjecutar1.Enabled = false;
            this.zbEjecutar1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbEjecutar1.FlatAppearance.BorderSize = 0;
            this.zbEjecutar1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbEjecutar1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbEjecutar1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbEjecutar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zbEjecutar1.Image = ((System.Drawing.Image)(resources.GetObject("zbEjecutar1.Image")));
            this.zbEjecutar1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbEjecutar1.ImgDisabled")));
            this.zbEjecutar1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbEjecutar1.ImgEnabled")));
            this.zbEjecutar1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbEjecutar1.ImgHover")));
            this.zbEjecutar1.Location = new System.Drawing.Point(388, 7);
            this.zbEjecutar1.Margin = new System.Windows.Forms.Padding(0);
            this.zbEjecutar1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbEjecutar1.Name = "zbEjecutar1";
            this.zbEjecutar1.Size = new System.Drawing.Size(35, 35);
            this.zbEjecutar1.TabIndex = 10021;
            this.zbEjecutar1.Traducir = true;
            this.zbEjecutar1.UseVisualStyleBackColor = false;
            this.zbEjecutar1.Click += new System.EventHandler(this.zbEjecutar1_Click);
            // 
            // frmConfiguracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BarraZVisible = true;
            this.ClientSize = new System.Drawing.Size(548, 553);
            this.Controls.Add(this.zbEjecutar1);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.zGroupBox4);
            this.Controls.Add(this.zGroupBox3);
            this.Controls.Add(this.btnEjecutar);
            this.Controls.Add(this.zGroupBox2);
            this.Controls.Add(this.zGroupBox1);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(564, 592);
            this.MinimumSize = new System.Drawing.Size(564, 592);
            this.Name = "frmConfiguracion";
            this.Text = "Registro - Facture Colombia 18.03.00 R5";
            this.Titulo = "Registro de Servidor";
            this.Load += new System.EventHandler(this.frmConfiguracion_Load);
            this.Controls.SetChildIndex(this.zGroupBox1, 0);
            this.Controls.SetChildIndex(this.zGroupBox2, 0);
            this.Controls.SetChildIndex(this.btnEjecutar, 0);
            this.Controls.SetChildIndex(this.zGroupBox3, 0);
            this.Controls.SetChildIndex(this.zGroupBox4, 0);
            this.Controls.SetChildIndex(this.btnEliminar, 0);
            this.Controls.SetChildIndex(this.zbEjecutar1, 0);
            this.zGroupBox1.ResumeLayout(false);
            this.zGroupBox1.PerformLayout();
            this.zGroupBox2.ResumeLayout(false);
            this.zGroupBox2.PerformLayout();
            this.zGroupBox3.ResumeLayout(false);
            this.zGroupBox3.PerformLayout();
            this.zGroupBox4.ResumeLayout(false);
            this.zGroupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        private draroVel.zLabel zLabel1;
        private draroVel.zText txtUsuarioFact;
        private draroVel.zText txtPasswordFact;
        private draroVel.zLabel zLabel2;
        private draroVel.zText txtContrato;
        private draroVel.zLabel zLabel3;
        private draroVel.zGroupBox zGroupBox1;
        private draroVel.zGroupBox zGroupBox2;
        private draroVel.zComboBox zCmbAmbiente;
        private draroVel.zLabel zLabel8;
        private draroVel.zLabel zLabel7;
        private draroVel.zText txtBasedatos;
        private draroVel.zLabel zLabel4;
        private draroVel.zText txtUsuario;
        private draroVel.zLabel zLabel5;
        private draroVel.zText txtPassword;
        private draroVel.zLabel zLabel6;
        private draroVel.zText txtServidor;
        internal draroVel.zbEjecutar btnEjecutar;
        private draroVel.zLabel Puerto;
        private draroVel.zText txtPuerto;
        private draroVel.zLabel zLabel9;
        private draroVel.zLabel zLabel10;
        private draroVel.zText txtSubscripcion;
        private draroVel.zGroupBox zGroupBox3;
        internal draroVel.zCheckBox chkGuardarLog;
        private draroVel.zGroupBox zGroupBox4;
        private draroVel.zLabel zLabel11;
        private draroVel.zText txtContratoHijo;
        internal draroVel.zbEjecutar btnEliminar;
        private draroVel.zbEjecutar zbEjecutar1;
    }
}
