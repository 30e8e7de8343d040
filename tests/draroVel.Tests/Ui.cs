using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace draroVel.Tests
{
    /// <summary>
    /// Runs the WinForms work of every test on one STA thread, with a time limit so a dialog
    /// left open fails the test instead of hanging it.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> trabajos = new BlockingCollection<Action>();

        /// <summary>The connection file lives beside the executable; in the tests, beside them.</summary>
        public static readonly string AppConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "app.config");

        static Ui()
        {
            typeof(draroVel.Clases.ZArchivoConfiguracion).GetField("rutaAppConfig", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, AppConfig);
            Thread hilo = new Thread(() => { foreach (Action a in trabajos.GetConsumingEnumerable()) a(); });
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.IsBackground = true;
            hilo.Start();
        }

        public static void Run(Action accion)
        {
            Exception error = null;
            ManualResetEventSlim hecho = new ManualResetEventSlim();
            trabajos.Add(() => { try { accion(); } catch (Exception e) { error = e; } finally { hecho.Set(); } });
            if (!hecho.Wait(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("UI work did not finish; open: " + Abiertas());
            if (error != null)
                throw new Exception("UI work failed", error);
        }

        private static string Abiertas()
        {
            string texto = "";
            foreach (Form f in Application.OpenForms)
            {
                texto += "[" + f.GetType().Name + " " + f.Text;
                FieldInfo mensaje = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (mensaje != null)
                {
                    texto += " " + mensaje.GetValue(f);
                    f.BeginInvoke(new Action(f.Close));
                }
                foreach (Control c in f.Controls) texto += " | " + c.Text;
                texto += "]";
            }
            return texto;
        }

        /// <summary>Calls a form's or control's private event handler, as a click would.</summary>
        public static void Click(object objeto, string manejador)
        {
            objeto.GetType().GetMethod(manejador, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(objeto, new object[] { null, EventArgs.Empty });
        }

        public static T Campo<T>(object objeto, string nombre)
        {
            for (Type t = objeto.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(objeto);
            }
            throw new MissingFieldException(nombre);
        }
    }
}
