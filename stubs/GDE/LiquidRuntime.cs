// Stand-in for the LiquidXML runtime types LiquidTechnologies.Runtime.Net20.BigInteger and XmlDateTime that the
// SII document classes use for xs:integer and xs:date values.
using System;
using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;

namespace LiquidTechnologies.Runtime.Net20
{
    public class BigInteger
    {
        private readonly decimal valor;

        public BigInteger(decimal valor)
        {
            this.valor = decimal.Truncate(valor);
        }

        public static explicit operator BigInteger(long valor) { return new BigInteger(valor); }
        public static explicit operator BigInteger(decimal valor) { return new BigInteger(valor); }

        public override string ToString()
        {
            return valor.ToString(CultureInfo.InvariantCulture);
        }
    }

    public class XmlDateTime
    {
        public XmlDateTime(DateTime fecha)
        {
            Fecha = fecha;
        }

        public DateTime Fecha { get; private set; }

        /// <summary>xs:date (AAAA-MM-DD), la forma de las fechas del DTE.</summary>
        public override string ToString()
        {
            return Fecha.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Valor XML ([XmlEnum]) de los miembros de las enumeraciones de las clases SII.</summary>
    internal static class ValoresXml
    {
        public static T Desde<T>(string valor)
        {
            foreach (FieldInfo campo in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (Texto(campo) == valor)
                    return (T)campo.GetValue(null);
            }
            throw new ArgumentException(string.Format("'{0}' no es un valor de {1}", valor, typeof(T).Name));
        }

        public static string Texto(Enum valor)
        {
            return Texto(valor.GetType().GetField(valor.ToString()));
        }

        private static string Texto(FieldInfo campo)
        {
            XmlEnumAttribute atributo = (XmlEnumAttribute)Attribute.GetCustomAttribute(campo, typeof(XmlEnumAttribute));
            return atributo != null ? atributo.Name : campo.Name;
        }
    }
}
