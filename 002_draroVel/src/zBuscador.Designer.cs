namespace draroVel
{
    partial class zBuscador
    {
        private System.ComponentModel.IContainer components = null;

        private zText eBusqueda1;
        private System.Windows.Forms.Button BtnBuscar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            this.BtnBuscar = new System.Windows.Forms.Button();
            this.eBusqueda1 = new zText();
            this.SuspendLayout();
            // 
            // BtnBuscar
            // 
            this.BtnBuscar.BackColor = System.Drawing.Color.FromArgb(230, 235, 239);
            this.BtnBuscar.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnBuscar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(230, 235, 239);
            this.BtnBuscar.FlatAppearance.BorderSize = 0;
            this.BtnBuscar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(230, 235, 239);
            this.BtnBuscar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnBuscar.Image = draroVel.Properties.Resources.buscar_01;
            this.BtnBuscar.Location = new System.Drawing.Point(172, 0);
            this.BtnBuscar.Margin = new System.Windows.Forms.Padding(2);
            this.BtnBuscar.Name = "BtnBuscar";
            this.BtnBuscar.Size = new System.Drawing.Size(20, 24);
            this.BtnBuscar.TabIndex = 1;
            this.BtnBuscar.TabStop = false;
            this.BtnBuscar.UseVisualStyleBackColor = false;
            this.BtnBuscar.Click += new System.EventHandler(this.BtnBuscar_Click);
            this.BtnBuscar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnBuscar_MouseDown);
            this.BtnBuscar.MouseEnter += new System.EventHandler(this.BtnBuscar_MouseEnter);
            this.BtnBuscar.MouseLeave += new System.EventHandler(this.BtnBuscar_MouseLeave);
            this.BtnBuscar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnBuscar_MouseMove);
            // 
            // eBusqueda1
            // 
            this.eBusqueda1.BackColor = System.Drawing.Color.White;
            this.eBusqueda1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eBusqueda1.ExpRegular = draroVel.Lenguajes.en_US.String1;
            this.eBusqueda1.ForeColor = System.Drawing.Color.FromArgb(50, 80, 107);
            this.eBusqueda1.Location = new System.Drawing.Point(0, 0);
            this.eBusqueda1.Margin = new System.Windows.Forms.Padding(0);
            this.eBusqueda1.MensajeError = null;
            this.eBusqueda1.Name = "eBusqueda1";
            this.eBusqueda1.NombreCampo = "";
            this.eBusqueda1.Size = new System.Drawing.Size(172, 20);
            this.eBusqueda1.TabIndex = 0;
            this.eBusqueda1.TieneValidacion = false;
            this.eBusqueda1.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.eBusqueda1.TipoValidacion = tipo.None;
            this.eBusqueda1.ValidacionInmediata = false;
            this.eBusqueda1.TextChanged += new System.EventHandler(this.eBusqueda1_TextChanged);
            this.eBusqueda1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eBusqueda1_KeyDown);
            this.eBusqueda1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.eBusqueda1_KeyPress);
            this.eBusqueda1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.eBusqueda1_MouseDown);
            this.eBusqueda1.MouseEnter += new System.EventHandler(this.eBusqueda1_MouseEnter);
            this.eBusqueda1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.eBusqueda1_MouseMove);
            this.eBusqueda1.Validating += new System.ComponentModel.CancelEventHandler(this.eBusqueda1_Validating);
            // 
            // zBuscador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.eBusqueda1);
            this.Controls.Add(this.BtnBuscar);
            this.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "zBuscador";
            this.Size = new System.Drawing.Size(192, 24);
            this.Load += new System.EventHandler(this.zBuscador_Load);
            this.Enter += new System.EventHandler(this.zBuscador_Enter);
            this.Leave += new System.EventHandler(this.zBuscador_Leave);
            this.Resize += new System.EventHandler(this.eBuscador_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
