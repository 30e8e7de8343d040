// Stand-in for the FastReport .NET report object model (objects, bands, pages, styles), written from the calls of
// 015_FRNetToVB6, 002_draroVel and 006_TellaVo. Every object keeps its own element of the .frx XML, so what the
// code changes is what Save writes back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace FastReport
{
    /// <summary>Horizontal alignment of a text object.</summary>
    public enum HorzAlign { Left, Center, Right, Justify }

    /// <summary>Buttons of the preview tool bar.</summary>
    [Flags]
    public enum PreviewButtons
    {
        None = 0, Print = 1, Open = 2, Save = 4, Email = 8, Find = 16, Zoom = 32, Outline = 64, PageSetup = 128,
        Edit = 256, Watermark = 512, Navigator = 1024, Close = 2048,
        All = Print | Open | Save | Email | Find | Zoom | Outline | PageSetup | Edit | Watermark | Navigator | Close
    }

    /// <summary>A list of report objects, as AllObjects and Objects return it.</summary>
    public class ObjectCollection : List<Base> { }

    /// <summary>Any element of the report: keeps its XML element, its parent and its children.</summary>
    public class Base
    {
        internal XElement Elemento;
        internal readonly List<Base> Hijos = new List<Base>();
        private Base padre;

        public Base() { Elemento = new XElement(GetType().Name); }

        public string Name { get { return Leer("Name", ""); } set { Escribir("Name", value); } }

        public Base Parent
        {
            get { return padre; }
            set
            {
                if (padre != null) padre.Hijos.Remove(this);
                if (Elemento.Parent != null) Elemento.Remove();
                padre = value;
                if (value != null) { value.Hijos.Add(this); value.Elemento.Add(Elemento); }
            }
        }

        /// <summary>Every object below this one, in the order of the report.</summary>
        public ObjectCollection AllObjects
        {
            get { ObjectCollection lista = new ObjectCollection(); Recorrer(this, lista); return lista; }
        }

        public Report Report
        {
            get { Base b = this; while (b != null && !(b is Report)) b = b.padre; return (Report)b; }
        }

        private static void Recorrer(Base b, ObjectCollection lista)
        {
            foreach (Base h in b.Hijos) { lista.Add(h); Recorrer(h, lista); }
        }

        internal string Leer(string nombre, string defecto)
        {
            XAttribute a = Elemento.Attribute(nombre);
            return a == null ? defecto : a.Value;
        }

        internal void Escribir(string nombre, string valor) { Elemento.SetAttributeValue(nombre, valor); }

        internal float LeerF(string nombre, float defecto)
        {
            float v;
            return float.TryParse(Leer(nombre, ""), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defecto;
        }

        internal void EscribirF(string nombre, float valor) { Escribir(nombre, valor.ToString(CultureInfo.InvariantCulture)); }

        /// <summary>Builds the object tree below an element; elements of no known type are kept in the XML only.</summary>
        internal static void Construir(Base b)
        {
            foreach (XElement e in b.Elemento.Elements())
            {
                Type t = typeof(Base).Assembly.GetType("FastReport." + e.Name.LocalName);
                if (t == null || !typeof(ComponentBase).IsAssignableFrom(t)) continue;
                Base hijo = (Base)Activator.CreateInstance(t);
                hijo.Elemento = e;
                hijo.padre = b;
                b.Hijos.Add(hijo);
                Construir(hijo);
            }
        }
    }

    public class ComponentBase : Base
    {
        public float Left { get { return LeerF("Left", 0f); } set { EscribirF("Left", value); } }
        public float Top { get { return LeerF("Top", 0f); } set { EscribirF("Top", value); } }
        public float Width { get { return LeerF("Width", 0f); } set { EscribirF("Width", value); } }
        public float Height { get { return LeerF("Height", 0f); } set { EscribirF("Height", value); } }
        public bool Visible { get { return Leer("Visible", "true").ToLower() != "false"; } set { Escribir("Visible", value ? null : "false"); } }
    }

    public class ReportComponentBase : ComponentBase { }

    public class TextObject : ReportComponentBase
    {
        public string Text { get { return Leer("Text", ""); } set { Escribir("Text", value); } }

        public HorzAlign HorzAlign
        {
            get { HorzAlign h; return Enum.TryParse(Leer("HorzAlign", "Left"), out h) ? h : HorzAlign.Left; }
            set { Escribir("HorzAlign", value == HorzAlign.Left ? null : value.ToString()); }
        }

        /// <summary>Kept as "Name, Size pt" in the Font attribute.</summary>
        public Font Font
        {
            get { return Fuentes.Leer(Leer("Font", "")); }
            set { Escribir("Font", Fuentes.Escribir(value)); }
        }

        /// <summary>The Format attribute: Number, Currency, Date or none (general).</summary>
        public Format.FormatBase Format
        {
            get
            {
                switch (Leer("Format", ""))
                {
                    case "Number": case "Currency": return new Format.NumberFormat();
                    case "Date": return new Format.DateFormat();
                    default: return new Format.GeneralFormat();
                }
            }
        }
    }

    public class LineObject : ReportComponentBase { }
    public class SubreportObject : ReportComponentBase { }

    public class BandBase : ComponentBase
    {
        /// <summary>The report objects placed directly on this band.</summary>
        public ObjectCollection Objects
        {
            get { ObjectCollection lista = new ObjectCollection(); lista.AddRange(Hijos.OfType<ReportComponentBase>()); return lista; }
        }
    }

    public class ReportTitleBand : BandBase { }
    public class PageHeaderBand : BandBase { }
    public class PageFooterBand : BandBase { }
    public class DataHeaderBand : BandBase { }
    public class DataFooterBand : BandBase { }
    public class GroupHeaderBand : BandBase { }
    public class GroupFooterBand : BandBase { }
    public class ChildBand : BandBase { }
    public class ReportSummaryBand : BandBase { }

    /// <summary>Printed once for each row of the data source named in its DataSource attribute.</summary>
    public class DataBand : BandBase
    {
        internal string DataSource { get { return Leer("DataSource", ""); } }
    }

    public class PageBase : ComponentBase { }

    /// <summary>A printed page; sizes in millimetres as in the .frx file.</summary>
    public class ReportPage : PageBase
    {
        public float PaperWidth { get { return LeerF("PaperWidth", 210f); } set { EscribirF("PaperWidth", value); } }
        internal float PaperHeight { get { return LeerF("PaperHeight", 297f); } set { EscribirF("PaperHeight", value); } }
    }

    public class Style : Base
    {
        public Font Font { get { return Fuentes.Leer(Leer("Font", "")); } set { Escribir("Font", Fuentes.Escribir(value)); } }
    }

    internal static class Fuentes
    {
        internal static Font Leer(string texto)
        {
            string[] partes = texto.Split(',');
            float tam;
            if (partes.Length < 2 || !float.TryParse(partes[1].Trim().Replace("pt", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out tam)) tam = 10f;
            return new Font(partes[0].Trim().Length > 0 ? partes[0].Trim() : "Arial", tam);
        }

        internal static string Escribir(Font f)
        {
            return f == null ? null : f.Name + ", " + f.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt";
        }
    }
}

namespace FastReport.Format
{
    public class FormatBase { }
    public class GeneralFormat : FormatBase { }
    public class NumberFormat : FormatBase { }
    public class DateFormat : FormatBase { }
}
