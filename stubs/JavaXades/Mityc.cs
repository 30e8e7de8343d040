// Stand-in for the MITyC XAdES library classes (es.mityc.*) and the PassStoreKS class (sviudes.blogspot.com) that
// 011_ZeusXadesNetClases used through IKVM: key store access over X509Certificate2, XAdES-BES signing with SignedXml.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using java.security;
using java.security.cert;

namespace sviudes.blogspot.com
{
    /// <summary>Hands the key store the password of each private key, so no password window is shown.</summary>
    public class PassStoreKS
    {
        private readonly string password;
        public PassStoreKS(string password) { this.password = password; }
        internal char[] getPassword(Certificate certificado) { return password.ToCharArray(); }
    }
}

namespace es.mityc.javasign.pkstore
{
    public interface IPKStoreManager
    {
        java.util.List getSignCertificates();
        PrivateKey getPrivateKey(Certificate certificado);
        Provider getProvider(Certificate certificado);
    }
}

namespace es.mityc.javasign.pkstore.keystore
{
    public class KSStore : IPKStoreManager
    {
        private readonly KeyStore ks;
        private readonly sviudes.blogspot.com.PassStoreKS passStore;

        public KSStore(KeyStore ks, sviudes.blogspot.com.PassStoreKS passStore)
        {
            this.ks = ks;
            this.passStore = passStore;
        }

        /// <summary>The certificates, in store order, that have a private key and whose key usage (if any) allows signing.</summary>
        public java.util.List getSignCertificates()
        {
            return new java.util.List(ks.certificados.Cast<X509Certificate2>()
                .Where(c => c.HasPrivateKey && c.Extensions.OfType<X509KeyUsageExtension>()
                    .All(u => (u.KeyUsages & (X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation)) != 0))
                .Select(c => (object)new java.security.cert.X509Certificate(c)));
        }

        public PrivateKey getPrivateKey(Certificate certificado) { return ks.getKey(certificado, passStore.getPassword(certificado)); }

        public Provider getProvider(Certificate certificado) { return new Provider(); }
    }
}

namespace es.mityc.javasign.trust
{
    /// <summary>Trust settings for validating certificates; signing XAdES-BES does not consult them.</summary>
    public class TrustFactory
    {
        public static TrustFactory instance;
        public static PropsTruster truster;
        public static TrustFactory newInstance() { return new TrustFactory(); }
    }

    public class PropsTruster
    {
        public static PropsTruster getInstance() { return new PropsTruster(); }
    }
}

namespace es.mityc.javasign.xml.xades.policy
{
    /// <summary>Signature policies; a signature carries one only when DataToSign.setAddPolicy(true) is set.</summary>
    public class PoliciesManager
    {
        public static facturae.Facturae31Manager POLICY_SIGN;
        public static facturae.Facturae31Manager POLICY_VALIDATION;
    }
}

namespace es.mityc.javasign.xml.xades.policy.facturae
{
    public class Facturae31Manager { }
}

namespace es.mityc.javasign.xml.refs
{
    /// <summary>An element of the document being signed, named by its id attribute.</summary>
    public class InternObjectToSign
    {
        internal readonly string id;
        public InternObjectToSign(string id) { this.id = id; }
    }

    /// <summary>An object to sign and the DataObjectFormat that describes it.</summary>
    public class ObjectToSign
    {
        internal readonly InternObjectToSign objeto;
        internal readonly string descripcion, identificador, mimeType, codificacion;

        public ObjectToSign(InternObjectToSign objeto, string descripcion, string identificador, string mimeType, string codificacion)
        {
            this.objeto = objeto;
            this.descripcion = descripcion;
            this.identificador = identificador;
            this.mimeType = mimeType;
            this.codificacion = codificacion;
        }
    }
}

namespace es.mityc.firmaJava.libreria.utilidades
{
    internal static class UtilidadFechas
    {
        /// <summary>xsd:dateTime with the local offset, as XAdES SigningTime wants it.</summary>
        internal static string formatearFechaXML(DateTime fecha) { return fecha.ToString("yyyy-MM-dd'T'HH:mm:sszzz"); }
    }
}

namespace es.mityc.firmaJava.libreria.xades
{
    public enum EnumFormatoFirma { XAdES_BES }

    public class XAdESSchemas
    {
        public static readonly XAdESSchemas XAdES_132 = new XAdESSchemas("http://uri.etsi.org/01903/v1.3.2#");
        internal readonly string uri;
        private XAdESSchemas(string uri) { this.uri = uri; }
    }

    /// <summary>What to sign and how; only XAdES-BES without a signature policy is written.</summary>
    public class DataToSign
    {
        internal EnumFormatoFirma formato;
        internal XAdESSchemas esquema;
        internal bool addPolicy;
        internal string encoding;
        internal bool enveloped;
        internal readonly List<es.mityc.javasign.xml.refs.ObjectToSign> objetos = new List<es.mityc.javasign.xml.refs.ObjectToSign>();
        internal org.w3c.dom.Document documento;

        public void setXadesFormat(EnumFormatoFirma formato) { this.formato = formato; }
        public void setEsquema(XAdESSchemas esquema) { this.esquema = esquema; }
        public void setAddPolicy(bool addPolicy) { this.addPolicy = addPolicy; }
        public void setXMLEncoding(string encoding) { this.encoding = encoding; }
        public void setEnveloped(bool enveloped) { this.enveloped = enveloped; }
        public void addObject(es.mityc.javasign.xml.refs.ObjectToSign objeto) { objetos.Add(objeto); }
        public void setDocument(org.w3c.dom.Document documento) { this.documento = documento; }
    }

    /// <summary>
    /// Writes an XAdES-BES signature (RSA-SHA1) at the end of the document's root: one reference per object to sign
    /// (enveloped-signature transform), one to the SignedProperties (SigningTime, SigningCertificate, DataObjectFormat).
    /// </summary>
    public class FirmaXML
    {
        private const string TipoSignedProperties = "http://uri.etsi.org/01903#SignedProperties";

        public object[] signFile(java.security.cert.X509Certificate certificado, DataToSign datos, PrivateKey privateKey, Provider provider)
        {
            XmlDocument doc = datos.documento.xml;
            X509Certificate2 cert = certificado.certificado;
            string ds = SignedXml.XmlDsigNamespaceUrl, etsi = datos.esquema.uri;
            Random aleatorio = new Random();
            string idFirma = "Signature" + aleatorio.Next(100000, 1000000);
            Func<string, string, XmlElement> E = (ns, nombre) => ns == ds ? doc.CreateElement(nombre, ds) : doc.CreateElement("etsi", nombre, ns);
            Func<XmlElement, XmlNode[], XmlElement> Con = (padre, hijos) => { foreach (XmlNode h in hijos) padre.AppendChild(h); return padre; };
            Func<string, string, string, XmlElement> Texto = (ns, nombre, valor) => Con(E(ns, nombre), new XmlNode[] { doc.CreateTextNode(valor) });
            Func<XmlElement> Digest = () => { XmlElement m = E(ds, "DigestMethod"); m.SetAttribute("Algorithm", SignedXml.XmlDsigSHA1Url); return m; };

            FirmaXades firma = new FirmaXades(doc);
            firma.SigningKey = privateKey.rsa;
            firma.Signature.Id = idFirma;
            firma.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;
            firma.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;

            XmlElement formatos = E(etsi, "SignedDataObjectProperties");
            foreach (es.mityc.javasign.xml.refs.ObjectToSign o in datos.objetos)
            {
                Reference r = new Reference("#" + o.objeto.id) { Id = "Reference-ID-" + aleatorio.Next(100000, 1000000), DigestMethod = SignedXml.XmlDsigSHA1Url };
                if (datos.enveloped) r.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                firma.AddReference(r);

                XmlElement formato = E(etsi, "DataObjectFormat");
                formato.SetAttribute("ObjectReference", "#" + r.Id);
                formato.AppendChild(Texto(etsi, "Description", o.descripcion));
                if (o.identificador != null) formato.AppendChild(Con(E(etsi, "ObjectIdentifier"), new XmlNode[] { Texto(etsi, "Identifier", o.identificador) }));
                formato.AppendChild(Texto(etsi, "MimeType", o.mimeType));
                if (o.codificacion != null) formato.AppendChild(Texto(etsi, "Encoding", o.codificacion));
                formatos.AppendChild(formato);
            }

            byte[] serie = cert.GetSerialNumber().Concat(new byte[] { 0 }).ToArray();
            XmlElement propiedades = Con(E(etsi, "SignedProperties"), new XmlNode[] {
                Con(E(etsi, "SignedSignatureProperties"), new XmlNode[] {
                    Texto(etsi, "SigningTime", utilidades.UtilidadFechas.formatearFechaXML(DateTime.Now)),
                    Con(E(etsi, "SigningCertificate"), new XmlNode[] { Con(E(etsi, "Cert"), new XmlNode[] {
                        Con(E(etsi, "CertDigest"), new XmlNode[] { Digest(), Texto(ds, "DigestValue", Convert.ToBase64String(new SHA1Managed().ComputeHash(cert.RawData))) }),
                        Con(E(etsi, "IssuerSerial"), new XmlNode[] { Texto(ds, "X509IssuerName", cert.Issuer), Texto(ds, "X509SerialNumber", new BigInteger(serie).ToString()) }) }) }) }),
                formatos });
            propiedades.SetAttribute("Id", idFirma + "-SignedProperties" + aleatorio.Next(100000, 1000000));
            XmlElement calificadas = Con(E(etsi, "QualifyingProperties"), new XmlNode[] { propiedades });
            calificadas.SetAttribute("Target", "#" + idFirma);
            firma.propiedades = propiedades;

            // The SignedProperties are digested before they sit in the document, so exclusive C14N keeps the
            // digest free of the namespaces of the elements around them.
            Reference rp = new Reference("#" + propiedades.GetAttribute("Id")) { Type = TipoSignedProperties, DigestMethod = SignedXml.XmlDsigSHA1Url };
            rp.AddTransform(new XmlDsigExcC14NTransform());
            firma.AddReference(rp);

            KeyInfo keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(cert));
            keyInfo.AddClause(new RSAKeyValue(cert.GetRSAPublicKey()));
            firma.KeyInfo = keyInfo;
            firma.AddObject(new DataObject { Id = idFirma + "-Object", Data = Con(doc.CreateElement("o"), new XmlNode[] { calificadas }).ChildNodes });

            firma.ComputeSignature();
            doc.DocumentElement.AppendChild(doc.ImportNode(firma.GetXml(), true));
            if (doc.FirstChild is XmlDeclaration) ((XmlDeclaration)doc.FirstChild).Encoding = datos.encoding;
            else doc.PrependChild(doc.CreateXmlDeclaration("1.0", datos.encoding, null));
            return new object[] { datos.documento };
        }

        /// <summary>Finds the SignedProperties while they are still outside the document.</summary>
        private class FirmaXades : SignedXml
        {
            internal XmlElement propiedades;
            public FirmaXades(XmlDocument doc) : base(doc) { }

            public override XmlElement GetIdElement(XmlDocument document, string idValue)
            {
                return propiedades.GetAttribute("Id") == idValue ? propiedades : base.GetIdElement(document, idValue);
            }
        }
    }
}
