using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FRNetToVB6.Tests
{
    /// <summary>
    /// The forms of the report jobs need an X display: when DISPLAY is not set, an Xvfb is started for the test run.
    /// Run captures every window the job opens (type, caption, message and control texts) and closes it, so modal
    /// designers and message boxes end instead of waiting for a user.
    /// </summary>
    public static class Pantalla
    {
        static Pantalla()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"))) return;
            int n = Enumerable.Range(90, 100).First(i => !File.Exists("/tmp/.X" + i + "-lock"));
            // The shell stops the Xvfb once this test process is gone.
            string guardia = "Xvfb :" + n + " -screen 0 1024x768x24 -nolisten tcp & x=$!; while kill -0 " + Process.GetCurrentProcess().Id + " 2>/dev/null; do sleep 1; done; kill $x";
            Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + guardia + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + n); i++) Thread.Sleep(100);
            Environment.SetEnvironmentVariable("DISPLAY", ":" + n);
        }

        public static List<string> Run(Action accion)
        {
            List<string> vistas = new List<string>();
            using (System.Windows.Forms.Timer reloj = new System.Windows.Forms.Timer { Interval = 300 })
            {
                reloj.Tick += (s, e) => Cerrar(vistas);
                reloj.Start();
                accion();
                reloj.Stop();
            }
            Application.DoEvents();
            Cerrar(vistas);
            return vistas;
        }

        private static void Cerrar(List<string> vistas)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo mensaje = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                vistas.Add(f.GetType().Name + "|" + f.Text + "|" + (mensaje != null ? mensaje.GetValue(f) : "") + "|" + Textos(f));
                f.Close();
                f.Dispose();
            }
        }

        private static string Textos(Control c)
        {
            return string.Join("|", c.Controls.Cast<Control>().Select(h => h.Text + Textos(h)));
        }
    }
}
