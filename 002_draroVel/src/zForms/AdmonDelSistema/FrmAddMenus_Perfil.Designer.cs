namespace draroVel.zForms.AdmonDelSistema
{
    partial class FrmAddMenus_Perfil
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
            draroVel.Clases.GruposDraroVel.GrupoZControl zGrupoZControl1 = new draroVel.Clases.GruposDraroVel.GrupoZControl();
            draroVel.Clases.GruposDraroVel.GrupoZControl zGrupoZControl2 = new draroVel.Clases.GruposDraroVel.GrupoZControl();
            draroVel.Clases.GruposDraroVel.GrupoZControl zGrupoZControl3 = new draroVel.Clases.GruposDraroVel.GrupoZControl();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddMenus_Perfil));
            draroVel.Clases.GruposZBoton.GrupoZBoton zGrupoZBoton1 = new draroVel.Clases.GruposZBoton.GrupoZBoton();
            grupozForm grupozForm1 = new grupozForm();
            this.zText1 = new draroVel.zText();
            this.zBuscador1 = new draroVel.zBuscador();
            this.zLabel1 = new draroVel.zLabel();
            this.zGroupBox1 = new draroVel.zGroupBox();
            this.zTreeView1 = new draroVel.zTreeView();
            this.zbGuardar1 = new draroVel.zbGuardar();
            this.zGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zText1
            // 
            this.zText1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(239)))));
            this.zText1.ExpRegular = "";
            this.zText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            zGrupoZControl1.Carga = false;
            zGrupoZControl1.Columna = "nm_nombre";
            zGrupoZControl1.Descarga = true;
            zGrupoZControl1.Fila = 1;
            zGrupoZControl1.NombreGrupo = "menu_perfiles";
            zGrupoZControl1.NombreParametroReporte = "";
            zGrupoZControl1.ParametroSP = "";
            zGrupoZControl1.Requerido = true;
            zGrupoZControl1.Tabla = "1";
            zGrupoZControl1.TipoGrupo = TipoGrupo.ZControl;
            this.zText1.ListaGruposDraroVel.Add(zGrupoZControl1);
            this.zText1.Location = new System.Drawing.Point(181, 19);
            this.zText1.MensajeError = null;
            this.zText1.Name = "zText1";
            this.zText1.NombreCampo = "Nombre";
            this.zText1.ReadOnly = true;
            this.zText1.Size = new System.Drawing.Size(284, 20);
            this.zText1.TabIndex = 1;
            this.zText1.TabStop = false;
            this.zText1.TieneValidacion = false;
            this.zText1.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.zText1.TipoValidacion = draroVel.tipo.None;
            this.zText1.ValidacionInmediata = true;
            // 
            // zBuscador1
            // 
            this.zBuscador1.BackColor = System.Drawing.Color.Transparent;
            this.zBuscador1.Buscador = "ZeusFW_Perfiles";
            this.zBuscador1.BusquedaAutomatica = false;
            this.zBuscador1.ConfirmarAlSalir = false;
            this.zBuscador1.EjecutarGrupoEspecifico = "menu_perfiles";
            this.zBuscador1.etext = "";
            this.zBuscador1.ExpRegular = "^(\\w+)$";
            this.zBuscador1.F4Principal = true;
            this.zBuscador1.FiltroAdicional = null;
            this.zBuscador1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            zGrupoZControl2.Carga = true;
            zGrupoZControl2.Columna = "ds_codigo";
            zGrupoZControl2.Descarga = true;
            zGrupoZControl2.Fila = 1;
            zGrupoZControl2.NombreGrupo = "menu_perfiles";
            zGrupoZControl2.NombreParametroReporte = "";
            zGrupoZControl2.ParametroSP = "ds_codigo";
            zGrupoZControl2.Requerido = true;
            zGrupoZControl2.Tabla = "1";
            zGrupoZControl2.TipoGrupo = TipoGrupo.ZControl;
            this.zBuscador1.ListaGruposDraroVel.Add(zGrupoZControl2);
            this.zBuscador1.Location = new System.Drawing.Point(69, 19);
            this.zBuscador1.ManejarConsecutivo = false;
            this.zBuscador1.MantenerTextoalProcesar = false;
            this.zBuscador1.Margin = new System.Windows.Forms.Padding(0);
            this.zBuscador1.MaxLength = 30;
            this.zBuscador1.MensajeError = "El campo Código solo acepta caracteres alfanúmericos";
            this.zBuscador1.Name = "zBuscador1";
            this.zBuscador1.NombreCampo = "Código";
            this.zBuscador1.ProcesarAutomaticamente = true;
            this.zBuscador1.Size = new System.Drawing.Size(109, 20);
            this.zBuscador1.SpAlterno_CargarParametros = "";
            this.zBuscador1.SpAlterno_EjecutarBusqueda = "";
            this.zBuscador1.TabIndex = 1;
            this.zBuscador1.TieneValidacion = true;
            this.zBuscador1.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.zBuscador1.Tipovalidacion = draroVel.tipo.CrearExpRegular;
            this.zBuscador1.ValidacionInmediata = true;
            // 
            // zLabel1
            // 
            this.zLabel1.AutoSize = true;
            this.zLabel1.BackColor = System.Drawing.Color.Transparent;
            this.zLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel1.Location = new System.Drawing.Point(17, 22);
            this.zLabel1.Name = "zLabel1";
            this.zLabel1.Size = new System.Drawing.Size(46, 13);
            this.zLabel1.TabIndex = 1001;
            this.zLabel1.Text = "Código";
            this.zLabel1.Traducir = true;
            // 
            // zGroupBox1
            // 
            this.zGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.zGroupBox1.Controls.Add(this.zBuscador1);
            this.zGroupBox1.Controls.Add(this.zText1);
            this.zGroupBox1.Controls.Add(this.zLabel1);
            this.zGroupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zGroupBox1.Location = new System.Drawing.Point(12, 61);
            this.zGroupBox1.Name = "zGroupBox1";
            this.zGroupBox1.Size = new System.Drawing.Size(489, 54);
            this.zGroupBox1.TabIndex = 1004;
            this.zGroupBox1.TabStop = false;
            this.zGroupBox1.Text = "Seleccionar perfil...";
            // 
            // zTreeView1
            // 
            this.zTreeView1.CheckBoxes = true;
            this.zTreeView1.ColumnaIDNodos = "id_menu";
            this.zTreeView1.ColumnaIDNodosPadres = "id_padre";
            this.zTreeView1.ColumnaNodoRaiz = "bt_nodo_raiz";
            this.zTreeView1.ColumnaSeleccion = "bt_checked";
            this.zTreeView1.ColumnaTooltips = "ds_descripcion";
            this.zTreeView1.ColumnaValor = "id_menu";
            this.zTreeView1.ColumnaVisual = "ds_titulo";
            this.zTreeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.zTreeView1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            zGrupoZControl3.Carga = true;
            zGrupoZControl3.Columna = "0";
            zGrupoZControl3.Descarga = true;
            zGrupoZControl3.Fila = 0;
            zGrupoZControl3.NombreGrupo = "menu_perfiles";
            zGrupoZControl3.NombreParametroReporte = "";
            zGrupoZControl3.ParametroSP = "xml_menus";
            zGrupoZControl3.Requerido = true;
            zGrupoZControl3.Tabla = "2";
            zGrupoZControl3.TipoGrupo = TipoGrupo.ZControl;
            this.zTreeView1.ListaGruposDraroVel.Add(zGrupoZControl3);
            this.zTreeView1.Location = new System.Drawing.Point(12, 132);
            this.zTreeView1.Name = "zTreeView1";
            this.zTreeView1.NombreCampo = "Lista Menús";
            this.zTreeView1.ShowNodeToolTips = true;
            this.zTreeView1.Size = new System.Drawing.Size(489, 285);
            this.zTreeView1.TabIndex = 3;
            this.zTreeView1.TieneValidacion = false;
            this.zTreeView1.Traducir = false;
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
            zGrupoZBoton1.IncluirValidacion = true;
            zGrupoZBoton1.NombreGrupo = "menu_perfiles";
            zGrupoZBoton1.Opcion = "U";
            zGrupoZBoton1.Procesar = true;
            this.zbGuardar1.ListaGruposZBoton.Add(zGrupoZBoton1);
            this.zbGuardar1.Location = new System.Drawing.Point(430, 6);
            this.zbGuardar1.Margin = new System.Windows.Forms.Padding(0);
            this.zbGuardar1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbGuardar1.Name = "zbGuardar1";
            this.zbGuardar1.ResetForma = true;
            this.zbGuardar1.Size = new System.Drawing.Size(35, 35);
            this.zbGuardar1.TabIndex = 1005;
            this.zbGuardar1.Traducir = true;
            this.zbGuardar1.UseVisualStyleBackColor = false;
            // 
            // FrmAddMenus_Perfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BarraZVisible = true;
            this.ClientSize = new System.Drawing.Size(513, 470);
            this.Controls.Add(this.zbGuardar1);
            this.Controls.Add(this.zTreeView1);
            this.Controls.Add(this.zGroupBox1);
            this.KeyPreview = true;
            grupozForm1.CodigoReporte = "";
            grupozForm1.NombreGrupo = "menu_perfiles";
            grupozForm1.StoredProcedure = "ZeusFW_Asignar_Menu_Perfil";
            grupozForm1.TipoGrupo = TipoGrupo.ZControl;
            this.ListaGrupos.Add(grupozForm1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(529, 508);
            this.MinimumSize = new System.Drawing.Size(529, 508);
            this.Name = "FrmAddMenus_Perfil";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agregar menús a perfiles";
            this.Titulo = "Agregar menús a perfiles";
            this.Controls.SetChildIndex(this.zGroupBox1, 0);
            this.Controls.SetChildIndex(this.zTreeView1, 0);
            this.Controls.SetChildIndex(this.zbGuardar1, 0);
            this.zGroupBox1.ResumeLayout(false);
            this.zGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private zText zText1;
        private zBuscador zBuscador1;
        private zLabel zLabel1;
        private zGroupBox zGroupBox1;
        private zTreeView zTreeView1;
        private zbGuardar zbGuardar1;
    }
}
