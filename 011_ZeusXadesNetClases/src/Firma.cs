/*
 * Signs an XML string with an enveloped XAdES-BES signature and returns the signed document as a
 * string. Helper.LoadCertificate first supplies the certificate, private key and provider from a
 * PKCS12 file. The library's static trust and policy settings are then set, the XML is parsed into
 * a namespace-aware DOM, FirmaXML.signFile signs it, and Helper.toString serializes the result. No
 * certificate yields an empty string, and any failure is rethrown as an ArgumentException.
 */
using System;
using es.mityc.firmaJava.libreria.utilidades;
using es.mityc.javasign.pkstore;
using es.mityc.javasign.pkstore.keystore;
using es.mityc.javasign.trust;
using org.w3c.dom;
using org.xml.sax;
using System.IO;
using es.mityc.firmaJava.libreria.xades;
using es.mityc.javasign.xml.refs;
using System.Xml.Serialization;
using System.Xml;
using java.io;
using java.util;
using javax.xml.parsers;

namespace ZeusXadesNet.Clases
{
    public class Firma
    {
        public String GetXml(String xml, string ruta_firma, string password)
        {
            try
            {
                //objeto para Firmar Xml
                Helper pHelper = new Helper();
                java.security.PrivateKey privateKey;
                java.security.Provider provider;
                java.security.cert.X509Certificate certificado = pHelper.LoadCertificate(ruta_firma, password, out privateKey, out provider);

                //Cargar los valores configurados en el fichero de politicas.
                if ((certificado != null))
                {
                    // These are static fields, so every call replaces process-wide settings that
                    // all signing and validation in the process share.
                    es.mityc.javasign.trust.TrustFactory.instance = TrustFactory.newInstance();
                    es.mityc.javasign.trust.TrustFactory.truster = es.mityc.javasign.trust.PropsTruster.getInstance();
                    es.mityc.javasign.xml.xades.policy.PoliciesManager.POLICY_SIGN = new es.mityc.javasign.xml.xades.policy.facturae.Facturae31Manager();
                    es.mityc.javasign.xml.xades.policy.PoliciesManager.POLICY_VALIDATION = new es.mityc.javasign.xml.xades.policy.facturae.Facturae31Manager();

                    //formato de firma
                    es.mityc.firmaJava.libreria.xades.DataToSign dataToSign = new es.mityc.firmaJava.libreria.xades.DataToSign();
                    dataToSign.setXadesFormat(es.mityc.firmaJava.libreria.xades.EnumFormatoFirma.XAdES_BES);
                    dataToSign.setEsquema(es.mityc.firmaJava.libreria.xades.XAdESSchemas.XAdES_132);
                    // No policy identifier is added, so the Facturae managers set above are only
                    // configured, not referenced in the signature.
                    dataToSign.setAddPolicy(false);
                    dataToSign.setXMLEncoding("UTF-8");
                    dataToSign.setEnveloped(true);

                    //se agrega el objeto a firmar 
                    dataToSign.addObject(new es.mityc.javasign.xml.refs.ObjectToSign(new es.mityc.javasign.xml.refs.InternObjectToSign("comprobante"), "Firma Electronica - SRI - Ecuador", null, "text/xml", null));
                    javax.xml.parsers.DocumentBuilderFactory pathValidador = javax.xml.parsers.DocumentBuilderFactory.newInstance();
                    pathValidador.setNamespaceAware(true);
                    // External general and parameter entities are switched off, and entity
                    // references are not expanded, so the input string is parsed without loading
                    // outside resources.
                    pathValidador.setFeature("http://xml.org/sax/features/external-general-entities", false);
                    pathValidador.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
                    pathValidador.setExpandEntityReferences(false);
                    org.w3c.dom.Document doc = pathValidador.newDocumentBuilder().parse(new org.xml.sax.InputSource(new java.io.StringReader(xml)));

                    dataToSign.setDocument(doc);
                    es.mityc.firmaJava.libreria.xades.FirmaXML firma = new es.mityc.firmaJava.libreria.xades.FirmaXML();

                    // The first element of the returned array is cast to the signed DOM document.
                    Object[] res = firma.signFile(certificado, dataToSign, privateKey, provider);

                    return Helper.toString((org.w3c.dom.Document)res[0]);
                }
                // Reached when LoadCertificate found no signing certificate in the store.
                return string.Empty;
            }
            catch (Exception e)
            {
                // Only the inner message is kept; the original exception and its stack trace are
                // not attached.
                throw new ArgumentException("Error generado firmando el documento: " + e.Message);
            }
        }
    }
}
