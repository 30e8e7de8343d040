// Stand-in for the java.io, java.util, java.security and java.security.cert classes that
// 011_ZeusXadesNetClases used through IKVM: streams over System.IO, the PKCS#12 key store over X509Certificate2.
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace java.io
{
    public abstract class InputStream
    {
        internal Stream flujo;
    }

    public class FileInputStream : InputStream
    {
        public FileInputStream(string path) { flujo = File.OpenRead(path); }
    }

    public class BufferedInputStream : InputStream
    {
        public BufferedInputStream(InputStream entrada) { flujo = new BufferedStream(entrada.flujo); }
    }

    public class StringReader
    {
        internal readonly System.IO.StringReader lector;
        public StringReader(string s) { lector = new System.IO.StringReader(s); }
    }

    public class StringWriter
    {
        internal readonly System.IO.StringWriter escritor = new System.IO.StringWriter();
        public override string ToString() { return escritor.ToString(); }
    }
}

namespace java.util
{
    /// <summary>
    /// java.util.List is an interface in Java; here it is a class that only the stubs build.
    /// </summary>
    public class List
    {
        private readonly System.Collections.Generic.List<object> elementos;
        internal List(System.Collections.Generic.IEnumerable<object> items) { elementos = items.ToList(); }
        public int size() { return elementos.Count; }
        public object get(int index) { return elementos[index]; }
    }
}

namespace java.security
{
    /// <summary>Names the provider that holds a key; the work is done by the .NET crypto classes.</summary>
    public class Provider
    {
        internal Provider() { }
    }

    public class PrivateKey
    {
        internal readonly RSA rsa;
        internal PrivateKey(RSA rsa) { this.rsa = rsa; }
    }

    /// <summary>A PKCS#12 key store: load checks the password; getKey opens a key with its own password.</summary>
    public class KeyStore
    {
        private byte[] datos;
        internal X509Certificate2Collection certificados;

        /// <summary>Only the PKCS12 type is read.</summary>
        public static KeyStore getInstance(string tipo) { return new KeyStore(); }

        /// <summary>
        /// A null stream is not accepted here, unlike Java, where a null stream gives an empty key
        /// store.
        /// </summary>
        public void load(java.io.InputStream stream, char[] password)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                stream.flujo.CopyTo(ms);
                stream.flujo.Dispose();
                datos = ms.ToArray();
            }
            certificados = Importar(password);
        }

        internal PrivateKey getKey(cert.Certificate certificado, char[] password)
        {
            X509Certificate2 c = Importar(password).Cast<X509Certificate2>()
                .FirstOrDefault(x => x.HasPrivateKey && x.Thumbprint == certificado.certificado.Thumbprint);
            return c == null ? null : new PrivateKey(c.GetRSAPrivateKey());
        }

        private X509Certificate2Collection Importar(char[] password)
        {
            X509Certificate2Collection col = new X509Certificate2Collection();
            col.Import(datos, new string(password), X509KeyStorageFlags.Exportable);
            return col;
        }
    }
}

namespace java.security.cert
{
    public abstract class Certificate
    {
        internal readonly X509Certificate2 certificado;
        protected Certificate(X509Certificate2 certificado) { this.certificado = certificado; }
    }

    public class X509Certificate : Certificate
    {
        internal X509Certificate(X509Certificate2 certificado) : base(certificado) { }
    }
}
