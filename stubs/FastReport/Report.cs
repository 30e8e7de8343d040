// Stand-in for the FastReport .NET Report class and its settings: loads and saves the .frx XML, prepares the report
// by filling the text objects' [Parameter] and [Table.Column] expressions from the parameters and the data (one
// copy of a data band per row), exports the prepared text, shows it in a plain preview form, and records a print
// request in the trace output instead of driving a printer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Export;
using FastReport.Preview;

namespace FastReport
{
    public delegate void DatabaseLoginEventHandler(object sender, DatabaseLoginEventArgs e);
    public delegate void CustomLoadEventHandler(object sender, CustomLoadEventArgs e);

    public class DatabaseLoginEventArgs : EventArgs
    {
        public DatabaseLoginEventArgs(string connectionString) { ConnectionString = connectionString; }
        public string ConnectionString { get; set; }
    }

    public class AfterDatabaseLoginEventArgs : EventArgs
    {
        public AfterDatabaseLoginEventArgs(System.Data.Common.DbConnection connection) { Connection = connection; }
        public System.Data.Common.DbConnection Connection { get; private set; }
    }

    /// <summary>Asks the handler to load the base report named by FileName into Report.</summary>
    public class CustomLoadEventArgs : EventArgs
    {
        public CustomLoadEventArgs(string fileName, Report report) { FileName = fileName; Report = report; }
        public string FileName { get; private set; }
        public Report Report { get; private set; }
    }

    public class ReportSettings
    {
        public bool ShowProgress { get; set; }
        public bool ShowPerformance { get; set; }
        public event DatabaseLoginEventHandler DatabaseLogin;
        internal void AlIniciarSesion(object sender, DatabaseLoginEventArgs e) { if (DatabaseLogin != null) DatabaseLogin(sender, e); }
    }

    public class PreviewSettings
    {
        public PreviewSettings() { Buttons = PreviewButtons.All; }
        public PreviewButtons Buttons { get; set; }
    }

    public class PrintSettings
    {
        public string Printer { get; set; }
        public bool ShowDialog { get; set; }
        public float PrintOnSheetWidth { get; set; }
    }

    /// <summary>Program-wide settings; EnvironmentSettings shows the same objects.</summary>
    public class EnvironmentSettings : Component
    {
        public ReportSettings ReportSettings { get { return Utils.Config.ReportSettings; } }
        public PreviewSettings PreviewSettings { get { return Utils.Config.PreviewSettings; } }
        public bool UseOffice2007Form { get; set; }
        public Utils.UIStyle UIStyle { get; set; }
    }

    /// <summary>One object of the prepared report, placed on its page (pixels).</summary>
    internal class ObjetoPreparado
    {
        internal string Nombre, Texto;
        internal float X, Y, Ancho, Alto, Fuente;
        internal HorzAlign Alineacion;
        internal int Fila;
    }

    internal class PaginaPreparada
    {
        internal float Ancho, Alto;
        internal readonly List<ObjetoPreparado> Objetos = new List<ObjetoPreparado>();
    }

    public class Report : Base, IDisposable
    {
        private const float PixelesPorMm = 3.78f;
        private static readonly Regex Expresion = new Regex(@"\[([^\[\]]+)\]");
        private ReportDictionary diccionario;
        private List<Style> estilos = new List<Style>();
        internal List<PaginaPreparada> Preparadas;
        private int fila;
        private float y;

        public Report() { Cargar(new XElement("Report", new XElement("Dictionary"))); }

        public event CustomLoadEventHandler LoadBaseReport;

        internal string FileName { get; set; }
        public bool UseFileCache { get; set; }
        public PreviewControl Preview { get; set; }
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        public ReportDictionary Dictionary { get { return diccionario; } }
        public ParameterCollection Parameters { get { return diccionario.Parameters; } }
        public List<Style> Styles { get { return estilos; } }
        public List<PageBase> Pages { get { return Hijos.OfType<PageBase>().ToList(); } }

        public string ScriptText
        {
            get
            {
                XElement s = Elemento.Element("ScriptText");
                return s != null ? s.Value : "using System;\r\n\r\nnamespace FastReport\r\n{\r\n  public class ReportScript\r\n  {\r\n  }\r\n}\r\n";
            }
            set { Elemento.SetElementValue("ScriptText", value); }
        }

        /// <summary>The report as .frx text.</summary>
        public string ReportResourceString
        {
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" + Elemento.ToString(); }
        }

        #region Carga y guardado

        public void Load(string fileName)
        {
            FileName = fileName;
            LoadFromString(File.ReadAllText(fileName));
        }

        public void LoadFromString(string xml)
        {
            XElement raiz = XElement.Parse(xml);
            string baseRpt = (string)raiz.Attribute("BaseReport");
            if (!string.IsNullOrEmpty(baseRpt) && LoadBaseReport != null)
            {
                Report padre = new Report();
                LoadBaseReport(this, new CustomLoadEventArgs(baseRpt, padre));
                XElement combinado = new XElement(padre.Elemento);
                Mezclar(combinado, raiz);
                raiz = combinado;
            }
            Cargar(raiz);
        }

        /// <summary>An inherited report: its elements replace those of the base with the same Name, the rest are added.</summary>
        private static void Mezclar(XElement destino, XElement origen)
        {
            foreach (XAttribute a in origen.Attributes()) destino.SetAttributeValue(a.Name, a.Value);
            foreach (XElement hijo in origen.Elements())
            {
                string nombre = (string)hijo.Attribute("Name");
                XElement par = nombre != null
                    ? destino.Descendants().FirstOrDefault(d => (string)d.Attribute("Name") == nombre)
                    : destino.Element(hijo.Name);
                if (par == null) destino.Add(new XElement(hijo));
                else if (!hijo.HasElements && hijo.Value.Length > 0 && nombre == null) par.Value = hijo.Value;
                else Mezclar(par, hijo);
            }
        }

        private void Cargar(XElement raiz)
        {
            Elemento = raiz;
            Hijos.Clear();
            Preparadas = null;
            XElement dic = raiz.Element("Dictionary");
            if (dic == null) { dic = new XElement("Dictionary"); raiz.Add(dic); }
            diccionario = new ReportDictionary(this, dic);
            estilos = new List<Style>();
            XElement est = raiz.Element("Styles");
            if (est != null)
                foreach (XElement e in est.Elements("Style")) estilos.Add(new Style { Elemento = e });
            Construir(this);
        }

        public void Save(string fileName) { File.WriteAllText(fileName, ReportResourceString); }

        #endregion

        #region Datos y parámetros

        public void RegisterData(DataSet data)
        {
            foreach (DataTable t in data.Tables) diccionario.Registrar(t.TableName, t);
        }

        public void SetParameterValue(string complexName, object value)
        {
            Parameter p = Parameters.FindByName(complexName);
            if (p == null) { p = new Parameter(complexName); Parameters.Add(p); }
            p.Value = value;
        }

        /// <summary>Value of one expression: a parameter, a column of the current (or first) row, or a literal.</summary>
        internal object Valor(string expresion, Dictionary<string, DataRow> filas)
        {
            // Only a parameter name, a Source.Column reference, a quoted string or a number is
            // understood here. FastReport compiles bracketed expressions as C# through the report
            // script, so operators, method calls and totals work there. Here such an expression
            // finds no match, and Evaluar leaves its bracketed text as written: for example, [1+2]
            // stays [1+2].
            string e = expresion.Trim();
            Match m = Regex.Match(e, @"^\[([^\[\]]+)\]$");
            if (m.Success) e = m.Groups[1].Value.Trim();
            Parameter p = Parameters.FindByName(e);
            if (p != null) return p.Value ?? (p.Expression.Length > 0 ? Valor(p.Expression, filas) : null);
            int punto = e.LastIndexOf('.');
            if (punto > 0)
            {
                string fuente = e.Substring(0, punto), columna = e.Substring(punto + 1);
                DataRow r = null;
                if (filas == null || !filas.TryGetValue(fuente, out r))
                {
                    DataTable t = diccionario.Tabla(fuente);
                    r = t != null && t.Rows.Count > 0 ? t.Rows[0] : null;
                }
                if (r != null && r.Table.Columns.Contains(columna)) return r[columna];
            }
            if (e.Length > 1 && e.StartsWith("\"") && e.EndsWith("\"")) return e.Substring(1, e.Length - 2);
            decimal d;
            if (decimal.TryParse(e, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return d;
            return m.Success ? null : expresion;
        }

        private string Evaluar(TextObject t, Dictionary<string, DataRow> filas)
        {
            return Expresion.Replace(t.Text, m =>
            {
                object v = Valor(m.Value, filas);
                if (v == null) return Parameters.FindByName(m.Groups[1].Value.Trim()) != null ? "" : m.Value;
                // Numbers are always written with N2 in the current culture, and dates with the
                // short date pattern, whatever the format object holds. In FastReport a
                // NumberFormat or DateFormat applies its own settings, such as its decimal digits
                // or its format string.
                if (t.Format is Format.NumberFormat && (v is decimal || v is double || v is float || v is int || v is long))
                    return Convert.ToDecimal(v).ToString("N2");
                if (t.Format is Format.DateFormat && v is DateTime) return ((DateTime)v).ToShortDateString();
                return Convert.ToString(v);
            });
        }

        #endregion

        #region Preparación

        /// <summary>Lays the bands of each page out one under another, a data band once per row of its data source.</summary>
        public bool Prepare()
        {
            Preparadas = new List<PaginaPreparada>();
            diccionario.OlvidarConsultas();
            fila = 0;
            foreach (ReportPage pagina in Pages.OfType<ReportPage>().Where(p => p.Visible))
            {
                Preparadas.Add(new PaginaPreparada { Ancho = pagina.PaperWidth * PixelesPorMm, Alto = pagina.PaperHeight * PixelesPorMm });
                // Every page gets fixed 10 mm left, top and bottom margins here, from the 10 *
                // PixelesPorMm offsets in this method and in ImprimirBanda. FastReport places the
                // bands inside each page's own LeftMargin, TopMargin and BottomMargin.
                y = 10 * PixelesPorMm;
                Imprimir(pagina.Hijos.OfType<BandBase>(), new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase));
            }
            // This is always true here, while FastReport's Prepare gives false when the report is
            // not prepared successfully.
            return true;
        }

        private void Imprimir(IEnumerable<BandBase> bandas, Dictionary<string, DataRow> filas)
        {
            foreach (BandBase banda in bandas.Where(b => b.Visible).ToList())
            {
                DataBand datos = banda as DataBand;
                if (datos == null) { ImprimirBanda(banda, filas); Imprimir(banda.Hijos.OfType<BandBase>(), filas); continue; }
                Imprimir(datos.Hijos.OfType<DataHeaderBand>(), filas);
                DataTable tabla = datos.DataSource.Length > 0 ? diccionario.Tabla(datos.DataSource) : null;
                int total = tabla == null ? 1 : tabla.Rows.Count;
                for (int i = 0; i < total; i++)
                {
                    Dictionary<string, DataRow> actuales = new Dictionary<string, DataRow>(filas, StringComparer.OrdinalIgnoreCase);
                    if (tabla != null) actuales[datos.DataSource] = tabla.Rows[i];
                    ImprimirBanda(datos, actuales);
                    Imprimir(datos.Hijos.OfType<BandBase>().Where(b => !(b is DataHeaderBand) && !(b is DataFooterBand)), actuales);
                }
                Imprimir(datos.Hijos.OfType<DataFooterBand>(), filas);
            }
        }

        private void ImprimirBanda(BandBase banda, Dictionary<string, DataRow> filas)
        {
            PaginaPreparada pagina = Preparadas[Preparadas.Count - 1];
            if (y + banda.Height > pagina.Alto - 10 * PixelesPorMm && pagina.Objetos.Count > 0)
            {
                pagina = new PaginaPreparada { Ancho = pagina.Ancho, Alto = pagina.Alto };
                Preparadas.Add(pagina);
                y = 10 * PixelesPorMm;
            }
            fila++;
            // Only visible text objects are placed. Any other kind of report object, which
            // FastReport renders, is left out of the prepared pages.
            foreach (TextObject t in banda.Objects.OfType<TextObject>().Where(o => o.Visible))
            {
                pagina.Objetos.Add(new ObjetoPreparado
                {
                    Nombre = t.Name, Texto = Evaluar(t, filas), X = 10 * PixelesPorMm + t.Left, Y = y + t.Top, Ancho = t.Width, Alto = t.Height,
                    Fuente = t.Font.SizeInPoints, Alineacion = t.HorzAlign, Fila = fila
                });
            }
            y += banda.Height;
        }

        /// <summary>The prepared report as lines: the texts of each printed band, left to right.</summary>
        internal List<List<ObjetoPreparado>> Filas()
        {
            if (Preparadas == null) Prepare();
            return Preparadas.SelectMany(p => p.Objetos).GroupBy(o => o.Fila).Select(g => g.OrderBy(o => o.X).ToList()).ToList();
        }

        internal string Texto()
        {
            return string.Join("\r\n", Filas().Select(f => string.Join("  ", f.Select(o => o.Texto))));
        }

        #endregion

        #region Salidas

        public void Export(ExportBase export, string fileName)
        {
            using (FileStream fs = File.Create(fileName)) Export(export, fs);
        }

        public void Export(ExportBase export, Stream stream)
        {
            if (export == null) throw new ArgumentNullException("export");
            if (Preparadas == null) Prepare();
            export.Exportar(this, stream);
        }

        /// <summary>A printer is a device: the request is written to the trace output.</summary>
        public void Print()
        {
            if (Preparadas == null) Prepare();
            // No print dialog is shown even when ShowDialog is true, and the Printer name is only
            // written out. FastReport shows its print dialog in that case and sends the pages to
            // the chosen printer.
            Trace.WriteLine("FastReport.Print: printer=" + (PrintSettings.Printer ?? "") + "; dialog=" + PrintSettings.ShowDialog + "; pages=" + Preparadas.Count);
        }

        public void Show() { Show(false); }

        public void Show(bool modal)
        {
            Prepare();
            FormaVista forma = new FormaVista(this, Utils.Config.PreviewSettings.Buttons);
            if (modal) forma.ShowDialog(); else forma.Show();
        }

        /// <summary>Puts the prepared report in Preview, or in a new preview form when there is none.</summary>
        public void ShowPrepared(Form owner)
        {
            if (Preparadas == null) Prepare();
            if (Preview != null) { Preview.Mostrar(this); return; }
            FormaVista forma = new FormaVista(this, Utils.Config.PreviewSettings.Buttons);
            if (owner != null && owner.IsMdiContainer) forma.MdiParent = owner;
            forma.Show();
        }

        /// <summary>A plain designer: lists the report's objects with their texts.</summary>
        public bool Design(bool modal)
        {
            Form forma = new Form { Text = "Diseñador - " + (FileName ?? Name), Width = 640, Height = 480 };
            forma.Controls.Add(new TextBox
            {
                Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new System.Drawing.Font("Monospace", 9f),
                Text = string.Join("\r\n", AllObjects.OfType<ComponentBase>().Select(o => o.GetType().Name + " " + o.Name + (o is TextObject ? ": " + ((TextObject)o).Text : "")))
            });
            if (modal) forma.ShowDialog(); else forma.Show();
            return true;
        }

        #endregion

        public void Dispose()
        {
            Preparadas = null;
            Preview = null;
        }
    }
}

namespace FastReport.Utils
{
    public enum UIStyle { VisualStudio2005, Office2003, Office2007Blue, Office2007Silver, Office2007Black, VistaGlass }

    public static class Config
    {
        public static ReportSettings ReportSettings { get; } = new ReportSettings();
        public static PreviewSettings PreviewSettings { get; } = new PreviewSettings();
    }
}
