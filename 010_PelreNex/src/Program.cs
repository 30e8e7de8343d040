using System;
using System.Windows.Forms;
using PelreNex.Formas;

namespace PelreNex
{
    static class Program
    {
        /// <summary>
        /// Abre la forma que nombra el primer argumento: frmConfiguracion (por defecto),
        /// frmConfiguracionServidorFacturacion o frmConfiguracionServidorFacturacion_AU, estas dos con la
        /// ruta del archivo de configuración como segundo argumento.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string forma = args.Length > 0 ? args[0] : "frmConfiguracion";
            if (forma == "frmConfiguracionServidorFacturacion")
                Application.Run(new frmConfiguracionServidorFacturacion(args[1]));
            else if (forma == "frmConfiguracionServidorFacturacion_AU")
                Application.Run(new frmConfiguracionServidorFacturacion_AU(args[1]));
            else
                Application.Run(new frmConfiguracion());
        }
    }
}
