// Stand-in for the Lantero CFDI program that 006_TellaVo runs (ProcesarPeticiones_LanteroMexico through
// Helper_LanteroMexico.Send, appSetting LanteroMex_PathExe) with one argument: the <LanteroCFDI> request of
// RequestXml.GetXml, followed by the licence, which is not read here. ACCION TIMBRAR seals the CFDI of RUTAARCHIVO with
// RUTACER, RUTAKEY and PWDKEY (the FirmaSAT stand-in), stamps it (a timbre fiscal digital with a new UUID), writes it back
// to RUTAARCHIVO and prints it. CANCELAR checks the key and that RUTAXMLCFDI is the stamped CFDI of UUID, keeps its acuse
// beside it and prints it (EstatusUUID 201; 202 when that UUID's acuse is already kept). A failure prints its reason on
// the error output and nothing on the standard output: the caller answers "Error:" and that reason.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FirmaSAT;
using Providers;

namespace Lantero
{
    public class Program
    {
        private static XElement peticion;

        public static int Main(string[] args)
        {
            try
            {
                // Only the request node: the licence after it has its quotes written as &quot; and is not XML.
                const string fin = "</LanteroCFDI>";
                peticion = XElement.Parse(args[0].Substring(0, args[0].IndexOf(fin) + fin.Length));
                switch (Mexico.Valor(peticion, "ACCION"))
                {
                    case "TIMBRAR":
                        return Timbrar();
                    case "CANCELAR":
                        return Cancelar();
                    default:
                        return Fallar("Acción no válida: '" + Mexico.Valor(peticion, "ACCION") + "' (TIMBRAR, CANCELAR)");
                }
            }
            catch (Exception ex)
            {
                return Fallar(ex.Message);
            }
        }

        private static int Timbrar()
        {
            string archivo = Mexico.Valor(peticion, "RUTAARCHIVO");
            if (Sat.SignXml(archivo, archivo, Mexico.Valor(peticion, "RUTAKEY"), Mexico.Valor(peticion, "PWDKEY"), Mexico.Valor(peticion, "RUTACER"), SignOptions.Default) != 0)
                return Fallar("No se pudo sellar el comprobante: " + General.LastError());
            XDocument cfdi = XDocument.Load(archivo);
            Mexico.Timbrar(cfdi.Root, "LAN000101AAA");
            cfdi.Save(archivo);
            Console.Out.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + cfdi.Root.ToString(SaveOptions.DisableFormatting));
            return 0;
        }

        private static int Cancelar()
        {
            string uuid = Mexico.Valor(peticion, "UUID"), archivo = Mexico.Valor(peticion, "RUTAXMLCFDI");
            if (Sat.CheckKeyAndCert(Mexico.Valor(peticion, "RUTAKEY"), Mexico.Valor(peticion, "PWDKEY"), Mexico.Valor(peticion, "RUTACER")) != 0)
                return Fallar("No se pudo firmar la cancelación: " + General.LastError());
            if (!File.Exists(archivo)) return Fallar("No existe el CFDI " + archivo);
            XElement cfdi = XDocument.Load(archivo).Root;
            XElement timbre = cfdi.Descendants(Mexico.Tfd + "TimbreFiscalDigital").FirstOrDefault();
            if (timbre == null || (string)timbre.Attribute("UUID") != uuid) return Fallar("El CFDI " + archivo + " no tiene el UUID " + uuid);

            string guardado = Path.Combine(Path.GetDirectoryName(archivo), uuid + ".acuse.xml");
            bool previo = File.Exists(guardado);
            var acuse = new XElement("Acuse", new XAttribute("Fecha", DateTime.Now.ToString("s")),
                new XAttribute("RfcEmisor", (string)cfdi.Element(cfdi.Name.Namespace + "Emisor").Attribute("Rfc")),
                new XElement("Folios", new XElement("UUID", uuid), new XElement("EstatusUUID", previo ? "202" : "201")));
            if (!previo) acuse.Save(guardado);
            Console.Out.Write(acuse.ToString(SaveOptions.DisableFormatting));
            return 0;
        }

        private static int Fallar(string motivo)
        {
            Console.Error.WriteLine(motivo);
            return 1;
        }
    }
}
