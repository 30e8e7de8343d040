/*
 * Derives a per-database contingency key and writes log entries for code running inside SQL
 * Server. NameDb reads the current database name, SerialDisk looks up that database's GUID,
 * ClaveContingencia joins the GUID with an environment label and hashes it through HashText, and
 * GetSerialParametros_adicionales hashes that key again with a contract value and appends it to an
 * XML parameter document. The static isTest flag, read by both database methods, swaps the
 * in-process context connection for an explicit server connection string. CreateLog and
 * RemoveControlCharacters are independent text utilities.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.IO;
using System.Text;
using System.Security.Permissions;
using System.Security.Cryptography;

namespace RenriTo.Clases
{
    public class Helper
    {
        /// <summary>
        /// Read by NameDb and SerialDisk on every call; when true they connect to a named server,
        /// because the context connection exists only while SQL Server is running the CLR code.
        /// </summary>
        public static bool isTest = false;

        /// <summary>
        /// Metodo encargado de obtener el nombre de la conexion activa, por medio de la conexion de contexto
        /// </summary>
        /// <returns>cadena con el nombre de la bd activa</returns>
        public static string NameDb() {
            try
            {
                string nombreBaseDatos = "";
                // A context connection reuses the session that invoked the CLR code, so the
                // database reported is the caller's current one.
                string cadenaConexion = "context connection=true";
                if (isTest)
                {
                    string servidor = @"dbserver.example\SQL2008";
                    string nameDB = "PruebaCLR";
                    string usuario = "sa";
                    string contraseña = "<password>";
                    string nombre_app = "ZenrilinFacturacionElectronica";                    
                    cadenaConexion = "Data Source=" + servidor + ";Initial Catalog=" + nameDB + ";User ID=" + usuario + ";Password=" + contraseña + ";Application Name="+ nombre_app +";";
                }
                using (SqlConnection con = new SqlConnection(cadenaConexion))
                {
                    con.Open();
                    // Database is read after Open, so it reflects the catalog the connection
                    // actually landed in.
                    nombreBaseDatos = con.Database;                    
                }
                return nombreBaseDatos;
            }
            catch (Exception exc)
            {
                // Any failure, including the connection opening, surfaces as an ArgumentException
                // with the original message appended; the original exception is not attached as
                // inner exception.
                throw  new ArgumentException("Error, obteniendo Nombre de la base, "+exc.Message);
            }

        }

        private static string SerialDisk(string nameDB) {
            try
            {
                string serial = "";
                // The GUID comes from sys.database_recovery_status, joined to sys.databases by
                // database_id; top 1 and the Rows[0] read below take only the first match.
                string queryString = "SELECT top 1 drs.database_guid FROM sys.databases d " +
                                            "INNER JOIN sys.database_recovery_status drs ON d.database_id = drs.database_id " +
                                            "Where d.name = @nameDB";
                string cadenaConexion = "context connection=true";
                if (isTest)
                {
                    string servidor = @"dbserver.example\SQL2008";
                    string base_datos = "PruebaCLR";
                    string usuario = "sa";
                    string contraseña = "<password>";
                    string nombre_app = "ZenrilinFacturacionElectronica";
                    cadenaConexion = "Data Source=" + servidor + ";Initial Catalog=" + base_datos + ";User ID=" + usuario + ";Password=" + contraseña + ";Application Name=" + nombre_app + ";";
                }
                using (SqlConnection sqlConnection = new SqlConnection(cadenaConexion))
                {
                    using (SqlCommand sqlCommand = new SqlCommand(queryString, sqlConnection))
                    {
                        // A null name is sent as DBNull, so the WHERE compares against NULL,
                        // matches no row and leaves the empty serial.
                        sqlCommand.Parameters.AddWithValue("@nameDB", (object)nameDB ?? DBNull.Value);
                        using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter())
                        {
                            sqlDataAdapter.SelectCommand = sqlCommand;                            
                            using (DataTable sqlDataTable = new DataTable())
                            {
                                sqlDataAdapter.Fill(sqlDataTable);
                                if (sqlDataTable.Rows.Count > 0)
                                {
                                    DataRow dr = sqlDataTable.Rows[0];
                                    // The first column of the first row is returned as the string
                                    // form of the GUID.
                                    return dr[0].ToString();
                                }
                            }
                        }
                    }             
                    // Reached only when no row matches; any exception instead hits the catch below
                    // and also yields an empty string.
                    return serial;
                }
            }
            catch (Exception) { return ""; }
        }

        public static string ClaveContingencia(string ambiente)
        {
            try {
                string nameDB = NameDb();
                string serial = SerialDisk(nameDB);
                // Example: serial " 1A2B " and ambiente "prod" hash the text "1A2B-PROD". If
                // SerialDisk returned empty, the text is just "-PROD". A null ambiente throws in
                // ToUpper and is rethrown as ArgumentException.
                return HashText(string.Format("{0}-{1}", serial.Trim(), ambiente.ToUpper()));
            }catch(Exception exc) { throw new ArgumentException(exc.Message); }
        }

        public static string HashText(string text)
        {            
            // SHA-1 yields 20 bytes, which Base64 renders as 28 characters ending in one '=';
            // Clear releases the provider's resources.
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            // UTF-8 bytes make the same text hash to the same key on every call.
            byte[] data = System.Text.Encoding.UTF8.GetBytes(text);
            byte[] result = sha1.ComputeHash(data);
            sha1.Clear();
            return Convert.ToBase64String(result);
        }

        public static void GetSerialParametros_adicionales(ref string xml_parametros_adicionales)
        {
            try {
                XmlDocument xmlParametros = new XmlDocument();
                // A null resolver stops the parser from fetching external DTDs or entities that
                // the input references.
                xmlParametros.XmlResolver = null;
                xmlParametros.LoadXml(xml_parametros_adicionales);
                XmlNode nodoRaiz = xmlParametros.DocumentElement;

                // The paths start at the document node, so they match only when the root element
                // is named parametros_adicionales; otherwise both values fall back to "Pruebas".
                string environment = xmlParametros.SelectSingleNode("parametros_adicionales/environment_url") != null ? xmlParametros.SelectSingleNode("parametros_adicionales/environment_url").InnerText.Trim() : "Pruebas";
                string contrato = xmlParametros.SelectSingleNode("parametros_adicionales/contrato") != null ? xmlParametros.SelectSingleNode("parametros_adicionales/contrato").InnerText.Trim() : "Pruebas";
                // The environment is uppercased inside ClaveContingencia, while the contract below
                // is used exactly as trimmed.
                string claveContingencia = ClaveContingencia(environment);
                
                // Example: contrato "C1" and contingency key K hash the text "C1-K" into the final
                // value.
                string claveHash = HashText(string.Format("{0}-{1}", contrato, claveContingencia));

                XmlElement elementNew = xmlParametros.CreateElement("claveContingencia");
                elementNew.InnerText = claveHash;
                // The new element goes after the existing children of whatever root element the
                // document has.
                nodoRaiz.AppendChild(elementNew);
                // The ref string is overwritten only here at the end; an exception anywhere
                // earlier is swallowed by the empty catch and leaves the caller's XML unchanged.
                xml_parametros_adicionales = xmlParametros.InnerXml;
            } catch { }            
        }

        private static string RutaArchivoConfiguracion
        {
            get
            {

                // CodeBase is a file URI; UriBuilder extracts its path and UnescapeDataString
                // turns escapes such as %20 back into spaces before the directory is taken.
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);

            }
        }
        /// <summary>
        /// Metodo encargado de escribir el log de la app, crean un directorio y un archivo txt con la fecha de ejecucion
        /// </summary>
        /// <param name="message">cadena a escribir</param>
        /// <param name="btModificarNombreArchivo">indica si se agrega NombreArchivo al nombre del archivo</param>
        /// <param name="NombreArchivo">texto que se agrega al nombre del archivo</param>
        public static void CreateLog(string message, bool btModificarNombreArchivo = false, string NombreArchivo = "")
        {
            // Every error, from creating the directory to writing the file, is swallowed, so
            // logging never throws to the caller.
            try
            {
                string log_push_folder = @"c:\temp\LogCLRFacturacionElectronica";
                if (!Directory.Exists(log_push_folder))
                {
                    Directory.CreateDirectory(log_push_folder);
                }
                //create the log
                string[] logPath = { log_push_folder };
                // Demand checks that the calling code holds full file access to the log folder; a
                // refusal throws a SecurityException that the outer catch absorbs.
                FileIOPermission permission = new FileIOPermission(FileIOPermissionAccess.AllAccess, logPath);
                permission.Demand();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("");
                sb.AppendLine("***************************************************************************");
                // The hh field is the 12-hour clock and no AM/PM marker is written.
                sb.AppendLine("Fecha y hora:" + DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss"));
                sb.AppendLine("Mensaje: " + message);
                // The file name carries the time to the second, so calls within the same second
                // append to one file and later calls start a new one.
                string fecha = DateTime.Now.ToString("yyyyMMddhhmmss");
                //Create the log file.                
                if (btModificarNombreArchivo)
                {
                    // Example: NombreArchivo "Envio" writes to Log_Envio_ followed by the
                    // timestamp and .txt in the log folder.
                    File.AppendAllText(log_push_folder + @"\" + "Log_" + NombreArchivo + "_" + fecha + ".txt", sb.ToString());
                }
                else
                {
                    File.AppendAllText(log_push_folder + @"\" + "Log_" + fecha + ".txt", sb.ToString());
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// devuelve una cadena sin caracteres especiales o de caida de carro
        /// </summary>
        /// <param name="inString">cadena original</param>
        /// <returns>cadena clean</returns>
        public static string RemoveControlCharacters(string inString)
        {
            // Null passes through as null, and an empty string comes back empty.
            if (inString == null) return null;
            StringBuilder newString = new StringBuilder();
            char ch;
            for (int i = 0; i < inString.Length; i++)
            {
                ch = inString[i];
                // remove all control characters, tabs and new lines included
                if (!char.IsControl(ch))
                {
                    newString.Append(ch);
                }
            }
            return newString.ToString();
        }
    }
}
