/*
 * Builds the title bar's child controls: a panel docked to the top holding the logo picture box,
 * the title label and an exit button. The BarraZ constructor calls configurarControlSegunModo
 * right after InitializeComponent, so the panel color and logo set here are replaced according to
 * the operating mode.
 */
namespace draroVel
{
    partial class BarraZ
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
            // Only owned components are released here; base.Dispose handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarraZ));
            this.panel1 = new System.Windows.Forms.Panel();
            this.zPictureBox1 = new draroVel.zPictureBox();
            this.lblTitulo = new draroVel.zLabel();
            this.zbSalir1 = new draroVel.zbSalir();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.panel1.Controls.Add(this.zPictureBox1);
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Controls.Add(this.zbSalir1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(20, 1, 10, 1);
            this.panel1.Size = new System.Drawing.Size(271, 47);
            this.panel1.TabIndex = 1;
            // 
            // zPictureBox1
            // 
            this.zPictureBox1.CargarImagenConDobleClic = false;
            this.zPictureBox1.Image = global::draroVel.Properties.Resources.ZEUS1;
            this.zPictureBox1.Location = new System.Drawing.Point(15, 8);
            this.zPictureBox1.Name = "zPictureBox1";
            this.zPictureBox1.NombreCampo = global::draroVel.Lenguajes.en_US.String1;
            this.zPictureBox1.Size = new System.Drawing.Size(34, 35);
            this.zPictureBox1.TabIndex = 2;
            this.zPictureBox1.TabStop = false;
            this.zPictureBox1.TieneValidacion = false;
            this.zPictureBox1.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.lblTitulo.Location = new System.Drawing.Point(53, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(70, 29);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Text = "titulo";
            this.lblTitulo.Traducir = true;
            // 
            // zbSalir1
            // 
            this.zbSalir1.Accion = global::draroVel.Lenguajes.en_US.String1;
            this.zbSalir1.AutoEllipsis = true;
            this.zbSalir1.BackColor = System.Drawing.Color.Transparent;
            this.zbSalir1.Descripcion = "Salir";
            this.zbSalir1.Dock = System.Windows.Forms.DockStyle.Right;
            this.zbSalir1.FlatAppearance.BorderSize = 0;
            this.zbSalir1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.zbSalir1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.zbSalir1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbSalir1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbSalir1.Image = global::draroVel.Properties.Resources.salir_01;
            this.zbSalir1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbSalir1.ImgDisabled")));
            this.zbSalir1.ImgEnabled = global::draroVel.Properties.Resources.salir_01;
            this.zbSalir1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbSalir1.ImgHover")));
            this.zbSalir1.Location = new System.Drawing.Point(226, 1);
            this.zbSalir1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.zbSalir1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbSalir1.Name = "zbSalir1";
            this.zbSalir1.Size = new System.Drawing.Size(35, 45);
            this.zbSalir1.TabIndex = 0;
            this.zbSalir1.Traducir = true;
            this.zbSalir1.UseVisualStyleBackColor = false;
            // 
            // BarraZ
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Name = "BarraZ";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(273, 49);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zPictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// BarraZ.cs reads lblTitulo through Titulo and swaps zPictureBox1's image for the
        /// animation.
        /// </summary>
        private zbSalir zbSalir1;
        private System.Windows.Forms.Panel panel1;
        private zLabel lblTitulo;
        private zPictureBox zPictureBox1;
    }
}
