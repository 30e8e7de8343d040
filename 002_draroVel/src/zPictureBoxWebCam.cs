/*
 * Combines a stored-image box (zPictureImgen) with a webcam capture and Iniciar and Capturar
 * buttons. The data-entry methods all pass through to zPictureImgen. VersionWebCamp picks the back
 * end: V1 uses zWebCam, whose ImageCaptured event pours each frame into zPictureImgen; V2 uses
 * WebCampCapture, which previews into zPictureWebCamp and on capture hands back a frame buffer
 * that is wrapped, flipped, cropped to 240 by 320 and stored in zPictureImgen. Starting disables
 * Iniciar and enables Capturar, stopping reverses that, and the V2 buffer in m_ip is freed before
 * each new capture and on Dispose.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using draroVel.Properties;
using draroVel.Clases.GruposDraroVel;
using System.Data;
using System.Runtime.InteropServices;
using ZeusWebCam;

namespace draroVel
{
    public class zPictureBoxWebCam : UserControl
    {
        private IzUserControlForm formulario;
        private zWebCam zWebCamCapture;
        private const int VIDEODEVICE = 0; // zero based index of video capture device to use
        private const int VIDEOBITSPERPIXEL = 24; // BitsPerPixel values determined by device
        /// <summary>
        /// Default back end; the setter keeps this to "V1" or "V2".
        /// </summary>
        private string versionWebCamp = "V2";
        /// <summary>
        /// Frame size handed to the V2 capture when it starts; V1 sizes itself from zPictureImgen
        /// instead.
        /// </summary>
        private int intVideoHeight = 480;
        private int intVideoWith = 640;
        /// <summary>
        /// Null until the first V2 start; a new instance is made on every start and disposed on
        /// stop.
        /// </summary>
        private draroVel.Clases.WebCampCapture DxSnap_WebCampCapture = null;
        /// <summary>
        /// This control's own groups; getParametro assigns them to zPictureImgen before asking it
        /// for a parameter.
        /// </summary>
        ColeccionGruposDraroVel colGruposDraroVel = new ColeccionGruposDraroVel();
        /// <summary>
        /// Frame buffer from the last V2 capture, released with Marshal.FreeCoTaskMem; IntPtr.Zero
        /// means nothing is held.
        /// </summary>
        private IntPtr m_ip = IntPtr.Zero;
        private System.ComponentModel.IContainer components = null;
        private zPictureBox zPictureImgen;
        private zBoton zbtnIniciar;
        private zBoton zbtnCapturar;
        private zBoton zbtnGuardarDisco;
        /// <summary>
        /// Live V2 preview laid over zPictureImgen at the same place and size; the start and stop
        /// code shows one of the two at a time.
        /// </summary>
        private zPictureBox zPictureWebCamp;

        public zPictureBoxWebCam()
        {
            InitializeComponent();
            // Capturar stays disabled until ZWebCam_Iniciar enables it.
            zbtnCapturar.Enabled = false;
        }

        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Tipo de version WebCamb (V1.avicap32.dll, V2.DirectShowLib-2005.dll")]
        public string VersionWebCamp
        {
            get
            {
                return versionWebCamp;
            }
            set
            {
                // Anything other than exactly "V1" or "V2", including "v1" or null, falls back to
                // "V2".
                if (value == "V1" || value == "V2")
                    versionWebCamp = value;
                else
                    versionWebCamp = "V2";
            }
        }
        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Especifica si el control tiene o no algun tipo de validacion.")]
        public bool TieneValidacion
        {
            get
            {
                return zPictureImgen.TieneValidacion;
            }
            set
            {
                zPictureImgen.TieneValidacion = value;
            }
        }
        /// <summary>
        /// Read only by ZWebCam_Iniciar for V2, so a change takes effect at the next start.
        /// </summary>
        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Especifica si el tamaño del ancho de la imagen capturada.")]
        public int VideoWith
        {
            get
            {
                return intVideoWith;
            }
            set
            {
                intVideoWith = value;
            }
        }
        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Especifica si el tamaño del alto de la imagen capturada.")]
        public int VideoHeight
        {
            get
            {
                return intVideoHeight;
            }
            set
            {
                intVideoHeight = value;
            }
        }
        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Tipo de Dato esperado en la Base de Datos.")]
        public SqlDbType TipoDatoSQL
        {
            get
            {
                return zPictureImgen.TipoDatoSQL;
            }
            set
            {
                zPictureImgen.TipoDatoSQL = value;
            }
        }
        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Grupos con sus respectivas propiedades asignadas a este componente.")]
        [System.ComponentModel.Editor(typeof(EditorColeccionesDraroVel), typeof(System.Drawing.Design.UITypeEditor))]
        //This is a very important flag.  Be sure to set it or you just won't see this editor 
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColeccionGruposDraroVel ListaGruposDraroVel
        {
            get
            {
                return colGruposDraroVel;
            }
        }
        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Indica si se abrira el buscador de archivos de Windows al presionar doble clic sobre la imagen.")]
        public bool CargarImagenConDobleClic
        {
            get
            {
                return zPictureImgen.CargarImagenConDobleClic;
            }
            set
            {
                zPictureImgen.CargarImagenConDobleClic = value;
            }
        }

        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Especificar el nombre del campo que representa. Cuando se realice alguna validacion dicho nombre sera el que aparecera en el mensaje de error.")]
        public string NombreCampo
        {
            get
            {
                return zPictureImgen.NombreCampo;
            }
            set
            {
                zPictureImgen.NombreCampo = value;
            }
        }

        //Metodo Obtener parametros del control
        public SqlParameter getParametro()
        {
            // The collection is assigned on each call so the inner box searches the groups set on
            // this wrapper.
            zPictureImgen.colGruposDraroVel = colGruposDraroVel;
            return zPictureImgen.getParametro();
        }
        //Metodo para asignar un valor al pictureBox
        public void setValor(Object valor)
        {
            zPictureImgen.setValor(valor);
        }
        //Metodo que retorna un valor 
        public Object getValor()
        {
            return zPictureImgen.getValor();
        }
        //Limpia el pictureBox
        public void reset()
        {
            zPictureImgen.reset();
        }
        public void resetAll()
        {
            reset();//Metodo que limpia
        }
        //Metodo que obtiene y valida que se cumplan todos los parametros de Validacion
        public bool validar()
        {
            return true;
        }
        //Convierte la Imagen a byte []
        public byte[] convertiraBytes(Image img)
        {
            try
            {
                return zPictureImgen.convertiraBytes(img);
            }
            catch (Exception)
            {
                throw;
            }
        }
        //Convierte el byte[] a imagen
        public Image convertiraImagen(byte[] bytes)
        {
            try
            {
                return zPictureImgen.convertiraImagen(bytes);
            }
            catch (Exception)
            {
                throw;
            }
        }
        //Valida que el tipo de dato en de SQL sea correcto
        public bool validarTipoDatoSQL()
        {
            try
            {
                return zPictureImgen.validarTipoDatoSQL();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void setFoco()
        {
            try
            {
                Focus();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ZWebCam_Iniciar()
        {
            try
            {
                // if there is a zWebCam capture instance
                // Para crear un zWebCam capture 
                if (versionWebCamp == "V1")
                {
                    // The V1 capture object and its event hookup are created once and reused on
                    // later starts, so the handler is not attached twice; its size comes from
                    // zPictureImgen at that moment and later follows Resize.
                    if (zWebCamCapture == null)
                    {
                        zWebCamCapture = new zWebCam();
                        zWebCamCapture.ImageCaptured += new zWebCam.WebCamEventHandler(WebCamCapture_ImageCaptured);
                        zWebCamCapture.CaptureHeight = zPictureImgen.Height;
                        zWebCamCapture.CaptureWidth = zPictureImgen.Width;
                    }

                    // The capture interval is set again on every start, not only when the object
                    // is created.
                    zWebCamCapture.TimeToCapture_milliseconds = 20;
                    zWebCamCapture.Start(0);
                }
                else if (versionWebCamp == "V2")
                {
                    //Nuevo *******************
                    DxSnap_WebCampCapture = new Clases.WebCampCapture(VIDEODEVICE, VideoWith, VideoHeight, VIDEOBITSPERPIXEL, zPictureWebCamp);
                    // The new capture draws into zPictureWebCamp, which is shown in place of
                    // zPictureImgen until ZWebCam_Detener swaps them back.
                    zPictureWebCamp.Visible = true;
                    zPictureImgen.Visible = false;
                }
                // Reached after either back end starts; Capturar becomes the only enabled action.
                zbtnIniciar.Enabled = false;
                zbtnCapturar.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ZWebCam_Detener()
        {
            try
            {
                // Needs a prior ZWebCam_Iniciar for the current version, since zWebCamCapture or
                // DxSnap_WebCampCapture is used here without a null check.
                if (versionWebCamp == "V1")
                {
                    zWebCamCapture.Stop();
                }
                else if (versionWebCamp == "V2")
                {
                    // Disposing ends the preview; the next ZWebCam_Iniciar builds a fresh
                    // instance.
                    DxSnap_WebCampCapture.Dispose();
                    zPictureWebCamp.Visible = false;
                    zPictureImgen.Visible = true;
                }
                zbtnIniciar.Enabled = true;
                zbtnCapturar.Enabled = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public System.Drawing.Image Image_Capture()
        {
            try
            {
                // Returns whatever zPictureImgen currently shows: a V1 frame, a V2 capture or an
                // image given through setValor.
                return zPictureImgen.Image;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Scales sourceImage to cover a Width by Height canvas while keeping its aspect ratio,
        /// centring it and trimming the overflow on one axis.
        /// </summary>
        public static Bitmap CropImage(int Width, int Height, Bitmap sourceImage)
        {
            try
            {
                float newScale = 0F;
                float wScale = 0F;
                float hScale = 0F;
                int startX = 0;
                int startY = 0;
                int endX = 0;
                int endY = 0;
                int originalWidth = sourceImage.Width;
                int originalHeight = sourceImage.Height;
                wScale = (float)Width / (float)originalWidth;
                hScale = (float)Height / (float)originalHeight;

                // The larger scale wins so the image covers the canvas, and the negative offset
                // centres the overflow. Example, 640x480 into 240x320: wScale 0.375, hScale 0.667,
                // so newScale 0.667 and startX = (240 - 426.7) / 2 ≈ -93; the image is drawn 427
                // by 320 from x -93, trimming about 93 pixels from each side.
                if (hScale < wScale)
                {
                    newScale = wScale;
                    startY = Convert.ToInt16((Height - (originalHeight * newScale)) / 2);
                }
                else
                {
                    newScale = hScale;
                    startX = Convert.ToInt16((Width - (originalWidth * newScale)) / 2);
                }

                // Rounded size of the scaled image; endX and endY stay 0, so the whole source
                // rectangle is drawn.
                int newScaleWidth = (int)(Math.Round((double)(originalWidth * newScale)));
                int newScaleHeight = (int)(Math.Round((double)(originalHeight * newScale)));
                Bitmap newImage = new Bitmap(Width, Height);
                newImage.SetResolution(sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
                using (Graphics g = Graphics.FromImage(newImage))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(sourceImage, new Rectangle(startX, startY, newScaleWidth, newScaleHeight), new Rectangle(endX, endY, originalWidth, originalHeight), GraphicsUnit.Pixel);
                }
                return newImage;

            }
            catch (Exception)
            {
                throw;
            }
        }
        //Detalles
        private void zbtnIniciar_Click(object sender, EventArgs e)
        {
            // The form is looked up before the try so a failure while starting goes to its error
            // handler instead of propagating.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            try
            {
                ZWebCam_Iniciar();
            }
            catch (Exception ex)
            {
                formulario.creaManejadorErrores(ex);
            }
        }

        private void zbtnCapturar_Click(object sender, EventArgs e)
        {
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            try
            {
                // V1 needs only a stop: the last frame pushed by ImageCaptured is already in
                // zPictureImgen and stays there.
                if (versionWebCamp == "V1")
                {
                    ZWebCam_Detener();
                }
                else if (versionWebCamp == "V2")
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // The previous capture's buffer is released before a new one is requested, so
                    // at most one is held.
                    if (m_ip != IntPtr.Zero)
                    {
                        Marshal.FreeCoTaskMem(m_ip);
                        m_ip = IntPtr.Zero;
                    }
                    m_ip = DxSnap_WebCampCapture.Click();
                    // This Bitmap reads pixels straight from m_ip, so the buffer must stay
                    // allocated while b is used; CropImage draws into a new bitmap, so the stored
                    // image no longer depends on it.
                    Bitmap b = new Bitmap(DxSnap_WebCampCapture.Width, DxSnap_WebCampCapture.Height, DxSnap_WebCampCapture.Stride, PixelFormat.Format24bppRgb, m_ip);
                    // Rotate180FlipX equals a vertical flip, turning the buffer's rows upside
                    // down.
                    b.RotateFlip(RotateFlipType.Rotate180FlipX);
                    // Stores a centred 240 by 320 crop, taller than wide.
                    zPictureImgen.Image = CropImage(240, 320, b);
                    Cursor.Current = Cursors.Default;
                    // Stopping disposes the V2 capture and brings zPictureImgen back in front.
                    ZWebCam_Detener();
                }
                // Repeats the button states ZWebCam_Detener has already set.
                zbtnIniciar.Enabled = true;
                zbtnCapturar.Enabled = false;
            }
            catch (Exception)
            { }
        }

        private void zPictureBoxWebCam_Resize(object sender, EventArgs e)
        {
            try
            {
                // sender is this control, so the V1 capture size follows the whole control
                // including the button strip, unlike the starting size taken from zPictureImgen.
                Control oBase = (Control)sender;
                if (zWebCamCapture != null)
                {
                    zWebCamCapture.CaptureHeight = oBase.Height;
                    zWebCamCapture.CaptureWidth = oBase.Width;
                }
            }
            catch (Exception)
            { }
        }

        private void WebCamCapture_ImageCaptured(object source, WebcamEventArgs e)
        {
            // Runs for every V1 frame; each frame replaces the shown image, and errors go to the
            // form's handler.
            formulario = Aplicacion.BuscarContenedorPrincipal(this);
            try
            {
                // set the picturebox picture
                zPictureImgen.Image = e.WebCamImage;
            }
            catch (Exception ex)
            {
                formulario.creaManejadorErrores(ex);
            }
        }

        private void zbtnGuardarDisco_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// Stopping the capture, disposing V2 and freeing the buffer run whether or not disposing
        /// is true, before the designer components are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // make sure to clean up after ourselves
            if (zWebCamCapture != null) zWebCamCapture.Stop();
            if (DxSnap_WebCampCapture != null) DxSnap_WebCampCapture.Dispose();
            if (m_ip != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(m_ip);
                m_ip = IntPtr.Zero;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both picture boxes sit at (0,0) with size 177 by 210 and the buttons run along the
        /// bottom at y 215; zbtnGuardarDisco is created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.zPictureWebCamp = new draroVel.zPictureBox();
            this.zbtnGuardarDisco = new draroVel.zBoton();
            this.zbtnCapturar = new draroVel.zBoton();
            this.zbtnIniciar = new draroVel.zBoton();
            this.zPictureImgen = new draroVel.zPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.zPictureWebCamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zPictureImgen)).BeginInit();
            this.SuspendLayout();
            // 
            // zPictureWebCamp
            // 
            this.zPictureWebCamp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zPictureWebCamp.BackColor = System.Drawing.Color.Transparent;
            this.zPictureWebCamp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zPictureWebCamp.CargarImagenConDobleClic = false;
            this.zPictureWebCamp.Location = new System.Drawing.Point(0, 0);
            this.zPictureWebCamp.Margin = new System.Windows.Forms.Padding(2);
            this.zPictureWebCamp.Name = "zPictureWebCamp";
            this.zPictureWebCamp.NombreCampo = "";
            this.zPictureWebCamp.Size = new System.Drawing.Size(177, 210);
            this.zPictureWebCamp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.zPictureWebCamp.TabIndex = 8;
            this.zPictureWebCamp.TabStop = false;
            this.zPictureWebCamp.TieneValidacion = false;
            this.zPictureWebCamp.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            this.zPictureWebCamp.Visible = false;
            // 
            // zbtnGuardarDisco
            // 
            this.zbtnGuardarDisco.Accion = "";
            this.zbtnGuardarDisco.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zbtnGuardarDisco.AutoEllipsis = true;
            this.zbtnGuardarDisco.BackColor = System.Drawing.Color.Transparent;
            this.zbtnGuardarDisco.Descripcion = "Guardar";
            this.zbtnGuardarDisco.EjecutarGrupoEspecifico = "";
            this.zbtnGuardarDisco.FlatAppearance.BorderSize = 0;
            this.zbtnGuardarDisco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbtnGuardarDisco.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zbtnGuardarDisco.Image = global::draroVel.Properties.Resources.guardar_01;
            this.zbtnGuardarDisco.ImgDisabled = global::draroVel.Properties.Resources.guardar_03;
            this.zbtnGuardarDisco.ImgEnabled = global::draroVel.Properties.Resources.guardar_01;
            this.zbtnGuardarDisco.ImgHover = global::draroVel.Properties.Resources.guardar_02;
            this.zbtnGuardarDisco.Location = new System.Drawing.Point(67, 215);
            this.zbtnGuardarDisco.Margin = new System.Windows.Forms.Padding(0);
            this.zbtnGuardarDisco.MinimumSize = new System.Drawing.Size(8, 8);
            this.zbtnGuardarDisco.Name = "zbtnGuardarDisco";
            this.zbtnGuardarDisco.Size = new System.Drawing.Size(32, 31);
            this.zbtnGuardarDisco.TabIndex = 7;
            this.zbtnGuardarDisco.Traducir = true;
            this.zbtnGuardarDisco.UseVisualStyleBackColor = false;
            this.zbtnGuardarDisco.Visible = false;
            this.zbtnGuardarDisco.Click += new System.EventHandler(this.zbtnGuardarDisco_Click);
            // 
            // zbtnCapturar
            // 
            this.zbtnCapturar.Accion = "";
            this.zbtnCapturar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zbtnCapturar.AutoEllipsis = true;
            this.zbtnCapturar.BackColor = System.Drawing.Color.Transparent;
            this.zbtnCapturar.Descripcion = "Cepturar Imagen";
            this.zbtnCapturar.EjecutarGrupoEspecifico = "";
            this.zbtnCapturar.FlatAppearance.BorderSize = 0;
            this.zbtnCapturar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbtnCapturar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zbtnCapturar.Image = global::draroVel.Properties.Resources.capturar_01;
            this.zbtnCapturar.ImgDisabled = global::draroVel.Properties.Resources.capturar_03;
            this.zbtnCapturar.ImgEnabled = global::draroVel.Properties.Resources.capturar_01;
            this.zbtnCapturar.ImgHover = global::draroVel.Properties.Resources.capturar_03;
            this.zbtnCapturar.Location = new System.Drawing.Point(34, 215);
            this.zbtnCapturar.Margin = new System.Windows.Forms.Padding(0);
            this.zbtnCapturar.MinimumSize = new System.Drawing.Size(8, 8);
            this.zbtnCapturar.Name = "zbtnCapturar";
            this.zbtnCapturar.Size = new System.Drawing.Size(32, 32);
            this.zbtnCapturar.TabIndex = 6;
            this.zbtnCapturar.Traducir = true;
            this.zbtnCapturar.UseVisualStyleBackColor = false;
            this.zbtnCapturar.Click += new System.EventHandler(this.zbtnCapturar_Click);
            // 
            // zbtnIniciar
            // 
            this.zbtnIniciar.Accion = "";
            this.zbtnIniciar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zbtnIniciar.AutoEllipsis = true;
            this.zbtnIniciar.BackColor = System.Drawing.Color.Transparent;
            this.zbtnIniciar.Descripcion = "Iniciar Captura";
            this.zbtnIniciar.EjecutarGrupoEspecifico = "";
            this.zbtnIniciar.FlatAppearance.BorderSize = 0;
            this.zbtnIniciar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zbtnIniciar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(91)))), ((int)(((byte)(137)))));
            this.zbtnIniciar.Image = global::draroVel.Properties.Resources.iniciar_01;
            this.zbtnIniciar.ImgDisabled = global::draroVel.Properties.Resources.iniciar_03;
            this.zbtnIniciar.ImgEnabled = global::draroVel.Properties.Resources.iniciar_01;
            this.zbtnIniciar.ImgHover = global::draroVel.Properties.Resources.iniciar_02;
            this.zbtnIniciar.Location = new System.Drawing.Point(2, 215);
            this.zbtnIniciar.Margin = new System.Windows.Forms.Padding(0);
            this.zbtnIniciar.MinimumSize = new System.Drawing.Size(8, 8);
            this.zbtnIniciar.Name = "zbtnIniciar";
            this.zbtnIniciar.Size = new System.Drawing.Size(32, 31);
            this.zbtnIniciar.TabIndex = 5;
            this.zbtnIniciar.Traducir = true;
            this.zbtnIniciar.UseVisualStyleBackColor = false;
            this.zbtnIniciar.Click += new System.EventHandler(this.zbtnIniciar_Click);
            // 
            // zPictureImgen
            // 
            this.zPictureImgen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zPictureImgen.BackColor = System.Drawing.Color.Transparent;
            this.zPictureImgen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zPictureImgen.CargarImagenConDobleClic = true;
            this.zPictureImgen.Location = new System.Drawing.Point(0, 0);
            this.zPictureImgen.Margin = new System.Windows.Forms.Padding(2);
            this.zPictureImgen.Name = "zPictureImgen";
            this.zPictureImgen.NombreCampo = "";
            this.zPictureImgen.Size = new System.Drawing.Size(177, 210);
            this.zPictureImgen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.zPictureImgen.TabIndex = 0;
            this.zPictureImgen.TabStop = false;
            this.zPictureImgen.TieneValidacion = false;
            this.zPictureImgen.TipoDatoSQL = System.Data.SqlDbType.BigInt;
            // 
            // zPictureBoxWebCam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(239)))));
            this.Controls.Add(this.zPictureWebCamp);
            this.Controls.Add(this.zbtnGuardarDisco);
            this.Controls.Add(this.zbtnCapturar);
            this.Controls.Add(this.zbtnIniciar);
            this.Controls.Add(this.zPictureImgen);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "zPictureBoxWebCam";
            this.Size = new System.Drawing.Size(177, 250);
            this.Resize += new System.EventHandler(this.zPictureBoxWebCam_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.zPictureWebCamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zPictureImgen)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
