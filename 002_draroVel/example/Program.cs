using System;
using System.Windows.Forms;
using draroVel;

namespace draroVelEjemplo
{
    /// <summary>
    /// Ejemplo: la ventana de ingreso con la ventana principal que abre al ingresar.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Aplicación en ZIM: la lee la configuración ZIM (ZimConfig.Client) y la exige a los usuarios de ZIM.
            ZeusZIM.ZIM.strAplicacionZim = "draroVel";
            Application.Run(new zFrmIngreso
            {
                _form_inicio = new zFormInicio { Text = "draroVel" },
                NombreAppZeus = "draroVel",
                strAplicacionZim = "draroVel",
                NombreApp_Version = "draroVel Ejemplo. Versión 1.0.0",
                ValidacionIngreso = ValidacionIngreso.Framework
            });
        }
    }
}
