using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace draroVel.Tests
{
    /// <summary>
    /// Answers "Yes" to every message box an action shows (on the UI thread, from a timer that runs in the box's modal
    /// loop) and returns their texts; writes the appSettings of the tests' own configuration file.
    /// </summary>
    internal static class Mensajes
    {
        public static List<string> Responder(Action accion)
        {
            var textos = new List<string>();
            var vistas = new HashSet<Form>();
            using (var reloj = new Timer { Interval = 50 })
            {
                reloj.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (texto != null && f.Visible && vistas.Add(f))
                        {
                            textos.Add((string)texto.GetValue(f));
                            f.DialogResult = DialogResult.Yes;
                        }
                    }
                };
                reloj.Start();
                accion();
            }
            return textos;
        }

        /// <summary>Sets appSettings (key, value, key, value ...) in the configuration file of the tests and reloads them.</summary>
        public static void AppSettings(params string[] valores)
        {
            string archivo = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            var settings = new XElement("appSettings");
            for (int i = 0; i < valores.Length; i += 2)
                settings.Add(new XElement("add", new XAttribute("key", valores[i]), new XAttribute("value", valores[i + 1])));
            new XDocument(new XElement("configuration", settings)).Save(archivo);
            ConfigurationManager.RefreshSection("appSettings");
            // Mono's RefreshSection does nothing: drop the configuration it keeps so that the file is read again.
            object sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            sistema?.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(sistema, null);
        }
    }
}
