/*
 * Wraps a remote Service client behind string-returning methods. Each method checks the stored
 * credentials, creates a fresh Service, makes one call and flattens the reply into
 * "codigo|mensaje|numeracion" through parseResponse. Credenciales must be called first: it stores
 * ruc, user and clave, asks the service through validaAccesos whether they are accepted, and
 * blanks all three if not, so every later call returns the credentials error. Failures come back
 * as strings starting with "ERROR" rather than as exceptions.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Text;

namespace ConectorBase21
{
    public class Facturacion: Class1
    {
        /// <summary>
        /// These three fields are null until Credenciales runs and empty if validation failed, and
        /// verificaCrenciales treats both cases as missing.
        /// </summary>
        private string ruc;
        private string user;
        private string clave;
        /// <summary>
        /// Assigned a new Service at the start of each call and set back to null afterwards,
        /// including in the catch blocks.
        /// </summary>
        private Service service;
        string URL;

        public string FacturaBoleta(string pathFile)
        {
            // verificaCrenciales returns true when credentials are missing, so the true branch is
            // the error path.
            if (verificaCrenciales())
            {
                return "ERROR CREDENCIALES NO VALIDAS";
            }

            try
            {
                service = new Service();
                // Opening the file throws if it cannot be read, and a name without a dash throws
                // on indexing; the catch below turns either into an error string.
                bool validacion = validaTipoDato(pathFile);

                if (validacion)
                {
            
                    // The file path is handed to a new Class1 object, and the document it returns
                    // from getDocumento is what gets sent.
                    Class1 objtype = new Class1();
                    objtype.Enviar(pathFile);
                    DocumentoElectronico Documento = objtype.getDocumento();
                    RespuestaEnviar respuesta;
                    respuesta = service.Enviar(ruc, user, clave, Documento);
                    Documento = null;
                    service = null;
                    // "re" selects the RespuestaEnviar branch, matching the type Enviar returns.
                    return parseResponse(respuesta, "re");
                }
                return "ERROR DOCUMENTO NO PERMITIDO";
            }
            catch (Exception ex)
            {
                service = null;
                return "ERROR AL CONSUMIR EL SERVICIO: " + ex.Message;
            }

        }

        public string ResumenBoletas(string FechaEmisionResumen,string FechaBoletas)
        {
            if (verificaCrenciales())
            {
                return "ERROR CREDENCIALES NO VALIDAS";
            }
            try
            {
                service = new Service();
                
                // Both dates are passed through as given, with no format check here.
                Respuesta respuesta = service.ResumenDiario(ruc, user, clave, FechaEmisionResumen, FechaBoletas);
                service = null;
                return parseResponse(respuesta, "r");
            }
            catch (Exception ex)
            {
                service = null;
                return "ERROR AL CONSUMIR EL SERVICIO: " + ex.Message;
            }

        }

        public string PercepcionRetencion(byte[] binario)
        {
            if (verificaCrenciales())
            {
                return "ERROR CREDENCIALES NO VALIDAS";
            }
            try
            {
                service = new Service();
                // The reply type is RespuestaComprobantes, which is why "rc" is passed to
                // parseResponse.
                RespuestaComprobantes respuesta = service.RetencionPercepcion(ruc ,user, clave, binario);
                service = null;
                return parseResponse(respuesta, "rc");
            }
            catch (Exception ex)
            {
                service = null;
                return "ERROR AL CONSUMIR EL SERVICIO: " + ex.Message;
            }

        }

        public string ReversionComprobantes(string numeracion, string motivo)
        {
            if (verificaCrenciales())
            {
                return "ERROR CREDENCIALES NO VALIDAS";
            }
            try
            {
                service = new Service();
                Respuesta respuesta = service.Reversion(ruc, user, clave, numeracion, motivo);
                service = null;
                return parseResponse(respuesta, "r");
            }
            catch (Exception ex)
            {
                service = null;
                return "ERROR AL CONSUMIR EL SERVICIO: " + ex.Message;
            }

        }

        public string ComunicacionBaja(string numeracion, string motivo)
        {
            if (verificaCrenciales())
            {
                return "ERROR CREDENCIALES NO VALIDAS";
            }
            try
            {
                service = new Service();
                Respuesta respuesta = service.ComunicacionBaja(ruc, user, clave, numeracion, motivo);
                service = null;
                return parseResponse(respuesta,"r");
            }
            catch (Exception ex)
            {
                service = null;
                return "ERROR AL CONSUMIR EL SERVICIO: " + ex.Message;
            }

        }

        public string DocumentStatus(string documento)
        {
            if (verificaCrenciales())
            {
                return "ERROR CREDENCIALES NO VALIDAS";
            }
            try
            {
                service = new Service();
                // This call and DescargaArchivos send only user and clave, without ruc.
                Respuesta respuesta = service.EstatusDocumento(user, clave, documento);
                service = null;
                return parseResponse(respuesta, "r");
            }
            catch (Exception ex)
            {
                service = null;
                return "ERROR AL CONSUMIR EL SERVICIO: " + ex.Message;
            }

        }

        /// <summary>
        /// Returns true when any of user, clave or ruc is null or empty, meaning the credentials
        /// are unusable.
        /// </summary>
        public bool verificaCrenciales()
        {

            if (user == null || user == ""
                || clave == null || clave == ""
                || ruc == null || ruc == ""
                )
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Values are stored before validation because validaAccesos reads them from the fields.
        /// validaAccesos is not inside a try, so a service exception propagates to the caller.
        /// </summary>
        public void Credenciales(string ruc, string user, string clave)
        {
            this.ruc = ruc;
            this.user = user;
            this.clave = clave;

            if (!validaAccesos())
            {
                this.ruc = "";
                this.user = "";
                this.clave = "";

            }

        }

        public string DescargaArchivos(string numeracion, string tipo)
        {
            if (verificaCrenciales())
            {
                return "ERROR CREDENCIALES NO VALIDAS";
            }
            try
            {
                service = new Service();

                Respuesta respuesta = service.DescargaArchivo(user, clave, numeracion, tipo);

                service = null;

                // When the reply carries a file, that string is returned as-is instead of the
                // pipe-joined status, so callers get one of two differently shaped results.
                if (respuesta.archivo != null) {
                    return respuesta.archivo;
                }

                return parseResponse(respuesta, "r");
            }
            catch (Exception ex)
            {
                service = null;
                return "ERROR AL CONSUMIR EL SERVICIO: "+ex.Message;
            }

        }
        public string FoliosRestantes()
        {
            if (verificaCrenciales())
            {
                return "ERROR CREDENCIALES NO VALIDAS";
            }
            try
            {
                service = new Service();
                Respuesta respuesta = service.FoliosRestantes(ruc, user, clave);
                service = null;
                return parseResponse(respuesta, "r");
            }
            catch (Exception ex)
            {
                service = null;
                return "ERROR AL CONSUMIR EL SERVICIO: " + ex.Message;
            }
        }


        private bool validaAccesos()
        {
            service = new Service();
            bool accesoCorrecto = false;
            bool planActivo = false;
            // Both flags start false and access is accepted only when the service sets both to
            // true.
            service.ValidaAcceso(ruc, user, clave,out accesoCorrecto,out planActivo);
            
            if (accesoCorrecto && planActivo)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// idt names the reply type the caller expects; the exact runtime type must match, since
        /// GetType equality ignores subclasses. For a Respuesta with codigo "0", mensaje "OK" and
        /// numeracion "F001-1", the result is "0|OK|F001-1". On a type mismatch the builder stays
        /// empty and "" is returned. A null rsp throws on GetType, which the calling method's catch
        /// reports.
        /// </summary>
        private string parseResponse(object rsp, string idt)
        {
            Respuesta rspRespuesta;
            RespuestaComprobantes rspRC;
            RespuestaEnviar rspRE;
            StringBuilder response = new StringBuilder ();
            switch (idt)
            {
                case "r":
                    if (rsp.GetType() == typeof(Respuesta))
                    {
                        rspRespuesta = (Respuesta)rsp;
                        response.Append(rspRespuesta.codigo).Append("|").Append(rspRespuesta.mensaje).Append("|").Append(rspRespuesta.numeracion);
                    }
                        break;
                case "rc":
                    if (rsp.GetType() == typeof(RespuestaComprobantes))
                    {
                    rspRC = (RespuestaComprobantes)rsp;
                        response.Append(rspRC.codigo).Append("|").Append(rspRC.mensaje).Append("|").Append(rspRC.numeracion);
                    }
                        break;
                case "re":
                    if (rsp.GetType() == typeof(RespuestaEnviar))
                    {
                    rspRE = (RespuestaEnviar)rsp;
                        response.Append(rspRE.codigo).Append("|").Append(rspRE.mensaje).Append("|").Append(rspRE.numeracion);
                    }
                        break;
                default:
                    // Unreachable from this class, since every caller passes "r", "rc" or "re".
                    response.Append("NO EXISTE OBJECTO TYPO"+rsp);
                    break;
            }
            return response.ToString();
        }

        private bool validaTipoDato(string pathFile)
        {
            // The reader is opened and disposed at once only to confirm the file exists and can be
            // opened.
            StreamReader documentoActual = new StreamReader(pathFile);
            documentoActual.Dispose();
            var fileName = Path.GetFileName(pathFile);
            // For a file name such as "20123456789-01-F001-1.xml", element 1 is "01", which is
            // accepted.
            var nombreDocumento = fileName.Split('-');

            // Only the codes 01, 03, 07 and 08 pass. The non-short-circuit & gives the same result
            // as && here, because every operand is a plain string comparison.
            if (nombreDocumento[1] != "03" & nombreDocumento[1] != "01" & nombreDocumento[1] != "07" & nombreDocumento[1] != "08")
            {
                return false;
            }

            return true;
        }
    }
}
