using System;

namespace PelreNex.Formas
{
    partial class frmConfiguracionServidorFacturacion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguracionServidorFacturacion));
            this.txtUsuarioFact = new draroVel.zText();
            this.txtPasswordFact = new draroVel.zText();
            this.txtContrato = new draroVel.zText();
            this.txtSubscripcion = new draroVel.zText();
            this.zGroupBox2 = new draroVel.zGroupBox();
            this.Puerto = new draroVel.zLabel();
            this.txtPuerto = new draroVel.zText();
            this.zLabel7 = new draroVel.zLabel();
            this.txtBasedatos = new draroVel.zText();
            this.zLabel4 = new draroVel.zLabel();
            this.txtUsuario = new draroVel.zText();
            this.zLabel5 = new draroVel.zLabel();
            this.txtPassword = new draroVel.zText();
            this.zLabel6 = new draroVel.zLabel();
            this.txtServidor = new draroVel.zText();            
            this.btnEjecutar = new draroVel.zbEjecutar();
            this.txtContratoHijo = new draroVel.zText();
            this.zGroupBox2.SuspendLayout();
            this.SuspendLayout();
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
            this.txtUsuarioFact.TipoValidacion = draroVel.tipo.Texto;
            this.txtUsuarioFact.ValidacionInmediata = true;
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
            this.txtPasswordFact.TipoValidacion = draroVel.tipo.Texto;
            this.txtPasswordFact.ValidacionInmediata = true;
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
            this.txtContrato.TipoValidacion = draroVel.tipo.Texto;
            this.txtContrato.ValidacionInmediata = true;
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
            this.txtSubscripcion.TipoValidacion = draroVel.tipo.Texto;
            this.txtSubscripcion.ValidacionInmediata = true;
            // 
            // zGroupBox2
            // 
            this.zGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.zGroupBox2.Controls.Add(this.Puerto);
            this.zGroupBox2.Controls.Add(this.txtPuerto);
            this.zGroupBox2.Controls.Add(this.zLabel7);
            this.zGroupBox2.Controls.Add(this.txtBasedatos);
            this.zGroupBox2.Controls.Add(this.zLabel4);
            this.zGroupBox2.Controls.Add(this.txtUsuario);
            this.zGroupBox2.Controls.Add(this.zLabel5);
            this.zGroupBox2.Controls.Add(this.txtPassword);
            this.zGroupBox2.Controls.Add(this.zLabel6);
            this.zGroupBox2.Controls.Add(this.txtServidor);
            this.zGroupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zGroupBox2.Location = new System.Drawing.Point(6, 54);
            this.zGroupBox2.Name = "zGroupBox2";
            this.zGroupBox2.Size = new System.Drawing.Size(536, 168);
            this.zGroupBox2.TabIndex = 10011;
            this.zGroupBox2.TabStop = false;
            this.zGroupBox2.Text = "Configuración Base de Datos";
            // 
            // Puerto
            // 
            this.Puerto.AutoSize = true;
            this.Puerto.BackColor = System.Drawing.Color.Transparent;
            this.Puerto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Puerto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.Puerto.Location = new System.Drawing.Point(87, 56);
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
            this.txtPuerto.Location = new System.Drawing.Point(134, 52);
            this.txtPuerto.MensajeError = null;
            this.txtPuerto.Name = "txtPuerto";
            this.txtPuerto.NombreCampo = "";
            this.txtPuerto.Size = new System.Drawing.Size(372, 20);
            this.txtPuerto.TabIndex = 2;
            this.txtPuerto.TieneValidacion = false;
            this.txtPuerto.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtPuerto.TipoValidacion = draroVel.tipo.Texto;
            this.txtPuerto.ValidacionInmediata = true;
            // 
            // zLabel7
            // 
            this.zLabel7.AutoSize = true;
            this.zLabel7.BackColor = System.Drawing.Color.Transparent;
            this.zLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel7.Location = new System.Drawing.Point(59, 83);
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
            this.txtBasedatos.Location = new System.Drawing.Point(134, 80);
            this.txtBasedatos.MensajeError = null;
            this.txtBasedatos.Name = "txtBasedatos";
            this.txtBasedatos.NombreCampo = "";
            this.txtBasedatos.Size = new System.Drawing.Size(372, 20);
            this.txtBasedatos.TabIndex = 3;
            this.txtBasedatos.TieneValidacion = false;
            this.txtBasedatos.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtBasedatos.TipoValidacion = draroVel.tipo.Texto;
            this.txtBasedatos.ValidacionInmediata = true;
            // 
            // zLabel4
            // 
            this.zLabel4.AutoSize = true;
            this.zLabel4.BackColor = System.Drawing.Color.Transparent;
            this.zLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel4.Location = new System.Drawing.Point(81, 109);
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
            this.txtUsuario.Location = new System.Drawing.Point(134, 106);
            this.txtUsuario.MensajeError = null;
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.NombreCampo = "";
            this.txtUsuario.Size = new System.Drawing.Size(372, 20);
            this.txtUsuario.TabIndex = 4;
            this.txtUsuario.TieneValidacion = false;
            this.txtUsuario.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtUsuario.TipoValidacion = draroVel.tipo.Texto;
            this.txtUsuario.ValidacionInmediata = true;
            // 
            // zLabel5
            // 
            this.zLabel5.AutoSize = true;
            this.zLabel5.BackColor = System.Drawing.Color.Transparent;
            this.zLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel5.Location = new System.Drawing.Point(70, 137);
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
            this.txtPassword.Location = new System.Drawing.Point(134, 134);
            this.txtPassword.MensajeError = null;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.NombreCampo = "";
            this.txtPassword.Size = new System.Drawing.Size(372, 20);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.TieneValidacion = false;
            this.txtPassword.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtPassword.TipoValidacion = draroVel.tipo.Texto;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.ValidacionInmediata = true;
            // 
            // zLabel6
            // 
            this.zLabel6.AutoSize = true;
            this.zLabel6.BackColor = System.Drawing.Color.Transparent;
            this.zLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel6.Location = new System.Drawing.Point(77, 27);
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
            this.txtServidor.Location = new System.Drawing.Point(134, 24);
            this.txtServidor.MensajeError = null;
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.NombreCampo = "";
            this.txtServidor.Size = new System.Drawing.Size(372, 20);
            this.txtServidor.TabIndex = 1;
            this.txtServidor.TieneValidacion = false;
            this.txtServidor.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtServidor.TipoValidacion = draroVel.tipo.Texto;
            this.txtServidor.ValidacionInmediata = true;                    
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
            this.txtContratoHijo.TipoValidacion = draroVel.tipo.Texto;
            this.txtContratoHijo.ValidacionInmediata = true;
            // 
            // frmConfiguracionServidorFacturacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BarraZVisible = true;
            this.ClientSize = new System.Drawing.Size(548, 270);
            this.Controls.Add(this.btnEjecutar);
            this.Controls.Add(this.zGroupBox2);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(564, 592);
            this.Name = "frmConfiguracionServidorFacturacion";
            this.Text = "Conexión - Zenrilin Facturación Electrónica";
            this.Titulo = "Conexión Zenrilin Facturación";
            this.Load += new System.EventHandler(this.frmConfiguracion_Load);
            this.Controls.SetChildIndex(this.zGroupBox2, 0);
            this.Controls.SetChildIndex(this.btnEjecutar, 0);
            this.zGroupBox2.ResumeLayout(false);
            this.zGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private string Ruta { get; set; }

        private draroVel.zText txtUsuarioFact;
        private draroVel.zText txtPasswordFact;
        private draroVel.zText txtContrato;
        private draroVel.zGroupBox zGroupBox2;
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
        private draroVel.zText txtSubscripcion;
        private draroVel.zText txtContratoHijo;
    }
}
