/*
 * Runs an external executable with a request's XML as its only command-line argument and returns
 * what the program prints to standard output. If standard output is empty, it returns the error
 * stream behind a fixed prefix instead. QuoteArgument escapes the XML so that quotes and
 * backslashes reach the program unchanged. Guardar_Respuesta writes text under a base folder read
 * from app settings. IsPathPhysical reports whether a path is rooted once its leading slashes are
 * removed.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using TellaVo._Code.Mexico.Lantero;
using TellaVo._Code.Universal.FacturadorUniversal;
using TellaVo.Utilities;

namespace TellaVo
{
    public class Helper_LanteroMexico
    {
        /// <summary>
        /// Prefix on results built from standard error, so callers can tell a failure text from the
        /// program's own output.
        /// </summary>
        public const string ErrorWord = "Error:";

        public static string Send(RequestXml requestXml, string rutaLantero)
        {
            try
            {
                Process proceso = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo(rutaLantero);

                // Both redirected streams are decoded with the OEM code page of the current
                // culture, which is how Windows console programs usually write.
                var encoding = System.Text.Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage);
                startInfo.Arguments = QuoteArgument(requestXml.GetXml());
                Log.CreateLog(requestXml.GetXml(), false, "", true, "log");
                startInfo.WindowStyle = ProcessWindowStyle.Normal;
                startInfo.UseShellExecute = false;
                startInfo.RedirectStandardOutput = true;
                string eOut = null;

                startInfo.RedirectStandardError = true;
                startInfo.StandardOutputEncoding = encoding;
                startInfo.StandardErrorEncoding = encoding;

                // Standard error is gathered asynchronously while standard output is read
                // synchronously. Reading both pipes synchronously could block if the child fills
                // one pipe while the parent waits on the other. The lines are joined without
                // separators.
                proceso.ErrorDataReceived += new DataReceivedEventHandler((sender, e) => {
                    eOut += e.Data;
                });

                proceso.StartInfo = startInfo;
                proceso.Start();
                proceso.BeginErrorReadLine();
                // ReadToEnd blocks until the child closes its standard output, and WaitForExit
                // then waits for the process to end.
                string response = proceso.StandardOutput.ReadToEnd();
                proceso.WaitForExit();

                // Example: the program prints nothing to stdout and "bad" to stderr, so the result
                // is "Error:bad".
                if (string.IsNullOrEmpty(response))
                {
                    response = ErrorWord + eOut;
                }
                return response;
            }
            catch (Exception ex)
            {
                // Only the message is kept; the original exception type and stack trace are lost.
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Quotes follow the Windows C runtime rules, where backslashes are literal unless they
        /// come before a quote. Example: a\"b has one backslash before the quote, so it becomes 3
        /// backslashes plus the quote. Trailing backslashes are doubled so they don't escape the
        /// closing quote. A null value gives "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    sb.Append('\\', backslashes);
                }
                sb.Append(c);
                backslashes = 0;
            }
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        internal static void Guardar_Respuesta(string rutaArchivo, string nombre_archivo, string texto)
        {
            // Ruta base. Intentar obtener de propiedades de config si existe.
            string ruta = ConfigurationManager.AppSettings["LanteroMex_PathRespuesta"];
            // Path.Combine returns rutaArchivo by itself if it is rooted. If the setting is
            // missing, ruta is null and Combine throws.
            rutaArchivo = Path.Combine(ruta, rutaArchivo);
            Helper_FacturadorUniversal.Escribir_archivoUTF(rutaArchivo, nombre_archivo, texto);
        }

        /// <summary>
        /// Examples: "C:\x" gives true; "/x" is trimmed to "x" and gives false; "\\server\share" is
        /// trimmed to "server\share" and also gives false. A null path throws.
        /// </summary>
        public static bool IsPathPhysical(string path)
        {
            if (Path.IsPathRooted(path.TrimStart('\\', '/')))
                return true;
            return false;
        }
    }
}
