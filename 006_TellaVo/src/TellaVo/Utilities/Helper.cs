/*
 * Provides static helpers for three jobs. One strips control characters from text. Another saves
 * and loads a DataTable as an XML file in a folder mapped from the current web request. The last
 * rewrites messages using text pairs from a dictionary file. AddData serializes a table and writes
 * it, GetDataDt reads a file back and deserializes it, and GetDataXml looks up one row on top of
 * GetDataDt. Every path goes through Server.MapPath, so these need a live HttpContext.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Data;
using System.Security.Permissions;
using System.Security.Cryptography;
using TellaVo._Code.General;
using TellaVo._Code.Universal.FacturadorUniversal;

namespace TellaVo.Utilities
{
    public class Helper
    {
        /// <summary>
        /// Copies each character for which Char.IsControl is false into a new builder, so
        /// "a\tb\r\n" becomes "ab". Null comes back as null and an empty string comes back empty.
        /// </summary>
        public static string RemoveControlCharacters(string inString)
        {
            if (inString == null) return null;

            StringBuilder newString = new StringBuilder();
            char ch;

            for (int i = 0; i < inString.Length; i++)
            {

                ch = inString[i];
                if (!Char.IsControl(ch))
                {
                    newString.Append(ch);
                }
            }
            return newString.ToString();
        }
    }

    /// <summary>
    /// Stores DataTables as XML files under the mapped PersistenciaDatos folder, one file per name
    /// passed in.
    /// </summary>
    public class Tools_PersistenciaDatos
    {
        #region Constructor
        /// <summary>
        /// This is a relative path without "~", so Server.MapPath resolves it against the folder of
        /// the current request.
        /// </summary>
        const string RUTA_ARCHIVO = "PersistenciaDatos";
        #endregion
        /// <summary>
        /// Returns the table deserialized from the named file when that file exists. Otherwise it
        /// returns the dt argument unchanged, which is null when the caller omits it, so a caller
        /// can supply a default table.
        /// </summary>
        public static DataTable GetDataDt(string nameFile, DataTable dt = null)
        {
            string respuesta = "";

            string ruta = System.Web.HttpContext.Current.Server.MapPath(RUTA_ARCHIVO);
            string dirFile = Path.Combine(ruta, nameFile);

            // A missing file is not an error here, but read or parse failures on an existing file
            // surface as exceptions.
            if (File.Exists(dirFile))
            {
                respuesta = Leer_Archivo(ruta, nameFile);
                dt = XmlSerializar.Deserializer<DataTable>(respuesta);
                
            }

            return dt;
        }

        /// <summary>
        /// Loads the named table, finds the row whose nodoBusqueda column equals valorBusqueda, and
        /// returns that row's nodoRetorno column as text. It returns "" when the file is missing or
        /// no row matches.
        /// </summary>
        public static string GetDataXml(string nameFile, string nodoBusqueda, string valorBusqueda, string nodoRetorno)
        {
            string ruta = System.Web.HttpContext.Current.Server.MapPath(RUTA_ARCHIVO);
            string dirFile = Path.Combine(ruta, nameFile);
            DataTable dt = GetDataDt(nameFile);
            DataRow row = findData(dt, nodoBusqueda, valorBusqueda);
            if (row == null)
            {
                return "";
            }
            else
            {
                // The name indexer throws when nodoRetorno is not a column, while a DBNull value
                // turns into "" through ToString.
                return row[nodoRetorno].ToString();
            }
        }

        /// <summary>
        /// Serializes the whole table and overwrites the named file, so it replaces the stored data
        /// rather than adding rows.
        /// </summary>
        public static void AddData(string nameFile, DataTable dt)
        {
            string dtXML = XmlSerializar.Serializer<DataTable>(dt);
            string ruta = System.Web.HttpContext.Current.Server.MapPath(RUTA_ARCHIVO);

            Escribir_Archivo(ruta, nameFile, dtXML);
        }



        /// <summary>
        /// row.Field&lt;String&gt; requires the column to hold strings. SingleOrDefault gives null
        /// when nothing matches and throws when two or more rows match.
        /// </summary>
        private static DataRow findData(DataTable dt, string nodoBusqueda, string valorBusqueda)
        {
            if (dt == null)
            {
                return null;
            }
            var user = dt.AsEnumerable().Where(row => row.Field<String>(nodoBusqueda) == valorBusqueda).SingleOrDefault();
            return user;
        }

        #region Escritura y lectura de archivos
        /// <summary>
        /// Demands file permissions on the folder and file, creates the folder if needed, then
        /// writes the text. Any failure is rethrown as ArgumentException carrying only the original
        /// message.
        /// </summary>
        private static void Escribir_Archivo(string ruta, string nombre_archivo, string texto)
        {
            try
            {

                // ESCRITURA A NIVEL DE SISTEMA DE ARCHIVOS SI ES QUE TIENE PERMISOS
                FileIOPermission f = new FileIOPermission(FileIOPermissionAccess.AllAccess, ruta);
                f.AddPathList(FileIOPermissionAccess.Read | FileIOPermissionAccess.Write, ruta + nombre_archivo);
                f.Demand();
                // Creating the folder first lets the first save succeed when the folder does not
                // exist yet.
                if (!Directory.Exists(ruta))
                {
                    Directory.CreateDirectory(ruta);
                }

                ruta = Path.Combine(ruta, nombre_archivo);
                File.WriteAllText(ruta, texto);

                return;

            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }

        /// <summary>
        /// Reads the file as UTF-8 and wraps any failure in ArgumentException with only the
        /// original message, like the writer.
        /// </summary>
        private static string Leer_Archivo(string ruta, string nombre_archivo)
        {
            try
            {
                if (!Directory.Exists(ruta))
                {
                    Directory.CreateDirectory(ruta);
                }

                ruta = Path.Combine(ruta, nombre_archivo);
                // Open the file and read the text.
                string lectura = File.ReadAllText(ruta, Encoding.UTF8);
                return lectura;
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }
        #endregion
    }

    /// <summary>
    /// Rewrites message text using Origen to Destino pairs loaded from an XML dictionary in the
    /// mapped Diccionarios folder.
    /// </summary>
    public class Tools_DiccionarioErrores
    {
        #region Constructor
        private const string RUTA_DICCIONARIO = "Diccionarios";
        private const string ORIGEN = "Origen";
        private const string DESTINO = "Destino";
        #endregion
        //Obtiene el diccionario desde los archivos de sistema
        static DataTable GetDiccionario(string nameFile)
        {
            // The file name is joined to Diccionarios with "/" before mapping, so nameFile is
            // taken relative to that folder.
            string path = System.Web.HttpContext.Current.Server.MapPath(RUTA_DICCIONARIO + "/" + nameFile);
            string strXML = Helper_FacturadorUniversal.GetArchivo(path);
            DataTable dt = XmlSerializar.Deserializer<DataTable>(strXML);
            return dt;
        }

        ///<summary>
        ///Retorna la sustitución de texto por caracteres
        /// </summary>
        public static string FomatoError(string dicc, string msj)
        {
            try
            {
                // Pairs are applied in descending order of Origen, so a key is replaced before any
                // shorter key that is its prefix. For example, "ERR01" sorts above "ERR" and goes
                // first, so "ERR" cannot eat part of it. Each Replace works on the output of the
                // one before.
                GetDiccionario(dicc).AsEnumerable().OrderByDescending(r => r.Field<string>(ORIGEN)).ToList().ForEach(delegate (DataRow t)
                {
                    msj = msj.Replace(t[ORIGEN].ToString(), t[DESTINO].ToString());
                });

                return msj;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing dictionary, returns msj as it stood at that
                // moment, which may already include earlier replacements.
                return msj;
            }

        }
    }
}
