/*
 * Keeps named database connection entries in an app.config file beside the executable, written
 * through IniCryptClass.Encode and read back through IniCryptClass.Decode. Every method reads the
 * whole file, decodes and parses it, and works on the add elements under
 * configuration/appSettings. Writes encode the full document and overwrite the file. Each entry's
 * key is a company name, its value a SQL Server connection string, an optional zim attribute a
 * flag and an optional seguridad child a second connection keyed ZeusComplementos. crearXMLBlanco
 * must run first so the file exists; failures show a message box and yield false, an empty list or
 * empty outputs.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Security.Permissions;
namespace draroVel.Clases
{
    public class ZArchivoConfiguracion
    {
        /// <summary>
        /// Absolute path of the config file, fixed when the class is first used; every method reads
        /// and writes only this file.
        /// </summary>
        static string rutaAppConfig = Application.StartupPath + @"\app.config";
        /// <summary>
        /// The startup folder and the config path, the two locations covered by the permission
        /// demands in actualizarConexion.
        /// </summary>
        static string[] rutas = { Application.StartupPath, Application.StartupPath + @"\app.config" };
        /// <summary>
        /// Makes sure the config file exists. It copies an app.config from the Windows folder named
        /// by SystemRoot if one is there; otherwise it writes an encoded skeleton with empty
        /// configSections and appSettings. An existing file is never touched.
        /// </summary>
        public static void crearXMLBlanco()
        {
            // Errors from the copy are swallowed, so the skeleton step below still runs.
            try
            {
                if (!File.Exists(rutaAppConfig))
                {
                    if (File.Exists(Environment.GetEnvironmentVariable("SystemRoot") + @"\app.config"))
                    {
                        File.Copy(Environment.GetEnvironmentVariable("SystemRoot") + @"\app.config", rutaAppConfig, true);
                    }
                }
            }
            catch { /* Ignore */ }
            // Checked again because the copy may have been skipped or may have failed.
            if (!File.Exists(rutaAppConfig))
            {
                string connections =
                    "<?xml version=\"1.0\"?><configuration><configSections/><appSettings/></configuration>";
               File.WriteAllText(rutaAppConfig, IniCryptClass.Encode(connections));
            }
        }  

        /// <summary>
        /// Reports whether at least one entry holds a connection string, judged by the text Data
        /// Source anywhere in its value attribute. A missing file or content that cannot be parsed
        /// gives false after a message box.
        /// </summary>
        public static bool existenConexiones()
        {
            try
            {
                string strXML = File.ReadAllText(rutaAppConfig);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(IniCryptClass.Decode(strXML));
                // A child without a value attribute, or a non-element child such as an XML
                // comment, throws here and ends in the catch.
                foreach (XmlNode nodo in doc.SelectSingleNode("configuration/appSettings").ChildNodes)
                {
                    if (nodo.Attributes["value"].Value.ToString().Contains("Data Source"))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;

            }
        }

        /// <summary>
        /// True when any entry's key equals empresa ignoring case, whatever its value holds. For
        /// example, empresa acme matches key ACME.
        /// </summary>
        public static bool existenConexiones(string empresa)
        {
            try
            {
                string strXML = File.ReadAllText(rutaAppConfig);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(IniCryptClass.Decode(strXML));
                foreach (XmlNode nodo in doc.SelectSingleNode("configuration/appSettings").ChildNodes)
                {
                    if (nodo.Attributes["key"].Value.ToString().ToUpper().Equals(empresa.ToUpper()))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;

            }
        }

        /// <summary>
        /// Returns the zim flag of the first entry whose key matches empresa ignoring case. It is
        /// true only for the exact text 1, and false for any other value, a missing attribute or no
        /// matching entry.
        /// </summary>
        public static bool isZim(string empresa)
        {
            try
            {
                string strXML = File.ReadAllText(rutaAppConfig);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(IniCryptClass.Decode(strXML));
                foreach (XmlNode nodo in doc.SelectSingleNode("configuration/appSettings").ChildNodes)
                {
                    if (nodo.Attributes["key"].Value.ToString().ToUpper().Equals(empresa.ToUpper()))
                    {
                        return (nodo.Attributes.GetNamedItem("zim") != null ? (nodo.Attributes["zim"].Value.Equals("1") ? true : false) : false);
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;

            }
        }

        /// <summary>
        /// Lists the keys of the entries whose value contains Data Source, in file order.
        /// Duplicates are dropped by an exact, case-sensitive comparison, so keys ACME and acme
        /// both appear. On error the list is emptied before it is returned.
        /// </summary>
        public static List<string> getConexiones()
        {
            List<string> conexiones = new List<string>();
            try
            {
                string strXML = File.ReadAllText(rutaAppConfig);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(IniCryptClass.Decode(strXML));
                foreach (XmlNode nodo in doc.SelectSingleNode("configuration/appSettings").ChildNodes)
                {
                    if (nodo.Attributes["value"].Value.ToString().Contains("Data Source"))
                    {
                        if (!conexiones.Contains(nodo.Attributes["key"].Value.ToString()))
                            conexiones.Add(nodo.Attributes["key"].Value.ToString());
                    }
                }
                return conexiones;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                conexiones.Clear();
                return conexiones;
            }
        }

        /// <summary>
        /// Appends a new add element without looking for an existing key, so calling it twice for
        /// one company leaves two entries. The lookups below then act on the first match, or on all
        /// matches.
        /// </summary>
        public static bool crearConexion(string empresa, string servidor, string baseDatos, string usuario, string contrasena, string nombreAplicacion)
        {
            try
            {
                string nuevoXML = string.Empty;
                string strXML = File.ReadAllText(rutaAppConfig);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(IniCryptClass.Decode(strXML));
                XmlNode datos = doc.CreateNode(XmlNodeType.Element, "add", null);
                XmlAttribute key = doc.CreateAttribute("key");
                key.Value = empresa;
                XmlAttribute value = doc.CreateAttribute("value");
                // For servidor SRV, baseDatos DB, usuario sa, contrasena pw and nombreAplicacion
                // App this yields Data Source=SRV;Initial Catalog=DB;User ID=sa;
                // Password=pw;Application Name=App, the text mostrarConexion later splits with
                // SqlConnectionStringBuilder.
                value.Value = "Data Source=" + servidor + ";Initial Catalog=" + baseDatos + ";User ID=" + usuario + "; Password=" + contrasena + ";Application Name=" + nombreAplicacion;
                datos.Attributes.Append(key);
                datos.Attributes.Append(value);
                doc.SelectSingleNode("configuration/appSettings").AppendChild(datos);
                // InnerXml serializes the whole document, which is encoded and then replaces the
                // file's former content.
                nuevoXML = IniCryptClass.Encode(doc.InnerXml);
                File.WriteAllText(rutaAppConfig, nuevoXML);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;

            }

        }

        /// <summary>
        /// Same as the six-argument overload, plus a zim attribute holding strActivarZim as given.
        /// Only when baseDatos_seguridad is non-empty does it also nest a seguridad element keyed
        /// ZeusComplementos, whose connection string reuses nombreAplicacion.
        /// </summary>
        public static bool crearConexion(string empresa, string servidor, string baseDatos, string usuario, string contrasena, string nombreAplicacion, 
            string servidor_seguridad, string baseDatos_seguridad, string usuario_seguridad, string contrasena_seguridad, string strActivarZim)
        {
            try
            {
                string nuevoXML = string.Empty;
                string strXML = File.ReadAllText(rutaAppConfig);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(IniCryptClass.Decode(strXML));
                XmlNode datos = doc.CreateNode(XmlNodeType.Element, "add", null);
                XmlAttribute key = doc.CreateAttribute("key");
                key.Value = empresa;
                XmlAttribute value = doc.CreateAttribute("value");
                value.Value = "Data Source=" + servidor + ";Initial Catalog=" + baseDatos + ";User ID=" + usuario + "; Password=" + contrasena + ";Application Name=" + nombreAplicacion;
                XmlAttribute zim = doc.CreateAttribute("zim");
                zim.Value = strActivarZim;
                datos.Attributes.Append(key);
                datos.Attributes.Append(value);
                datos.Attributes.Append(zim);
                if (!string.IsNullOrEmpty(baseDatos_seguridad))
                {
                    XmlNode seguridad = doc.CreateNode(XmlNodeType.Element, "seguridad", null);
                    XmlAttribute keySeguridad = doc.CreateAttribute("key");
                    keySeguridad.Value = "ZeusComplementos";
                    XmlAttribute valueSeguridad = doc.CreateAttribute("value");
                    valueSeguridad.Value = "Data Source=" + servidor_seguridad + ";Initial Catalog=" + baseDatos_seguridad + ";User ID=" + usuario_seguridad + "; Password=" + contrasena_seguridad + ";Application Name=" + nombreAplicacion;
                    seguridad.Attributes.Append(keySeguridad);
                    seguridad.Attributes.Append(valueSeguridad);
                    datos.AppendChild(seguridad);
                }
                doc.SelectSingleNode("configuration/appSettings").AppendChild(datos);
                nuevoXML = IniCryptClass.Encode(doc.InnerXml);
                File.WriteAllText(rutaAppConfig, nuevoXML);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;

            }

        }

        /// <summary>
        /// Rewrites the connection string and zim flag of every entry whose key matches empresa
        /// ignoring case, not just the first. With no match the document is unchanged, but it is
        /// still written back and true is returned.
        /// </summary>
        public static bool actualizarConexion(string empresa, string servidor, string baseDatos, string usuario, string contrasena, string nombreAplicacion, string strActivarZim)
        {
            try
            {
                string nuevoXML = string.Empty;
                string strXML = File.ReadAllText(rutaAppConfig);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(IniCryptClass.Decode(strXML));
                foreach (XmlNode nodo in doc.SelectSingleNode("configuration/appSettings").ChildNodes)
                {
                    if (nodo.Attributes["key"].Value.ToString().ToUpper().Equals(empresa.ToUpper()))
                    {
                        nodo.Attributes["value"].Value = "Data Source=" + servidor + ";Initial Catalog=" + baseDatos + ";User ID=" + usuario + "; Password=" + contrasena + ";Application Name=" + nombreAplicacion;
                        // Entries created by the six-argument crearConexion have no zim attribute,
                        // so one is added before its value is set.
                        if (nodo.Attributes.GetNamedItem("zim") == null)
                        {
                            nodo.Attributes.Append(doc.CreateAttribute("zim"));
                        }
                        nodo.Attributes["zim"].Value = strActivarZim;
                    }
                }
                nuevoXML = IniCryptClass.Encode(doc.InnerXml);
                // Demand checks that the callers on the stack hold full file access to the startup
                // folder and the config path. If they do not, a SecurityException is thrown before
                // the write and reported through the catch.
                FileIOPermission f = new FileIOPermission(FileIOPermissionAccess.AllAccess, rutas);
                f.Demand();
                File.WriteAllText(rutaAppConfig, nuevoXML);
                f.Deny(); 
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;

            }
        }

        /// <summary>
        /// Like the seven-argument overload, but also keeps the ZeusComplementos child in step. An
        /// entry that already has children gets every ZeusComplementos child overwritten, even when
        /// the security arguments are empty. An entry without children gains one only when
        /// baseDatos_seguridad is non-empty.
        /// </summary>
        public static bool actualizarConexion(string empresa, string servidor, string baseDatos, string usuario, string contrasena, string nombreAplicacion,
            string servidor_seguridad, string baseDatos_seguridad, string usuario_seguridad, string contrasena_seguridad, string strActivarZim)
        {
            try
            {
                string nuevoXML = string.Empty;
                string strXML = File.ReadAllText(rutaAppConfig);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(IniCryptClass.Decode(strXML));
                foreach (XmlNode nodo in doc.SelectSingleNode("configuration/appSettings").ChildNodes)
                {
                    if (nodo.Attributes["key"].Value.ToString().ToUpper().Equals(empresa.ToUpper()))
                    {
                        nodo.Attributes["value"].Value = "Data Source=" + servidor + ";Initial Catalog=" + baseDatos + ";User ID=" + usuario + "; Password=" + contrasena + ";Application Name=" + nombreAplicacion;
                        if (nodo.Attributes.GetNamedItem("zim") == null)
                        {
                            XmlAttribute zim = doc.CreateAttribute("zim");
                            zim.Value = strActivarZim;
                            nodo.Attributes.Append(zim);
                        }
                        nodo.Attributes["zim"].Value = strActivarZim;
                        if (nodo.ChildNodes.Count > 0)
                        {
                            foreach (XmlNode nodoSeguridad in nodo.ChildNodes)
                            {
                                // Children are matched on key with a case-sensitive comparison; a
                                // child without a key attribute throws and ends in the catch.
                                if (nodoSeguridad.Attributes["key"].Value.ToString().Equals("ZeusComplementos"))
                                {
                                    nodoSeguridad.Attributes["value"].Value = "Data Source=" + servidor_seguridad + ";Initial Catalog=" + baseDatos_seguridad + ";User ID=" + usuario_seguridad + "; Password=" + contrasena_seguridad + ";Application Name=" + nombreAplicacion;
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(baseDatos_seguridad))
                            {
                                XmlNode seguridad = doc.CreateNode(XmlNodeType.Element, "seguridad", null);
                                XmlAttribute keySeguridad = doc.CreateAttribute("key");
                                keySeguridad.Value = "ZeusComplementos";
                                XmlAttribute valueSeguridad = doc.CreateAttribute("value");
                                valueSeguridad.Value = "Data Source=" + servidor_seguridad + ";Initial Catalog=" + baseDatos_seguridad + ";User ID=" + usuario_seguridad + "; Password=" + contrasena_seguridad + ";Application Name=" + nombreAplicacion;
                                seguridad.Attributes.Append(keySeguridad);
                                seguridad.Attributes.Append(valueSeguridad);
                                nodo.AppendChild(seguridad);
                            }
                        }
                    }
                }
                nuevoXML = IniCryptClass.Encode(doc.InnerXml);
                FileIOPermission f = new FileIOPermission(FileIOPermissionAccess.AllAccess, rutas);
                f.Demand();
                File.WriteAllText(rutaAppConfig, nuevoXML);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;

            }
        }
      
        /// <summary>
        /// Removes every entry whose key matches empresa ignoring case, then writes the file back.
        /// True is returned even when nothing matched.
        /// </summary>
        public static bool borrarConexion(string empresa)
        {
            try
            {
                string nuevoXML = string.Empty;
                string strXML = File.ReadAllText(rutaAppConfig);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(IniCryptClass.Decode(strXML));
                XmlNode nodosDatos = doc.SelectSingleNode("configuration/appSettings");
                // Walks backwards so that removing a node does not shift the positions of the
                // children still to be visited.
                for (int i = nodosDatos.ChildNodes.Count - 1; i >= 0; i--)
                {
                    XmlNode nodo = nodosDatos.ChildNodes[i];
                    // A child without a key attribute throws here, and then nothing is removed or
                    // written.
                    if (nodo.Attributes["key"].Value.ToString().ToUpper().Equals(empresa.ToUpper()))
                    {
                        nodosDatos.RemoveChild(nodo);
                    }
                }
                nuevoXML = IniCryptClass.Encode(doc.InnerXml);
                File.WriteAllText(rutaAppConfig, nuevoXML);

                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;

            }
        }


        /// <summary>
        /// Splits the first matching entry's connection string into server, database, user and
        /// password. The outputs start empty so they are assigned on every path; with no match or
        /// on an error they stay empty.
        /// </summary>
        public static void mostrarConexion(string empresa, out string servidor, out string baseDatos, out string usuario, out string contrasena)
        {
            servidor = string.Empty;
            baseDatos = string.Empty;
            usuario = string.Empty;
            contrasena = string.Empty;
            try
            {
                string nuevoXML = string.Empty;
                string nuevaCadenaXML = string.Empty;
                string strXML = File.ReadAllText(rutaAppConfig);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(IniCryptClass.Decode(strXML));
                XmlNodeList nodosDatos = doc.SelectSingleNode("configuration/appSettings").ChildNodes;
                foreach (XmlNode nodo in nodosDatos)
                {
                    if (nodo.Attributes["key"].Value.ToString().ToUpper().Equals(empresa.ToUpper()))
                    {
                        // SqlConnectionStringBuilder parses the stored text. A value it cannot
                        // parse throws here, before any output is set, so all outputs remain
                        // empty.
                        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(nodo.Attributes["value"].Value.ToString());
                        servidor = builder.DataSource;
                        baseDatos = builder.InitialCatalog;
                        usuario = builder.UserID;
                        contrasena = builder.Password;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
        }

        /// <summary>
        /// Reads back everything the eleven-argument crearConexion stores: the main connection, the
        /// zim flag and, from a ZeusComplementos child, the security connection. Only the first
        /// entry with a matching key is used.
        /// </summary>
        public static void mostrarConexion(string empresa, out string servidor, out string baseDatos, out string usuario, out string contrasena, 
            out string servidor_seguridad, out string baseDatos_seguridad, out string usuario_seguridad, out string contrasena_seguridad, out string strActivarZim)
        {
            servidor = string.Empty;
            baseDatos = string.Empty;
            usuario = string.Empty;
            contrasena = string.Empty;
            servidor_seguridad = string.Empty;
            baseDatos_seguridad = string.Empty;
            usuario_seguridad = string.Empty;
            contrasena_seguridad = string.Empty;
            strActivarZim = string.Empty;
            try
            {
                string nuevoXML = string.Empty;
                string nuevaCadenaXML = string.Empty;
                string strXML = File.ReadAllText(rutaAppConfig);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(IniCryptClass.Decode(strXML));
                XmlNodeList nodosDatos = doc.SelectSingleNode("configuration/appSettings").ChildNodes;
                foreach (XmlNode nodo in nodosDatos)
                {
                    if (nodo.Attributes["key"].Value.ToString().ToUpper().Equals(empresa.ToUpper()))
                    {
                        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(nodo.Attributes["value"].Value.ToString());
                        servidor = builder.DataSource;
                        baseDatos = builder.InitialCatalog;
                        usuario = builder.UserID;
                        contrasena = builder.Password;
                        // A missing zim attribute is added with 0 to the in-memory document only.
                        // Nothing is written to the file, so the flag simply reads as 0.
                        if (nodo.Attributes.GetNamedItem("zim") == null)
                        {
                            XmlAttribute zim = doc.CreateAttribute("zim");
                            zim.Value = "0";
                            nodo.Attributes.Append(zim);
                        }
                        strActivarZim = nodo.Attributes["zim"].Value;
                        // If several children carry the key ZeusComplementos, the last one wins;
                        // with none, the security outputs stay empty.
                        foreach (XmlNode nodoSeguridad in nodo.ChildNodes)
                        {
                            if (nodoSeguridad.Attributes["key"].Value.ToString().Equals("ZeusComplementos"))
                            {
                                SqlConnectionStringBuilder builder_seguridad = new SqlConnectionStringBuilder(nodoSeguridad.Attributes["value"].Value.ToString());
                                servidor_seguridad = builder_seguridad.DataSource;
                                baseDatos_seguridad = builder_seguridad.InitialCatalog;
                                usuario_seguridad = builder_seguridad.UserID;
                                contrasena_seguridad = builder_seguridad.Password;
                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Zeus Framework", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
        }
    }
}
