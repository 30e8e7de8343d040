using System;
using System.Windows.Forms;

namespace PelviFen
{
    static class Program
    {
        /// <summary>
        /// Abre la configuración del correo del Web Service (RutaWSConfig del app.config).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmConfiguracionWS());
        }
    }
}
