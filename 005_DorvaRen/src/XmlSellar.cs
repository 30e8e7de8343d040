/*
 * Seals CFDI XML documents with a certificate and private key, and checks beforehand that the
 * certificate's serial number is licensed. The constructor loads every setting from one
 * configuration string. After that the caller invokes one of two sealing paths. SelloFirmaSAT lets
 * the FirmaSAT library build the cadena original, the signature and the signed file. SelloSCP
 * builds the cadena original from an XSLT stylesheet through SelloCFDI and writes the Sello and
 * Certificado attributes itself. Handled failures return early and set mDescripcionError instead
 * of throwing, and when mGuardarlog is set each stage is also dumped to text files in the startup
 * folder.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Log;
using Modulo;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Reflection.Emit;

namespace DorvaRen
{
    /// <summary>
    /// Each instance carries the paths, passwords and flags for one sealing request; they are fixed
    /// by the constructor and read by the sealing methods.
    /// </summary>
    public sealed class XmlSellar
    {

        #region Variables de la clase Xml Sellar
        //Datos de acceso al SP
        private string mUser;
        private string mpwd;
        private string mAccion;
        /// <summary>
        /// Path to the .cer file. It is used for the key/certificate check, for the serial number
        /// and for the base-64 certificate text.
        /// </summary>
        public string mRutaCer;
        private string mRutaKey;
        private string mPwdKey;
        private string mPwdPfx;
        //SP de Retimbrar
        private string[] mUuidArray;
        /// <summary>
        /// Apart from the fields read by the sealing methods, several of these values are only
        /// filled by the constructor and passed back through its ref arguments; this class reads
        /// none of them.
        /// </summary>
        private string mUuid;
        //SP de Timbrar y Cancelar
        private string mRfc;
        private string mRFCReceptor;
        private string mTotal;
        //Archivo PFX
        private byte[] mPfx;
        //Ack
        private string mack;
        //RetimbrarManual
        private string mCodigoError;
        private string mDescripcionError;
        private string mtext;
        private string mFecha;
        private byte[] mSelloCancelacion;
        private Thread vfhHilo;
        private bool vfbContinuidadHilo;
        private System.DateTime vfoFecha;
        /// <summary>
        /// Set by the constructor to a text file path in the startup folder.
        /// </summary>
        private string fic;
        private string mRutaArchivo;
        private string mRutaArchivoAddenda;
        private string mRutaXMLCFDI;
        /// <summary>
        /// Filled from the configuration string; neither sealing method reads it.
        /// </summary>
        private bool mModoPruebas;
        private bool m_Success;
        private Modulo.Modulo Modulo = new Modulo.Modulo();

        private string mToken;
        private string mCuenta;
        private bool mGuardaArchivo;
        /// <summary>
        /// Filled from the configuration string; the caller decides which sealing method to run.
        /// </summary>
        private bool mUsarFirmaSat;
        /// <summary>
        /// When true, the sealed output goes to mRutaArchivoOut instead of a path derived from the
        /// input file.
        /// </summary>
        private bool mCFDSDK;
        /// <summary>
        /// Turns on the per-step diagnostic text files written through ConstruirArchivoTexto.
        /// </summary>
        private bool mGuardarlog;
        private string mRutaArchivoOut;
        private string mLog;
        private string mIDSesion;
        private string mRutaTimbrarPruebas;
        private string mRutaTimbrarProd;
        private string mRutaCancelaPruebas;
        private string mRutaCancelaProd;
        private string mRutaRetTimbrarPruebas;
        private string mRutaRetTimbrarProd;
        private int TiempoEspera;
        //Cancelacion
        private string mMotivoCancelacion;
        private string mUuidSustitucion;
        /// <summary>
        /// Shared log instance; this class writes most diagnostics to it at the Error level,
        /// including ones that are not failures.
        /// </summary>
        private global::Log.Service.Manager.LogManager _log = global::Log.Service.Manager.LogManager.Instance;
        /// <summary>
        /// The two alphabets used by fnDesEncriptarCaracter. A character found in _pe is replaced
        /// by the character of _pb at a shifted position.
        /// </summary>
        private string _pb = "<ALFABETO_BASE>";
        private string _pe = "<ALFABETO_CIFRADO>";

        #endregion

        #region Propiedades de la clase Xml Sellar

        //Ack
        public string Ack
        {
            get
            {
                return mack;
            }
            set
            {
                mack = value;
            }
        }

        //CodigoError
        public string CodigoError
        {
            get
            {
                return mCodigoError;
            }
            set
            {
                mCodigoError = value;
            }
        }

        //DescripcionError
        public string DescripcionError
        {
            // Both sealing methods reset this to empty at the start. Each handled failure sets a
            // message, so an empty value after the call means the method reached its end.
            // Exceptions from reading files or parsing XML are not caught and reach the caller.
            get
            {
                return mDescripcionError;
            }
            set
            {
                mDescripcionError = value;
            }
        }

        //Xml
        public string Text
        {
            get
            {
                return mtext;
            }
            set
            {
                mtext = value;
            }
        }


        public string Log
        {
            get
            {
                return mLog;
            }
            set
            {
                mLog = value;

            }
        }

        #endregion
        #region  Constructores de la clase Xml Sellar

        /// <summary>
        /// Modulo.inicializaVariables parses CadenaCFDI and writes each setting back through the
        /// ref arguments, so their order must match that method's parameter list. Fields that are
        /// not passed here, such as the timbrado and cancelación routes, stay null.
        /// </summary>
        public XmlSellar(string CadenaCFDI)
        {
            Modulo.inicializaVariables(
                CadenaCFDI,
                ref this.mCFDSDK,
                ref this.mIDSesion,
                ref this.mAccion,
                ref this.mUser,
                ref this.mpwd,
                ref this.mRutaCer,
                ref this.mRutaKey,
                ref this.mPwdKey,
                ref this.mPwdPfx,
                ref this.mRfc,
                ref this.mFecha,
                ref this.mUuid,
                ref this.mRutaArchivo,
                ref this.mModoPruebas,
                ref this.mack,
                ref this.mCodigoError,
                ref this.mDescripcionError,
                ref this.mUuidArray,
                ref this.mToken,
                ref this.mCuenta,
                ref this.mRutaArchivoOut,
                ref this.mGuardaArchivo,
                ref this.mUsarFirmaSat,
                ref this.mGuardarlog,
                ref this.mRutaArchivoAddenda,
                ref this.mRutaXMLCFDI,
                ref this.mRFCReceptor,
                ref this.mTotal,
                ref this.TiempoEspera,
                ref this.mMotivoCancelacion,
                ref this.mUuidSustitucion);
            fic = Application.StartupPath + @"\LanteroCFDI.txt";
            mLog = "";
        }
        #endregion

        /// <summary>
        /// Wrapper that discards whatever Modulo.ConstruirArchivoTexto writes to its third ref
        /// argument.
        /// </summary>
        private void ConstruirArchivoTexto(string ruta, string texto)
        {
            string vacio = "";
            Modulo.ConstruirArchivoTexto(ruta, texto, ref vacio);
        }

        /// <summary>
        /// Seals using FirmaSAT only. It checks the key, certificate and password, reads the
        /// certificate and its serial, and requires the serial in the license file. It then stamps
        /// NoCertificado and Certificado into the input file, rewrites it and lets SignXml produce
        /// the sealed file at OutXmlPath. Any failing step sets mDescripcionError and returns
        /// without sealing.
        /// </summary>
        public void SelloFirmaSAT()
        {
            int retorno;
            int intCerSize;
            string OutXmlPath;
            string sSellado;
            string ArchivoXML;
            string RutaSello = null;
            string log;
            mDescripcionError = "";
            string RutaArchivoBat;
            string rutaCertificado = "";

            //Inicia Log
            if (mGuardarlog)
            {
                // Format "G" gives the general date and long time in the current culture.
                var time = string.Format("{0:G}", DateTime.Now);
                log = Application.StartupPath + @"\Log_inicioSellarFirmaSAT.txt";
                ConstruirArchivoTexto(log, time);
            }
            ArchivoXML = mRutaArchivo;
            // Throws if mRutaArchivo does not exist; this is not caught here.
            string XMLLeido = System.IO.File.ReadAllText(ArchivoXML);
            // Outside SDK mode the output keeps the input's folder and name but takes the .xml
            // extension. For example, C:\f\a.txt gives C:\f\a.xml. An input already named a.xml
            // gives the same path, so the sealed file replaces the input.
            if (mCFDSDK)
            {
                OutXmlPath = mRutaArchivoOut;
            }
            else
            {
                OutXmlPath = System.IO.Path.GetDirectoryName(ArchivoXML) + @"\" + System.IO.Path.GetFileNameWithoutExtension(ArchivoXML) + ".xml";
            }

            // A non-zero code means the key, its password or the certificate failed verification;
            // ErrorLookup turns the code into text.
            retorno = FirmaSAT.Sat.CheckKeyAndCert(mRutaKey, mPwdKey, mRutaCer);
            if (retorno != 0)
            {
                _log.Write("Verificacion de Key, Cer, Psw" + FirmaSAT.General.ErrorLookup(retorno), global::Log.Service.Contract.Constants.LogMessageType.Error);
                mDescripcionError = "Verificacion de Key, Cer, Psw" + FirmaSAT.General.ErrorLookup(retorno);
                return;
            }

            // Base-64 text of the certificate, later written into the Certificado (or Cert)
            // attribute.
            string certContent = FirmaSAT.Sat.GetCertAsString(mRutaCer);
            if (string.IsNullOrEmpty(certContent))
            {
                _log.Write("Error al Obtener el Certificado Base 64" + FirmaSAT.General.LastError(), global::Log.Service.Contract.Constants.LogMessageType.Error);
                mDescripcionError = "Error al Obtener el Certificado Base 64" + FirmaSAT.General.LastError();
                return;
            }

            string NumSerie = "";
            // The certificate serial number is written into NoCertificado and also serves as the
            // license lookup key.
            NumSerie = FirmaSAT.Sat.GetCertNumber(mRutaCer);
            if (string.IsNullOrEmpty(NumSerie))
            {
                mDescripcionError = "Error al Obtener el Numero de Certificado" + FirmaSAT.General.LastError();
                _log.Write(mDescripcionError, global::Log.Service.Contract.Constants.LogMessageType.Error);
                return;
            }
            string msj = Application.StartupPath + @"\LanteroCFDI.lib";
            // Sealing only proceeds if some decoded line of the license file contains this serial;
            // otherwise the else branch reports an invalid configuration.
            if (BuscarCertificado(NumSerie,msj))
            {
                var version = FirmaSAT.General.Version();
                _log.Write("Versión FirmaSat.dll: " + version, global::Log.Service.Contract.Constants.LogMessageType.Error);
                string location = "";
                string formaXSLT;
                string locationCert;
                string locationNumCert;
                // InStr is 1-based and returns 0 when the text is absent; Binary makes it
                // case-sensitive. Retenciones is tested first, then 4.0, then 3.3. Anything else
                // is treated as 3.2, whose attribute names are lowercase. A 4.0 invoice without
                // retenciones text therefore updates NoCertificado and Certificado.
                int j = Strings.InStr(XMLLeido, "retenciones:Retenciones", Microsoft.VisualBasic.CompareMethod.Binary);
                int y = Strings.InStr(XMLLeido, "cfdv33.xsd", Microsoft.VisualBasic.CompareMethod.Binary);
                int x = Strings.InStr(XMLLeido, "cfdv40.xsd", Microsoft.VisualBasic.CompareMethod.Binary);
                if (j > 0)
                {
                    formaXSLT = Application.StartupPath + @"\XSLT\" + @"retenciones.xslt";
                    location = @"//@Sello";
                    locationCert = @" //@Cert";
                    locationNumCert = @"//@NumCert";
                }
                else
                {
                    if (x > 0)
                    {
                        formaXSLT = Application.StartupPath + @"\XSLT\cadenaoriginal_4_0.xslt";
                        location = @"//@Sello";
                        locationCert = @"//@Certificado";
                        locationNumCert = @"//@NoCertificado";
                    }
                    else
                    {
                        if (y > 0)
                        {
                            formaXSLT = Application.StartupPath + @"\XSLT\" + @"cadenaoriginal_3_3.xslt";
                            location = @"//@Sello";
                            locationCert = @"//@Certificado";
                            locationNumCert = @"//@NoCertificado";
                        }
                        else
                        {
                            formaXSLT = Application.StartupPath + @"\XSLT\" + @"cadenaoriginal_3_2.xslt";
                            location = @"//@sello";
                            locationCert = @"//@certificado";
                            locationNumCert = @"//@noCertificado";
                        }
                    }
                }

                // Trim matters because whitespace before an XML declaration makes LoadXml fail.
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(XMLLeido.Trim());
                XPathNavigator navigator = doc.CreateNavigator();
                XmlNamespaceManager manager = new XmlNamespaceManager(navigator.NameTable);
                // The unprefixed //@ expressions below match every attribute with that name in any
                // element. If a document has no such attribute the loop body never runs and
                // nothing is added.
                manager.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");

                // SetValue overwrites the existing attribute value with the serial number.
                foreach (XPathNavigator node in navigator.Select(locationNumCert, manager))
                {
                    node.SetValue(NumSerie);
                }
                foreach (XPathNavigator node in navigator.Select(locationCert, manager))
                {
                    node.SetValue(certContent);
                }

                // The check below is an exact, case-sensitive match. A declaration is prepended
                // whenever that precise UTF-8 declaration text is missing from the serialization.
                XMLLeido = navigator.OuterXml;

                //Si el archivo no tiene la declaración del XML, y el encoding agregarla
                if (Strings.InStr(XMLLeido, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>", Microsoft.VisualBasic.CompareMethod.Binary) == 0)
                {
                    XMLLeido = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r" + XMLLeido;
                }

                // The input file is overwritten in place because the FirmaSAT calls below read the
                // document from disk, not from memory. The UTF-8 encoding writes a byte-order
                // mark, and the reader detects it, so reading back with Encoding.Default still
                // decodes UTF-8.
                StreamWriter wt = new StreamWriter(ArchivoXML, false, System.Text.Encoding.UTF8, 8192);
                wt.WriteLine(XMLLeido);
                wt.Close();
                StreamReader sr = new StreamReader(ArchivoXML, System.Text.Encoding.Default, true);
                XMLLeido = sr.ReadToEnd();
                sr.Close();

                string strCadenaOriginal = "";
                // The cadena original is taken from the rewritten file, so it already includes the
                // new NoCertificado and Certificado values.
                strCadenaOriginal = FirmaSAT.Sat.MakePipeStringFromXml(ArchivoXML);
                _log.Write("Cadena original: " + strCadenaOriginal, global::Log.Service.Contract.Constants.LogMessageType.Error);
                string strDigest = FirmaSAT.Sat.MakeDigestFromXml(ArchivoXML);
                if (string.IsNullOrEmpty(strCadenaOriginal))
                {
                    _log.Write("Error al Obtener la Cadena Original" + FirmaSAT.General.LastError(), global::Log.Service.Contract.Constants.LogMessageType.Error);
                    mDescripcionError = "Error al Obtener la Cadena Original" + FirmaSAT.General.LastError();
                    return;
                }

                // The signature is computed separately from SignXml here so it can be logged and
                // so an empty result stops the process early.
                string strSignature = FirmaSAT.Sat.MakeSignatureFromXml(ArchivoXML, mRutaKey, mPwdKey);
                if (string.IsNullOrEmpty(strSignature))
                {
                    mDescripcionError = "Error al Obtener el Sello. " + FirmaSAT.General.LastError();
                    _log.Write(mDescripcionError, global::Log.Service.Contract.Constants.LogMessageType.Error);
                    return;
                }

                // SignXml reads ArchivoXML and writes the signed document to OutXmlPath. A
                // non-zero return also records the raw code in a text file.
                retorno = FirmaSAT.Sat.SignXml(OutXmlPath, ArchivoXML, mRutaKey, mPwdKey, mRutaCer, FirmaSAT.SignOptions.Default);
                if (retorno != 0)
                {
                    log = Application.StartupPath + @"\AlObtenerelselloconXMl.txt";
                    ConstruirArchivoTexto(log, Conversions.ToString(retorno));
                    mDescripcionError = "Error al Obtener el Sello con el XML. " + FirmaSAT.General.ErrorLookup(retorno);
                    _log.Write(mDescripcionError, global::Log.Service.Contract.Constants.LogMessageType.Error);
                    return;
                }
                // The signed file is re-read only so the log shows the final document.
                if (System.IO.File.Exists(OutXmlPath))
                {
                    XMLLeido = System.IO.File.ReadAllText(OutXmlPath);
                }

                _log.Write("Cadena original: " + strCadenaOriginal, global::Log.Service.Contract.Constants.LogMessageType.Error);
                _log.Write("Sello: " + strSignature, global::Log.Service.Contract.Constants.LogMessageType.Error);
                _log.Write("CerBase64: " + certContent, global::Log.Service.Contract.Constants.LogMessageType.Error);
                _log.Write("Xml antes timbre: " + XMLLeido, global::Log.Service.Contract.Constants.LogMessageType.Error);

                // One file per value, all in the startup folder, ending with a finish timestamp
                // that can be paired with the start timestamp.
                if (mGuardarlog)
                {
                    log = Application.StartupPath + @"\Log_CadenaOriginal.txt";
                    ConstruirArchivoTexto(log, strCadenaOriginal);

                    log = Application.StartupPath + @"\Log_Sello.txt";
                    ConstruirArchivoTexto(log, strSignature);

                    log = Application.StartupPath + @"\Log_Certificado.txt";
                    ConstruirArchivoTexto(log, certContent);

                    log = Application.StartupPath + @"\Log_XMLAntesTimbrar.txt";
                    ConstruirArchivoTexto(log, XMLLeido);

                    var time = string.Format("{0:G}", DateTime.Now);
                    log = Application.StartupPath + @"\Log_FinSellarFirmaSAT.txt";
                    ConstruirArchivoTexto(log, time);
                }
            }
            else
            {
                mDescripcionError = "No se tiene un archivo de configuración válido. Favor de instalar desde el setup CFDI";
                _log.Write(mDescripcionError, global::Log.Service.Contract.Constants.LogMessageType.Error);
            }

        }


        /// <summary>
        /// Seals without relying on FirmaSAT for the cadena original or signature. It writes
        /// NoCertificado into the input file and builds the cadena original with an XSLT
        /// stylesheet. It signs that string with SelloCFDI, then writes Sello and Certificado into
        /// a copy saved at OutXmlPath. Each failing step sets mDescripcionError and, if logging is
        /// on, dumps its inputs before returning.
        /// </summary>
        public void SelloSCP()
        {
            Encoding utf8 = Encoding.UTF8;
            string ArchivoXML = null;
            string XMLLeido = null;
            string OutXmlPath;
            string sSellado, strError, UFormaXSLT, UFormaXSLTTEMP;
            string UNumSerie = null;
            string sDescripcion = null, CertB64 = null;
            string Location;
            string LocationCert;
            string LocationNumCert;
            int j, y, p;
            string log;
            int retorno;
            SelloCFDI.SelloCFDI oSello = new SelloCFDI.SelloCFDI();
            sDescripcion = "";
            CertB64 = "";
            mDescripcionError = "";
            ArchivoXML = mRutaArchivo;
            XMLLeido = System.IO.File.ReadAllText(ArchivoXML);
            if (mCFDSDK)
            {
                OutXmlPath = mRutaArchivoOut;
            }
            else
            {
                OutXmlPath = System.IO.Path.GetDirectoryName(ArchivoXML) + @"\" + System.IO.Path.GetFileNameWithoutExtension(ArchivoXML) + ".xml";
            }
            Location = "";
            // Unlike SelloFirmaSAT, only retenciones and 3.3 are recognised. Every other document
            // uses the 4.0 stylesheet. For example, a document referencing cfdv32.xsd is
            // transformed with cadenaoriginal_4_0.xslt.
            j = Strings.InStr(XMLLeido, "retenciones:Retenciones", Microsoft.VisualBasic.CompareMethod.Binary);
            y = Strings.InStr(XMLLeido, "cfdv33.xsd", Microsoft.VisualBasic.CompareMethod.Binary);
            p = Strings.InStr(XMLLeido, "cfdv40.xsd", Microsoft.VisualBasic.CompareMethod.Binary);
            if (j > 0)
            {
                UFormaXSLT = Application.StartupPath + @"\XSLT\" + @"retenciones.xslt";
                Location = @"//@Sello";
                LocationCert = @" //@Cert";
                LocationNumCert = @" //@NumCert";
            }
            else
            {
                if (y > 0)
                    UFormaXSLT = Application.StartupPath + @"\XSLT\" + @"cadenaoriginal_3_3.xslt";
                else
                    UFormaXSLT = Application.StartupPath + @"\XSLT\" + @"cadenaoriginal_4_0.xslt";

                Location = @"//@Sello";
                LocationCert = @"//@Certificado";
                LocationNumCert = @"//@NoCertificado";
            }

            // The serial is read before the key check, so a license miss is reported before any
            // key or password problem.
            UNumSerie = FirmaSAT.Sat.GetCertNumber(mRutaCer);
            string msj = Application.StartupPath + @"\LanteroCFDI.lib"; ;
            if (BuscarCertificado(UNumSerie, msj))
            {
                if (mGuardarlog)
                {
                    var time = string.Format("{0:G}", DateTime.Now);
                    log = Application.StartupPath + @"\Log_inicioSellarscp.txt";
                    ConstruirArchivoTexto(log, time);
                }

                // NoCertificado must be in the file before the stylesheet runs, because the cadena
                // original is built from the file on disk.
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(XMLLeido.Trim());
                XPathNavigator navigator = doc.CreateNavigator();
                XmlNamespaceManager manager = new XmlNamespaceManager(navigator.NameTable);
                manager.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
                foreach (XPathNavigator node in navigator.Select(LocationNumCert, manager))
                {
                    node.SetValue(UNumSerie);
                }
                XMLLeido = navigator.OuterXml;

                //Si el archivo no tiene la declaración del XML, y el encoding agregarla
                if (Strings.InStr(XMLLeido, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>", Microsoft.VisualBasic.CompareMethod.Binary) == 0)
                {
                    XMLLeido = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r" + XMLLeido;
                }

                StreamWriter wt = new StreamWriter(ArchivoXML, false, System.Text.Encoding.UTF8, 8192);
                wt.WriteLine(XMLLeido);
                wt.Close();
                StreamReader sr = new StreamReader(ArchivoXML, System.Text.Encoding.Default, true);
                XMLLeido = sr.ReadToEnd();
                sr.Close();

                // This runs after the input file has been rewritten. A failed check therefore
                // still leaves the new NoCertificado value in the input.
                retorno = FirmaSAT.Sat.CheckKeyAndCert(mRutaKey, mPwdKey, mRutaCer);

                if (retorno != 0)
                {
                    mDescripcionError = FirmaSAT.General.ErrorLookup(retorno);
                    if (mGuardarlog)
                    {
                        log = Application.StartupPath + @"\Log_rutaXMl.txt";
                        ConstruirArchivoTexto(log, ArchivoXML);

                        log = Application.StartupPath + @"\Log_XMLAntesTimbrar.txt";
                        ConstruirArchivoTexto(log, XMLLeido);


                        log = Application.StartupPath + @"\Log_RutaCER.txt";
                        ConstruirArchivoTexto(log, mRutaCer);

                        log = Application.StartupPath + @"\Log_RutaKey.txt";
                        ConstruirArchivoTexto(log, mRutaKey);

                        log = Application.StartupPath + @"\Log_PassKey.txt";
                        // The password itself is never written; only a masked placeholder is
                        // logged.
                        ConstruirArchivoTexto(log, "**************");

                        log = Application.StartupPath + @"\Log_DescripcionError.txt";
                        ConstruirArchivoTexto(log, (mDescripcionError + " Al verificar el Pasword, Archivo Key y Archivo Cer"));
                    }
                    return;
                }

                string strCadenaOriginal = "";

                // Applies the selected stylesheet to the file on disk. CompareString treats a null
                // result the same as an empty string.
                strCadenaOriginal = oSello.ObtenerCadenaOriginal(ArchivoXML, UFormaXSLT);
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strCadenaOriginal, "", false) == 0)
                {
                    mDescripcionError = "Error al Obtener la Cadena Original";
                    if (mGuardarlog)
                    {
                        log = Application.StartupPath + @"\Log_rutaXMl.txt";
                        ConstruirArchivoTexto(log, ArchivoXML);

                        log = Application.StartupPath + @"\Log_XMLAntesTimbrar.txt";
                        ConstruirArchivoTexto(log, XMLLeido);

                        log = Application.StartupPath + @"\Log_RutaXSL.txt";
                        ConstruirArchivoTexto(log, UFormaXSLT);

                        log = Application.StartupPath + @"\Log_CadenaOriginal.txt";
                        ConstruirArchivoTexto(log, strCadenaOriginal);

                        log = Application.StartupPath + @"\Log_DescripcionError.txt";
                        ConstruirArchivoTexto(log, mDescripcionError);
                    }
                    return;
                }
                string strSignature = "";
                // Signs the cadena original string with the private key, unlike SelloFirmaSAT,
                // which signs from the XML file.
                strSignature = oSello.SellaCadena256(mRutaKey, mPwdKey, strCadenaOriginal);
                if (string.IsNullOrEmpty(strSignature))
                {
                    mDescripcionError = "Error al Obtener el Sello";
                    if (mGuardarlog)
                    {
                        log = Application.StartupPath + @"\Log_rutaXMl.txt";
                        ConstruirArchivoTexto(log, ArchivoXML);

                        log = Application.StartupPath + @"\Log_RutaXSL.txt";
                        ConstruirArchivoTexto(log, UFormaXSLT);

                        log = Application.StartupPath + @"\Log_CadenaOriginal.txt";
                        ConstruirArchivoTexto(log, strCadenaOriginal);


                        log = Application.StartupPath + @"\Log_RutaKey.txt";
                        ConstruirArchivoTexto(log, mRutaKey);

                        log = Application.StartupPath + @"\Log_PassKey.txt";
                        ConstruirArchivoTexto(log, "******");


                        log = Application.StartupPath + @"\Log_Sello.txt";
                        ConstruirArchivoTexto(log, strSignature);

                        log = Application.StartupPath + @"\Log_DescripcionError.txt";
                        ConstruirArchivoTexto(log, mDescripcionError);
                    }
                    return;
                }
                // Reads the certificate only after signing succeeds; an empty result stops before
                // any output is written.
                CertB64 = FirmaSAT.Sat.GetCertAsString(mRutaCer);
                if (CertB64.Length == 0)
                {
                    mDescripcionError = "No se puede leer el archivo .cer '" + mRutaCer + "'";
                    if (mGuardarlog)
                    {
                        log = Application.StartupPath + @"\Log_CertificadoB64.txt";
                        ConstruirArchivoTexto(log, CertB64);

                        log = Application.StartupPath + @"\Log_DescripcionError.txt";
                        ConstruirArchivoTexto(log, (mDescripcionError + " Al Obtener Certificado Base 64"));
                    }
                    return;
                }

                // Reloads the input file, which now holds the NoCertificado value, and sets the
                // Sello and Certificado attributes in that copy. Attributes missing from the
                // document are not created.
                XmlDocument docSellado = new XmlDocument();
                docSellado.Load(ArchivoXML);
                XPathNavigator navigatorSellado = docSellado.CreateNavigator();
                XmlNamespaceManager managerSellado = new XmlNamespaceManager(navigatorSellado.NameTable);
                managerSellado.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");

                foreach (XPathNavigator node in navigatorSellado.Select(Location, managerSellado))
                {
                    node.SetValue(strSignature);
                }
                foreach (XPathNavigator node in navigatorSellado.Select(LocationCert, managerSellado))
                {
                    node.SetValue(CertB64);
                }

                XMLLeido = navigatorSellado.OuterXml;
                //Si el archivo no tiene la declaración del XML, y el encoding agregarla
                if (Strings.InStr(XMLLeido, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>", Microsoft.VisualBasic.CompareMethod.Binary) == 0)
                {
                    XMLLeido = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r" + XMLLeido;
                }

                // The sealed result goes only to OutXmlPath, which is the input file itself when
                // the derived path matches it. It is read back with byte-order-mark detection, as
                // in the earlier rewrite.
                StreamWriter wtSalida = new StreamWriter(OutXmlPath, false, System.Text.Encoding.UTF8, 8192);
                wtSalida.WriteLine(XMLLeido);
                wtSalida.Close();
                StreamReader srSalida = new StreamReader(OutXmlPath, System.Text.Encoding.Default, true);
                XMLLeido = srSalida.ReadToEnd();
                srSalida.Close();
                if (mGuardarlog)
                {
                    log = Application.StartupPath + @"\Log_CertificadoB64.txt";
                    ConstruirArchivoTexto(log, CertB64);

                    log = Application.StartupPath + @"\Log_rutaXMl.txt";
                    ConstruirArchivoTexto(log, ArchivoXML);

                    log = Application.StartupPath + @"\Log_XMLAntesTimbrar.txt";
                    ConstruirArchivoTexto(log, XMLLeido);

                    log = Application.StartupPath + @"\Log_RutaXSL.txt";
                    ConstruirArchivoTexto(log, UFormaXSLT);


                    log = Application.StartupPath + @"\Log_CadenaOriginal.txt";
                    ConstruirArchivoTexto(log, strCadenaOriginal);

                    log = Application.StartupPath + @"\Log_RutaKey.txt";
                    ConstruirArchivoTexto(log, mRutaKey);

                    log = Application.StartupPath + @"\Log_Sello.txt";
                    ConstruirArchivoTexto(log, strSignature);


                    log = Application.StartupPath + @"\Log_DescripcionError.txt";
                    ConstruirArchivoTexto(log, mDescripcionError);

                    var time = string.Format("{0:G}", DateTime.Now);
                    log = Application.StartupPath + @"\Log_FinSellarscp.txt";
                    ConstruirArchivoTexto(log, time);
                }
            }
            else
            {
                // This license failure is only stored, not written to _log.
                mDescripcionError = "No se tiene un archivo de configuración válido. Favor de instalar desde el setup CFDI";
            }
        }

        /// <summary>
        /// Decodes a whole string one character at a time. Both the total length and the
        /// character's index feed the shift, so the same character can decode differently by
        /// position. An empty input returns an empty string.
        /// </summary>
        private string fnDesEncriptarCadena(string pCadena)
        {
            string fnDesEncriptarCadena = string.Empty;
            int index = 0;
            int loopTo = pCadena.Length - 1;
            for (index = 0; index <= loopTo; index++)
                fnDesEncriptarCadena = fnDesEncriptarCadena + fnDesEncriptarCaracter(pCadena.Substring(index, 1), pCadena.Length, index);
            return fnDesEncriptarCadena;
        }

        /// <summary>
        /// Characters missing from _pe come back unchanged. Otherwise the offset is IndexOf(_pe)
        /// minus the string length minus the index. C# % keeps the sign of the dividend, so a zero
        /// or negative offset takes the else branch, where _pb.Length is added to bring it up. The
        /// final modulo limits the result to 0.._pe.Length-1. With both alphabets of length 10,
        /// index 3, length 5 and position 0: 3-5-0=-2, -2%10=-2, 10-2=8, so _pb[8]. With index 9,
        /// length 2 and position 1: 9-2-1=6, so _pb[6].
        /// </summary>
        private string fnDesEncriptarCaracter(string pCaracter, int pLongitud, int pIndice)
        {
            string fnDesEncriptarCaracter = pCaracter;
            if (_pe.IndexOf(pCaracter) != -1)
            {
                int posicion = 0;
                if (_pe.IndexOf(pCaracter) - pLongitud - pIndice > 0)
                    posicion = (_pe.IndexOf(pCaracter) - pLongitud - pIndice) % _pe.Length;
                else
                    posicion = _pb.Length + (_pe.IndexOf(pCaracter) - pLongitud - pIndice) % _pe.Length;
                posicion %= _pe.Length;
                fnDesEncriptarCaracter = _pb.Substring(posicion, 1);
            }

            return fnDesEncriptarCaracter;
        }

        /// <summary>
        /// Returns true when any decoded line contains the serial as a case-sensitive substring. A
        /// missing file, or any exception while reading (logged as Fatal), gives false. The search
        /// stops at the first match.
        /// </summary>
        private bool BuscarCertificado(string NoSerieCertificado, string nombreFichero)
        {
            FileInfo info = new FileInfo(nombreFichero);
            string s = "";
            bool retorna;
            if (info.Exists)
            {
                bool encontrado = false;
                StreamReader sr = null;
                try
                {
                    sr = new StreamReader(info.FullName);
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        string cadena = fnDesEncriptarCadena(line);
                        if (Strings.InStr(cadena, NoSerieCertificado, Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                        {
                            encontrado = true;
                            break;
                        }
                    }
                    // Reads what remains after the loop; the text is not used afterwards.
                    s = sr.ReadToEnd();
                    retorna = encontrado;
                }
                catch (Exception ex)
                {
                    _log.Write("XmlSellar.BuscarCertificado: " + ex.Message, global::Log.Service.Contract.Constants.LogMessageType.Fatal);
                    retorna = false;
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Close();
                        sr.Dispose();
                    }
                }
            }
            else
            {
                retorna = false;
            }
            return retorna;
        }

        /// <summary>
        /// Each decoded line is expected as serial|payload, where the payload is base-64 text of
        /// UTF-8 bytes. The first line whose serial part contains NoSerieCertificado supplies the
        /// result, with NUL characters removed. For example, a decoded line "ABC|xyz" splits into
        /// serial "ABC" and payload "xyz". Lines are checked in file order.
        /// </summary>
        public string RecuperarLicencia(string NoSerieCertificado, string nombreFichero)
        {
            FileInfo info = new FileInfo(nombreFichero);
            string retorna = "";
            if (info.Exists)
            {
                StreamReader sr = null;
                try
                {
                    sr = new StreamReader(info.FullName);
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        string cadena = fnDesEncriptarCadena(line);
                        // A decoded line without '|' ends the whole search, so later lines are
                        // never checked.
                        int posicion = cadena.IndexOf("|");
                        if (posicion < 0)
                        {
                            _log.Write("Error: no fue posible extraer la licencia |", global::Log.Service.Contract.Constants.LogMessageType.Error);
                            break;
                        }
                        string serie = cadena.Substring(0, posicion);
                        // Matching is a case-sensitive substring test on the serial part only. A
                        // serial that contains the searched value still counts as a match.
                        if (Strings.InStr(serie, NoSerieCertificado, Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                        {
                            retorna = cadena.Substring(posicion + 1);
                            retorna = Encoding.UTF8.GetString(Convert.FromBase64String(retorna));
                            retorna = retorna.Replace("\0", "");
                            break;
                        }
                    }
                    sr.ReadToEnd();
                    // An empty result means the file had no matching line or the search stopped
                    // early; it is logged as a warning, not an error.
                    if (retorna == "")
                        _log.Write("Error: no fue posible localizar el certificado", global::Log.Service.Contract.Constants.LogMessageType.Warning);
                }
                catch (Exception ex)
                {
                    // Exceptions, including invalid base-64 in the payload, are logged as Fatal
                    // instead of reaching the caller.
                    _log.Write("XmlSellar.RecuperarLicencia: " + ex.Message, global::Log.Service.Contract.Constants.LogMessageType.Fatal);
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Close();
                        sr.Dispose();
                    }
                }
            }
            else
            {
                // A missing license file is only a warning here, and the method returns an empty
                // string.
                _log.Write("No se encontró el archivo " + info.FullName, global::Log.Service.Contract.Constants.LogMessageType.Warning);
            }
            return retorna;
        }
    }

}
