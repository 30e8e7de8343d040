// Stand-in for the GDExpress Chile client DTEBoxCliente (Servicio and its enums and Resultado types): each call goes
// over HTTP to the DTEBox REST address given (appSettings GDEXPRESS_URL_REST), with the client password in the
// header AuthKey:
//   POST <url>/Documento?ambiente&fechaResolucion&numeroResolucion&tipoPdf417&timbre  body: the DTE XML (with its
//        TED inside Documento when one is given)
//   GET  <url>/EstadoFiscal?ambiente&grupo&rutEmisor&tipoDte&folio     POST <url>/Confirmacion?ambiente&rutEmisor&tipoDte&folio
//   GET  <url>/Documentos?ambiente&grupo&filtro&pagina&maxResultados   GET  <url>/Tracking?ambiente&grupo&rutEmisor&tipoDte&folio
// The reply is XML: <Respuesta><ResultadoServicio><Estado>Ok|Error</Estado><Descripcion/></ResultadoServicio> and
// the fields of the Resultado type (TED, Pdf417, Estado, IdSeguimiento, Comentarios, TotalDocumentos, TotalPages,
// ResumenDTE*, Datos) as child elements.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using DocumentoBoleta.SiiDte;
using DocumentoDTE.SiiDte;

namespace DTEBoxCliente
{
    public enum Ambiente { Certificacion, Produccion }

    public enum GrupoBusqueda { FacturaCompra_FacturaVenta_IEVentaAlDetalle_IERecibida }

    /// <summary>Tipos de documento con su codigo SII.</summary>
    public enum TipoDocumento { Factura = 33, Boletas = 39, FacturaCompra = 46, nNotaDebito = 56, nNotaCredito = 61, FacturaExpo = 110, NotaDebiteExpo = 111, NCExpo = 112 }

    public enum TipoPdf417 { Simple417 }

    public enum EstadoResultado { Ok, Error }

    public class ResultadoServicio
    {
        public EstadoResultado Estado { get; set; }
        public string Descripcion { get; set; }
        public Exception ErrorInterno { get; set; }
    }

    public abstract class Resultado
    {
        public ResultadoServicio ResultadoServicio { get; set; }
    }

    public class ResultadoEnvioDte : Resultado
    {
        public string TED { get; set; }
        public string Pdf417 { get; set; }
    }

    public class ResultadoEnvioBoleta : ResultadoEnvioDte { }

    public class ResultadoEstadoFiscal : Resultado
    {
        public string Estado { get; set; }
        public string IdSeguimiento { get; set; }
        public string Comentarios { get; set; }
    }

    public class ResultadoConfirmacion : Resultado { }

    public class ResultadoDocumentos : Resultado
    {
        public int TotalDocumentos { get; set; }
        public int TotalPages { get; set; }
        public List<ResumenDTE> ResumenDtes { get; } = new List<ResumenDTE>();
        /// <summary>La respuesta XML completa.</summary>
        public string Xml { get; set; }
    }

    public class ResumenDTE
    {
        public string TipoDTE { get; set; }
        public long Folio { get; set; }
        public string RUTEmisor { get; set; }
    }

    public class ResultadoSeguimiento : Resultado
    {
        public string Datos { get; set; }
    }

    public class Servicio
    {
        private readonly string url;
        private readonly string password;

        public Servicio(string url, string password)
        {
            this.url = url.TrimEnd('/');
            this.password = password;
        }

        #region Envio

        public ResultadoEnvioBoleta EnviarDocumento(BOLETADefType documento, Ambiente ambiente, DateTime fechaResolucion, int numeroResolucion, TipoPdf417 tipoPdf417, bool timbre)
        {
            return Enviar<ResultadoEnvioBoleta>(documento, ambiente, fechaResolucion, numeroResolucion, tipoPdf417, null, timbre);
        }

        public ResultadoEnvioBoleta EnviarDocumento(BOLETADefType documento, Ambiente ambiente, DateTime fechaResolucion, int numeroResolucion, TipoPdf417 tipoPdf417, string ted, bool timbre)
        {
            return Enviar<ResultadoEnvioBoleta>(documento, ambiente, fechaResolucion, numeroResolucion, tipoPdf417, ted, timbre);
        }

        public ResultadoEnvioDte EnviarDocumento(DTEDefType documento, Ambiente ambiente, DateTime fechaResolucion, int numeroResolucion, TipoPdf417 tipoPdf417, bool timbre)
        {
            return Enviar<ResultadoEnvioDte>(documento, ambiente, fechaResolucion, numeroResolucion, tipoPdf417, null, timbre);
        }

        public ResultadoEnvioDte EnviarDocumento(DTEDefType documento, Ambiente ambiente, DateTime fechaResolucion, int numeroResolucion, TipoPdf417 tipoPdf417, string ted, bool timbre)
        {
            return Enviar<ResultadoEnvioDte>(documento, ambiente, fechaResolucion, numeroResolucion, tipoPdf417, ted, timbre);
        }

        private T Enviar<T>(object documento, Ambiente ambiente, DateTime fechaResolucion, int numeroResolucion, TipoPdf417 tipoPdf417, string ted, bool timbre) where T : Resultado, new()
        {
            try
            {
                XmlDocument xml = EscritorXml.Escribir(documento);
                if (!string.IsNullOrEmpty(ted))
                {
                    // El TED va al final del Documento (o de la Exportacion).
                    XmlDocumentFragment fragmento = xml.CreateDocumentFragment();
                    fragmento.InnerXml = ted;
                    xml.DocumentElement.FirstChild.AppendChild(fragmento);
                }
                return Llamar<T>("POST", "Documento", xml.OuterXml, "ambiente", ambiente, "fechaResolucion", fechaResolucion.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                                 "numeroResolucion", numeroResolucion, "tipoPdf417", tipoPdf417, "timbre", timbre);
            }
            catch (XmlException ex)
            {
                return Error<T>(ex);
            }
        }

        #endregion

        #region Consultas

        public ResultadoEstadoFiscal EstadoFiscal(Ambiente ambiente, GrupoBusqueda grupo, string rutEmisor, TipoDocumento tipoDocumento, long folio)
        {
            return Llamar<ResultadoEstadoFiscal>("GET", "EstadoFiscal", null, "ambiente", ambiente, "grupo", grupo, "rutEmisor", rutEmisor, "tipoDte", (int)tipoDocumento, "folio", folio);
        }

        public ResultadoConfirmacion ConfirmarDocumento(Ambiente ambiente, string rutEmisor, TipoDocumento tipoDocumento, long folio)
        {
            return Llamar<ResultadoConfirmacion>("POST", "Confirmacion", string.Empty, "ambiente", ambiente, "rutEmisor", rutEmisor, "tipoDte", (int)tipoDocumento, "folio", folio);
        }

        public ResultadoDocumentos BuscarDocumentos(Ambiente ambiente, GrupoBusqueda grupo, string filtro, int pagina, int maxResultados)
        {
            return Llamar<ResultadoDocumentos>("GET", "Documentos", null, "ambiente", ambiente, "grupo", grupo, "filtro", filtro, "pagina", pagina, "maxResultados", maxResultados);
        }

        public ResultadoSeguimiento ObtenerTracking(Ambiente ambiente, GrupoBusqueda grupo, string rutEmisor, int tipoDocumento, long folio)
        {
            return Llamar<ResultadoSeguimiento>("GET", "Tracking", null, "ambiente", ambiente, "grupo", grupo, "rutEmisor", rutEmisor, "tipoDte", tipoDocumento, "folio", folio);
        }

        #endregion

        #region HTTP

        private T Llamar<T>(string metodo, string operacion, string cuerpo, params object[] parametros) where T : Resultado, new()
        {
            StringBuilder direccion = new StringBuilder(url + "/" + operacion);
            for (int i = 0; i < parametros.Length; i += 2)
                direccion.Append(i == 0 ? "?" : "&").Append(parametros[i]).Append("=").Append(Uri.EscapeDataString(Convert.ToString(parametros[i + 1], CultureInfo.InvariantCulture)));
            try
            {
                HttpWebRequest peticion = (HttpWebRequest)WebRequest.Create(direccion.ToString());
                peticion.Method = metodo;
                peticion.Headers["AuthKey"] = password ?? string.Empty;
                if (cuerpo != null)
                {
                    peticion.ContentType = "text/xml; charset=utf-8";
                    byte[] datos = Encoding.UTF8.GetBytes(cuerpo);
                    using (Stream flujo = peticion.GetRequestStream())
                        flujo.Write(datos, 0, datos.Length);
                }
                HttpWebResponse respuesta;
                try
                {
                    respuesta = (HttpWebResponse)peticion.GetResponse();
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    respuesta = (HttpWebResponse)ex.Response;
                }
                using (respuesta)
                using (StreamReader lector = new StreamReader(respuesta.GetResponseStream(), Encoding.UTF8))
                {
                    string texto = lector.ReadToEnd();
                    if (!texto.TrimStart().StartsWith("<"))
                        return new T { ResultadoServicio = new ResultadoServicio { Estado = EstadoResultado.Error, Descripcion = string.Format("{0} {1}", (int)respuesta.StatusCode, texto) } };
                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml(texto);
                    return Leer<T>(xml.DocumentElement);
                }
            }
            catch (Exception ex) when (ex is WebException || ex is XmlException || ex is FormatException)
            {
                return Error<T>(ex);
            }
        }

        private static T Error<T>(Exception ex) where T : Resultado, new()
        {
            return new T { ResultadoServicio = new ResultadoServicio { Estado = EstadoResultado.Error, Descripcion = ex.Message, ErrorInterno = ex } };
        }

        private static T Leer<T>(XmlElement respuesta) where T : Resultado, new()
        {
            T resultado = new T();
            XmlNode servicio = respuesta.SelectSingleNode("ResultadoServicio");
            resultado.ResultadoServicio = new ResultadoServicio
            {
                Estado = servicio != null && servicio.SelectSingleNode("Estado")?.InnerText == "Ok" ? EstadoResultado.Ok : EstadoResultado.Error,
                Descripcion = servicio?.SelectSingleNode("Descripcion")?.InnerText
            };
            Llenar(resultado, respuesta);
            if (resultado is ResultadoDocumentos documentos)
            {
                documentos.Xml = respuesta.OuterXml;
                foreach (XmlElement resumen in respuesta.SelectNodes("ResumenDTE"))
                {
                    ResumenDTE dte = new ResumenDTE();
                    Llenar(dte, resumen);
                    documentos.ResumenDtes.Add(dte);
                }
            }
            return resultado;
        }

        // Cada propiedad de texto o numero toma el elemento hijo de su nombre; un TED en XML queda como XML.
        private static void Llenar(object destino, XmlElement origen)
        {
            foreach (PropertyInfo propiedad in destino.GetType().GetProperties())
            {
                XmlNode hijo = origen.SelectSingleNode(propiedad.Name);
                if (hijo == null || !propiedad.CanWrite || !(propiedad.PropertyType == typeof(string) || propiedad.PropertyType.IsPrimitive))
                    continue;
                string texto = hijo.FirstChild is XmlElement ? hijo.InnerXml : hijo.InnerText;
                propiedad.SetValue(destino, Convert.ChangeType(texto, propiedad.PropertyType, CultureInfo.InvariantCulture), null);
            }
        }

        #endregion
    }
}
