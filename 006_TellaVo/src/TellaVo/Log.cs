/*
 * Appends messages to one log file per day in a folder. The message-only overload reads the
 * LogGenerico and RutaLogGenerico app settings and fills the static RutaLog and bitLog when they
 * are unset. It writes only when bitLog is true, by forwarding to the path overload. That overload
 * creates the folder, names the file after today's date, adds an optional header block and appends
 * the text. It catches every exception, so a failed write never reaches the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Permissions;
using System.Configuration;

namespace TellaVo
{
    public class Log
    {
        /// <summary>
        /// A path set by the caller wins over the configured path; once filled from config, the
        /// value stays for later calls.
        /// </summary>
        public static string RutaLog { get; set; }
        public static bool bitLog { get; set; }

        public static void CreateLog(string message, bool strModificarNombreArchivo = false, string NombreArchivo = "", bool AgregaCabecera = true, string Extension = "log")
        {
            string strLogGenerico = ConfigurationManager.AppSettings["LogGenerico"];
            string strRutaLogGenerico = ConfigurationManager.AppSettings["RutaLogGenerico"];
            // Only "S" or "1" turn logging on, compared case-sensitively. The LogGenerico setting
            // must exist, because Equals is called on it.
            bool bitLogGenerico = (strLogGenerico.Equals("S") || strLogGenerico.Equals("1")) ? true : false;

            RutaLog = string.IsNullOrEmpty(RutaLog) ? strRutaLogGenerico : RutaLog;
            // Once bitLog is true it stays true; the config can turn logging on but never off
            // again.
            bitLog = bitLog ? bitLog : bitLogGenerico;

            if (bitLog)
                CreateLog(RutaLog, message, strModificarNombreArchivo, NombreArchivo, AgregaCabecera, Extension);
        }

        public static void CreateLog(string rutaLog, string message, bool strModificarNombreArchivo = false, string NombreArchivo = "", bool AgregaCabecera = true, string Extension = "log")
        {
            try
            {
                // This default name is used only when strModificarNombreArchivo is true.
                NombreArchivo = NombreArchivo.Equals(string.Empty) ? "LogFacturacion" : NombreArchivo;

                if (!Directory.Exists(rutaLog))
                {
                    Directory.CreateDirectory(rutaLog);
                }
                string[] fileNames = { rutaLog };
                FileIOPermission f = new FileIOPermission(FileIOPermissionAccess.AllAccess, fileNames);
                // Demand throws SecurityException if access is refused; the catch below swallows
                // it and nothing is written.
                f.Demand();

                StringBuilder strMsjLoa = new StringBuilder();
                string strRutaLog = "";
                string strFecha = DateTime.Now.ToString("yyyyMMdd");

                if (strModificarNombreArchivo)
                {
                    // For example, NombreArchivo "Envio" gives "<rutaLog>\Envio_yyyyMMdd.log",
                    // with today's date filled in. The separator is a backslash written into the
                    // string.
                    strRutaLog = rutaLog + "\\" + NombreArchivo + "_" + strFecha + "." + Extension;
                }
                else
                {
                    strRutaLog = rutaLog + "\\" + strFecha + "." + Extension;
                }

                if (AgregaCabecera)
                {
                    strMsjLoa.AppendLine("");
                    strMsjLoa.AppendLine("***************************************************************************");
                    strMsjLoa.AppendLine("Fecha y hora:" + DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss"));
                    strMsjLoa.AppendLine("********* Mensaje: " + message);
                }
                else
                {
                    strMsjLoa.AppendLine(message);
                }

                // AppendAllText creates the file if it is missing, so each day starts a new file
                // and messages from the same day collect in it.
                File.AppendAllText(strRutaLog, strMsjLoa.ToString());
            }
            catch (Exception)
            {
            }
        }
    }
}
