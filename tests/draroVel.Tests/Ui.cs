using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

        /// <summary>
        /// Runs accion (on the UI thread) while a timer tends each window it opens: a MessageBox is answered with
        /// respuesta, any other window is handed once to atender. Gives the message texts and window types, in order.
        /// </summary>
        public static List<string> ConDialogos(Action accion, DialogResult respuesta, Action<Form> atender = null)
        {
            List<string> vistas = new List<string>();
            HashSet<Form> vistos = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (System.Windows.Forms.Timer reloj = new System.Windows.Forms.Timer { Interval = 150 })
            {
                reloj.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && vistos.Add(f)).ToList())
                    {
                        FieldInfo mensaje = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        vistas.Add(mensaje != null ? (string)mensaje.GetValue(f) : f.GetType().Name);
                        if (mensaje != null) f.DialogResult = respuesta;
                        else if (atender != null) f.BeginInvoke(atender, f);
                    }
                };
                reloj.Start();
                accion();
                reloj.Stop();
            }
            return vistas;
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
