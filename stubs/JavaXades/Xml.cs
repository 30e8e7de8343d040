// Stand-in for the javax.xml.parsers, org.w3c.dom, org.xml.sax, javax.xml.transform and Xalan classes that
// 011_ZeusXadesNetClases used through IKVM: parsing and writing the DOM with System.Xml.
using System.Xml;

namespace org.w3c.dom
{
    public class Document
    {
        internal readonly XmlDocument xml;
        internal Document(XmlDocument xml) { this.xml = xml; }
    }
}

namespace org.xml.sax
{
    public class InputSource
    {
        internal readonly java.io.StringReader lector;
        public InputSource(java.io.StringReader lector) { this.lector = lector; }
    }
}

namespace javax.xml.parsers
{
    public class DocumentBuilderFactory
    {
        internal bool namespaceAware;
        internal bool entidadesExternas = true;
        internal bool expandirEntidades = true;

        public static DocumentBuilderFactory newInstance() { return new DocumentBuilderFactory(); }
        public void setNamespaceAware(bool valor) { namespaceAware = valor; }
        public void setExpandEntityReferences(bool valor) { expandirEntidades = valor; }

        /// <summary>Turning off either external-entities feature stops every external fetch.</summary>
        public void setFeature(string nombre, bool valor)
        {
            // Other feature names are ignored here, unlike Java, which throws
            // ParserConfigurationException for a feature it cannot support.
            if (nombre.EndsWith("/external-general-entities") || nombre.EndsWith("/external-parameter-entities"))
                entidadesExternas &= valor;
        }

        public DocumentBuilder newDocumentBuilder() { return new DocumentBuilder(this); }
    }

    public class DocumentBuilder
    {
        private readonly DocumentBuilderFactory fabrica;
        internal DocumentBuilder(DocumentBuilderFactory fabrica) { this.fabrica = fabrica; }

        public org.w3c.dom.Document parse(org.xml.sax.InputSource entrada) { return Leer(new XmlTextReader(entrada.lector.lector)); }

        public org.w3c.dom.Document parse(java.io.InputStream entrada)
        {
            using (entrada.flujo) return Leer(new XmlTextReader(entrada.flujo));
        }

        private org.w3c.dom.Document Leer(XmlTextReader lector)
        {
            lector.Namespaces = fabrica.namespaceAware;
            lector.DtdProcessing = DtdProcessing.Parse;
            lector.EntityHandling = fabrica.expandirEntidades ? EntityHandling.ExpandEntities : EntityHandling.ExpandCharEntities;
            if (!fabrica.entidadesExternas) lector.XmlResolver = null;
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(lector);
            return new org.w3c.dom.Document(doc);
        }
    }
}

namespace javax.xml.transform
{
    public abstract class TransformerFactory
    {
        public abstract Transformer newTransformer();
    }

    /// <summary>The identity transform: writes the DOM unchanged, with a declaration in front when it has none.</summary>
    public class Transformer
    {
        public void transform(dom.DOMSource origen, stream.StreamResult destino)
        {
            XmlDocument doc = origen.documento.xml;
            XmlTextWriter w = new XmlTextWriter(destino.salida.escritor);
            // A declaration already in the document is written as it stands here, unlike the Java
            // identity transform, which writes its own declaration from the output properties,
            // UTF-8 unless set.
            if (!(doc.FirstChild is XmlDeclaration))
                w.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"");
            doc.WriteTo(w);
            w.Flush();
        }
    }
}

namespace javax.xml.transform.dom
{
    public class DOMSource
    {
        internal readonly org.w3c.dom.Document documento;
        public DOMSource(org.w3c.dom.Document documento) { this.documento = documento; }
    }
}

namespace javax.xml.transform.stream
{
    public class StreamResult
    {
        internal readonly java.io.StringWriter salida;
        public StreamResult(java.io.StringWriter salida) { this.salida = salida; }
    }
}

namespace org.apache.xalan.xsltc.trax
{
    public class TransformerFactoryImpl : javax.xml.transform.TransformerFactory
    {
        public override javax.xml.transform.Transformer newTransformer() { return new javax.xml.transform.Transformer(); }
    }
}
