// Stand-in for the GDExpress GDEGateway.Timbre library: Generador.GenerarTimbre builds the SII TED (timbre
// electronico) of a document offline from its CAF file: the DD block (RE, TD, F, FE, RR, RSR, MNT, IT1, the CAF,
// TSTED) signed SHA1withRSA with the CAF private key (RSASK) into FRMT. The PDF417 image is not drawn: callers read
// only TED.Valor.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace GDEGateway.Timbre
{
    /// <summary>Tipos de documento con su codigo SII.</summary>
    public enum TipoDocumento { BoletaAfecta = 39, BoletaExenta = 41, NotaDebito = 56, NotaCredito = 61 }

    public enum TipoPdf417 { Barcode417 }

    public enum FormatoPdf417 { Image, Txt, ImageAndTxt }

    public class TED
    {
        /// <summary>XML del TED.</summary>
        public string Valor { get; set; }
    }

    public static class Generador
    {
        public static TED GenerarTimbre(string rutEmisor, TipoDocumento tipoDocumento, DateTime fechaEmision, int folio, string rutReceptor, string razonReceptor,
                                        long montoTotal, string itemPrincipal, byte[] caf, TipoPdf417 codigo, int filas, int columnas, bool margen,
                                        FormatoPdf417 formato, string pathTemporales)
        {
            XmlDocument autorizacion = new XmlDocument();
            using (MemoryStream flujo = new MemoryStream(caf))
                autorizacion.Load(flujo);
            XmlNode nodoCaf = autorizacion.SelectSingleNode("AUTORIZACION/CAF");
            if (nodoCaf == null)
                throw new ArgumentException("El archivo CAF no tiene AUTORIZACION/CAF");
            string td = ((int)tipoDocumento).ToString(CultureInfo.InvariantCulture);
            if (nodoCaf.SelectSingleNode("DA/RE")?.InnerText != rutEmisor || nodoCaf.SelectSingleNode("DA/TD")?.InnerText != td)
                throw new ArgumentException(string.Format("El CAF no corresponde al emisor {0} y tipo {1}", rutEmisor, td));
            if (folio < long.Parse(nodoCaf.SelectSingleNode("DA/RNG/D").InnerText) || folio > long.Parse(nodoCaf.SelectSingleNode("DA/RNG/H").InnerText))
                throw new ArgumentException(string.Format("El folio {0} esta fuera del rango del CAF", folio));

            XmlDocument xml = new XmlDocument();
            XmlElement ted = xml.CreateElement("TED");
            ted.SetAttribute("version", "1.0");
            xml.AppendChild(ted);
            XmlElement dd = xml.CreateElement("DD");
            ted.AppendChild(dd);
            Agregar(dd, "RE", rutEmisor);
            Agregar(dd, "TD", td);
            Agregar(dd, "F", folio.ToString(CultureInfo.InvariantCulture));
            Agregar(dd, "FE", fechaEmision.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            Agregar(dd, "RR", rutReceptor);
            Agregar(dd, "RSR", Recortar(razonReceptor, 40));
            Agregar(dd, "MNT", montoTotal.ToString(CultureInfo.InvariantCulture));
            Agregar(dd, "IT1", Recortar(itemPrincipal, 40));
            dd.AppendChild(xml.ImportNode(nodoCaf, true));
            Agregar(dd, "TSTED", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));

            // Firma del DD sin espacios entre elementos, en ISO-8859-1, con la llave privada del CAF.
            AsymmetricCipherKeyPair llaves;
            using (StringReader pem = new StringReader(autorizacion.SelectSingleNode("AUTORIZACION/RSASK").InnerText.Trim()))
                llaves = (AsymmetricCipherKeyPair)new PemReader(pem).ReadObject();
            ISigner firmador = SignerUtilities.GetSigner("SHA1withRSA");
            firmador.Init(true, llaves.Private);
            byte[] datos = Encoding.GetEncoding("ISO-8859-1").GetBytes(dd.OuterXml);
            firmador.BlockUpdate(datos, 0, datos.Length);
            XmlElement frmt = Agregar(ted, "FRMT", Convert.ToBase64String(firmador.GenerateSignature()));
            frmt.SetAttribute("algoritmo", "SHA1withRSA");

            return new TED { Valor = ted.OuterXml };
        }

        private static XmlElement Agregar(XmlElement padre, string nombre, string valor)
        {
            XmlElement elemento = padre.OwnerDocument.CreateElement(nombre);
            elemento.InnerText = valor ?? string.Empty;
            padre.AppendChild(elemento);
            return elemento;
        }

        private static string Recortar(string texto, int largo)
        {
            texto = texto ?? string.Empty;
            return texto.Length > largo ? texto.Substring(0, largo) : texto;
        }
    }
}
