namespace PelviFen
{
    partial class frmConfiguracionWS
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguracionWS));
            this.zTxtEmail = new draroVel.zText();
            this.zLabel1 = new draroVel.zLabel();
            this.zLabel2 = new draroVel.zLabel();
            this.zLabel4 = new draroVel.zLabel();
            this.zGroupBox1 = new draroVel.zGroupBox();
            this.zLabel5 = new draroVel.zLabel();
            this.zTxtPuerto = new draroVel.zText();
            this.zLabel3 = new draroVel.zLabel();
            this.zTxtSmtp = new draroVel.zText();
            this.zCheckSsl = new draroVel.zCheckBox();
            this.zTxtCc = new draroVel.zText();
            this.zTxtPass = new draroVel.zText();
            this.zbGuardar1 = new draroVel.zbGuardar();
            this.zbRestablecer1 = new draroVel.zbRestablecer();
            this.zGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // barraZ1
            // 
            this.barraZ1.Size = new System.Drawing.Size(483, 49);
            this.barraZ1.Titulo = "Configuración";
            // 
            // zTxtEmail
            // 
            this.zTxtEmail.ExpRegular = "";
            this.zTxtEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zTxtEmail.Location = new System.Drawing.Point(30, 33);
            this.zTxtEmail.MensajeError = null;
            this.zTxtEmail.Name = "zTxtEmail";
            this.zTxtEmail.NombreCampo = "";
            this.zTxtEmail.Size = new System.Drawing.Size(310, 20);
            this.zTxtEmail.TabIndex = 4;
            this.zTxtEmail.TieneValidacion = false;
            this.zTxtEmail.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zTxtEmail.TipoValidacion = draroVel.tipo.Default;
            this.zTxtEmail.ValidacionInmediata = true;
            // 
            // zLabel1
            // 
            this.zLabel1.AutoSize = true;
            this.zLabel1.BackColor = System.Drawing.Color.Transparent;
            this.zLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel1.Location = new System.Drawing.Point(27, 14);
            this.zLabel1.Name = "zLabel1";
            this.zLabel1.Size = new System.Drawing.Size(177, 13);
            this.zLabel1.TabIndex = 0;
            this.zLabel1.Text = "Correo Electronico de Usuario";
            this.zLabel1.Traducir = true;
            // 
            // zLabel2
            // 
            this.zLabel2.AutoSize = true;
            this.zLabel2.BackColor = System.Drawing.Color.Transparent;
            this.zLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel2.Location = new System.Drawing.Point(27, 62);
            this.zLabel2.Name = "zLabel2";
            this.zLabel2.Size = new System.Drawing.Size(136, 13);
            this.zLabel2.TabIndex = 1;
            this.zLabel2.Text = "Contraseña de Usuario";
            this.zLabel2.Traducir = true;
            // 
            // zLabel4
            // 
            this.zLabel4.AutoSize = true;
            this.zLabel4.BackColor = System.Drawing.Color.Transparent;
            this.zLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel4.Location = new System.Drawing.Point(31, 156);
            this.zLabel4.Name = "zLabel4";
            this.zLabel4.Size = new System.Drawing.Size(122, 13);
            this.zLabel4.TabIndex = 3;
            this.zLabel4.Text = "Reenviar Copia (CC)";
            this.zLabel4.Traducir = true;
            // 
            // zGroupBox1
            // 
            this.zGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.zGroupBox1.Controls.Add(this.zLabel5);
            this.zGroupBox1.Controls.Add(this.zTxtPuerto);
            this.zGroupBox1.Controls.Add(this.zLabel3);
            this.zGroupBox1.Controls.Add(this.zTxtSmtp);
            this.zGroupBox1.Controls.Add(this.zCheckSsl);
            this.zGroupBox1.Controls.Add(this.zTxtCc);
            this.zGroupBox1.Controls.Add(this.zTxtPass);
            this.zGroupBox1.Controls.Add(this.zTxtEmail);
            this.zGroupBox1.Controls.Add(this.zLabel4);
            this.zGroupBox1.Controls.Add(this.zLabel2);
            this.zGroupBox1.Controls.Add(this.zLabel1);
            this.zGroupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zGroupBox1.Location = new System.Drawing.Point(6, 52);
            this.zGroupBox1.Name = "zGroupBox1";
            this.zGroupBox1.Size = new System.Drawing.Size(467, 206);
            this.zGroupBox1.TabIndex = 10000;
            this.zGroupBox1.TabStop = false;
            // 
            // zLabel5
            // 
            this.zLabel5.AutoSize = true;
            this.zLabel5.BackColor = System.Drawing.Color.Transparent;
            this.zLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel5.Location = new System.Drawing.Point(358, 108);
            this.zLabel5.Name = "zLabel5";
            this.zLabel5.Size = new System.Drawing.Size(82, 13);
            this.zLabel5.TabIndex = 11;
            this.zLabel5.Text = "Puerto SMTP";
            this.zLabel5.Traducir = true;
            // 
            // zTxtPuerto
            // 
            this.zTxtPuerto.ExpRegular = "";
            this.zTxtPuerto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zTxtPuerto.Location = new System.Drawing.Point(361, 124);
            this.zTxtPuerto.MensajeError = null;
            this.zTxtPuerto.Name = "zTxtPuerto";
            this.zTxtPuerto.NombreCampo = "";
            this.zTxtPuerto.Size = new System.Drawing.Size(72, 20);
            this.zTxtPuerto.TabIndex = 10;
            this.zTxtPuerto.TieneValidacion = false;
            this.zTxtPuerto.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zTxtPuerto.TipoValidacion = draroVel.tipo.Default;
            this.zTxtPuerto.ValidacionInmediata = true;
            // 
            // zLabel3
            // 
            this.zLabel3.AutoSize = true;
            this.zLabel3.BackColor = System.Drawing.Color.Transparent;
            this.zLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel3.Location = new System.Drawing.Point(27, 108);
            this.zLabel3.Name = "zLabel3";
            this.zLabel3.Size = new System.Drawing.Size(92, 13);
            this.zLabel3.TabIndex = 9;
            this.zLabel3.Text = "Servidor SMTP";
            this.zLabel3.Traducir = true;
            // 
            // zTxtSmtp
            // 
            this.zTxtSmtp.ExpRegular = "";
            this.zTxtSmtp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zTxtSmtp.Location = new System.Drawing.Point(30, 124);
            this.zTxtSmtp.MensajeError = null;
            this.zTxtSmtp.Name = "zTxtSmtp";
            this.zTxtSmtp.NombreCampo = "";
            this.zTxtSmtp.Size = new System.Drawing.Size(310, 20);
            this.zTxtSmtp.TabIndex = 8;
            this.zTxtSmtp.TieneValidacion = false;
            this.zTxtSmtp.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zTxtSmtp.TipoValidacion = draroVel.tipo.Default;
            this.zTxtSmtp.ValidacionInmediata = true;
            // 
            // zCheckSsl
            // 
            this.zCheckSsl.AutoSize = true;
            this.zCheckSsl.BackColor = System.Drawing.Color.Transparent;
            this.zCheckSsl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zCheckSsl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zCheckSsl.GuardarComoBoolean = false;
            this.zCheckSsl.Location = new System.Drawing.Point(361, 58);
            this.zCheckSsl.MensajeError = null;
            this.zCheckSsl.Name = "zCheckSsl";
            this.zCheckSsl.NombreCampo = "";
            this.zCheckSsl.Size = new System.Drawing.Size(100, 17);
            this.zCheckSsl.TabIndex = 7;
            this.zCheckSsl.Text = "Habilitar SSL";
            this.zCheckSsl.TieneValidacion = false;
            this.zCheckSsl.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zCheckSsl.Traducir = true;
            this.zCheckSsl.UseVisualStyleBackColor = false;
            this.zCheckSsl.ValidacionInmediata = true;
            // 
            // zTxtCc
            // 
            this.zTxtCc.ExpRegular = "";
            this.zTxtCc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zTxtCc.Location = new System.Drawing.Point(30, 172);
            this.zTxtCc.MensajeError = null;
            this.zTxtCc.Name = "zTxtCc";
            this.zTxtCc.NombreCampo = "";
            this.zTxtCc.Size = new System.Drawing.Size(310, 20);
            this.zTxtCc.TabIndex = 6;
            this.zTxtCc.TieneValidacion = false;
            this.zTxtCc.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zTxtCc.TipoValidacion = draroVel.tipo.Default;
            this.zTxtCc.ValidacionInmediata = true;
            this.zTxtCc.Enter += new System.EventHandler(this.onFocusInCc);
            this.zTxtCc.Leave += new System.EventHandler(this.onFocusLeaveCc);
            // 
            // zTxtPass
            // 
            this.zTxtPass.ExpRegular = "";
            this.zTxtPass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zTxtPass.Location = new System.Drawing.Point(30, 78);
            this.zTxtPass.MensajeError = null;
            this.zTxtPass.Name = "zTxtPass";
            this.zTxtPass.NombreCampo = "";
            this.zTxtPass.Size = new System.Drawing.Size(310, 20);
            this.zTxtPass.TabIndex = 5;
            this.zTxtPass.TieneValidacion = false;
            this.zTxtPass.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zTxtPass.TipoValidacion = draroVel.tipo.Default;
            this.zTxtPass.UseSystemPasswordChar = true;
            this.zTxtPass.ValidacionInmediata = true;
            // 
            // zbGuardar1
            // 
            this.zbGuardar1.Accion = "MODIFICAR";
            this.zbGuardar1.AutoEllipsis = true;
            this.zbGuardar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbGuardar1.Descripcion = "Guardar";
            this.zbGuardar1.EjecutarGrupoEspecifico = "";
            this.zbGuardar1.FlatAppearance.BorderSize = 0;
            this.zbGuardar1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.zbGuardar1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.zbGuardar1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbGuardar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbGuardar1.Image = ((System.Drawing.Image)(resources.GetObject("zbGuardar1.Image")));
            this.zbGuardar1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbGuardar1.ImgDisabled")));
            this.zbGuardar1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbGuardar1.ImgEnabled")));
            this.zbGuardar1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbGuardar1.ImgHover")));
            this.zbGuardar1.Location = new System.Drawing.Point(404, 6);
            this.zbGuardar1.Margin = new System.Windows.Forms.Padding(0);
            this.zbGuardar1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbGuardar1.Name = "zbGuardar1";
            this.zbGuardar1.ResetForma = true;
            this.zbGuardar1.Size = new System.Drawing.Size(35, 35);
            this.zbGuardar1.TabIndex = 8;
            this.zbGuardar1.Traducir = true;
            this.zbGuardar1.UseVisualStyleBackColor = false;
            this.zbGuardar1.Click += new System.EventHandler(this.zbGuardar1_Click);
            // 
            // zbRestablecer1
            // 
            this.zbRestablecer1.Accion = "";
            this.zbRestablecer1.AutoEllipsis = true;
            this.zbRestablecer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbRestablecer1.Descripcion = "Reestablecer";
            this.zbRestablecer1.EjecutarGrupoEspecifico = "";
            this.zbRestablecer1.FlatAppearance.BorderSize = 0;
            this.zbRestablecer1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.zbRestablecer1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.zbRestablecer1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbRestablecer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbRestablecer1.Image = ((System.Drawing.Image)(resources.GetObject("zbRestablecer1.Image")));
            this.zbRestablecer1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbRestablecer1.ImgDisabled")));
            this.zbRestablecer1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbRestablecer1.ImgEnabled")));
            this.zbRestablecer1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbRestablecer1.ImgHover")));
            this.zbRestablecer1.Location = new System.Drawing.Point(367, 6);
            this.zbRestablecer1.Margin = new System.Windows.Forms.Padding(0);
            this.zbRestablecer1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbRestablecer1.Name = "zbRestablecer1";
            this.zbRestablecer1.Size = new System.Drawing.Size(35, 35);
            this.zbRestablecer1.TabIndex = 8;
            this.zbRestablecer1.Traducir = true;
            this.zbRestablecer1.UseVisualStyleBackColor = false;
            this.zbRestablecer1.Click += new System.EventHandler(this.zbRestablecer1_Click);
            // 
            // frmConfiguracionWS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BarraZVisible = true;
            this.ClientSize = new System.Drawing.Size(483, 308);
            this.Controls.Add(this.zGroupBox1);
            this.Controls.Add(this.zbRestablecer1);
            this.Controls.Add(this.zbGuardar1);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(499, 347);
            this.MinimumSize = new System.Drawing.Size(499, 347);
            this.Name = "frmConfiguracionWS";
            this.Text = "Configuración de Conector Web Service";
            this.Titulo = "Configuración";
            this.Controls.SetChildIndex(this.barraZ1, 0);
            this.Controls.SetChildIndex(this.zbGuardar1, 0);
            this.Controls.SetChildIndex(this.zbRestablecer1, 0);
            this.Controls.SetChildIndex(this.zGroupBox1, 0);
            this.zGroupBox1.ResumeLayout(false);
            this.zGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private draroVel.zText zTxtEmail;
        private draroVel.zLabel zLabel1;
        private draroVel.zLabel zLabel2;
        private draroVel.zLabel zLabel4;
        private draroVel.zGroupBox zGroupBox1;
        private draroVel.zText zTxtCc;
        private draroVel.zText zTxtPass;
        private draroVel.zCheckBox zCheckSsl;
        private draroVel.zbGuardar zbGuardar1;
        private draroVel.zbRestablecer zbRestablecer1;
        private draroVel.zLabel zLabel3;
        private draroVel.zText zTxtSmtp;
        private draroVel.zLabel zLabel5;
        private draroVel.zText zTxtPuerto;
    }
}
