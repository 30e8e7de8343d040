/*
 * A base form for other windows to inherit: it puts a BarraZ title bar at the top and a message
 * bar at the bottom that starts hidden. Validation, SQL parameter building, group selection, state
 * handling and translation are passed to a ProcesarControles object that is built for this form.
 * Most public methods forward straight to that object. procesar also starts and stops the bar
 * animation around the call and sends any exception to creaManejadorErrores. Load sets a default
 * OP parameter, translates the form, sets up actions and states, and gives focus to a control. The
 * form also manages message display, its own height when the message bar is hidden, and the
 * confirmation shown on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Data.SqlClient;
using draroVel.Clases;
using draroVel.Properties;
using draroVel;
using ZeusWebCam;

namespace draroVel
{
    public class zForm : Form, IzUserControlForm
    {
        
        #region Variables globales
        /// <summary>
        /// Extra name/value pairs for the stored procedure call; zForm_Load adds "OP" = "S" when no
        /// OP key exists yet.
        /// </summary>
        private Dictionary<string, string> parametrosAdicionales = new Dictionary<string, string>();
        private ProcesarControles procesarControles;
        private ColecccionGrupos colGrupos = new ColecccionGrupos();
        private bool traducir = true;
        private string _nombreGrupoActivo;
        /// <summary>
        /// The form starts in the "Neutro" state until something else sets nombreEstadoActual.
        /// </summary>
        private string _nombreEstadoActual = "Neutro";
        private grupozForm _grupoActivo;
        /// <summary>
        /// Read by getErroresSQL: any entry in this list makes it show the SQL data-type error.
        /// </summary>
        private List<string> _erroresSQL = new List<string>();
        public ClassMensajesEntreVentanas manejadorMsj = new ClassMensajesEntreVentanas();
        private bool _validaGrupoExito = true;
        private bool confirmarAlSalir = true;
        #endregion

        #region Constructores

        /// <summary>
        /// InitializeComponent must run first: configurarVentanaSegunModo overwrites the Icon and
        /// BackColor the designer assigns, and ProcesarControles receives the form only after its
        /// child controls exist.
        /// </summary>
        public zForm()
        {
            InitializeComponent();
            configurarVentanaSegunModo();
            procesarControles = new ProcesarControles(this);
        }
        #endregion

        #region Propiedades

        [Category("ZPropiedades"), Description("Indica si mostrará el mensaje de confirmación al cerrar la ventana.")]
        public bool ConfirmarAlSalir { get => confirmarAlSalir; set => confirmarAlSalir = value; }

        /// <summary>
        /// Read-only view of the parameter list kept by procesarControles; this form holds no
        /// separate copy.
        /// </summary>
        [Category("ZPropiedades"), Description("Lista de parámetros SQL que se enviarán al SP.")]
        public List<SqlParameter> ParametrosSQL
        {
            get { return procesarControles.ParametrosSQL; }
        }

        [Category("ZPropiedades"), Description("Titulo que se muestra en la BarraZ.")]
        public string Titulo
        {
            get { return barraZ1.Titulo; }
            set { barraZ1.Titulo = value; }
        }

        [Category("ZPropiedades"), Description("Muestra o oculta la barra Z.")]
        public Boolean BarraZVisible
        {
            get { return barraZ1.Visible; }
            set { barraZ1.Visible = value; }
        }
        [Category("ZPropiedades"), Description("Activa o Inactiva la barra Z.")]
        public Boolean BarraZEnabled
        {
            get { return barraZ1.Enabled; }
            set { barraZ1.Enabled = value; }
        }
        /// <summary>
        /// When true, the form shrinks by the message bar's height while the bar is hidden and
        /// grows back when it is shown (see BarraMensajeVisible).
        /// </summary>
        [Category("ZPropiedades"), Description("Ocultar sección de errores")]
        public Boolean OcultarBarraMensajes { get; set; }

        [Category("ZEventos"), Description("Ocurre cuando se produce un error en la aplicacion.")]
        public event EventHandler onError;

        [Category("ZEventos"), Description("Definir cuando se quiere realizar una validacion dependiendo del grupo.")]
        public event EventHandler validaGrupo;

        [Category("ZEventos"), Description("Definir cuando se quiere realizar alguna accion al recibir un mensaje de otra ventana.")]
        public event EventHandler alRecibirMensaje;

        [Category("ZEventos"), Description("Definir cuando se quiere realizar alguna accion al enviar un mensaje a otra ventana.")]
        public event EventHandler alEnviarMensaje;

        [Category("ZConexion"), Description("Lista de parametros SQL adicionales.")]
        public Dictionary<string, string> ParametrosAdicionales
        {
            get
            {
                return parametrosAdicionales;
            }
            set
            {
                parametrosAdicionales = value;
            }
        }
        /// <summary>
        /// The property has only a getter, and DesignerSerializationVisibility.Content makes the
        /// designer write the groups into this existing collection instead of assigning a new one.
        /// </summary>
        [Category("ZPropiedades"),
         Description("Grupos con sus respectivos SP's asignados a esta forma.")]
        [Editor(typeof(editorColecciones), typeof(UITypeEditor)),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColecccionGrupos ListaGrupos
        {
            get { return colGrupos; }
        }

        [Category("ZTraduccion"), Description("True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.")]
        public bool Traducir
        {
            get { return this.traducir; }
            set { this.traducir = value; }
        }
        #endregion

        #region Métodos

        public ColecccionGrupos GetListaGrupos()
        {
            return colGrupos;
        }
        private void aplicarIdioma()
        {
            procesarControles.aplicarIdioma();
        }

        public void ejecutarTraduccion()
        {
            procesarControles.ejecutarTraduccion();
        }

        /// <summary>
        /// Hides any old message before processing so only messages from this run are visible. On
        /// an exception the error handler runs, the animation still stops, and the method returns
        /// false.
        /// </summary>
        public bool procesar(string nombreGrupo, bool incluirValidacion, string opcion)
        {
            try
            {
                activarAnimacion();
                BarraMensajeVisible(false);
                bool exito = procesarControles.procesar(nombreGrupo, incluirValidacion, opcion);
                desactivarAnimacion();
                return exito;
            }
            catch (Exception ex)
            {
                creaManejadorErrores(ex);
                desactivarAnimacion();
                return false;
            }
        }
        /// <summary>
        /// Makes grupo the active group before the parameter value is assigned to it.
        /// </summary>
        public void asignarValorPropiedad(string grupo, string parametro, string valor)
        {
            getGrupoActivo(grupo);
            procesarControles.AsignarValorParametro(grupo, parametro, valor);
        }
        public bool cargarPropiedades(string grupo)
        {
            return procesarControles.cargarPropiedades(grupo);
        }

        public bool validacionGeneral(string nombreGrupo)
        {
            return procesarControles.validacionGeneral(nombreGrupo);
        }

        public Boolean validarControlRequerido(string nombreGrupo)
        {
            return procesarControles.validarControlRequerido(nombreGrupo);
        }

        public bool validarControl()
        {
            return procesarControles.validarControl();
        }

        public bool validarControlDatoSQL(string nombreGrupo)
        {
            return procesarControles.validarControlDatoSQL(nombreGrupo);
        }

        public bool enviar(string nombreG)
        {
            return procesarControles.enviar(nombreG);
        }

        public bool descargarPropiedades(string grupo)
        {
            return procesarControles.descargarPropiedades(grupo);
        }

        public void getGrupoActivo(string nombreGrupo)
        {
            procesarControles.getGrupoActivo(nombreGrupo);
        }

        public bool resetForm(string nombreGrupo)
        {
            return procesarControles.reset(nombreGrupo);
        }

        public void establecerEstados()
        {
            procesarControles.establecerEstados();
        }
        public void habilitarAcciones()
        {
            procesarControles.habilitarAcciones();
        }

        public void setFocoF4Principal()
        {
            procesarControles.setFocoF4Principal();
        }

        /// <summary>
        /// ManejadorErrores handles the exception first. onError is then invoked directly; with no
        /// subscriber that call throws, and the empty catch also hides any exception thrown by a
        /// subscriber.
        /// </summary>
        public void creaManejadorErrores(Exception ex)
        {
            ManejadorErrores nuevo = new ManejadorErrores();
            nuevo.manejarError(ex, this);
            try
            {
                this.onError(ex, null);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the translated "ErrorTipoDatoSQL" text with the field name in red whenever
        /// erroresSQL has entries, and hides the bar otherwise; the list itself is not cleared
        /// here.
        /// </summary>
        public void getErroresSQL(String nomCampo)
        {
            if (erroresSQL.Count > 0)
            {
                mostrarMensaje("ErrorTipoDatoSQL", true, "error", nomCampo);
            }
            else
            {
                BarraMensajeVisible(false);
            }
        }



        /// <summary>
        /// Opens the bar and writes the text with a leading "*". For example, mensaje "Dato" with
        /// textoAdicional "Edad" and traducir false gives "*Dato Edad". Text that is blank after
        /// trimming clears the label.
        /// </summary>
        public void mostrarMensaje(string mensaje, bool traducir, string tipo, string textoAdicional = null)
        {
            BarraMensajeVisible(true);
            if (traducir)
            {
                if (textoAdicional != null)
                {
                    string mensajeAux = Aplicacion.obtenerTraduccion(mensaje) + " " + textoAdicional;
                    this.zTxtMensaje.Text = mensajeAux.Trim().Equals("") ? "" : "*" + mensajeAux;
                }
                else
                {
                    string mensajeAux2 = Aplicacion.obtenerTraduccion(mensaje);
                    this.zTxtMensaje.Text = mensajeAux2.Trim().Equals("") ? "" : "*" + mensajeAux2;
                }
            }
            else
            {
                if (textoAdicional != null)
                {
                    string mensajeAux = mensaje + " " + textoAdicional;
                    this.zTxtMensaje.Text = mensajeAux.Trim().Equals("") ? "" : "*" + mensajeAux;
                }
                else
                {
                    string mensajeAux = mensaje;
                    this.zTxtMensaje.Text = mensajeAux.Trim().Equals("") ? "" : "*" + mensajeAux;
                }
            }

            // Any tipo other than exactly "error" uses the normal blue-grey colour, which is not
            // the label's initial designer colour.
            if (tipo == "error")
            {
                zTxtMensaje.ForeColor = Color.Red;
            }
            else
            {
                zTxtMensaje.ForeColor = Color.FromArgb(50, 80, 107);
            }
        }

        public void ocultarMensaje()
        {
            BarraMensajeVisible(false);
        }
        /// <summary>
        /// Invokes alEnviarMensaje with manejadorMsj as the sender. If nobody subscribed, the
        /// invocation throws and the catch runs the virtual ejecutarAlEnviar instead; it also runs
        /// if a subscriber throws.
        /// </summary>
        public void enviarMsjaVentana()
        {
            try
            {
                this.alEnviarMensaje(this.manejadorMsj, null);
            }
            catch
            {
                this.ejecutarAlEnviar();
            }
        }

        /// <summary>
        /// CAMPO QUE MANEJARÁ FORM, PUEDE SER OVERRIDED POR LOS FORMS HIJOS
        /// </summary>
        public virtual void ejecutarAlEnviar()
        {
            return;
        }

        /// <summary>
        /// Same fallback pattern as enviarMsjaVentana: alRecibirMensaje gets manejadorMsj, and
        /// ejecutarAlRecibir runs when the event has no subscriber or a handler throws.
        /// </summary>
        public void recibirMsjDeVentana()
        {
            try
            {
                this.alRecibirMensaje(this.manejadorMsj, null);
            }
            catch
            {
                this.ejecutarAlRecibir();
            }

        }

        /// <summary>
        /// CAMPO QUE MANEJARÁ FORM, PUEDE SER OVERRIDED POR LOS FORMS HIJOS
        /// </summary>
        public virtual void ejecutarAlRecibir()
        {
            return;
        }

        #endregion

        #region Propiedades

        [Browsable(false)]
        public string nombreGrupoActivo
        {
            get
            {
                return _nombreGrupoActivo;
            }
            set
            {
                _nombreGrupoActivo = value;
            }
        }

        [Browsable(false)]
        public grupozForm grupoActivo
        {
            get
            {
                return _grupoActivo;
            }
            set
            {
                _grupoActivo = value;
            }
        }

        [Browsable(false)]
        public string nombreEstadoActual
        {
            get
            {
                return _nombreEstadoActual;
            }
            set
            {
                _nombreEstadoActual = value;
            }
        }

        [Browsable(false)]
        public List<string> erroresSQL
        {
            get
            {
                return _erroresSQL;
            }
            set
            {
                _erroresSQL = value;
            }
        }

        [Browsable(false)]
        public bool validaGrupoExito
        {
            get
            {
                return _validaGrupoExito;
            }
            set
            {
                _validaGrupoExito = value;
            }
        }
        #endregion

        #region BarraZ

        public void activarAnimacion()
        {
            barraZ1.activarAnimacion();
        }
        public void desactivarAnimacion()
        {
            barraZ1.desactivarAnimacion();
        }
        /// <summary>
        /// Single entry point that starts the animation for true and stops it for false.
        /// </summary>
        public void activarAnimacion(bool animar)
        {
            if (animar){
                activarAnimacion();
            }else{
                desactivarAnimacion();
            }
        }

        #endregion
        
        #region EventosAlGenerarForm

        /// <summary>
        /// Each time the window becomes active, focus returns to the main control chosen by
        /// procesarControles.
        /// </summary>
        private void zForm_Activated(object sender, EventArgs e)
        {
            setFocoF4Principal();
        }

        private void zForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Saves the full designer height before any shrinking; BarraMensajeVisible uses it
                // later to toggle the height, and it changes nothing while this value is still 0.
                FormHeight = this.Height;
                
                if (this.OcultarBarraMensajes)
                {
                    this.Height = FormHeight - BarraMensajes.Height;
                }

                string valor;
                // A value set earlier by the caller is kept; "S" is used only when no OP key is
                // present.
                if (!(parametrosAdicionales.TryGetValue("OP", out valor)))
                {
                    // REALIZA UNA VALIDACION PREVIA AL ADICIONAR EL OP 
                    // PARA VALIDAR QUE TRAIGA UN DEFINIDO ANTERIORMENTE
                    parametrosAdicionales.Add("OP", "S");
                }

                this.CenterToScreen();
                aplicarIdioma();
                habilitarAcciones();
                establecerEstados();
                // KeyPreview lets zForm_KeyDown see Escape and Ctrl+C before the focused control
                // does.
                this.KeyPreview = true;
                setFocoF4Principal();
            }
            catch (Exception ex)
            {
                // Any failure skips the rest of the setup steps and is shown as a warning instead
                // of being thrown.
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The height changes only when OcultarBarraMensajes is set and Load has stored FormHeight.
        /// For example, a height of 400 with a 49-pixel bar gives 351 while hidden and 400 again
        /// when shown.
        /// </summary>
        private void BarraMensajeVisible(bool value){

            BarraMensajes.Visible = value;
            int barraMensajeH = BarraMensajes.Height;
            if (this.OcultarBarraMensajes && FormHeight > 0)
            {
                this.Height = BarraMensajes.Visible ? FormHeight : FormHeight - barraMensajeH;
            }
           
        }
        private int FormHeight;

        /// <summary>
        /// Closing also goes through here when Escape is pressed; answering No cancels the close,
        /// and ConfirmarAlSalir = false skips the question.
        /// </summary>
        private void zForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if( confirmarAlSalir &&  MessageBox.Show(Aplicacion.obtenerTraduccion("PreguntaSalir"), Aplicacion.obtenerTraduccion("Salir"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void zRTxtMensaje_Enter(object sender, EventArgs e)
        {
            BarraMensajes.Focus();
        }

        /// <summary>
        /// With AutoSize on, the label wraps at 30 pixels less than the panel width; a 409-pixel
        /// panel gives 379. Height 0 leaves the height unlimited, and the panel's AutoScroll
        /// handles overflow.
        /// </summary>
        private void pnlBarraMensaje_Resize(object sender, EventArgs e)
        {
            zTxtMensaje.MaximumSize = new Size(pnlBarraMensaje.Size.Width - 30, 0);
        }

        /// <summary>
        /// Clicking the label gives it focus, which the Ctrl+C check in zForm_KeyDown requires.
        /// </summary>
        private void zTxtMensaje_Click(object sender, EventArgs e)
        {
            zTxtMensaje.Focus();
        }

        private void zForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 27 is the Escape key.
            if (e.KeyValue == 27)
            {
                Close();
            }
            // Copies the current message text only while the message label holds focus.
            if (zTxtMensaje.ContainsFocus && e.Control && e.KeyCode == Keys.C)
            {
                Clipboard.SetText(this.zTxtMensaje.Text);
            }
        }

        #endregion



        #region Seleccionar Imagen por modo de operación

        /// <summary>
        /// In BRIDEVIK mode the background changes only when HabilitarBackColorEnForm is set;
        /// otherwise the designer colour stays. Every other mode sets the same colour the designer
        /// already assigns.
        /// </summary>
        private void configurarVentanaSegunModo(nmModoOperacion modoOperacion)
        {
            Color colorFondoFormZeus = Color.FromArgb(231, 239, 239);
            Color colorFondoForBRIDEVIK = Color.FromArgb(226, 224, 226);

            if (modoOperacion == nmModoOperacion.BRIDEVIK)
            {
                Icon = draroVel.Properties.Resources.SIESAICO_AZUL;

                if (Configuracion.HabilitarBackColorEnForm)
                    this.BackColor = colorFondoForBRIDEVIK;
            }
            else
            {
                Icon = draroVel.Properties.Resources.ZEUSICO;
                this.BackColor = colorFondoFormZeus;
            }
        }
        /// <summary>
        /// Reads the global ModoOperacion at construction time; a later change to the mode does not
        /// affect forms already built.
        /// </summary>
        private void configurarVentanaSegunModo()
        {
            configurarVentanaSegunModo(Configuracion.ModoOperacion);
        }

        #endregion

        #region Código generado por el Diseñador

        private System.ComponentModel.IContainer components = null;
        private zGroupBox BarraMensajes;
        protected BarraZ barraZ1;
        private System.Windows.Forms.Panel pnlBarraMensaje;
        private zLabel zTxtMensaje;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the docked layout: the message bar sits at the bottom and starts hidden, and the
        /// title bar sits at the top. Load, Activated, FormClosing and KeyDown are wired to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(zForm));
            this.BarraMensajes = new zGroupBox();
            this.pnlBarraMensaje = new System.Windows.Forms.Panel();
            this.zTxtMensaje = new zLabel();
            this.barraZ1 = new BarraZ();
            this.BarraMensajes.SuspendLayout();
            this.pnlBarraMensaje.SuspendLayout();
            this.SuspendLayout();
            // 
            // BarraMensajes
            // 
            this.BarraMensajes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BarraMensajes.BackColor = System.Drawing.Color.Transparent;
            this.BarraMensajes.Controls.Add(this.pnlBarraMensaje);
            this.BarraMensajes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BarraMensajes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(80)))), ((int)(((byte)(107)))));
            this.BarraMensajes.Location = new System.Drawing.Point(0, 277);
            this.BarraMensajes.Name = "BarraMensajes";
            this.BarraMensajes.Size = new System.Drawing.Size(418, 49);
            this.BarraMensajes.TabIndex = 3;
            this.BarraMensajes.TabStop = false;
            this.BarraMensajes.Visible = false;
            // 
            // pnlBarraMensaje
            // 
            this.pnlBarraMensaje.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBarraMensaje.AutoScroll = true;
            this.pnlBarraMensaje.Controls.Add(this.zTxtMensaje);
            this.pnlBarraMensaje.Location = new System.Drawing.Point(3, 12);
            this.pnlBarraMensaje.Name = "pnlBarraMensaje";
            this.pnlBarraMensaje.Size = new System.Drawing.Size(409, 33);
            this.pnlBarraMensaje.TabIndex = 10001;
            this.pnlBarraMensaje.Resize += new System.EventHandler(this.pnlBarraMensaje_Resize);
            // 
            // zTxtMensaje
            // 
            this.zTxtMensaje.AutoEllipsis = true;
            this.zTxtMensaje.AutoSize = true;
            this.zTxtMensaje.BackColor = System.Drawing.Color.Transparent;
            this.zTxtMensaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zTxtMensaje.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zTxtMensaje.Location = new System.Drawing.Point(6, 10);
            this.zTxtMensaje.MaximumSize = new System.Drawing.Size(384, 0);
            this.zTxtMensaje.Name = "zTxtMensaje";
            this.zTxtMensaje.Size = new System.Drawing.Size(0, 13);
            this.zTxtMensaje.TabIndex = 10000;
            this.zTxtMensaje.Traducir = true;
            this.zTxtMensaje.Click += new System.EventHandler(this.zTxtMensaje_Click);
            // 
            // barraZ1
            // 
            this.barraZ1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.barraZ1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.barraZ1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.barraZ1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barraZ1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.barraZ1.Location = new System.Drawing.Point(0, 0);
            this.barraZ1.Margin = new System.Windows.Forms.Padding(0);
            this.barraZ1.Name = "barraZ1";
            this.barraZ1.Padding = new System.Windows.Forms.Padding(1);
            this.barraZ1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.barraZ1.Size = new System.Drawing.Size(418, 49);
            this.barraZ1.TabIndex = 9999;
            this.barraZ1.Titulo = "titulo";
            // 
            // zForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(239)))));
            this.ClientSize = new System.Drawing.Size(418, 326);
            this.Controls.Add(this.BarraMensajes);
            this.Controls.Add(this.barraZ1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "zForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Activated += new System.EventHandler(this.zForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.zForm_FormClosing);
            this.Load += new System.EventHandler(this.zForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.zForm_KeyDown);
            this.BarraMensajes.ResumeLayout(false);
            this.pnlBarraMensaje.ResumeLayout(false);
            this.pnlBarraMensaje.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
