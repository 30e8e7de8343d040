/*
 * Print button that sets the output mode of form groups to screen or printer and then runs
 * Procesar. A click either opens a two-item context menu or goes straight to screen printing,
 * depending on MostrarSubMenuOpciones. Both menu items mark the groups, from the container
 * returned by Aplicacion.BuscarContenedorPrincipal, whose names match a group of this button,
 * narrowed to one group when EjecutarGrupoEspecifico is set. The constructor sets the images, then
 * sizes the button from its image, then builds the menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace draroVel
{
    public class zbImprimirReporte : zBoton
    {
        bool traducir;
        /// <summary>
        /// Its two items are added in ConfigurarOpciones and their handlers are wired by index, so
        /// item 0 prints to screen and item 1 sends to the printer.
        /// </summary>
        ContextMenuStrip opciones = new ContextMenuStrip();
        Clases.Estados.EstadosZBoton.ColeccionEstadosZBoton colEstadosZBoton;
        Dictionary<string, object> PropiedadesRpt = new Dictionary<string, object>();
        /// <summary>
        /// False by default, so a plain click prints to screen without showing the menu.
        /// </summary>
        bool mostrarSubMenuOpciones = false;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Especifica si al presionar clic mostrará el submenú de opciones del reporte.
        /// </summary>
        [System.ComponentModel.Category("ZPropiedades")]
        [System.ComponentModel.Description("Especifica si al presionar clic mostrará el submenú de opciones del reporte.")]
        public bool MostrarSubMenuOpciones{
            get { return mostrarSubMenuOpciones; }
            set { mostrarSubMenuOpciones = value; }
        }
        public zbImprimirReporte()
        {
            // Order matters: configurarBoton reads Image.Width and Image.Height, which
            // ConfigurarImagenes has just set, and the menu is built last.
            InitializeComponent();
            ConfigurarImagenes();
            this.configurarBoton();
            traducir = this.Traducir;
            colEstadosZBoton = base.ListaEstadosZBoton;
            ConfigurarOpciones();
        }
        private void ConfigurarOpciones()
        {
            opciones.Items.Add("Imprimir por Pantalla");
            opciones.Items[0].Click += new EventHandler(item_click);
            opciones.Items.Add("Enviar a impresora");
            opciones.Items[1].Click += new EventHandler(item2_click);
            // Assigning ContextMenuStrip also lets a right-click open the same menu, whatever
            // MostrarSubMenuOpciones says.
            this.ContextMenuStrip = opciones;
        }

        private void configurarBoton(){

            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            //Borde del botón 0
            this.FlatAppearance.BorderSize = 0;
            // The button takes the image's exact size, e.g. an image 32 pixels wide gives a
            // 32-pixel-wide button, with zero border and empty text.
            this.Width = this.Image.Width;
            this.Height = this.Image.Height;
            this.Text = "";
        }
        private void ConfigurarImagenes(){

            this.Image = Properties.Resources.impresora_01;
            this.mImgEnabled = Properties.Resources.impresora_01;
            this.mImgMouseOver = Properties.Resources.impresora_02;
            this.mImgDisabled = Properties.Resources.impresora_03;
            this.Width = Properties.Resources.impresora_01.Width;
            this.Height = Properties.Resources.impresora_01.Height;
            this.BackColor = System.Drawing.Color.Transparent;
        }
        private void zbImprimirReporte_Click(object sender, EventArgs e)
        {
            if (this.MostrarSubMenuOpciones)
            {
                // Point (15,15) is relative to the button's top-left corner; PointToScreen
                // converts it so the menu opens just inside the button.
                System.Drawing.Point p = new System.Drawing.Point();
                p.X = 15;
                p.Y = 15;
                this.opciones.Show(this.PointToScreen(p));
            }
            else {
                // Without the submenu a click is treated as choosing "Imprimir por Pantalla".
                item_click(sender, e);
            }
        }
        private void item_click(object sender, EventArgs e)
        {
            try
            {
                // If no container is found, no group is marked, yet Procesar still runs below.
                IzUserControlForm ctl = Aplicacion.BuscarContenedorPrincipal(this);
                if (ctl != null)
                {
                    foreach (Clases.GruposZBoton.GrupoZBoton itemLocal in this.ListaGruposZBoton)
                    {
                        foreach (grupozForm item in ctl.GetListaGrupos())
                        {
                            // Names are compared case-insensitively via ToUpper. Example: button
                            // group "Ventas", form groups "VENTAS" and "Compras": with
                            // EjecutarGrupoEspecifico empty, VENTAS is marked; with it set to
                            // "compras" nothing is marked, since the button has no such group.
                            if (string.IsNullOrEmpty(EjecutarGrupoEspecifico))
                            {
                                if (itemLocal.NombreGrupo.ToUpper().Equals(item.NombreGrupo.ToUpper()))
                                {
                                    item.TipoImpresionReporte = TipoImpresionReporte.ImprimirPantalla;
                                }
                            }
                            else if (itemLocal.NombreGrupo.ToUpper().Equals(item.NombreGrupo.ToUpper()) && itemLocal.NombreGrupo.ToUpper().Equals(EjecutarGrupoEspecifico.ToUpper()))
                            {
                                item.TipoImpresionReporte = TipoImpresionReporte.ImprimirPantalla;
                            }
                        }
                    }
                }

                Procesar();
            }
            catch (Exception ex)
            {
                // Any failure, including a null group name in the comparisons or an error in
                // Procesar, is shown as a warning dialog instead of leaving the click handler.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void item2_click(object sender, EventArgs e)
        {
            try
            {
                 IzUserControlForm ctl = Aplicacion.BuscarContenedorPrincipal(this);
                if (ctl != null)
                {
                    foreach (Clases.GruposZBoton.GrupoZBoton itemLocal in this.ListaGruposZBoton)
                    {
                        foreach (grupozForm item in ctl.GetListaGrupos())
                        {
                            if (string.IsNullOrEmpty(EjecutarGrupoEspecifico))
                            {
                                if (itemLocal.NombreGrupo.ToUpper().Equals(item.NombreGrupo.ToUpper()))
                                {
                                    // Same matching as item_click; only the mode differs, so the
                                    // matched groups are sent to the printer.
                                    item.TipoImpresionReporte = TipoImpresionReporte.MandarAImpresora;
                                }
                            }
                            else if (itemLocal.NombreGrupo.ToUpper().Equals(item.NombreGrupo.ToUpper()) && itemLocal.NombreGrupo.ToUpper().Equals(EjecutarGrupoEspecifico.ToUpper()))
                            {
                                item.TipoImpresionReporte = TipoImpresionReporte.MandarAImpresora;
                            }
                        }

                    }
                }

                Procesar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // zbImprimirReporte
            // 
            this.Descripcion = "Imprimir";
            this.Image = Properties.Resources.impresora_01;
            this.ImgDisabled = Properties.Resources.impresora_03;
            this.ImgEnabled = Properties.Resources.impresora_01;
            this.ImgHover = Properties.Resources.impresora_02;
            this.Click += new EventHandler(this.zbImprimirReporte_Click);
            this.ResumeLayout(false);
        }
    }
}
