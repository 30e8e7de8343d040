/*
 * Maps provider error codes to descriptions stored in an XML file under Resources, using
 * Serializar both to write and to read that file.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TellaVo.Clases
{

    public class ErroresLanleRel
    {
        private static string ruta = AppDomain.CurrentDomain.RelativeSearchPath + "\\Resources\\";
        private static string nombre_archivo = "CodigoErrores_LanleRel.xml";

        /// <summary>
        /// Overwrites the codes file with a two-entry sample list, keys "000" and "001", replacing
        /// any codes it held.
        /// </summary>
        public static void Agregar_Error()
        {
            List<Error> l = new List<Error>();
            Error json = new Error("000", "prueba 000");
            l.Add(json);
            Error json2 = new Error("001", "prueba 001");
            l.Add(json2);
            clsCodigosErrores cod = new clsCodigosErrores();
            cod.Error = l;

            Serializar.serializar(cod, ruta, nombre_archivo);
        }

        public static string obtener_Error(string codigo, string descripcion)
        {
            // Codes "0016", "0015" and "2" keep the caller's description. Any other code rereads
            // the file on every call, and the first Error whose key matches exactly supplies the
            // value. A missing file surfaces as ArgumentException.
            if (!codigo.Equals("0016") && !codigo.Equals("0015") && !codigo.Equals("2"))
            {
                clsCodigosErrores codDfact = Serializar.Deserializar(ruta, nombre_archivo);
                List<Error> listado = codDfact == null ? new List<Error>() : codDfact.Error;
                Error err = listado.Find(x => x.key.Equals(codigo));
                descripcion = err == null ? descripcion : err.value;
            }

            // Newlines are removed in both cases; a null descripcion throws here.
            return descripcion.Replace("\n", "");
        }
    }

    [Serializable]
    public class clsCodigosErrores
    {
        [XmlElement(IsNullable = false)]
        public List<Error> Error { get; set; }

        public clsCodigosErrores()
        {
            Error = new List<Error>();
        }
    }

    [Serializable]
    public class Error
    {
        [XmlAttribute]
        public string key { get; set; }
        [XmlAttribute]
        public string value { get; set; }

        public Error(string key, string value)
        {
            this.key = key;
            this.value = value;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; key and value are written as
        /// attributes of each Error element.
        /// </summary>
        public Error()
        {
            this.key = "";
        }
    }
}
