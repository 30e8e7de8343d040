/*
 * A static front end over FRNetToVB6.ZReporte. Each PrepararReporte overload first passes the
 * application connection string to FRNetToVB6 and then builds the report with the matching
 * constructor. Each ImprimirRpt overload fills in defaults for the options it does not take and
 * forwards everything to GenerarReporte. GenerarReporte copies the parameters and options onto the
 * report object and calls its mostrarRpt. Omitted options default to no hiding, no printing, no
 * export and no email, with port 25.
 */
using System;
using System.Windows.Forms;
using FastReport;
using System.Collections.Generic;
using draroVel.zForms;

namespace draroVel.Clases
{
    /// <summary>
    /// Holds only static members; an instance carries no state.
    /// </summary>
    public class ZReporteFRNet
    {
        public ZReporteFRNet() {}

        /// <summary>
        /// The connection is set before the report object is created, so the FRNetToVB6 side
        /// already holds the application's connection string when its constructor runs. The same
        /// order is repeated in every overload below.
        /// </summary>
        public static FRNetToVB6.ZReporte PrepararReporte(string rCodigo)
        {
            FRNetToVB6.PublicFunctions.setConnection(AppDatabase.getConnection());
            return new FRNetToVB6.ZReporte(rCodigo);
        }

        /// <summary>
        /// The argument order matches ZReporte in this namespace: a code alone, code plus fromXML,
        /// or code plus fromXML plus a base code.
        /// </summary>
        public static FRNetToVB6.ZReporte PrepararReporte(string rCodigo, bool fromXML) {
            FRNetToVB6.PublicFunctions.setConnection(AppDatabase.getConnection());
            return new FRNetToVB6.ZReporte(rCodigo, fromXML);
        }

        public static FRNetToVB6.ZReporte PrepararReporte(string rCodigo, bool fromXML, string CodigoBase) {
            FRNetToVB6.PublicFunctions.setConnection(AppDatabase.getConnection());
            return new FRNetToVB6.ZReporte(rCodigo, fromXML, CodigoBase);
        }

        /// <summary>
        /// Path-based overloads pass the folder, file and title through, optionally with a
        /// connection string and a parameter-validation flag.
        /// </summary>
        public static FRNetToVB6.ZReporte PrepararReporte(string ruta, string rFile, string rNombre)
        {
            FRNetToVB6.PublicFunctions.setConnection(AppDatabase.getConnection());
            return new FRNetToVB6.ZReporte(ruta, rFile, rNombre);
        }

        public static FRNetToVB6.ZReporte PrepararReporte(string ruta, string rFile, string rNombre, string rConexion)
        {
            FRNetToVB6.PublicFunctions.setConnection(AppDatabase.getConnection());
            return new FRNetToVB6.ZReporte(ruta, rFile, rNombre, rConexion);
        }

        public static FRNetToVB6.ZReporte PrepararReporte(string ruta, string rFile, string rNombre, string rConexion, bool rValidaParametros)
        {
            FRNetToVB6.PublicFunctions.setConnection(AppDatabase.getConnection());
            return new FRNetToVB6.ZReporte(ruta, rFile, rNombre, rConexion, rValidaParametros);
        }

        /// <summary>
        /// Reads every option back from the report's own properties and hands them to the full
        /// overload, so it shows the report with whatever was configured on it earlier.
        /// </summary>
        public static bool ImprimirRpt(FRNetToVB6.ZReporte Reporte)
        {
            return ZReporteFRNet.ImprimirRpt(Reporte, Reporte.ParametrosRpt, Reporte.BotonesDeshabilitado, Reporte.OcultarImpresionEnPantalla, Reporte.EnviarAImpresora, Reporte.MostrarImpresoras,
                Reporte.ExportarArchivo, Reporte.TipoArchivoExportar, Reporte.NombreArchivoExportar, Reporte.AgregarExtensionDelArchivo,
                Reporte.EnviarCorreo, Reporte.SendMail_Server, Reporte.SendMail_Port, Reporte.SendMail_User, Reporte.SendMail_PassWord, Reporte.SendMail_From, Reporte.SendMail_Recipient, Reporte.SendMail_CC, Reporte.SendMail_Subjet, Reporte.SendMail_Text, Reporte.SendMail_EnableSSL, Reporte.SendMail_UseMAPI, Reporte.SendMail_AttachName);
        }

        /// <summary>
        /// Applies only parameters and disabled buttons. Screen, printer, export and mail are all
        /// off, the export type is TdNingunArchivo, the port is 25 and the CC list is empty.
        /// </summary>
        public static bool ImprimirRpt(FRNetToVB6.ZReporte Reporte, Dictionary<string, object> ParametrosRpt, PreviewButtons BotonesDeshabilitados)
        {           
            return ZReporteFRNet.GenerarReporte(
                Reporte, 
                ParametrosRpt, 
                BotonesDeshabilitados,
                false,
                false,
                false, 
                false,
                FRNetToVB6.eTipoArchivoExportar.TdNingunArchivo, 
                "",
                false,
                false, 
                "",
                25,
                "",
                "",
                "",
                "",
                new string[] {},
                "",
                "",
                false, 
                false, 
                false);
        }

        /// <summary>
        /// Adds the screen-hiding and printer flags; export and mail stay off.
        /// </summary>
        public static bool ImprimirRpt(FRNetToVB6.ZReporte Reporte, Dictionary<string, object> ParametrosRpt, PreviewButtons BotonesDeshabilitados, bool OcultarImpresionEnPantalla, bool EnviarAImpresora, bool MostrarImpresoras)
        {
            return ZReporteFRNet.GenerarReporte(
                Reporte,
                ParametrosRpt,
                BotonesDeshabilitados,
                OcultarImpresionEnPantalla,
                EnviarAImpresora, 
                MostrarImpresoras, 
                false, 
                FRNetToVB6.eTipoArchivoExportar.TdNingunArchivo, 
                "",
                false, 
                false, 
                "",
                25,
                "",
                "",
                "",
                "",
                new string[] { },
                "",
                "", 
                false, 
                false, 
                false);
        }

        /// <summary>
        /// Adds export settings; screen, printer and mail stay off.
        /// </summary>
        public static bool ImprimirRpt(FRNetToVB6.ZReporte Reporte, Dictionary<string, object> ParametrosRpt, PreviewButtons BotonesDeshabilitados, bool ExportarArchivo, FRNetToVB6.eTipoArchivoExportar TipoArchivoExportar, string NombreArchivoExportar, bool AgregarExtensionDelArchivo)
        {
            return ZReporteFRNet.GenerarReporte(
                Reporte, 
                ParametrosRpt, 
                BotonesDeshabilitados,
                false,
                false, 
                false,
                ExportarArchivo, 
                TipoArchivoExportar, 
                NombreArchivoExportar, 
                AgregarExtensionDelArchivo,
                false, 
                "",
                25,
                "",
                "",
                "",
                "",
                new string[] { },
                "",
                "", 
                false, 
                false, 
                false);
        }

        /// <summary>
        /// Export and mail settings are taken from the caller, while the three screen and printer
        /// flags are forced to false.
        /// </summary>
        public static bool ImprimirRpt(FRNetToVB6.ZReporte Reporte, Dictionary<string, object> ParametrosRpt, PreviewButtons BotonesDeshabilitados, bool ExportarArchivo, FRNetToVB6.eTipoArchivoExportar TipoArchivoExportar, string NombreArchivoExportar, bool AgregarExtensionDelArchivo, bool EnviarCorreo, string SendMail_Server, int SendMail_Port, string SendMail_User, string SendMail_PassWord, string SendMail_From, string SendMail_Recipient, string[] SendMail_CC, string SendMail_Subjet, string SendMail_Text, bool SendMail_EnableSSL, bool SendMail_UseMAPI, bool SendMail_AttachName)
        {
            return ZReporteFRNet.GenerarReporte(
                Reporte, 
                ParametrosRpt, 
                BotonesDeshabilitados,
                false,
                false,
                false, 
                ExportarArchivo, 
                TipoArchivoExportar, 
                NombreArchivoExportar, 
                AgregarExtensionDelArchivo,
                EnviarCorreo, 
                SendMail_Server, 
                SendMail_Port, 
                SendMail_User, 
                SendMail_PassWord, 
                SendMail_From, 
                SendMail_Recipient, 
                SendMail_CC, 
                SendMail_Subjet, 
                SendMail_Text, 
                SendMail_EnableSSL, 
                SendMail_UseMAPI, 
                SendMail_AttachName);
        }

        /// <summary>
        /// Full overload; every argument reaches GenerarReporte unchanged.
        /// </summary>
        public static bool ImprimirRpt(FRNetToVB6.ZReporte Reporte, Dictionary<string, object> ParametrosRpt, PreviewButtons BotonesDeshabilitados, 
            bool OcultarImpresionEnPantalla, bool EnviarAImpresora, bool MostrarImpresoras, 
            bool ExportarArchivo, FRNetToVB6.eTipoArchivoExportar TipoArchivoExportar, string NombreArchivoExportar, bool AgregarExtensionDelArchivo,
            bool EnviarCorreo, string SendMail_Server, int SendMail_Port, string SendMail_User, string SendMail_PassWord, string SendMail_From, string SendMail_Recipient, string[] SendMail_CC, string SendMail_Subjet, string SendMail_Text, bool SendMail_EnableSSL, bool SendMail_UseMAPI, bool SendMail_AttachName)
        {
            return ZReporteFRNet.GenerarReporte(
                Reporte, 
                ParametrosRpt, 
                BotonesDeshabilitados,
                OcultarImpresionEnPantalla, 
                EnviarAImpresora, 
                MostrarImpresoras, 
                ExportarArchivo, 
                TipoArchivoExportar, 
                NombreArchivoExportar, 
                AgregarExtensionDelArchivo,
                EnviarCorreo, 
                SendMail_Server, 
                SendMail_Port, 
                SendMail_User, 
                SendMail_PassWord, 
                SendMail_From, 
                SendMail_Recipient, 
                SendMail_CC, 
                SendMail_Subjet, 
                SendMail_Text, 
                SendMail_EnableSSL, 
                SendMail_UseMAPI, 
                SendMail_AttachName);
        }

        /// <summary>
        /// Copies parameters and options onto the report, then shows it. Returns true when nothing
        /// threw.
        /// </summary>
        private static bool GenerarReporte(FRNetToVB6.ZReporte Reporte, Dictionary<string, object> ParametrosRpt, PreviewButtons BotonesDeshabilitados,
            bool OcultarImpresionEnPantalla, bool EnviarAImpresora, bool MostrarImpresoras, 
            bool ExportarArchivo, FRNetToVB6.eTipoArchivoExportar TipoArchivoExportar, string NombreArchivoExportar, bool AgregarExtensionDelArchivo, 
            bool EnviarCorreo, string SendMail_Server, int SendMail_Port, string SendMail_User, string SendMail_PassWord, string SendMail_From, string SendMail_Recipient, string[] SendMail_CC, string SendMail_Subjet, string SendMail_Text, bool SendMail_EnableSSL, bool SendMail_UseMAPI, bool SendMail_AttachName)
        {
            try
            {
                // Each dictionary entry becomes a report parameter. A null dictionary throws here,
                // and the error comes back out as an ArgumentException.
                foreach (var Parametro in ParametrosRpt)
                {
                    Reporte.addValorParamRpt(Parametro.Key.ToString(), Parametro.Value);
                }

                // CompareTo returns -1 only for a value that sorts below PreviewButtons.None, so
                // every other value, None included, replaces the report's disabled buttons.
                if (BotonesDeshabilitados.CompareTo(PreviewButtons.None) != -1)
                {
                    Reporte.BotonesDeshabilitado = BotonesDeshabilitados;
                }

                Reporte.OcultarImpresionEnPantalla = OcultarImpresionEnPantalla;
                Reporte.EnviarAImpresora = EnviarAImpresora;
                Reporte.MostrarImpresoras = MostrarImpresoras;
                Reporte.ExportarArchivo = ExportarArchivo;
                Reporte.TipoArchivoExportar = TipoArchivoExportar;
                Reporte.NombreArchivoExportar = NombreArchivoExportar;
                Reporte.AgregarExtensionDelArchivo = AgregarExtensionDelArchivo;
                Reporte.EnviarCorreo = EnviarCorreo;
                Reporte.SendMail_Server = SendMail_Server;
                Reporte.SendMail_Port = SendMail_Port;
                Reporte.SendMail_User = SendMail_User;
                Reporte.SendMail_PassWord = SendMail_PassWord;
                Reporte.SendMail_From = SendMail_From;
                Reporte.SendMail_Recipient = SendMail_Recipient;
                Reporte.SendMail_CC = SendMail_CC;
                Reporte.SendMail_Subjet = SendMail_Subjet;
                Reporte.SendMail_Text = SendMail_Text;
                Reporte.SendMail_EnableSSL = SendMail_EnableSSL;
                Reporte.SendMail_UseMAPI = SendMail_UseMAPI;
                Reporte.SendMail_AttachName = SendMail_AttachName;

                // All options are assigned before this call, so mostrarRpt sees the complete
                // configuration.
                Reporte.mostrarRpt();
                return true;
            }
            catch (Exception e)
            {
                // Only the message survives the rethrow; the original exception type and stack
                // trace are dropped.
                throw new ArgumentException(e.Message);
            }
        }
    }
}
