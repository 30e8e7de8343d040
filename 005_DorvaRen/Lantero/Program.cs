// Programa Lantero: TellaVo lo ejecuta (Helper_LanteroMexico.Send) con la petición <LanteroCFDI> seguida de la licencia.
// TIMBRAR sella el CFDI con XmlSellar (FirmaSAT o SCP, según USARFIRMASAT) y lo timbra con ServicioPac; CANCELAR lo cancela
// con ServicioPac. Escribe el acuse en la salida estándar, o el error en la salida de error, en la página de códigos OEM.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using DorvaRen;

namespace Lantero
{
    class Program
    {
        static void Main(string[] args)
        {
            // Each of these values is only a default; inicializaVariables fills it in from args[0]
            // through ref.
            bool cfdSdk = false, modoPruebas = false, guardaArchivo = false, usarFirmaSat = false, guardarLog = false;
            string idSesion = "", accion = "", usuario = "", password = "", rutaCer = "", rutaKey = "", pwdKey = "", pwdPfx = "", rfc = "", fecha = "",
                uuid = "", rutaArchivo = "", ack = "", codigoError = "", descripcionError = "", token = "", cuenta = "", rutaArchivoOut = "",
                rutaArchivoAddenda = "", rutaXmlCfdi = "", rfcReceptor = "", total = "", motivoCancelacion = "", uuidSustitucion = "";
            string[] uuidArray = null;
            int tiempoEspera = 0;
            // Every setting, including accion and any preset descripcionError, comes from args[0],
            // so running without arguments throws here.
            new Modulo.Modulo().inicializaVariables(args[0], ref cfdSdk, ref idSesion, ref accion, ref usuario, ref password, ref rutaCer, ref rutaKey,
                ref pwdKey, ref pwdPfx, ref rfc, ref fecha, ref uuid, ref rutaArchivo, ref modoPruebas, ref ack, ref codigoError, ref descripcionError,
                ref uuidArray, ref token, ref cuenta, ref rutaArchivoOut, ref guardaArchivo, ref usarFirmaSat, ref guardarLog, ref rutaArchivoAddenda,
                ref rutaXmlCfdi, ref rfcReceptor, ref total, ref tiempoEspera, ref motivoCancelacion, ref uuidSustitucion);

            // pac is created before the branch so that pac.Ack can still be read at the end when
            // accion is neither TIMBRAR nor CANCELAR.
            ServicioPac.ServicioPac pac = new ServicioPac.ServicioPac();
            if (accion == "TIMBRAR")
            {
                // XmlSellar reads the same args[0] request as inicializaVariables.
                XmlSellar sellar = new XmlSellar(args[0]);
                if (usarFirmaSat)
                    sellar.SelloFirmaSAT();
                else
                    sellar.SelloSCP();
                descripcionError = sellar.DescripcionError;
                // A sealing error skips the PAC call. Its message becomes the output instead.
                if (string.IsNullOrEmpty(descripcionError))
                {
                    pac.Timbrar(usuario, password, rfc, rfcReceptor, total, rutaArchivo, modoPruebas, rutaCer, rutaKey, pwdKey, motivoCancelacion);
                    descripcionError = pac.DescripcionError;
                }
            }
            else if (accion == "CANCELAR")
            {
                pac.cancelaCFDi(usuario, password, rfc, rfcReceptor, total, rutaXmlCfdi, modoPruebas, rutaCer, rutaKey, pwdKey, uuid, motivoCancelacion);
                descripcionError = pac.DescripcionError;
            }

            // The output is encoded in the current culture's OEM code page rather than in the
            // writer's default UTF-8.
            Encoding oem = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage);
            // Exactly one stream is written. For example, an empty descripcionError sends pac.Ack
            // to standard output, while "x" sends "x" to standard error.
            bool hayError = !string.IsNullOrEmpty(descripcionError);
            // Disposing the writer through using flushes it before Main returns.
            using (StreamWriter salida = new StreamWriter(hayError ? Console.OpenStandardError() : Console.OpenStandardOutput(), oem))
                salida.Write(hayError ? descripcionError : pac.Ack);
        }
    }
}
