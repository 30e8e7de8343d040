/*
 * A PictureBox that stores its picture as bytes for the database. getParametro and getValor encode
 * the current Image as BMP bytes; setValor and convertiraImagen decode bytes back into an Image.
 * convertiraImagen also builds menu icons for zMenuBar. Double-clicking opens a file dialog and,
 * when the box sits inside a zVisorImagenes, passes the picture on to it. validarTipoDatoSQL
 * records a pass or failure in the form's erroresSQL list the same way the other z controls do.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using draroVel.Clases.GruposDraroVel;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace draroVel
{
    public class zPictureBox : PictureBox
    {
        #region ATRIBUTOS
        /// <summary>
        /// Internal instead of private, so other classes in the assembly can reach the group list
        /// directly.
        /// </summary>
        internal ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        private SqlParameter parametroSQL;
        private Boolean tieneValidacion;
        private System.Data.SqlDbType tipoDatoSQL;
        private IzUserControlForm formulario;
        /// <summary>
        /// Holds the full name of the last file loaded from the dialog.
        /// </summary>
        private string path;
        private System.ComponentModel.IContainer components;
        #endregion

        #region CONSTRUCTOR
        public zPictureBox()
        {
            InitializeComponent();
            parametroSQL = new SqlParameter();
        }
        #endregion

        /// <summary>
        /// True by default: double-clicking opens the file dialog and hovering shows a hand cursor.
        /// </summary>
        private bool cargarImagenConDobleClic = true;
        private String nombreCampo = String.Empty;
        #region PROPIEDADES
        [System.ComponentModel.Category("ZPropiedades"),
        System.ComponentModel.Description("Especifica si el control tiene o no algun tipo de validacion.")]
        public Boolean TieneValidacion
        {
            get { return tieneValidacion; }
            set { tieneValidacion = value; }
        }

        [System.ComponentModel.Category("ZPropiedades"),
        System.ComponentModel.Description("Tipo de Dato esperado en la Base de Datos.")]
        public System.Data.SqlDbType TipoDatoSQL
        {
            set { tipoDatoSQL = value; }
            get { return tipoDatoSQL; }
        }

        [System.ComponentModel.Category("ZPropiedades"),
        System.ComponentModel.Description("Grupos con sus respectivas propiedades asignadas a este componente."),
        System.ComponentModel.Editor(typeof(EditorColeccionesDraroVel), typeof(System.Drawing.Design.UITypeEditor)),
        System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get
            {
                return this.colGruposDraroVel;
            }
        }

        [System.ComponentModel.Category("ZPropiedades"),
        System.ComponentModel.Description("Indica si se abrira el buscador de archivos de Windows al presionar doble clic sobre la imagen.")]
        public bool CargarImagenConDobleClic
        {
            get { return cargarImagenConDobleClic; }
            set { cargarImagenConDobleClic = value; }
        }

        [System.ComponentModel.Category("ZPropiedades"),
        System.ComponentModel.Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public String NombreCampo
        {
            get { return nombreCampo; }
            set { nombreCampo = value; }
        }
        #endregion

        #region METODOS

        #region GETPAR
        public SqlParameter getParametro()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            foreach (GrupoZControl grupoZControl in ListaGruposDraroVel)
            {
                //comprobacion de grupo activo
                if (formulario.nombreGrupoActivo.Equals(grupoZControl.NombreGrupo)) 
                {
                    if (grupoZControl.ParametroSP == null || this.Image == null) return null;
                    parametroSQL.ParameterName = "@" + grupoZControl.ParametroSP +":"+ TipoDatoSQL.ToString();
                    parametroSQL.Value = this.convertiraBytes(this.Image);
                    return this.parametroSQL;
                }
            }
            return null;
        }
        #endregion
        #region GETYSET
        /// <summary>
        /// DBNull and "" both give an empty string and clear the image. A byte array prints its
        /// type name, which is not empty, so it is cast and decoded. Any other non-empty value
        /// fails the cast and throws.
        /// </summary>
        public void setValor(Object valor)
        {
            if (!String.IsNullOrEmpty(valor.ToString()))
            {
                Byte[] bytes = (Byte[])valor;
                this.Image = convertiraImagen(bytes);
            }
            else
            {
                this.Image = null;
            }
        }
        /// <summary>
        /// Returns null when there is no image, because the encoder catches the failure.
        /// </summary>
        public Object getValor()
        {
            return this.convertiraBytes(this.Image);
        }
        #endregion
        #region RESET
        public void reset()
        {
            this.Image = null;
        }

        public void resetAll()
        {
            reset();
        }
        #endregion

        public Boolean validar()
        {
            return true;
        }

        #region CONVERSIONES
        /// <summary>
        /// Always encodes as BMP, whatever format the image was loaded from. Any exception,
        /// including a null img, returns null instead of throwing.
        /// </summary>
        public Byte[] convertiraBytes(System.Drawing.Image img)
        {
            try
            {
                using (MemoryStream mStream = new MemoryStream())
                {
                    img.Save(mStream, System.Drawing.Imaging.ImageFormat.Bmp);
                    return mStream.ToArray();
                }
            }
            //En caso de que la imagen no exista o haya algun error en ela carga de esta, se retorna null.
            catch {
                return null;
            }
        }

        /// <summary>
        /// The stream is left open because an image made by Image.FromStream keeps reading from its
        /// stream while it lives. A decode failure shows a message box and returns null.
        /// </summary>
        public Image convertiraImagen(Byte[] bytes)
        {
            //Comprobar si el arreglo de bytes es indefinido o de longitud 0
            if (bytes == null || bytes.Length.Equals(0))
            {
                return null;
            }
            //Crear un flujo de memoria con la cadena de bytes
            MemoryStream mStream = new MemoryStream(bytes);
            //Inicializar la imagen con un objeto vacio
            System.Drawing.Image img = null;
            try
            {
                //Asignar el flujo de memoria a la imagen
                img = System.Drawing.Image.FromStream(mStream);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            //Retornar la imagen
            return img;
        }
        #endregion

        #region AGREGAR IMAGEN
        /// <summary>
        /// Opens a file chooser and loads the picked file into Image. FilterIndex is 1-based, so
        /// the JPG entry is preselected. The image is passed to an enclosing zVisorImagenes even
        /// when the dialog is cancelled, in which case the current image is sent. Errors go to the
        /// hosting zForm's creaManejadorErrores.
        /// </summary>
        protected virtual void agregarImagen()
        {
            try
            {
                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.Filter = "Bitmap files (*.bmp)|*.bmp|Gif files (*.gif)|*.gif|JGP files (*.jpg)|*.jpg|All (*.*)|*.* |PNG (*.patito)|*.png";
                openDlg.FilterIndex = 3;
                openDlg.Title = "Ventana Imagenes";
                openDlg.InitialDirectory = Application.ExecutablePath;
                if (openDlg.ShowDialog() == DialogResult.OK)
                {
                	path = openDlg.FileName;
                	this.Image = Image.FromFile(path);
                }
                //Agrega la imagen al panel de cada imagen
                //Busca el padre del control
                if (this.Parent.Parent is zVisorImagenes) {
                    ((zVisorImagenes)this.Parent.Parent).agregarImagenAdicional(this.Image);
                }
            }
            catch (Exception ex) {
                ((zForm)this.Parent.FindForm()).creaManejadorErrores(ex);
            }
        }
        #endregion

        #region VALIDAR TIPO DATO SQL
        /// <summary>
        /// Exceptions from the checks are sent to the form's creaManejadorErrores and make the
        /// method return false. Unlike the text and numeric controls, a failure does not turn
        /// anything red.
        /// </summary>
        public Boolean validarTipoDatoSQL()
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            try{
	            Boolean retorno = true;
	            decimal d;
	            DateTime fecha;
	            Boolean blt;
	
	            switch (tipoDatoSQL.ToString())
	            {
	                case "Numeric":
	                    retorno = decimal.TryParse(this.convertiraBytes(this.Image).ToString(), out d);
	                    break;
	                case "DateTime":
	                    retorno = DateTime.TryParse(this.convertiraBytes(this.Image).ToString(), out fecha);
	                    break;
	                case "Image":
	                    // convertiraBytes catches its own exceptions, so this inner catch is not
	                    // reached by an encoding failure.
	                    try {
	                        this.convertiraBytes(this.Image);
	                        retorno = true;
	                    }
	                    catch { 
	                        retorno = false;
	                    }
	                    break;
	                case "Money":
	                    retorno = decimal.TryParse(this.convertiraBytes(this.Image).ToString(), out d);
	                    break;
	                case "Bit":
	                    retorno = bool.TryParse(this.Text, out blt);
	                    break;
	                case "Varchar":
	                    break;
	            }
	
	            if (!retorno)
	            {
                    if (!formulario.erroresSQL.Contains(this.Name))
	                {
	                	formulario.erroresSQL.Add(this.Name);
	                }
	            }else {
	            	formulario.erroresSQL.Remove(this.Name);
	            }
	            formulario.getErroresSQL(nombreCampo);
	            return retorno;
	        }catch (Exception ex) {
		           formulario.creaManejadorErrores(ex);
		           return false;
            }	            
        }
        #endregion

        #region FOCUS
        public void setFoco()
        {
            this.Focus();
        }
        #endregion
        #endregion
        #region EVENTOS
        /// <summary>
        /// Public and virtual so a subclass can change double-click handling. With
        /// CargarImagenConDobleClic false, it does nothing.
        /// </summary>
        public virtual void zPictureBox_DoubleClick(object sender, EventArgs e)
        {
            if (cargarImagenConDobleClic) agregarImagen();
        }

        /// <summary>
        /// The cursor is chosen on each hover, so changing CargarImagenConDobleClic takes effect
        /// the next time the pointer rests on the control.
        /// </summary>
        private void zPictureBox_MouseHover(object sender, EventArgs e)
        {
            if (cargarImagenConDobleClic)
            {
                Cursor = Cursors.Hand;
            }
            else { Cursor = Cursors.Default; }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// StretchImage scales every picture to the control's size, whatever its aspect ratio.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            this.BackColor = Color.Transparent;
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            this.DoubleClick += new EventHandler(zPictureBox_DoubleClick);
            this.MouseHover += new EventHandler(zPictureBox_MouseHover);
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
    }
}
