namespace draroVel
{
    partial class zFrmIngreso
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(zFrmIngreso));
            this.zLabel1 = new zLabel();
            this.zLabel2 = new zLabel();
            this.Txtusuario = new System.Windows.Forms.TextBox();
            this.Txtcontrasena = new System.Windows.Forms.TextBox();
            this.zComboBox1 = new zComboBox();
            this.zLabel3 = new zLabel();
            this.cmdEntrar = new zBoton();
            this.cmdCancelar = new zBoton();
            this.Imagen = new System.Windows.Forms.PictureBox();
            this.zLabel4 = new zLabel();
            this.zlblVersion = new zLabel();
            this.zLabel6 = new zLabel();
            this.zLinkLabel1 = new zLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.Imagen)).BeginInit();
            this.SuspendLayout();
            // 
            // zLabel1
            // 
            this.zLabel1.AutoSize = true;
            this.zLabel1.BackColor = System.Drawing.Color.Transparent;
            this.zLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.zLabel1.ForeColor = System.Drawing.Color.White;
            this.zLabel1.Location = new System.Drawing.Point(46, 344);
            this.zLabel1.Name = "zLabel1";
            this.zLabel1.Size = new System.Drawing.Size(50, 13);
            this.zLabel1.TabIndex = 2;
            this.zLabel1.Text = "Usuario";
            this.zLabel1.Traducir = true;
            // 
            // zLabel2
            // 
            this.zLabel2.AutoSize = true;
            this.zLabel2.BackColor = System.Drawing.Color.Transparent;
            this.zLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.zLabel2.ForeColor = System.Drawing.Color.White;
            this.zLabel2.Location = new System.Drawing.Point(25, 374);
            this.zLabel2.Name = "zLabel2";
            this.zLabel2.Size = new System.Drawing.Size(71, 13);
            this.zLabel2.TabIndex = 3;
            this.zLabel2.Text = "Contraseña";
            this.zLabel2.Traducir = true;
            // 
            // Txtusuario
            // 
            this.Txtusuario.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.Txtusuario.Location = new System.Drawing.Point(102, 341);
            this.Txtusuario.MaxLength = 250;
            this.Txtusuario.Name = "Txtusuario";
            this.Txtusuario.Size = new System.Drawing.Size(151, 20);
            this.Txtusuario.TabIndex = 2;
            // 
            // Txtcontrasena
            // 
            this.Txtcontrasena.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.Txtcontrasena.Location = new System.Drawing.Point(102, 371);
            this.Txtcontrasena.Name = "Txtcontrasena";
            this.Txtcontrasena.PasswordChar = '*';
            this.Txtcontrasena.Size = new System.Drawing.Size(151, 20);
            this.Txtcontrasena.TabIndex = 3;
            // 
            // zComboBox1
            // 
            this.zComboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.zComboBox1.ColumnaValor = "1";
            this.zComboBox1.ColumnaVisual = "1";
            this.zComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zComboBox1.EnviarColumnaValor = false;
            this.zComboBox1.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.zComboBox1.FormattingEnabled = true;
            this.zComboBox1.GuardarPosicion = false;
            this.zComboBox1.Location = new System.Drawing.Point(102, 299);
            this.zComboBox1.MaxDropDownItems = 100;
            this.zComboBox1.Name = "zComboBox1";
            this.zComboBox1.NombreCampo = "";
            this.zComboBox1.ResetIndex = 0;
            this.zComboBox1.Size = new System.Drawing.Size(151, 21);
            this.zComboBox1.TabIndex = 1;
            this.zComboBox1.TieneValidacion = false;
            this.zComboBox1.Traducir = false;
            this.zComboBox1.SelectedIndexChanged += new System.EventHandler(this.zComboBox1_SelectedIndexChanged);
            this.zComboBox1.TextChanged += new System.EventHandler(this.zComboBox1_TextChanged);
            // 
            // zLabel3
            // 
            this.zLabel3.AutoSize = true;
            this.zLabel3.BackColor = System.Drawing.Color.Transparent;
            this.zLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.zLabel3.ForeColor = System.Drawing.Color.White;
            this.zLabel3.Location = new System.Drawing.Point(41, 302);
            this.zLabel3.Name = "zLabel3";
            this.zLabel3.Size = new System.Drawing.Size(55, 13);
            this.zLabel3.TabIndex = 11;
            this.zLabel3.Text = "Empresa";
            this.zLabel3.Traducir = true;
            // 
            // cmdEntrar
            // 
            this.cmdEntrar.Accion = "";
            this.cmdEntrar.AutoEllipsis = true;
            this.cmdEntrar.BackColor = System.Drawing.Color.Transparent;
            this.cmdEntrar.Descripcion = null;
            this.cmdEntrar.EjecutarGrupoEspecifico = "";
            this.cmdEntrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEntrar.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.cmdEntrar.Image = global::draroVel.Properties.Resources.Boton_Login_Aceptar;
            this.cmdEntrar.ImgDisabled = global::draroVel.Properties.Resources.Boton_Login_Aceptar;
            this.cmdEntrar.ImgEnabled = global::draroVel.Properties.Resources.Boton_Login_Aceptar;
            this.cmdEntrar.ImgHover = global::draroVel.Properties.Resources.Boton_Login_Aceptar;
            this.cmdEntrar.Location = new System.Drawing.Point(102, 403);
            this.cmdEntrar.Margin = new System.Windows.Forms.Padding(0);
            this.cmdEntrar.MinimumSize = new System.Drawing.Size(20, 20);
            this.cmdEntrar.Name = "cmdEntrar";
            this.cmdEntrar.Size = new System.Drawing.Size(69, 22);
            this.cmdEntrar.TabIndex = 4;
            this.cmdEntrar.Traducir = true;
            this.cmdEntrar.UseVisualStyleBackColor = true;
            this.cmdEntrar.Click += new System.EventHandler(this.cmdEntrar_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Accion = "";
            this.cmdCancelar.AutoEllipsis = true;
            this.cmdCancelar.BackColor = System.Drawing.Color.Transparent;
            this.cmdCancelar.Descripcion = null;
            this.cmdCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancelar.EjecutarGrupoEspecifico = "";
            this.cmdCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancelar.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.cmdCancelar.Image = global::draroVel.Properties.Resources.Boton_Login_Salir;
            this.cmdCancelar.ImgDisabled = global::draroVel.Properties.Resources.Boton_Login_Salir;
            this.cmdCancelar.ImgEnabled = global::draroVel.Properties.Resources.Boton_Login_Salir;
            this.cmdCancelar.ImgHover = global::draroVel.Properties.Resources.Boton_Login_Salir;
            this.cmdCancelar.Location = new System.Drawing.Point(184, 403);
            this.cmdCancelar.Margin = new System.Windows.Forms.Padding(0);
            this.cmdCancelar.MinimumSize = new System.Drawing.Size(20, 20);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(69, 22);
            this.cmdCancelar.TabIndex = 5;
            this.cmdCancelar.Traducir = true;
            this.cmdCancelar.UseVisualStyleBackColor = true;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // Imagen
            // 
            this.Imagen.Location = new System.Drawing.Point(-2, -1);
            this.Imagen.Name = "Imagen";
            this.Imagen.Size = new System.Drawing.Size(303, 282);
            this.Imagen.TabIndex = 6;
            this.Imagen.TabStop = false;
            // 
            // zLabel4
            // 
            this.zLabel4.AutoSize = true;
            this.zLabel4.BackColor = System.Drawing.Color.Transparent;
            this.zLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.zLabel4.ForeColor = System.Drawing.Color.White;
            this.zLabel4.Location = new System.Drawing.Point(28, 453);
            this.zLabel4.Name = "zLabel4";
            this.zLabel4.Size = new System.Drawing.Size(235, 13);
            this.zLabel4.TabIndex = 12;
            this.zLabel4.Text = "Copyright © Northwind Software. All rights reserved. ";
            this.zLabel4.Traducir = true;
            // 
            // zlblVersion
            // 
            this.zlblVersion.AutoSize = true;
            this.zlblVersion.BackColor = System.Drawing.Color.Transparent;
            this.zlblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.zlblVersion.ForeColor = System.Drawing.Color.White;
            this.zlblVersion.Location = new System.Drawing.Point(77, 473);
            this.zlblVersion.Name = "zlblVersion";
            this.zlblVersion.Size = new System.Drawing.Size(0, 13);
            this.zlblVersion.TabIndex = 13;
            this.zlblVersion.Traducir = true;
            // 
            // zLabel6
            // 
            this.zLabel6.AutoSize = true;
            this.zLabel6.BackColor = System.Drawing.Color.Transparent;
            this.zLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.zLabel6.ForeColor = System.Drawing.Color.White;
            this.zLabel6.Location = new System.Drawing.Point(74, 490);
            this.zLabel6.Name = "zLabel6";
            this.zLabel6.Size = new System.Drawing.Size(147, 13);
            this.zLabel6.TabIndex = 14;
            this.zLabel6.Text = "Esperando datos de acceso...";
            this.zLabel6.Traducir = true;
            // 
            // zLinkLabel1
            // 
            this.zLinkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.zLinkLabel1.AutoSize = true;
            this.zLinkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.zLinkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zLinkLabel1.DisabledLinkColor = System.Drawing.Color.Silver;
            this.zLinkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
            this.zLinkLabel1.ForeColor = System.Drawing.Color.White;
            this.zLinkLabel1.LinkColor = System.Drawing.Color.White;
            this.zLinkLabel1.Location = new System.Drawing.Point(174, 323);
            this.zLinkLabel1.Name = "zLinkLabel1";
            this.zLinkLabel1.Size = new System.Drawing.Size(79, 13);
            this.zLinkLabel1.TabIndex = 15;
            this.zLinkLabel1.TabStop = true;
            this.zLinkLabel1.Text = "Editar conexión";
            this.zLinkLabel1.Traducir = true;
            this.zLinkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.zLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.zLinkLabel1_LinkClicked);
            // 
            // zFrmIngreso
            // 
            this.AcceptButton = this.cmdEntrar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(116, 142, 195);
            this.CancelButton = this.cmdCancelar;
            this.ClientSize = new System.Drawing.Size(290, 509);
            this.Controls.Add(this.zLinkLabel1);
            this.Controls.Add(this.zLabel6);
            this.Controls.Add(this.zlblVersion);
            this.Controls.Add(this.zLabel4);
            this.Controls.Add(this.zLabel3);
            this.Controls.Add(this.zComboBox1);
            this.Controls.Add(this.Txtcontrasena);
            this.Controls.Add(this.Txtusuario);
            this.Controls.Add(this.Imagen);
            this.Controls.Add(this.zLabel2);
            this.Controls.Add(this.zLabel1);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdEntrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(306, 548);
            this.MinimumSize = new System.Drawing.Size(306, 548);
            this.Name = "zFrmIngreso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ingresando al sistema";
            this.Activated += new System.EventHandler(this.zFrmIngreso_Activated);
            this.Load += new System.EventHandler(this.zFrmIngreso_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Imagen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public zBoton cmdEntrar;
        public zBoton cmdCancelar;
        public zLabel zLabel1;
        public zLabel zLabel2;
        public System.Windows.Forms.PictureBox Imagen;
        public System.Windows.Forms.TextBox Txtusuario;
        public System.Windows.Forms.TextBox Txtcontrasena;
        public zComboBox zComboBox1;
        public zLabel zLabel3;
        public zLabel zLabel4;
        public zLabel zlblVersion;
        public zLabel zLabel6;
        public zLinkLabel zLinkLabel1;
    }
}
