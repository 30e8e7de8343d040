/*
 * Reads the first element of an XML request string into the caller's variables, and writes text
 * files. inicializaVariables copies selected child elements into its ref parameters through Valor,
 * turns numeric and flag tags into int and bool, and reports a parse failure through
 * DescripcionError instead of throwing.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Modulo
{
    public class Modulo
    {
        #region Variables de la peticion LanteroCFDI

        /// <summary>
        /// Lee las etiquetas del nodo &lt;LanteroCFDI&gt; (el que arma TellaVo en RequestXml.GetXml) y llena las variables
        /// del sellador. Lo que sigue al nodo (la licencia) no se lee aquí. Las etiquetas que la petición no trae
        /// dejan su variable como está.
        /// </summary>
        public void inicializaVariables(string CadenaCFDI, ref bool CFDSDK, ref string IDSesion, ref string Accion,
            ref string User, ref string pwd, ref string RutaCer, ref string RutaKey, ref string PwdKey, ref string PwdPfx,
            ref string Rfc, ref string Fecha, ref string Uuid, ref string RutaArchivo, ref bool ModoPruebas, ref string ack,
            ref string CodigoError, ref string DescripcionError, ref string[] UuidArray, ref string Token, ref string Cuenta,
            ref string RutaArchivoOut, ref bool GuardaArchivo, ref bool UsarFirmaSat, ref bool Guardarlog,
            ref string RutaArchivoAddenda, ref string RutaXMLCFDI, ref string RFCReceptor, ref string Total,
            ref int TiempoEspera, ref string MotivoCancelacion, ref string UuidSustitucion)
        {
            try
            {
                // Fragment conformance lets the string carry more content after the first element
                // without failing the read.
                XmlReaderSettings ajustes = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment };
                XElement nodo;
                using (XmlReader lector = XmlReader.Create(new StringReader(CadenaCFDI), ajustes))
                {
                    // Skips leading whitespace or an XML declaration, so ReadFrom starts on the
                    // element itself.
                    lector.MoveToContent();
                    // Reads only this one element; if the first content is not an element, the
                    // cast throws and the catch below handles it.
                    nodo = (XElement)XNode.ReadFrom(lector);
                }
                IDSesion = Valor(nodo, "IDSESION");
                Fecha = Valor(nodo, "FECHA");
                User = Valor(nodo, "USUARIO");
                pwd = Valor(nodo, "PASSWORD");
                Cuenta = Valor(nodo, "CUENTA");
                Token = Valor(nodo, "TOKEN");
                Accion = Valor(nodo, "ACCION");
                RutaCer = Valor(nodo, "RUTACER");
                RutaKey = Valor(nodo, "RUTAKEY");
                PwdKey = Valor(nodo, "PWDKEY");
                PwdPfx = Valor(nodo, "PWDPFX");
                Uuid = Valor(nodo, "UUID");
                Rfc = Valor(nodo, "RFC");
                // TryParse leaves TiempoEspera at 0 when the tag is missing or not an integer:
                // "abc" gives 0.
                int.TryParse(Valor(nodo, "TIMEOUT"), out TiempoEspera);
                RutaArchivo = Valor(nodo, "RUTAARCHIVO");
                // Each flag is true only for exactly "1", so "true" or " 1" give false.
                Guardarlog = Valor(nodo, "GUARDARLOG") == "1";
                ModoPruebas = Valor(nodo, "MODOPRUEBAS") == "1";
                UsarFirmaSat = Valor(nodo, "USARFIRMASAT") == "1";
                RutaXMLCFDI = Valor(nodo, "RUTAXMLCFDI");
            }
            catch (Exception ex)
            {
                // Variables assigned before the exception keep their new values; later ones stay
                // unchanged.
                DescripcionError = "Error al leer la cadena LanteroCFDI: " + ex.Message;
            }
        }

        /// <summary>
        /// Returns the element's text, or "" when the tag is absent, so a missing tag still
        /// overwrites the variable.
        /// </summary>
        private static string Valor(XElement nodo, string etiqueta)
        {
            XElement elemento = nodo.Element(etiqueta);
            return elemento == null ? "" : elemento.Value;
        }

        #endregion

        #region Archivos de texto

        public void ConstruirArchivoTexto(string ruta, string texto, ref string err)
        {
            try
            {
                // Overwrites any existing file at ruta.
                File.WriteAllText(ruta, texto);
            }
            catch (Exception ex)
            {
                // err is set only on failure, so the caller must clear it before the call to tell
                // results apart.
                err = ex.Message;
            }
        }

        #endregion
    }
}
