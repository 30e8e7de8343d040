/*
 * Image-based Windows Forms button that switches among enabled, hover and disabled images and,
 * when clicked while enabled, asks its containing form to process each configured group. setAccion
 * checks the current user's actions to decide whether the button is usable and stores the result
 * in accionHabilitada. setEstado applies the form's current state only while that flag is true, so
 * setAccion should run first. The habilitado flag set by habilitaDeshabilita is shared by Procesar
 * and by the click, hover and leave handlers. Subclasses supply their images through the protected
 * fields and override funcionAdicional for groups not marked Procesar.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using draroVel.Clases.GruposZBoton;
using draroVel.Clases.Estados.EstadosZBoton;

namespace draroVel
{
    public class zBoton : Button
    {
        #region Propiedades
        /// <summary>
        /// Protected so subclasses can assign the three images directly, without the ImgEnabled
        /// setter also changing the displayed Image.
        /// </summary>
        protected Image mImgDisabled;
        protected Image mImgEnabled;
        protected Image mImgMouseOver;

        /// <summary>
        /// When empty, Procesar runs every group marked Procesar; otherwise it runs only the group
        /// whose name matches this value, compared case-insensitively.
        /// </summary>
        private string ejecutarGrupoEspecifico = String.Empty;
        private string descripcion;
        /// <summary>
        /// Looked up again through Aplicacion.BuscarContenedorPrincipal before each use in
        /// setEstado, setAccion and Procesar.
        /// </summary>
        public IzUserControlForm formulario;
        
        /// <summary>
        /// Set by the click handler for zbEliminar instances: true after a Yes answer to the delete
        /// prompt, false after No.
        /// </summary>
        public bool confirmado;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private ColeccionGruposZBoton colGruposZBoton = new ColeccionGruposZBoton();
        private bool traducir = true;
        private ColeccionEstadosZBoton colEstadosZBoton = new ColeccionEstadosZBoton();
        /// <summary>
        /// Enabled state as set by habilitaDeshabilita; Procesar and the mouse handlers check this
        /// flag rather than Control.Enabled, so a button shown as disabled still receives clicks,
        /// but Procesar skips its groups.
        /// </summary>
        public bool habilitado = true;
        /// <summary>
        /// Result of the last formulario.procesar call made by Procesar; when several groups run,
        /// only the last one counts.
        /// </summary>
        public bool procesoExitoso = true;
        private string accion = String.Empty;
        /// <summary>
        /// Starts true; setAccion resets it to false and sets it true only when the action is empty
        /// or found among the user's actions. While it is false, setEstado leaves the button
        /// unchanged.
        /// </summary>
        public bool accionHabilitada = true;
       
        #endregion Propiedades

        #region Constructores

        public zBoton()
        {
            InitializeComponent();
        }

        #endregion Constructores

        #region Getter y Setter

        /// <summary>
        /// Nombre del grupo especifico sobre el cual actuará el botón.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Nombre del grupo especifico sobre el cual actuará el botón. Dejar en blanco si se ejecutarán todos los grupos que tenga este botón.")]
        public string EjecutarGrupoEspecifico
        {
            get { return ejecutarGrupoEspecifico; }
            set { ejecutarGrupoEspecifico = value; }
        }

        /// <summary>
        /// Texto que se presentará al acercar el puntero del mouse sobre el botón.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Texto que se mostrará al pasar el puntero sobre el boton.")]
        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }

        /// <summary>
        /// Imagen que se desea que aparezca cuando el botón este deshabilitado.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Imagen que aparecerá cuando se presione el boton.")]
        public Image ImgDisabled
        {
            get
            {
                return mImgDisabled;
            }
            set
            {
                mImgDisabled = value;
            }
        }

        /// <summary>
        /// Imagen que se desea que aparezca cuando el botón este habilitado.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Imagen que aparecerá al cargar el boton.")]
        public Image ImgEnabled
        {
            get
            {
                return mImgEnabled;
            }
            set
            {
                mImgEnabled = value;
                // Also displays the new image at once, unlike ImgDisabled and ImgHover, which are
                // only stored.
                Image = mImgEnabled;
            }
        }

        /// <summary>
        /// Imagen que se desea que aparezca cuando el puntero del mouse este sobre el botón.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Imagen que aparecerá cuando se pase el mouse sobre el boton.")]
        public Image ImgHover
        {
            get
            {
                return mImgMouseOver;
            }
            set
            {
                mImgMouseOver = value;
            }
        }

        /// <summary>
        /// Colección de Grupos pertenecientes al ZBoton. Indican los posibles valores para 
        /// desarrollar una determinada tarea.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Grupos con sus respectivas propiedades asignadas a este componente.")]
        [Editor(typeof(EditorColeccionesZBoton), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposZBoton ListaGruposZBoton
        {
            get { return colGruposZBoton; }
        }

        /// <summary>
        /// Establece la opción de traducir el texto y la descripción del ZBoton.
        /// True si desea que se traduzca cuando se cambie el idioma, False en caso contrario.
        /// </summary>
        [Category("ZTraduccion")]
        [Description("True si desea que se traduzca cuando se cambie el idioma, False en caso contrario. Traduce tanto el Texto como la Descripcion.")]
        public bool Traducir
        {
            get { return traducir; }
            set { traducir = value; }
        }

        [Category("ZPropiedades")]
        [Description("Estados indicando si el ZBoton está o no habilitado.")]
        [Editor(typeof(EditorEstadosZBoton), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionEstadosZBoton ListaEstadosZBoton
        {
            get { return colEstadosZBoton; }
        }

        /// <summary>
        /// Niombre de la accion a la cual pertenece el botón.
        /// </summary>
        [Category("ZPropiedades")]
        [Description("Establece la accion a la cual pertenece este boton. Recuerde que dicha accion debe estar previamente creada como parametro de tipo 'ACTION' en la tabla ZeusFW_Parametros.")]
        public string Accion
        {
            get { return accion; }
            set { accion = value; }
        }

        #endregion Getter y Setter

        #region Metodos

        /// <summary>
        /// Establece los parámetros y los valores estáticos con los que trabajará el componente ZBoton.
        /// </summary>
        public void configurarBoton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.BorderColor = System.Drawing.Color.Transparent;
            // Sizes the button 2 pixels larger than its image in each direction, e.g. a 32x32
            // image gives 34x34. Image must already be set, or reading its size throws.
            Width = Image.Width + 2;
            Height = Image.Height + 2;
            Text = "";
        }
        
        /// <summary>
        /// Ejecuta la funcionalidad adicional de un botón.
        /// </summary>
        public virtual void funcionAdicional()
        {
        }
        
        /// <summary>
        /// Ejecuta la traducción y establece la descripción y texto del componente en 
        /// el idioma por defecto que contendrá dicho componente.
        /// </summary>
        public void ejecutarTraduccion()
        {
            Decimal t;

            // Numeric text such as "25" or "3.5" is left untranslated, and a null or empty
            // translation keeps the current text. The same rules apply to descripcion below.
            if (!String.IsNullOrEmpty(Text))
                if (!Decimal.TryParse(Text, out t))
                {
                    String traduccion = Aplicacion.obtenerTraduccion(Text);
                    if (!String.IsNullOrEmpty(traduccion))
                    {
                        Text = traduccion;
                    }
                }

            if (!String.IsNullOrEmpty(descripcion))
                if (!Decimal.TryParse(descripcion, out t))
                {
                    String traduccion = Aplicacion.obtenerTraduccion(descripcion);
                    if (!String.IsNullOrEmpty(traduccion))
                    {
                        descripcion = traduccion;
                    }
                }
        }

        /// <summary>
        /// Establece el o los estados de un componente ZBoton en un determinado formulario.
        /// </summary>
        public void setEstado()
        {
            // Skipped when setAccion has denied the action, so a form state does not re-enable a
            // button whose action the user lacks.
            if (accionHabilitada)
            {
                formulario = Aplicacion.BuscarContenedorPrincipal(this);
                if (ListaEstadosZBoton.Count > 0)
                {
                    // Each state whose name matches the form's current state, compared
                    // case-insensitively, is applied in list order, so with duplicates the last
                    // match decides. With no match, the enabled state stays as it is.
                    foreach (EstadoZBoton item in ListaEstadosZBoton)
                    {
                        if (formulario.nombreEstadoActual.ToLower().Equals(item.NombreEstado.ToLower()))
                        {
                            habilitaDeshabilita(item.Habilitado);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Habilita o no la accion de este determinado boton.
        /// </summary>
        public void setAccion()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            // Reset before the check so the result depends only on this call.
            accionHabilitada = false;
            try
            {
                // An empty action means no permission check and the button is shown enabled.
                // accionHabilitada is set true on this path, so later setEstado calls still apply
                // the form states.
                if (String.IsNullOrEmpty(accion))
                {
                    accionHabilitada = true;
                    habilitaDeshabilita(true);
                    return;
                }

                // With no current user the loop is skipped and accionHabilitada stays false, so
                // the button ends up disabled.
                if (Aplicacion.existeUsuarioActual())
                {
                    foreach (string item in Aplicacion.getAccionesUsuarioActual())
                    {
                        // Action names match case-insensitively, e.g. "crear" matches "CREAR".
                        if (item.ToLower().Equals(accion.ToLower()))
                        {
                            accionHabilitada = true;
                            break;
                        }
                    }
                }

                habilitaDeshabilita(accionHabilitada);
            }
            catch (Exception ex)
            {
                // If the user or action lookup throws, accionHabilitada stays false but
                // habilitaDeshabilita is not called, so the image and cursor keep their previous
                // look.
                formulario.creaManejadorErrores(ex);
            }
        }

        /// <summary>
        /// Opens hijo as an MDI child of the nearest zFormInicio among this button's ancestors; if
        /// there is none, hijo is not shown. Errors go to the main container's error handler.
        /// </summary>
        public void abrirZForm(zForm hijo)
        {
            try
            {
                // Buscando Contenedor
                zFormInicio padre = null;
                for (Control c = this.Parent; c != null; c = c.Parent)
                    if (c is zFormInicio)
                    {
                        padre = (zFormInicio)c;
                        break;
                    }

                if (padre != null)
                {
                    hijo.MdiParent = padre;
                    hijo.Show();
                }
            }
            catch (Exception ex)
            {
                Aplicacion.BuscarContenedorPrincipal(this).creaManejadorErrores(ex);
            }


        }

        /// <summary>
        /// Habilita o deshabilita un componente ZBoton.
        /// </summary>
        /// <param name="habilitar">True si desea habilitar el componente ZBoton, falso en caso contrario.</param>
        public void habilitaDeshabilita(bool habilitar)
        {
            // Only the image, cursor and habilitado change; Control.Enabled is untouched, so
            // clicks and mouse events still arrive.
            if (habilitar)
            {
                habilitado = true;
                Image = mImgEnabled;
                Cursor = Cursors.Hand;
            }
            else
            {
                habilitado = false;
                Image = mImgDisabled;
                Cursor = Cursors.Arrow;
               
            }
        }

        /// <summary>
        /// Ejecuta el procesamiento del componente ZBoton.
        /// </summary>
        protected void Procesar()
        {
            // Groups marked Procesar are sent to formulario.procesar with their name, validation
            // flag and option, filtered by EjecutarGrupoEspecifico. Every other group calls
            // funcionAdicional once per group, even when a specific group is named. Nothing runs
            // while habilitado is false or the list is empty.
            if (habilitado)
                if (ListaGruposZBoton.Count > 0)
                    foreach (GrupoZBoton item in ListaGruposZBoton)
                    {
                        if (item.Procesar)
                        {
                            if (String.IsNullOrEmpty(EjecutarGrupoEspecifico))
                            {
                                formulario = Aplicacion.BuscarContenedorPrincipal(this);

                                if (formulario != null)
                                    if (formulario.procesar(item.NombreGrupo, item.IncluirValidacion, item.Opcion))
                                        procesoExitoso = true;
                                    else
                                        procesoExitoso = false;
                            }
                            else if (item.NombreGrupo.ToUpper().Equals(EjecutarGrupoEspecifico.ToUpper()))
                            {
                                formulario = Aplicacion.BuscarContenedorPrincipal(this);

                                if (formulario != null)
                                    if (formulario.procesar(item.NombreGrupo, item.IncluirValidacion, item.Opcion))
                                        procesoExitoso = true;
                                    else
                                        procesoExitoso = false;
                            }
                        }
                        else
                            funcionAdicional();
                    }
        }
        #endregion Metodos

        #region Eventos

        private void zBoton_Click(object sender, EventArgs e)
        {
            // Type checks are exact, so a subclass of zbEliminar does not get the delete prompt.
            // The prompt appears only while enabled, and a No answer returns before Procesar.
            if (GetType() == typeof(zbEliminar))
            {
                if (habilitado)
                {
                    if (MessageBox.Show(Aplicacion.obtenerTraduccion("PreguntaEliminar"), Aplicacion.obtenerTraduccion("Eliminar"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        confirmado = true;
                    }
                    else
                    {
                        this.confirmado = false;
                        return;
                    }
                }
            }
            else if (GetType() == typeof(zbImprimirReporte))
            {
                return;
            }

            // Ejecuta todos los botones, menos el Imprimir Reporte
            Procesar();
        }

        private void zBoton_MouseHover(object sender, EventArgs e)
        {
            if (habilitado)
                Cursor = Cursors.Hand;
        }

        private void zBoton_MouseLeave(object sender, EventArgs e)
        {
            // Restores the image for the current state after MouseEnter swapped in the hover
            // image.
            if (habilitado)
                Image = mImgEnabled;
            else
                Image = mImgDisabled;

            this.toolTip1.RemoveAll();
        }

        private void zBoton_MouseEnter(object sender, EventArgs e)
        {
            if (habilitado)
            {
                try
                {
                    // The tooltip starts at half the enabled image's width and 10 pixels below the
                    // image, for 3 seconds, e.g. a 32x32 image places it at (16, 42). Any
                    // exception here is ignored, so the hover image below is still applied.
                    toolTip1.Show(descripcion, this, mImgEnabled.Width / 2, mImgEnabled.Height + 10, 3000);
                }
                catch (Exception)
                {
                }
                Image = mImgMouseOver;
            }
        }

        #endregion Eventos

        #region Diseñador

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns toolTip1, so disposing the container also disposes the tooltip.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.BackColor = System.Drawing.Color.FromArgb(230, 235, 239);
            this.toolTip1.ForeColor = System.Drawing.Color.FromArgb(50, 80, 107);
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.ReshowDelay = 1000;
            this.AutoEllipsis = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ForeColor = System.Drawing.Color.FromArgb(50, 91, 137);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(10, 10);
            this.Size = new System.Drawing.Size(75, 35);
            this.UseVisualStyleBackColor = false;
            this.MouseLeave += new System.EventHandler(this.zBoton_MouseLeave);
            this.Click += new System.EventHandler(this.zBoton_Click);
            this.MouseHover += new System.EventHandler(this.zBoton_MouseHover);
            this.MouseEnter += new System.EventHandler(this.zBoton_MouseEnter);
            this.ResumeLayout(false);
        }

        #endregion Diseñador
    }
}
