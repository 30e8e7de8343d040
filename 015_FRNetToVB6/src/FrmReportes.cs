using System.Collections.Generic;
using System.Windows.Forms;
using FastReport.Preview;

namespace FRNetToVB6
{
    /// <summary>
    /// Formulario en el que ZReporte embebe el visualizador de FastReport (PreviewFR) cuando embeberRpt es verdadero.
    /// </summary>
    public class FrmReportes : Form
    {
        #region "Propiedades"

        /// <summary>
        /// Visualizador del reporte, ocupa todo el formulario.
        /// </summary>
        public PreviewControl PreviewFR;

        /// <summary>
        /// SQL de los procedimientos de filtrado del reporte (General.addSQLProcedureFilterReportGrid).
        /// </summary>
        public List<string> LstSQLProcedureFilterReportGrid = new List<string>();

        /// <summary>
        /// Clase de aplicación que invocó el reporte.
        /// </summary>
        public ApplicationType MenuType { get; private set; }

        /// <summary>
        /// Titulo del reporte, se muestra en la barra del formulario.
        /// </summary>
        public string Titulo
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        #endregion

        public FrmReportes(ApplicationType menuType)
        {
            this.PreviewFR = new PreviewControl();
            this.PreviewFR.Dock = DockStyle.Fill;
            this.Controls.Add(this.PreviewFR);
            this.Width = 900;
            this.Height = 650;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.SetMenuType(menuType);
        }

        /// <summary>
        /// Indica que clase de aplicación invocó el reporte.
        /// </summary>
        public void SetMenuType(ApplicationType menuType)
        {
            this.MenuType = menuType;
        }
    }
}
