/*
 * Keeps an access credential (token, sign, and generation and expiration times) and renews it when
 * it is absent or expired. getAccesoCliente fills an empty instance from an XML cache file named
 * after the billing method and environment. If the expiration time has passed, it then asks
 * ClienteLogin.generartoken for a new credential, which Serializar writes back to the same file.
 * The instance's own properties are updated along the way, so later calls on the same object reuse
 * the credential until it expires. strValidacion gathers step notes that are logged when
 * generation fails.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Security.Cryptography.Xml;
using System.Net.Http.Headers;
using System.Xml;
using System.IO;
using log4net.Repository.Hierarchy;
namespace TellaVo._Code.Afip_Argentina
{
    public class AccesoCliente
    {
            
        
        
        public string UniqueId { get; set; }
        public DateTime GenerationTime { get; set; }
        public DateTime ExpirationTime { get; set; }
        public string Sign { get; set; }
        public string Token { get; set; }

        /// <summary>
        /// Step trail appended by generar, Serializar and Deserializar. It grows for the life of
        /// the instance and is written to the log only when generar fails.
        /// </summary>
        private string strValidacion = "";
        public AccesoCliente()
        {
            UniqueId = "";
            GenerationTime = DateTime.Now;
            // Setting expiration one hour in the past means a fresh instance always fails the
            // expiry check in getAccesoCliente.
            ExpirationTime = DateTime.Now.AddHours(-1);
            Sign = "";
            Token = "";
        }


        /// <summary>
        /// Returns a usable credential for the environment and method. For a new object, Token is
        /// "", so the cache file is read. If the file says the credential expires at 10:00 and it
        /// is now 11:00, the second check calls generar, which gets a new credential and rewrites
        /// the file. A missing file gives a default object that is already expired, so generation
        /// runs in that case too.
        /// </summary>
        public AccesoCliente getAccesoCliente(String Ambiente, String xmlAdicionales, string metodoFactura)
        {
            AccesoCliente objAcceso = new AccesoCliente();
            // Starting from this means that a present, unexpired token is returned as this same
            // instance.
            objAcceso = this;
            try
            {
                ///si no hay nada  en el token, ejecutamos la generación desde el inició y obtenemos el acceso cliente
                if (Token.Equals(""))
                {
                    Log.CreateLog($"Paso 1 - Generando Token",false,"",true,"log");
                    // A missing or unreadable file yields a default instance rather than an
                    // exception, while unparsable content throws and goes to the catch below.
                    objAcceso = Deserializar(Ambiente, metodoFactura);
                    ExpirationTime = objAcceso.ExpirationTime;
                    GenerationTime = objAcceso.GenerationTime;
                    Token = objAcceso.Token;
                    Sign = objAcceso.Sign;
                    Log.CreateLog($"{Ambiente}:{metodoFactura} - Paso 1 - GenerationTime:{GenerationTime}, ExpirationTime:{ExpirationTime}", false, "", true, "log");
                }
                Log.CreateLog($"{Ambiente}:{metodoFactura} - Validando Token, Fecha Expirada:{ExpirationTime}, Fecha Actual:{DateTime.Now}", false, "", true, "log");
                //validamos si el token está expirado, solicitando un nuevo token con un nuevo sign
                if (this.ExpirationTime < DateTime.Now)
                {
                    Log.CreateLog($"{Ambiente}:{metodoFactura} - Paso 2 - Generando Token, se solicita nuevo token, Fecha Expirada:{ExpirationTime}, Fecha Actual:{DateTime.Now}", false, "", true, "log");
                    objAcceso = generar(Ambiente, xmlAdicionales, metodoFactura);
                    ExpirationTime = objAcceso.ExpirationTime;
                    GenerationTime = objAcceso.GenerationTime;
                    Token = objAcceso.Token;
                    Sign = objAcceso.Sign;
                    Log.CreateLog($"Paso 2 - GenerationTime:{GenerationTime}, ExpirationTime:{ExpirationTime}", false, "", true, "log");
                }
                Log.CreateLog($"{Ambiente}:{metodoFactura} - Retorna Token, Fecha Expirada:{ExpirationTime}, Fecha Actual:{DateTime.Now}", false, "", true, "log");
                return objAcceso;
            }
            catch(Exception ex)
            {
                // Any failure above, such as a cache file that does not parse, leads to one direct
                // generation attempt. This path returns the new object without copying its values
                // into this instance's properties. A second failure is rethrown with "Error= " in
                // front of its message.
                try
                {
                    Log.CreateLog($"Paso 3 - Generando Token", false, "", true, "log");
                    objAcceso = generar(Ambiente, xmlAdicionales, metodoFactura);
                    Log.CreateLog($"{Ambiente}:{metodoFactura} - Paso 3 - GenerationTime:{GenerationTime}, ExpirationTime:{ExpirationTime}", false, "", true, "log");
                    return objAcceso;
                }
                catch(Exception e)
                {
                    throw new System.ArgumentException("Error= " + e.Message + ", Obteniendo Acceso Cliente");
                }
            }

            
        }
        /// <summary>
        /// Requests a new credential and saves it to the cache file before returning it. On failure
        /// it logs the message with the strValidacion trail and rethrows the message as
        /// ArgumentException.
        /// </summary>
        private AccesoCliente generar(string Ambiente, string xmlAdicionales, string metodoFactura)
        {
            try
            {
                strValidacion += "crea el objeto en el generar; \r\n";
                AccesoCliente Acceso = new AccesoCliente();
                strValidacion += "generar token; \r\n";
                Acceso = ClienteLogin.generartoken(Ambiente, xmlAdicionales);
                strValidacion += "serializar objeto; \r\n";
                // Saving here lets another new instance pick up this credential from the file on
                // its first call.
                Serializar(Acceso, Ambiente, metodoFactura);
                strValidacion += "devuelve objeto; \r\n";
                return Acceso;
            }catch(Exception e)
            {
                strValidacion += "Error al generar el archivo";
                Log.CreateLog($"{e.Message}, Seguimiento: {strValidacion}", false, "", true, "log");

                throw new ArgumentException(e.Message);
            }
        }
        /// <summary>
        /// Serializes the object with XmlSerializer, writes the XML to the cache file for the
        /// method and environment, and returns the same text. Failures are rethrown with ",
        /// Serializando." added to the message.
        /// </summary>
        public string Serializar(AccesoCliente obj, string Ambiente, string metodoFactura)
        {
            StringWriter textWriter = new StringWriter();
            XmlTextWriter xmlWriter = null;

            try
            {
                //convirtiendo el objeto
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(obj.GetType());


                // Wrap the TextWriter in an XmlTextWriter, 
                //             so that we can control what character set is used (just in case), 
                //             and also so that we can tell the Serializer to use Formatting (i.e. indentation and whitespace) 

                xmlWriter = new XmlTextWriter(textWriter);


                // Serialize our object to XML
                xmlSerializer.Serialize(xmlWriter, obj);
                //convirtiendo a familia string
                string xmlString = textWriter.ToString();
                //cerrando el archivo
                textWriter.Close();

                //creando nuestro archivo file en la ruta cache, se pasa como parametro la familia string, padre de todas
                escribir_archivo(xmlString, Ambiente, metodoFactura);
                strValidacion += "Serializa el objeto; ";
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message + ", Serializando.");
            }
            finally
            {
                textWriter.Close();
                if (xmlWriter != null)
                {

                    xmlWriter.Close();
                }
            }


            // StringWriter keeps its buffered text after Close, so the serialized XML is still
            // returned here.
            return textWriter.ToString();

        }
        //modularizamos el metodo para crear el string de la ruta
        private string getRutaArchivo(string ruta, string metodoFactura, string Ambiente)
        {
            //se le agrega el nombre al archivo, se pasa la ruta con el nombre del archivo en el string, que es la variable ruta;
            return ruta + String.Format("/AccesoClienteAfip{0}_{1}.config", metodoFactura, Ambiente);
        }
        /// <summary>
        /// Writes to the application's relative search path, overwriting any existing file. For
        /// method "FE" and environment "Prod", the file is named AccesoClienteAfipFE_Prod.config.
        /// </summary>
        private void escribir_archivo(string text, string Ambiente, string metodoFactura)
        {
            string ruta = AppDomain.CurrentDomain.RelativeSearchPath;

            //creamos la ruta con el string ruta;
            string rutaArchivo = getRutaArchivo(ruta, metodoFactura, Ambiente);


            // The folder is created if it is absent so the first write can succeed.
            if (!Directory.Exists(ruta))
            {

                Directory.CreateDirectory(ruta);
            }

            File.WriteAllText(rutaArchivo, text);
        }
        /// <summary>
        /// Reads and deserializes the cache file for the method and environment. An empty or
        /// unreadable file gives a new default instance. XML that fails to deserialize is logged
        /// and rethrown with ", Deserializando." added.
        /// </summary>
        private AccesoCliente Deserializar(string Ambiente, string metodoFactura)
        {
            try
            {
                string ruta = AppDomain.CurrentDomain.RelativeSearchPath;
                Log.CreateLog($"Lectura de archivo, Ambiente:{Ambiente}, metodo factura:{metodoFactura}", false, "", true, "log");
                string rutaArchivo = getRutaArchivo(ruta, metodoFactura, Ambiente);
                Log.CreateLog($"Lectura de archivo, ruta:{ruta}", false, "", true, "log");
                Log.CreateLog($"Lectura de archivo, xml token:{rutaArchivo}", false, "", true, "log");

                if (!Directory.Exists(ruta))
                {

                    Directory.CreateDirectory(ruta);
                    
                }
                

                string sXml = leer_archivo(rutaArchivo);
                // leer_archivo returns "" both for an empty file and for a file it could not read,
                // and both cases end up here.
                if (!sXml.Equals(""))
                {
                    System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(AccesoCliente));

                    using (StringReader stringReader = new StringReader(sXml))
                    {
                        strValidacion += "Deserializa el objeto; ";
                        AccesoCliente result= (AccesoCliente)xmlSerializer.Deserialize(stringReader);
                        strValidacion = strValidacion + "Deserializa el objeto " + result.ExpirationTime.ToString() + "; ";
                        return result;
                    }
                }
                else
                {
                    strValidacion += "se crea el objeto acceso cliente; ";
                    return new AccesoCliente();
                }
                
            }
            catch(Exception e)
            {
                strValidacion += "Error en el Deserializar; ";
                Log.CreateLog($"Error al deserializar token, Información técnica:{e.Message}", false, "", true, "log");
                throw new ArgumentException(e.Message + ", Deserializando.");
            }
            
        }

        /// <summary>
        /// Reads with Encoding.Default. Any exception, including a missing file, is swallowed and
        /// returned as "", which Deserializar treats as no cached credential.
        /// </summary>
        private string leer_archivo(string ruta)
        {
            try
            {
                // Open the file and read the text.
                string lectura = File.ReadAllText(ruta, System.Text.Encoding.Default);
                return lectura;
            }
            catch (Exception e)
            {
                return "";
            }
        }
    }
}
