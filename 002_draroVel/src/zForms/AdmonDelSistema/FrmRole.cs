/*
 * Builds the Windows Forms window for searching and editing roles. It has a code search box, a
 * name field, an active checkbox and a checked list of associated actions. Each of these is bound
 * through a GrupoZControl entry to the "roles" group, and that group's form-level entry names the
 * ZeusFW_spRoles stored procedure. The add, delete, save, reset and navigation buttons set whether
 * they are enabled in each of the Neutro, Insertar and Actualizar states, and each passes an
 * Opcion value to the same group. Clicking save can also create a role in ZIM and then clears the
 * search box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace draroVel.zForms.AdmonDelSistema
{
    /// <summary>
    /// Representa un frame que permite consultas y gestion a roles
    /// </summary>
    public class FrmRole : zForm
    {
        #region Atributos

        private System.ComponentModel.IContainer components;
        private zGroupBox zGroupBox1;
        private zCheckBox zCheckBox1;
        private zBuscador zBuscador1;
        private zText zText1;
        private zLabel zLabel1;
        private zCheckedList zCheckedList1;
        private zbAgregar zbAgregar1;
        private zbEliminar zbEliminar1;
        private zbGuardar zbGuardar1;
        private zbAtrasTope zbAtrasTope1;
        private zbAtras zbAtras1;
        private zbAdelante zbAdelante1;
        private zbAdelanteTope zbAdelanteTope1;
        private zbRestablecer zbRestablecer1;
        private zGroupBox zGroupBox2;

        #endregion

        #region Constructores

        /// <summary>
        /// Construye un objeto FrmRole
        /// </summary>
        public FrmRole()
        {
            InitializeComponent();
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            // Disposal runs only on explicit disposal, and only when the designer actually created
            // a container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metodo que inicializa los componentes del formulario FrmRole
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRole));
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton1 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton2 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton3 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.GruposZBoton.GrupoZBoton grupoZBoton1 = new draroVel.Clases.GruposZBoton.GrupoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton4 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton5 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton6 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.GruposZBoton.GrupoZBoton grupoZBoton2 = new draroVel.Clases.GruposZBoton.GrupoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton7 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton8 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton9 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.GruposZBoton.GrupoZBoton grupoZBoton3 = new draroVel.Clases.GruposZBoton.GrupoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton10 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton11 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton12 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.GruposZBoton.GrupoZBoton grupoZBoton4 = new draroVel.Clases.GruposZBoton.GrupoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton13 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton14 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton15 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.GruposZBoton.GrupoZBoton grupoZBoton5 = new draroVel.Clases.GruposZBoton.GrupoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton16 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton17 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton18 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.GruposZBoton.GrupoZBoton grupoZBoton6 = new draroVel.Clases.GruposZBoton.GrupoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton19 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton20 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton21 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.GruposZBoton.GrupoZBoton grupoZBoton7 = new draroVel.Clases.GruposZBoton.GrupoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton22 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton23 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton estadoZBoton24 = new draroVel.Clases.Estados.EstadosZBoton.EstadoZBoton();
            draroVel.Clases.GruposZBoton.GrupoZBoton grupoZBoton8 = new draroVel.Clases.GruposZBoton.GrupoZBoton();
            draroVel.Clases.GruposDraroVel.GrupoZControl grupoZControl1 = new draroVel.Clases.GruposDraroVel.GrupoZControl();
            draroVel.Clases.GruposDraroVel.GrupoZControl grupoZControl2 = new draroVel.Clases.GruposDraroVel.GrupoZControl();
            draroVel.Clases.GruposDraroVel.GrupoZControl grupoZControl3 = new draroVel.Clases.GruposDraroVel.GrupoZControl();
            draroVel.Clases.GruposDraroVel.GrupoZControl grupoZControl4 = new draroVel.Clases.GruposDraroVel.GrupoZControl();
            grupozForm grupoZForm1 = new grupozForm();
            this.zGroupBox1 = new draroVel.zGroupBox();
            this.zCheckBox1 = new draroVel.zCheckBox();
            this.zBuscador1 = new draroVel.zBuscador();
            this.zText1 = new draroVel.zText();
            this.zLabel1 = new draroVel.zLabel();
            this.zCheckedList1 = new draroVel.zCheckedList();
            this.zGroupBox2 = new draroVel.zGroupBox();
            this.zbAgregar1 = new draroVel.zbAgregar();
            this.zbEliminar1 = new draroVel.zbEliminar();
            this.zbGuardar1 = new draroVel.zbGuardar();
            this.zbAtrasTope1 = new draroVel.zbAtrasTope();
            this.zbAtras1 = new draroVel.zbAtras();
            this.zbAdelante1 = new draroVel.zbAdelante();
            this.zbAdelanteTope1 = new draroVel.zbAdelanteTope();
            this.zbRestablecer1 = new draroVel.zbRestablecer();
            this.zGroupBox1.SuspendLayout();
            this.zGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // zGroupBox1
            // 
            this.zGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.zGroupBox1.Controls.Add(this.zCheckBox1);
            this.zGroupBox1.Controls.Add(this.zBuscador1);
            this.zGroupBox1.Controls.Add(this.zText1);
            this.zGroupBox1.Controls.Add(this.zLabel1);
            this.zGroupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(80)))), ((int)(((byte)(107)))));
            this.zGroupBox1.Location = new System.Drawing.Point(12, 52);
            this.zGroupBox1.Name = "zGroupBox1";
            this.zGroupBox1.Size = new System.Drawing.Size(502, 71);
            this.zGroupBox1.TabIndex = 1;
            this.zGroupBox1.TabStop = false;
            // 
            // zCheckBox1
            // 
            this.zCheckBox1.AutoSize = true;
            this.zCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.zCheckBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zCheckBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zCheckBox1.GuardarComoBoolean = true;
            grupoZControl1.Carga = true;
            grupoZControl1.Columna = "in_activo";
            grupoZControl1.Descarga = true;
            grupoZControl1.Fila = 1;
            grupoZControl1.NombreGrupo = "roles";
            grupoZControl1.NombreParametroReporte = "";
            grupoZControl1.ParametroSP = "in_activo";
            grupoZControl1.Requerido = false;
            grupoZControl1.Tabla = "1";
            grupoZControl1.TipoGrupo = draroVel.TipoGrupo.ZControl;
            this.zCheckBox1.ListaGruposDraroVel.Add(grupoZControl1);
            this.zCheckBox1.Location = new System.Drawing.Point(21, 42);
            this.zCheckBox1.MensajeError = null;
            this.zCheckBox1.Name = "zCheckBox1";
            this.zCheckBox1.NombreCampo = "Activo";
            this.zCheckBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.zCheckBox1.Size = new System.Drawing.Size(62, 17);
            this.zCheckBox1.TabIndex = 3;
            this.zCheckBox1.Text = "Activo";
            this.zCheckBox1.TieneValidacion = false;
            this.zCheckBox1.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.zCheckBox1.Traducir = true;
            this.zCheckBox1.UseVisualStyleBackColor = true;
            this.zCheckBox1.ValidacionInmediata = true;
            // 
            // zBuscador1
            // 
            this.zBuscador1.BackColor = System.Drawing.Color.Transparent;
            this.zBuscador1.Buscador = "ZeusFW_Role";
            this.zBuscador1.BusquedaAutomatica = false;
            this.zBuscador1.ConfirmarAlSalir = false;
            this.zBuscador1.EjecutarGrupoEspecifico = "roles";
            this.zBuscador1.EnabledCuadroTexto = true;
            this.zBuscador1.etext = "";
            this.zBuscador1.ExpRegular = "^(\\w+)$";
            this.zBuscador1.F4Principal = true;
            this.zBuscador1.FiltroAdicional = null;
            this.zBuscador1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            grupoZControl2.Carga = true;
            grupoZControl2.Columna = "ds_codigo";
            grupoZControl2.Descarga = true;
            grupoZControl2.Fila = 1;
            grupoZControl2.NombreGrupo = "roles";
            grupoZControl2.NombreParametroReporte = "";
            grupoZControl2.ParametroSP = "ds_codigo";
            grupoZControl2.Requerido = true;
            grupoZControl2.Tabla = "1";
            grupoZControl2.TipoGrupo = draroVel.TipoGrupo.ZControl;
            this.zBuscador1.ListaGruposDraroVel.Add(grupoZControl2);
            this.zBuscador1.Location = new System.Drawing.Point(69, 19);
            this.zBuscador1.ManejarConsecutivo = false;
            this.zBuscador1.MantenerTextoalProcesar = true;
            this.zBuscador1.Margin = new System.Windows.Forms.Padding(0);
            this.zBuscador1.MaxLength = 100;
            this.zBuscador1.MensajeError = "El campo Código solo acepta caracteres alfanúmericos";
            this.zBuscador1.Name = "zBuscador1";
            this.zBuscador1.NombreCampo = "Código";
            this.zBuscador1.ProcesarAutomaticamente = true;
            this.zBuscador1.Size = new System.Drawing.Size(98, 20);
            this.zBuscador1.SpAlterno_CargarParametros = "";
            this.zBuscador1.SpAlterno_EjecutarBusqueda = "";
            this.zBuscador1.TabIndex = 1;
            this.zBuscador1.TieneValidacion = true;
            this.zBuscador1.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.zBuscador1.Tipovalidacion = draroVel.tipo.CrearExpRegular;
            this.zBuscador1.UseSystemPasswordChar = false;
            this.zBuscador1.ValidacionInmediata = true;
            // 
            // zText1
            // 
            this.zText1.ExpRegular = "";
            this.zText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(80)))), ((int)(((byte)(107)))));
            grupoZControl3.Carga = true;
            grupoZControl3.Columna = "ds_role";
            grupoZControl3.Descarga = true;
            grupoZControl3.Fila = 1;
            grupoZControl3.NombreGrupo = "roles";
            grupoZControl3.NombreParametroReporte = "";
            grupoZControl3.ParametroSP = "ds_role";
            grupoZControl3.Requerido = true;
            grupoZControl3.Tabla = "1";
            grupoZControl3.TipoGrupo = draroVel.TipoGrupo.ZControl;
            this.zText1.ListaGruposDraroVel.Add(grupoZControl3);
            this.zText1.Location = new System.Drawing.Point(170, 19);
            this.zText1.MaxLength = 200;
            this.zText1.MensajeError = null;
            this.zText1.Name = "zText1";
            this.zText1.NombreCampo = "Nombre";
            this.zText1.Size = new System.Drawing.Size(307, 20);
            this.zText1.TabIndex = 2;
            this.zText1.TieneValidacion = false;
            this.zText1.TipoDatoSQL = System.Data.SqlDbType.VarChar;
            this.zText1.TipoValidacion = draroVel.tipo.None;
            this.zText1.ValidacionInmediata = true;
            // 
            // zLabel1
            // 
            this.zLabel1.AutoSize = true;
            this.zLabel1.BackColor = System.Drawing.Color.Transparent;
            this.zLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zLabel1.Location = new System.Drawing.Point(20, 22);
            this.zLabel1.Name = "zLabel1";
            this.zLabel1.Size = new System.Drawing.Size(46, 13);
            this.zLabel1.TabIndex = 5;
            this.zLabel1.Text = "Código";
            this.zLabel1.Traducir = true;
            // 
            // zCheckedList1
            // 
            this.zCheckedList1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(239)))));
            this.zCheckedList1.ColumnaChecked = "in_habilitado";
            this.zCheckedList1.ColumnaValor = "id_parametro";
            this.zCheckedList1.ColumnaVisual = "ds_titulo";
            this.zCheckedList1.EnviarValorItemSeleccionado = false;
            this.zCheckedList1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zCheckedList1.FormattingEnabled = true;
            grupoZControl4.Carga = true;
            grupoZControl4.Columna = "0";
            grupoZControl4.Descarga = true;
            grupoZControl4.Fila = 0;
            grupoZControl4.NombreGrupo = "roles";
            grupoZControl4.NombreParametroReporte = "";
            grupoZControl4.ParametroSP = "xml_acciones_de_rol";
            grupoZControl4.Requerido = false;
            grupoZControl4.Tabla = "2";
            grupoZControl4.TipoGrupo = draroVel.TipoGrupo.ZControl;
            this.zCheckedList1.ListaGruposDraroVel.Add(grupoZControl4);
            this.zCheckedList1.Location = new System.Drawing.Point(20, 17);
            this.zCheckedList1.Name = "zCheckedList1";
            this.zCheckedList1.NombreCampo = "Acciones asociadas";
            this.zCheckedList1.Size = new System.Drawing.Size(457, 94);
            this.zCheckedList1.TabIndex = 4;
            this.zCheckedList1.TieneValidacion = false;
            this.zCheckedList1.Traducir = false;
            // 
            // zGroupBox2
            // 
            this.zGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.zGroupBox2.Controls.Add(this.zCheckedList1);
            this.zGroupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zGroupBox2.Location = new System.Drawing.Point(12, 129);
            this.zGroupBox2.Name = "zGroupBox2";
            this.zGroupBox2.Size = new System.Drawing.Size(502, 121);
            this.zGroupBox2.TabIndex = 4;
            this.zGroupBox2.TabStop = false;
            this.zGroupBox2.Text = "Acciones asociadas";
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
            this.zbAgregar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(80)))), ((int)(((byte)(107)))));
            this.zbAgregar1.Image = ((System.Drawing.Image)(resources.GetObject("zbAgregar1.Image")));
            this.zbAgregar1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbAgregar1.ImgDisabled")));
            this.zbAgregar1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbAgregar1.ImgEnabled")));
            this.zbAgregar1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbAgregar1.ImgHover")));
            estadoZBoton1.Habilitado = false;
            estadoZBoton1.NombreEstado = "Neutro";
            estadoZBoton2.Habilitado = true;
            estadoZBoton2.NombreEstado = "Insertar";
            estadoZBoton3.Habilitado = true;
            estadoZBoton3.NombreEstado = "Actualizar";
            this.zbAgregar1.ListaEstadosZBoton.Add(estadoZBoton1);
            this.zbAgregar1.ListaEstadosZBoton.Add(estadoZBoton2);
            this.zbAgregar1.ListaEstadosZBoton.Add(estadoZBoton3);
            grupoZBoton1.IncluirValidacion = false;
            grupoZBoton1.NombreGrupo = "roles";
            grupoZBoton1.Opcion = null;
            grupoZBoton1.Procesar = false;
            this.zbAgregar1.ListaGruposZBoton.Add(grupoZBoton1);
            this.zbAgregar1.Location = new System.Drawing.Point(367, 7);
            this.zbAgregar1.Margin = new System.Windows.Forms.Padding(0);
            this.zbAgregar1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbAgregar1.Name = "zbAgregar1";
            this.zbAgregar1.Size = new System.Drawing.Size(35, 35);
            this.zbAgregar1.TabIndex = 7;
            this.zbAgregar1.Traducir = true;
            this.zbAgregar1.UseVisualStyleBackColor = true;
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
            this.zbEliminar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(80)))), ((int)(((byte)(107)))));
            this.zbEliminar1.Image = ((System.Drawing.Image)(resources.GetObject("zbEliminar1.Image")));
            this.zbEliminar1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbEliminar1.ImgDisabled")));
            this.zbEliminar1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbEliminar1.ImgEnabled")));
            this.zbEliminar1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbEliminar1.ImgHover")));
            estadoZBoton4.Habilitado = false;
            estadoZBoton4.NombreEstado = "Neutro";
            estadoZBoton5.Habilitado = false;
            estadoZBoton5.NombreEstado = "Insertar";
            estadoZBoton6.Habilitado = true;
            estadoZBoton6.NombreEstado = "Actualizar";
            this.zbEliminar1.ListaEstadosZBoton.Add(estadoZBoton4);
            this.zbEliminar1.ListaEstadosZBoton.Add(estadoZBoton5);
            this.zbEliminar1.ListaEstadosZBoton.Add(estadoZBoton6);
            grupoZBoton2.IncluirValidacion = false;
            grupoZBoton2.NombreGrupo = "roles";
            grupoZBoton2.Opcion = "D";
            grupoZBoton2.Procesar = true;
            this.zbEliminar1.ListaGruposZBoton.Add(grupoZBoton2);
            this.zbEliminar1.Location = new System.Drawing.Point(405, 7);
            this.zbEliminar1.Margin = new System.Windows.Forms.Padding(0);
            this.zbEliminar1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbEliminar1.Name = "zbEliminar1";
            this.zbEliminar1.Size = new System.Drawing.Size(35, 35);
            this.zbEliminar1.TabIndex = 6;
            this.zbEliminar1.Traducir = true;
            this.zbEliminar1.UseVisualStyleBackColor = true;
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
            this.zbGuardar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(80)))), ((int)(((byte)(107)))));
            this.zbGuardar1.Image = ((System.Drawing.Image)(resources.GetObject("zbGuardar1.Image")));
            this.zbGuardar1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbGuardar1.ImgDisabled")));
            this.zbGuardar1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbGuardar1.ImgEnabled")));
            this.zbGuardar1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbGuardar1.ImgHover")));
            estadoZBoton7.Habilitado = false;
            estadoZBoton7.NombreEstado = "Neutro";
            estadoZBoton8.Habilitado = true;
            estadoZBoton8.NombreEstado = "Insertar";
            estadoZBoton9.Habilitado = true;
            estadoZBoton9.NombreEstado = "Actualizar";
            this.zbGuardar1.ListaEstadosZBoton.Add(estadoZBoton7);
            this.zbGuardar1.ListaEstadosZBoton.Add(estadoZBoton8);
            this.zbGuardar1.ListaEstadosZBoton.Add(estadoZBoton9);
            grupoZBoton3.IncluirValidacion = true;
            grupoZBoton3.NombreGrupo = "roles";
            grupoZBoton3.Opcion = "U";
            grupoZBoton3.Procesar = true;
            this.zbGuardar1.ListaGruposZBoton.Add(grupoZBoton3);
            this.zbGuardar1.Location = new System.Drawing.Point(442, 7);
            this.zbGuardar1.Margin = new System.Windows.Forms.Padding(0);
            this.zbGuardar1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbGuardar1.Name = "zbGuardar1";
            this.zbGuardar1.ResetForma = false;
            this.zbGuardar1.Size = new System.Drawing.Size(35, 35);
            this.zbGuardar1.TabIndex = 5;
            this.zbGuardar1.Traducir = true;
            this.zbGuardar1.UseVisualStyleBackColor = true;
            this.zbGuardar1.Click += new System.EventHandler(this.zbGuardar1_Click);
            // 
            // zbAtrasTope1
            // 
            this.zbAtrasTope1.Accion = "";
            this.zbAtrasTope1.AutoEllipsis = true;
            this.zbAtrasTope1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAtrasTope1.Descripcion = "Primero";
            this.zbAtrasTope1.EjecutarGrupoEspecifico = "";
            this.zbAtrasTope1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAtrasTope1.FlatAppearance.BorderSize = 0;
            this.zbAtrasTope1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAtrasTope1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAtrasTope1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbAtrasTope1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(80)))), ((int)(((byte)(107)))));
            this.zbAtrasTope1.Image = ((System.Drawing.Image)(resources.GetObject("zbAtrasTope1.Image")));
            this.zbAtrasTope1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbAtrasTope1.ImgDisabled")));
            this.zbAtrasTope1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbAtrasTope1.ImgEnabled")));
            this.zbAtrasTope1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbAtrasTope1.ImgHover")));
            estadoZBoton10.Habilitado = false;
            estadoZBoton10.NombreEstado = "Neutro";
            estadoZBoton11.Habilitado = false;
            estadoZBoton11.NombreEstado = "Insertar";
            estadoZBoton12.Habilitado = true;
            estadoZBoton12.NombreEstado = "Actualizar";
            this.zbAtrasTope1.ListaEstadosZBoton.Add(estadoZBoton10);
            this.zbAtrasTope1.ListaEstadosZBoton.Add(estadoZBoton11);
            this.zbAtrasTope1.ListaEstadosZBoton.Add(estadoZBoton12);
            grupoZBoton4.IncluirValidacion = false;
            grupoZBoton4.NombreGrupo = "roles";
            grupoZBoton4.Opcion = "Primero";
            grupoZBoton4.Procesar = true;
            this.zbAtrasTope1.ListaGruposZBoton.Add(grupoZBoton4);
            this.zbAtrasTope1.Location = new System.Drawing.Point(182, 9);
            this.zbAtrasTope1.Margin = new System.Windows.Forms.Padding(0);
            this.zbAtrasTope1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbAtrasTope1.Name = "zbAtrasTope1";
            this.zbAtrasTope1.Size = new System.Drawing.Size(35, 35);
            this.zbAtrasTope1.TabIndex = 12;
            this.zbAtrasTope1.Traducir = true;
            this.zbAtrasTope1.UseVisualStyleBackColor = true;
            // 
            // zbAtras1
            // 
            this.zbAtras1.Accion = "";
            this.zbAtras1.AutoEllipsis = true;
            this.zbAtras1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAtras1.Descripcion = "Atras";
            this.zbAtras1.EjecutarGrupoEspecifico = "";
            this.zbAtras1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAtras1.FlatAppearance.BorderSize = 0;
            this.zbAtras1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAtras1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAtras1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbAtras1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(80)))), ((int)(((byte)(107)))));
            this.zbAtras1.Image = ((System.Drawing.Image)(resources.GetObject("zbAtras1.Image")));
            this.zbAtras1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbAtras1.ImgDisabled")));
            this.zbAtras1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbAtras1.ImgEnabled")));
            this.zbAtras1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbAtras1.ImgHover")));
            estadoZBoton13.Habilitado = false;
            estadoZBoton13.NombreEstado = "Neutro";
            estadoZBoton14.Habilitado = false;
            estadoZBoton14.NombreEstado = "Insertar";
            estadoZBoton15.Habilitado = true;
            estadoZBoton15.NombreEstado = "Actualizar";
            this.zbAtras1.ListaEstadosZBoton.Add(estadoZBoton13);
            this.zbAtras1.ListaEstadosZBoton.Add(estadoZBoton14);
            this.zbAtras1.ListaEstadosZBoton.Add(estadoZBoton15);
            grupoZBoton5.IncluirValidacion = false;
            grupoZBoton5.NombreGrupo = "roles";
            grupoZBoton5.Opcion = "Anterior";
            grupoZBoton5.Procesar = true;
            this.zbAtras1.ListaGruposZBoton.Add(grupoZBoton5);
            this.zbAtras1.Location = new System.Drawing.Point(218, 8);
            this.zbAtras1.Margin = new System.Windows.Forms.Padding(0);
            this.zbAtras1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbAtras1.Name = "zbAtras1";
            this.zbAtras1.Size = new System.Drawing.Size(35, 35);
            this.zbAtras1.TabIndex = 11;
            this.zbAtras1.Traducir = true;
            this.zbAtras1.UseVisualStyleBackColor = true;
            // 
            // zbAdelante1
            // 
            this.zbAdelante1.Accion = "";
            this.zbAdelante1.AutoEllipsis = true;
            this.zbAdelante1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAdelante1.Descripcion = "Adelante";
            this.zbAdelante1.EjecutarGrupoEspecifico = "";
            this.zbAdelante1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAdelante1.FlatAppearance.BorderSize = 0;
            this.zbAdelante1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAdelante1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAdelante1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbAdelante1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(80)))), ((int)(((byte)(107)))));
            this.zbAdelante1.Image = ((System.Drawing.Image)(resources.GetObject("zbAdelante1.Image")));
            this.zbAdelante1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbAdelante1.ImgDisabled")));
            this.zbAdelante1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbAdelante1.ImgEnabled")));
            this.zbAdelante1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbAdelante1.ImgHover")));
            estadoZBoton16.Habilitado = false;
            estadoZBoton16.NombreEstado = "Neutro";
            estadoZBoton17.Habilitado = false;
            estadoZBoton17.NombreEstado = "Insertar";
            estadoZBoton18.Habilitado = true;
            estadoZBoton18.NombreEstado = "Actualizar";
            this.zbAdelante1.ListaEstadosZBoton.Add(estadoZBoton16);
            this.zbAdelante1.ListaEstadosZBoton.Add(estadoZBoton17);
            this.zbAdelante1.ListaEstadosZBoton.Add(estadoZBoton18);
            grupoZBoton6.IncluirValidacion = false;
            grupoZBoton6.NombreGrupo = "roles";
            grupoZBoton6.Opcion = "Siguiente";
            grupoZBoton6.Procesar = true;
            this.zbAdelante1.ListaGruposZBoton.Add(grupoZBoton6);
            this.zbAdelante1.Location = new System.Drawing.Point(255, 9);
            this.zbAdelante1.Margin = new System.Windows.Forms.Padding(0);
            this.zbAdelante1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbAdelante1.Name = "zbAdelante1";
            this.zbAdelante1.Size = new System.Drawing.Size(35, 35);
            this.zbAdelante1.TabIndex = 10;
            this.zbAdelante1.Traducir = true;
            this.zbAdelante1.UseVisualStyleBackColor = true;
            // 
            // zbAdelanteTope1
            // 
            this.zbAdelanteTope1.Accion = "";
            this.zbAdelanteTope1.AutoEllipsis = true;
            this.zbAdelanteTope1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAdelanteTope1.Descripcion = "Ultimo";
            this.zbAdelanteTope1.EjecutarGrupoEspecifico = "";
            this.zbAdelanteTope1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAdelanteTope1.FlatAppearance.BorderSize = 0;
            this.zbAdelanteTope1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAdelanteTope1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbAdelanteTope1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbAdelanteTope1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(80)))), ((int)(((byte)(107)))));
            this.zbAdelanteTope1.Image = ((System.Drawing.Image)(resources.GetObject("zbAdelanteTope1.Image")));
            this.zbAdelanteTope1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbAdelanteTope1.ImgDisabled")));
            this.zbAdelanteTope1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbAdelanteTope1.ImgEnabled")));
            this.zbAdelanteTope1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbAdelanteTope1.ImgHover")));
            estadoZBoton19.Habilitado = false;
            estadoZBoton19.NombreEstado = "Neutro";
            estadoZBoton20.Habilitado = false;
            estadoZBoton20.NombreEstado = "Insertar";
            estadoZBoton21.Habilitado = true;
            estadoZBoton21.NombreEstado = "Actualizar";
            this.zbAdelanteTope1.ListaEstadosZBoton.Add(estadoZBoton19);
            this.zbAdelanteTope1.ListaEstadosZBoton.Add(estadoZBoton20);
            this.zbAdelanteTope1.ListaEstadosZBoton.Add(estadoZBoton21);
            grupoZBoton7.IncluirValidacion = false;
            grupoZBoton7.NombreGrupo = "roles";
            grupoZBoton7.Opcion = "Ultimo";
            grupoZBoton7.Procesar = true;
            this.zbAdelanteTope1.ListaGruposZBoton.Add(grupoZBoton7);
            this.zbAdelanteTope1.Location = new System.Drawing.Point(291, 9);
            this.zbAdelanteTope1.Margin = new System.Windows.Forms.Padding(0);
            this.zbAdelanteTope1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbAdelanteTope1.Name = "zbAdelanteTope1";
            this.zbAdelanteTope1.Size = new System.Drawing.Size(35, 35);
            this.zbAdelanteTope1.TabIndex = 9;
            this.zbAdelanteTope1.Traducir = true;
            this.zbAdelanteTope1.UseVisualStyleBackColor = true;
            // 
            // zbRestablecer1
            // 
            this.zbRestablecer1.Accion = "";
            this.zbRestablecer1.AutoEllipsis = true;
            this.zbRestablecer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbRestablecer1.Descripcion = "Reestablecer";
            this.zbRestablecer1.EjecutarGrupoEspecifico = "";
            this.zbRestablecer1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbRestablecer1.FlatAppearance.BorderSize = 0;
            this.zbRestablecer1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbRestablecer1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(221)))));
            this.zbRestablecer1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbRestablecer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(80)))), ((int)(((byte)(107)))));
            this.zbRestablecer1.Image = ((System.Drawing.Image)(resources.GetObject("zbRestablecer1.Image")));
            this.zbRestablecer1.ImgDisabled = ((System.Drawing.Image)(resources.GetObject("zbRestablecer1.ImgDisabled")));
            this.zbRestablecer1.ImgEnabled = ((System.Drawing.Image)(resources.GetObject("zbRestablecer1.ImgEnabled")));
            this.zbRestablecer1.ImgHover = ((System.Drawing.Image)(resources.GetObject("zbRestablecer1.ImgHover")));
            estadoZBoton22.Habilitado = true;
            estadoZBoton22.NombreEstado = "Neutro";
            estadoZBoton23.Habilitado = true;
            estadoZBoton23.NombreEstado = "Insertar";
            estadoZBoton24.Habilitado = true;
            estadoZBoton24.NombreEstado = "Actualizar";
            this.zbRestablecer1.ListaEstadosZBoton.Add(estadoZBoton22);
            this.zbRestablecer1.ListaEstadosZBoton.Add(estadoZBoton23);
            this.zbRestablecer1.ListaEstadosZBoton.Add(estadoZBoton24);
            grupoZBoton8.IncluirValidacion = false;
            grupoZBoton8.NombreGrupo = "roles";
            grupoZBoton8.Opcion = "S";
            grupoZBoton8.Procesar = true;
            this.zbRestablecer1.ListaGruposZBoton.Add(grupoZBoton8);
            this.zbRestablecer1.Location = new System.Drawing.Point(328, 7);
            this.zbRestablecer1.Margin = new System.Windows.Forms.Padding(0);
            this.zbRestablecer1.MinimumSize = new System.Drawing.Size(35, 35);
            this.zbRestablecer1.Name = "zbRestablecer1";
            this.zbRestablecer1.Size = new System.Drawing.Size(35, 35);
            this.zbRestablecer1.TabIndex = 8;
            this.zbRestablecer1.Traducir = true;
            this.zbRestablecer1.UseVisualStyleBackColor = true;
            // 
            // FrmRole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BarraZVisible = true;
            this.ClientSize = new System.Drawing.Size(526, 303);
            this.Controls.Add(this.zbAgregar1);
            this.Controls.Add(this.zbEliminar1);
            this.Controls.Add(this.zGroupBox2);
            this.Controls.Add(this.zbGuardar1);
            this.Controls.Add(this.zbAtrasTope1);
            this.Controls.Add(this.zbAtras1);
            this.Controls.Add(this.zbAdelante1);
            this.Controls.Add(this.zbAdelanteTope1);
            this.Controls.Add(this.zbRestablecer1);
            this.Controls.Add(this.zGroupBox1);
            this.KeyPreview = true;
            grupoZForm1.ActivarOper = true;
            grupoZForm1.CodigoReporte = "";
            grupoZForm1.NombreGrupo = "roles";
            grupoZForm1.StoredProcedure = "ZeusFW_spRoles";
            grupoZForm1.TipoGrupo = draroVel.TipoGrupo.ZControl;
            this.ListaGrupos.Add(grupoZForm1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(542, 342);
            this.MinimumSize = new System.Drawing.Size(542, 342);
            this.Name = "FrmRole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Administración del Sistema - Roles";
            this.Titulo = "Roles";
            this.Controls.SetChildIndex(this.zGroupBox1, 0);
            this.Controls.SetChildIndex(this.zbRestablecer1, 0);
            this.Controls.SetChildIndex(this.zbAdelanteTope1, 0);
            this.Controls.SetChildIndex(this.zbAdelante1, 0);
            this.Controls.SetChildIndex(this.zbAtras1, 0);
            this.Controls.SetChildIndex(this.zbAtrasTope1, 0);
            this.Controls.SetChildIndex(this.zbGuardar1, 0);
            this.Controls.SetChildIndex(this.zGroupBox2, 0);
            this.Controls.SetChildIndex(this.zbEliminar1, 0);
            this.Controls.SetChildIndex(this.zbAgregar1, 0);
            this.zGroupBox1.ResumeLayout(false);
            this.zGroupBox1.PerformLayout();
            this.zGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Metodo para el evento clic del boton guardar;
        /// para este caso se usa para la inserción de rol en el modelo de datos
        /// usado por ZIM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zbGuardar1_Click(object sender, EventArgs e)
        {
            if (ZeusZIM.ZIM.isZIM)
            {
                // For example, application "ventas" with code "adm" gives "ZEUS.VENTAS.ROL.ADM".
                string nombreRol = string.Format("ZEUS.{0}.ROL.{1}", ZeusZIM.ZIM.strAplicacionZim.ToUpper(), 
                                                zBuscador1.Text.ToUpper());
                if (ZeusZIM.ZIM.setCreateRol(nombreRol))
                {
                    mostrarMensaje("Rol creado con exito en ZIM.", false, "exito", "");
                }
                else
                {
                    mostrarMensaje("Error al crear el Rol.", false, "error", "");
                }
            }
            // The search box is cleared even when ZIM mode is off or role creation fails.
            zBuscador1.Text = "";
        }
    }
}
