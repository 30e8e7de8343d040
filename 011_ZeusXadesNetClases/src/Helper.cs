/*
 * Helper methods for the signing flow: parsing XML from a file, writing a DOM document back to a
 * string, and opening a PKCS12 keystore to get a signing certificate, its private key and
 * provider. Firma.GetXml calls LoadCertificate before signing and toString afterwards. LoadXML
 * uses the same namespace-aware, entity-restricted parser settings that Firma applies to in-memory
 * strings.
 */
using System;
using javax.xml.parsers;
using org.xml.sax;
using org.w3c.dom;
using System.IO;
using java.io;
using java.security;
using java.security.cert;
using java.util;
using es.mityc.javasign.pkstore.keystore;
using es.mityc.javasign.pkstore;
using es.mityc.firmaJava.libreria.utilidades;
using javax.xml.transform;
using javax.xml.transform.dom;
using javax.xml.transform.stream;
using org.apache.xalan.xsltc.trax;
using sviudes.blogspot.com;


namespace ZeusXadesNet.Clases
{
	public class Helper
	{
		public org.w3c.dom.Document LoadXML(System.String path) {
			javax.xml.parsers.DocumentBuilderFactory pathValidador = javax.xml.parsers.DocumentBuilderFactory.newInstance();
			pathValidador.setNamespaceAware(true);
			pathValidador.setFeature("http://xml.org/sax/features/external-general-entities", false);
			pathValidador.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
			pathValidador.setExpandEntityReferences(false);
			// The file is read through a buffered stream, and external entities in it are neither
			// resolved nor expanded.
			return pathValidador.newDocumentBuilder().parse(new java.io.BufferedInputStream(new java.io.FileInputStream(path)));
		}

		/// <summary>
		/// Serializes by running an identity transform: newTransformer with no stylesheet copies
		/// the DOM unchanged into the StringWriter.
		/// </summary>
		public static System.String toString(org.w3c.dom.Document st) {
			try {
                javax.xml.parsers.DocumentBuilderFactory pathValidador = javax.xml.parsers.DocumentBuilderFactory.newInstance();
                javax.xml.parsers.DocumentBuilder builder = pathValidador.newDocumentBuilder();

                javax.xml.transform.dom.DOMSource source = new javax.xml.transform.dom.DOMSource(st);
                java.io.StringWriter output = new java.io.StringWriter();

                javax.xml.transform.stream.StreamResult result = new javax.xml.transform.stream.StreamResult(output);

                // The Xalan XSLTC factory is created directly instead of through
                // TransformerFactory.newInstance.
                javax.xml.transform.TransformerFactory tFactory = new org.apache.xalan.xsltc.trax.TransformerFactoryImpl();

                //Transformer que vuelca el documento XML al StringWriter
                javax.xml.transform.Transformer transformer = tFactory.newTransformer();
                transformer.transform(source, result);

                //Respuesta del objeto output de tipo java.io.StringWriter  
                //a un objeto de tipo System.String .ToString()       
                return output.ToString(); //Devuelve el XML en String 

			}catch(System.Exception e)
			{
				// Any failure comes back as an ArgumentException with ", Cargar Documento"
				// appended to the message.
				throw new System.ArgumentException(e.Message +", Cargar Documento");
			}
		}
 
        /// <summary>
        /// On success all three results are set; when the store holds no signing certificates, the
        /// certificate and both out parameters stay null.
        /// </summary>
        public java.security.cert.X509Certificate LoadCertificate(string path, string password, out java.security.PrivateKey privateKey, out java.security.Provider provider)
        {
            java.security.cert.X509Certificate certificado = null;
            provider = null;
            privateKey = null;

            java.security.KeyStore ks = java.security.KeyStore.getInstance("PKCS12");
            // The same password opens the keystore here and is passed to PassStoreKS for the
            // private key.
            ks.load(new java.io.BufferedInputStream(new java.io.FileInputStream(path)), password.ToCharArray());

            IPKStoreManager store = new KSStore(ks, new PassStoreKS(password)); //Objeto para eliminar la ventana emergente

            java.util.List storesCerts = store.getSignCertificates();
            if (storesCerts.size() >=1)
            {
                // Takes the last signing certificate in the list: with three entries, size 3 minus
                // 1 gives index 2.
                certificado = (java.security.cert.X509Certificate)storesCerts.get(storesCerts.size() - 1);
                privateKey = store.getPrivateKey((java.security.cert.Certificate)certificado);
                provider = store.getProvider((java.security.cert.Certificate)certificado);
                return certificado;
            }
            return certificado;
        }        
	} //Fin de la clase
}
