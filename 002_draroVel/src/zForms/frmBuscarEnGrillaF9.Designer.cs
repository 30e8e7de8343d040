using System.ComponentModel;
using System.Windows.Forms;

namespace draroVel.zForms
{
    public partial class frmBuscarEnGrillaF9
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private IContainer components = null;
        internal Panel Panel1;
        internal zLabel ZLabel1;
        internal zComboBox cmbColumna;
        internal zCheckBox chkMayMin;
        internal zLabel ZLabel2;
        internal zText txtTexto;
        internal zbEjecutar btnEjecutar;
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBuscarEnGrillaF9));

            this.Panel1 = new System.Windows.Forms.Panel();

            this.ZLabel1 = new zLabel();
            this.cmbColumna = new zComboBox();
            this.chkMayMin = new zCheckBox();
            this.ZLabel2 = new zLabel();
            this.txtTexto = new zText();
            this.btnEjecutar = new zbEjecutar();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Panel1.Controls.Add(this.ZLabel1);
            this.Panel1.Controls.Add(this.cmbColumna);
            this.Panel1.Controls.Add(this.chkMayMin);
            this.Panel1.Controls.Add(this.ZLabel2);
            this.Panel1.Controls.Add(this.txtTexto);
            this.Panel1.Location = new System.Drawing.Point(8, 57);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(443, 125);
            this.Panel1.TabIndex = 1007;
            // 
            // ZLabel1
            // 
            this.ZLabel1.AutoSize = true;
            this.ZLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ZLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.ZLabel1.Location = new System.Drawing.Point(3, 11);
            this.ZLabel1.Name = "ZLabel1";
            this.ZLabel1.Size = new System.Drawing.Size(55, 13);
            this.ZLabel1.TabIndex = 1001;
            this.ZLabel1.Text = "Columna";
            this.ZLabel1.Traducir = true;
            // 
            // cmbColumna
            // 
            this.cmbColumna.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbColumna.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbColumna.ColumnaValor = "1";
            this.cmbColumna.ColumnaVisual = "1";
            this.cmbColumna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColumna.EnviarColumnaValor = false;
            this.cmbColumna.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.cmbColumna.FormattingEnabled = true;
            this.cmbColumna.GuardarPosicion = false;
            this.cmbColumna.Location = new System.Drawing.Point(64, 8);
            this.cmbColumna.MaxDropDownItems = 100;
            this.cmbColumna.Name = "cmbColumna";
            this.cmbColumna.NombreCampo = "";
            this.cmbColumna.Size = new System.Drawing.Size(356, 21);
            this.cmbColumna.TabIndex = 1000;
            this.cmbColumna.TieneValidacion = false;
            this.cmbColumna.Traducir = false;
            // 
            // chkMayMin
            // 
            this.chkMayMin.AutoSize = true;
            this.chkMayMin.BackColor = System.Drawing.Color.Transparent;
            this.chkMayMin.Checked = true;
            this.chkMayMin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMayMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMayMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.chkMayMin.GuardarComoBoolean = false;
            this.chkMayMin.Location = new System.Drawing.Point(64, 81);
            this.chkMayMin.MensajeError = null;
            this.chkMayMin.Name = "chkMayMin";
            this.chkMayMin.NombreCampo = "";
            this.chkMayMin.Size = new System.Drawing.Size(209, 17);
            this.chkMayMin.TabIndex = 1004;
            this.chkMayMin.Text = "Ignore Mayúsculas / Minúsculas";
            this.chkMayMin.TieneValidacion = false;
            this.chkMayMin.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.chkMayMin.Traducir = true;
            this.chkMayMin.UseVisualStyleBackColor = false;
            this.chkMayMin.ValidacionInmediata = true;
            // 
            // ZLabel2
            // 
            this.ZLabel2.AutoSize = true;
            this.ZLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ZLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.ZLabel2.Location = new System.Drawing.Point(19, 44);
            this.ZLabel2.Name = "ZLabel2";
            this.ZLabel2.Size = new System.Drawing.Size(39, 13);
            this.ZLabel2.TabIndex = 1002;
            this.ZLabel2.Text = "Texto";
            this.ZLabel2.Traducir = true;
            // 
            // txtTexto
            // 
            this.txtTexto.ExpRegular = "";
            this.txtTexto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.txtTexto.Location = new System.Drawing.Point(64, 44);
            this.txtTexto.MensajeError = null;
            this.txtTexto.Name = "txtTexto";
            this.txtTexto.NombreCampo = "";
            this.txtTexto.Size = new System.Drawing.Size(356, 20);
            this.txtTexto.TabIndex = 1003;
            this.txtTexto.TieneValidacion = false;
            this.txtTexto.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.txtTexto.TipoValidacion = draroVel.tipo.None;
            this.txtTexto.ValidacionInmediata = true;
            // 
            // btnEjecutar
            // 
            this.btnEjecutar.Accion = "";
            this.btnEjecutar.AutoEllipsis = true;
            this.btnEjecutar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.btnEjecutar.Descripcion = "Aceptar";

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
            this.btnEjecutar.Location = new System.Drawing.Point(372, 7);
            this.btnEjecutar.Margin = new System.Windows.Forms.Padding(0);
            this.btnEjecutar.MinimumSize = new System.Drawing.Size(35, 35);
            this.btnEjecutar.Name = "btnEjecutar";
            this.btnEjecutar.Size = new System.Drawing.Size(35, 36);
            this.btnEjecutar.TabIndex = 1015;
            this.btnEjecutar.Traducir = true;
            this.btnEjecutar.UseVisualStyleBackColor = false;
            this.btnEjecutar.Click += new System.EventHandler(this.btnEjecutar_Click);
            // 
            // frmBuscarEnGrillaF9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BarraZVisible = true;
            this.ClientSize = new System.Drawing.Size(460, 189);
            this.ConfirmarAlSalir = false;
            this.Controls.Add(this.btnEjecutar);
            this.Controls.Add(this.Panel1);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            
            this.MaximumSize = new System.Drawing.Size(476, 227);
            this.MinimumSize = new System.Drawing.Size(476, 227);
            this.Name = "frmBuscarEnGrillaF9";
            this.Text = "Zenrilin - Búsqueda ";
            this.Titulo = "Búsqueda de Información";
            this.Controls.SetChildIndex(this.Panel1, 0);
            this.Controls.SetChildIndex(this.btnEjecutar, 0);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
