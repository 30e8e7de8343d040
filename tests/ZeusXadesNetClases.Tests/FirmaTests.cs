/*
 * Signs a small voucher with Firma.GetXml using a PKCS#12 file from the test output folder, then
 * checks the result with the framework's SignedXml. The signature must verify against the same
 * certificate and use RSA-SHA1. It must carry XAdES signed properties that SignedInfo references.
 * It must stop verifying once the voucher's amount changes. A file without a signing key gives an
 * empty string, and a wrong password an ArgumentException with a fixed prefix.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using Xunit;
using ZeusXadesNet.Clases;

public class FirmaTests
{
    private const string Comprobante = "<factura id=\"comprobante\" version=\"1.0.0\">\n  <infoTributaria><ruc>1790011223001</ruc></infoTributaria>\n  <importeTotal>11.20</importeTotal>\n</factura>";
    private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

    [Fact]
    public void GetXml_FirmaXadesBesVerificable()
    {
        string firmado = new Firma().GetXml(Comprobante, Path.Combine(Dir, "firma.p12"), "clave");

        // Whitespace is kept so the voucher's line breaks stay exactly as signed. Dropping them
        // would change the canonical bytes and make the check fail.
        XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
        doc.LoadXml(firmado);
        XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
        ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
        ns.AddNamespace("etsi", "http://uri.etsi.org/01903/v1.3.2#");
        XmlElement firma = (XmlElement)doc.SelectSingleNode("/factura/ds:Signature", ns);
        Assert.NotNull(firma);

        X509Certificate2 cert = new X509Certificate2(Path.Combine(Dir, "firma.p12"), "clave");
        SignedXml verificador = new SignedXml(doc);
        verificador.LoadXml(firma);
        // The true argument checks only the signature value, not the certificate's chain or
        // validity.
        Assert.True(verificador.CheckSignature(cert, true));
        Assert.Equal(SignedXml.XmlDsigRSASHA1Url, verificador.SignedInfo.SignatureMethod);

        XmlElement refComprobante = (XmlElement)firma.SelectSingleNode("ds:SignedInfo/ds:Reference[@URI='#comprobante']", ns);
        // The signed properties are found through the QualifyingProperties whose Target is the
        // Signature's own Id. Their Id must then appear in SignedInfo as a Reference of type
        // SignedProperties.
        XmlElement props = (XmlElement)firma.SelectSingleNode("ds:Object/etsi:QualifyingProperties[@Target='#" + firma.GetAttribute("Id") + "']/etsi:SignedProperties", ns);
        Assert.NotNull(firma.SelectSingleNode("ds:SignedInfo/ds:Reference[@URI='#" + props.GetAttribute("Id") + "'][@Type='http://uri.etsi.org/01903#SignedProperties']", ns));
        Assert.NotNull(props.SelectSingleNode("etsi:SignedSignatureProperties/etsi:SigningTime", ns));
        // The expected certificate digest is SHA-1 over the certificate's raw DER bytes, in
        // Base64.
        Assert.Equal(Convert.ToBase64String(new SHA1Managed().ComputeHash(cert.RawData)),
            props.SelectSingleNode("etsi:SignedSignatureProperties/etsi:SigningCertificate/etsi:Cert/etsi:CertDigest/ds:DigestValue", ns).InnerText);
        XmlElement formato = (XmlElement)props.SelectSingleNode("etsi:SignedDataObjectProperties/etsi:DataObjectFormat", ns);
        // DataObjectFormat names the Reference to #comprobante by that Reference's own Id.
        Assert.Equal("#" + refComprobante.GetAttribute("Id"), formato.GetAttribute("ObjectReference"));
        Assert.Equal("Firma Electronica - SRI - Ecuador", formato.SelectSingleNode("etsi:Description", ns).InnerText);
        Assert.Equal("text/xml", formato.SelectSingleNode("etsi:MimeType", ns).InnerText);

        // The voucher itself is covered: a changed amount no longer verifies.
        doc.SelectSingleNode("/factura/importeTotal").InnerText = "1.20";
        Assert.False(verificador.CheckSignature(cert, true));
    }

    [Fact]
    public void GetXml_SinCertificadoDeFirmaOClaveErronea()
    {
        Assert.Equal(string.Empty, new Firma().GetXml(Comprobante, Path.Combine(Dir, "sinclave.p12"), "clave"));

        ArgumentException e = Assert.Throws<ArgumentException>(() => new Firma().GetXml(Comprobante, Path.Combine(Dir, "firma.p12"), "otra"));
        Assert.StartsWith("Error generado firmando el documento: ", e.Message);
    }
}
