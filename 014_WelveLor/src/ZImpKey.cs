/*
 * Implements SQL Server CLR stored procedures that check and update license data for several
 * applications. The data lives either on a Sentinel key, reached through ClsSeguridadServer, or in
 * an encrypted SentinelKeyFPO.xml file under the Windows directory. The "Light" procedures match a
 * disk serial against the file's KEY_DISCO entry and then check a per-application module flag. For
 * updates they also read and insert counter rows on a license SQL Server. ProcessEV, ProcessExtVer
 * and ProcessEL share one sequence: connect to Passport or fall back to the XML file, load
 * per-application values into static fields, read four stored values, verify them through
 * VerifVcto and an md5 comparison, and only then write. Every reply leaves through SendResult as a
 * DataTable named RESULT, and every IniCryptClass here is keyed by getSeedKey.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Microsoft.SqlServer.Server;
using System.Reflection;
using System.Xml;
using System.IO;
using System.Collections.Concurrent;

namespace WelveLor
{
    /// <summary>
    /// Every member is static, so the public fields below act as state shared by all procedure
    /// calls in the hosting app domain. Each procedure must set them through its asignarVariables
    /// method before reading them.
    /// </summary>
    public class ZImpKey
    {
        /// <summary>
        /// Name of the tools class in WelveLor_Tools (for reflection)
        /// </summary>
        private const string ToolsClase = "WelveLor_Tools.Tools";
        /*--------------------variables de los programa externos a los que llama para sacar la licencia-------------------------*/

        /// <summary>
        /// Name of the method to get serial hard disk (for reflection)
        /// </summary>
        private const string MetodoSerialDisk = "getSerialDisk";
        /// <summary>
        /// Name of the method to get md5 checksum (for reflection)
        /// </summary>
        private const string MetodoMd5 = "getMd5";

        /// <summary>
        /// Cadena de conexion al servidor de licencias
        /// </summary>
        private const string authentication = @"Data Source=licencias.example,5533;Network Library=DBMSSOCN;";

        /// <summary>
        /// Variable index on the Sentinel key that the current procedure reads or writes.
        /// asignarVariablesVencimiento and asignarVariablesLicencias set it per application, and
        /// asignarVariablesVersion always sets 103.
        /// </summary>
        public static uint IntVar;
        /// <summary>
        /// Executable name chosen per application by the asignarVariables methods; none of the
        /// methods here read it back.
        /// </summary>
        public static string StrNameAplic = string.Empty;
        /// <summary>
        /// Application file name fed into HashParam and VerifVcto/VerifVctoXML. Changing it for an
        /// application changes the hash the caller's md5 is checked against.
        /// </summary>
        public static string FullAppName = string.Empty;
        /// <summary>
        /// Name of the application's node in the XML file and the key that picks the two-character
        /// slot in getVersionApp and setVersionApp.
        /// </summary>
        public static string XMLAppName = string.Empty;
        /// <summary>
        /// Si el log de ImpKey esta activo entonces logActivo = true
        /// </summary>
        public static bool logActivo = false;
        public static bool standAloneMode = true;
        /// <summary>
        /// True while a procedure works on the XML file instead of the Sentinel key. ProcessEV,
        /// ProcessExtVer and ProcessEL set it to true only when Passport cannot be reached and the
        /// file exists.
        /// </summary>
        public static bool UseXML = false;

        /// <summary>
        /// Full path of the assembly that getRealSerialHardDisk loads by reflection, built from the
        /// windir environment variable.
        /// </summary>
        private static string rutaToolsDll = System.Environment.GetEnvironmentVariable("windir") + "\\SentINEL32.dll";

        /// <summary>
        /// Version de WelveLor sin PassPort
        /// </summary>
        /// <param name="App">Nodo de la aplicacion en el XML</param>
        /// <param name="Modulo">Atributo del modulo</param>
        /// <param name="errorMessage">Mensaje de error</param>
        /// <param name="Resultado">1 si el modulo esta activo</param>
        [SqlProcedure]
        public static void ProcessLight(string App, string Modulo, out string errorMessage, out int Resultado)
        {

            // Holds, in turn, the stored disk key and then the module flag read from the XML file.
            string Resp;

            // getSerialDisk reads KEY_DISCO from the windir file. When that comes back empty, or
            // names a VMware disk, the serial is taken instead from the tools assembly through
            // getRealSerialHardDisk.
            string serial = ZImpKey.getSerialDisk();

            if (string.IsNullOrEmpty(serial))
            {
                serial = ZImpKey.getRealSerialHardDisk();
            }
            else if (serial.Contains("VMware"))
            {
                serial = ZImpKey.getRealSerialHardDisk();
            }


            // Both sides are trimmed and upper-cased before comparing. getSerialDisk reads this
            // same attribute from the same windir file, so a mismatch arises only when the serial
            // came from getRealSerialHardDisk; its error texts then show up after "DISCO DURO
            // INVALID".
            Resp = ZImpKey.getFromXml("KEY_DISCO", "KEY_DISCO").ToString();
            if (!serial.Trim().ToUpper().Equals(Resp.Trim().ToUpper()))
            {
                errorMessage = "DISCO DURO INVALID " + serial;
                Resultado = 0;
                return;
            }

            // The module flag is an attribute named Modulo on the node App.
            Resp = ZImpKey.getFromXml(App, Modulo).ToString();
            // An empty flag means inactive. Otherwise the text is parsed as an integer, so "0" is
            // inactive and any other integer is active. A non-numeric value throws a
            // FormatException out of the procedure.
            bool inactivo = string.IsNullOrEmpty(Resp) || !Convert.ToBoolean(Convert.ToInt32(Resp));
            if (!inactivo)
            {
                errorMessage = string.Empty;
                Resultado = 1;
            }
            else
            {
                errorMessage = "SCON VERSION INVALIDA";
                Resultado = 0;
            }
        }



        /// <summary>
        /// Runs the same disk and module checks as ProcessLight, but against a file named by ruta
        /// and nombrearchivo. It then adds a version gate and a limit on how many updates the
        /// license server has recorded for this CADENA, application and version.
        /// </summary>
        [SqlProcedure]
        public static void ProcessLightFileName(string App, string Modulo, out string errorMessage, out int Resultado,string ruta, string nombrearchivo, string AplicacionActualizar, string VersionActualizar)
        {
            string Resp;
            // Module flag as 0 or 1, computed with the same rule as in ProcessLight.
            int active = 0;


            // The serial still comes from the windir file, not from the file named by ruta, so the
            // two files must carry the same KEY_DISCO for this check to pass.
            string serial = ZImpKey.getSerialDisk();

            if (string.IsNullOrEmpty(serial))
            {
                serial = ZImpKey.getRealSerialHardDisk();
            }
            else if (serial.Contains("VMware"))
            {
                serial = ZImpKey.getRealSerialHardDisk();
            }

            // Used below to rebuild the expected validation value, EncryptXML(count + CADENA),
            // which is the same form registrarConteo writes into the MD5 column.
            IniCryptClass crypt = new IniCryptClass(getSeedKey());
            Resp = getFromXml("KEY_DISCO", "KEY_DISCO",ruta.Trim(),nombrearchivo).ToString();
            // CADENA is both the CONTEO filter used by obtenerConteo and the suffix of the
            // validation hash.
            object cadena = getFromXml("KEY_DISCO", "CADENA", ruta.Trim(), nombrearchivo);
            object versionInstalada = ZImpKey.getFromXml(App, "VER_APP", ruta.Trim(), nombrearchivo);
            // VER_APP holds a two-character code, which formatVersion turns into dotted form. For
            // example "A3" becomes "1.10.03". A missing attribute gives "Ver#####", and the
            // Convert.ToInt32 below then throws.
            string VersionXML = ZImpKey.formatVersion(versionInstalada.ToString());

            // Dots are removed on both sides so the versions compare as integers, e.g. "1.10.05"
            // becomes 11005.
            string versionActualizarNum = VersionActualizar.Replace(".", "");
            VersionXML = VersionXML.Replace(".", "");

            if (serial.Trim().ToUpper().Equals(Resp.Trim().ToUpper()))
            {

                    string enc = string.Empty;
                    Resp = ZImpKey.getFromXml(App, Modulo, ruta.Trim(), nombrearchivo).ToString();
                    active = string.IsNullOrEmpty(Resp.ToString()) || !Convert.ToBoolean(Convert.ToInt32(Resp)) ? 0 : 1;
                    if (active != 0)
                    {
                            // The procedure continues only when versionActualizarNum is less than
                            // or equal to VersionXML. With installed "A3" (11003), a request for
                            // "1.10.05" (11005) stops here, while "1.10.03" or "1.09.20" (10920)
                            // go on.
                            if (!(Convert.ToInt32(versionActualizarNum) <= Convert.ToInt32(VersionXML)))
                            {
                                errorMessage = @"La version a actualizar " + VersionActualizar + " es inferior a la instalada, Asegurece de actualizar a una version mas actual  " + ZImpKey.formatVersion(versionInstalada.ToString()) + ".";
                                Resultado = 0;
                                return;
                            }

                            int conteoclientesactualizados;
                            // Fetches the newest counter row for this CADENA, AplicacionActualizar
                            // and VersionActualizar. It returns the decrypted count and the row's
                            // stored MD5 value.
                            ZImpKey.obtenerConteo(App, AplicacionActualizar, VersionActualizar, ruta, nombrearchivo, out conteoclientesactualizados, out enc);

                            // When the stored value equals the encrypted form of the literal
                            // compared here, enc is replaced with the expected hash, so the next
                            // check passes for that row.
                            switch (enc.ToString().Equals(crypt.EncryptXML("<VALIDATION_KEY_PLACEHOLDER>")) ? 1 : 0)
                            {
                                case 1:
                                    enc = crypt.EncryptXML(conteoclientesactualizados.ToString() + cadena.ToString());
                                    break;
                            }

                            // With no matching row, enc is empty and the update is refused.
                            // Otherwise the stored MD5 must equal EncryptXML(count + CADENA); for
                            // count 2 that is EncryptXML("2" + CADENA).
                            if (string.IsNullOrEmpty(enc.ToString()) || enc != crypt.EncryptXML(conteoclientesactualizados.ToString() + cadena.ToString()))
                            {
                                errorMessage = "No puede hacer la actualizacion por que la base de datos maestra is undeteable";
                                Resultado = 0;
                                return;
                            }

                            var maxnumact = getFromXml(App, "CONTEO_ACTUALIZACION",ruta.Trim(),nombrearchivo);
                            // A missing or empty CONTEO_ACTUALIZACION becomes 0. Since the count
                            // is never negative, that rejects every update.
                            maxnumact = (maxnumact == null) || (maxnumact.ToString().Equals(string.Empty)) ? 0 : maxnumact;
                            // Allowed only while the count is strictly below the maximum. With
                            // maximum 5, a count of 4 passes and a count of 5 is refused.
                            switch (Convert.ToInt32(conteoclientesactualizados) >= Convert.ToInt32(maxnumact) ? 1 : 0)
                            {
                                case 0:
                                    {
                                        errorMessage = string.Empty;
                                        Resultado = 1;
                                    }
                                    break;
                                default:
                                    {
                                        errorMessage = "Se ha superado el permitido de actualizaciones por equipo, el maximo permitido es de " + maxnumact.ToString() + " equipos";
                                        Resultado = 0;
                                    }
                                    break;
                            }

                    }
                    else
                    {
                        errorMessage = "SCON VERSION INVALIDA";
                        Resultado = 0;
                    }

            }
            else
            {
                // Also reached when the serial fallback returned one of getRealSerialHardDisk's
                // error texts, which is then appended here.
                errorMessage = "DISCO DURO INVALIDO " + serial;
                Resultado = 0;
            }

        }


        private static void obtenerConteo(string app, string aplicacionActualizar, string versionActualizar, string ruta, string nombreArchivo, out int conteo, out string validacion)
        {
            string registro = string.Empty;
            string conteoEncriptado = string.Empty;

            // CADENA from the given file identifies the installation in the CONTEO column.
            object constring = ZImpKey.getFromXml("KEY_DISCO", "CADENA", ruta.Trim(), nombreArchivo);
            IniCryptClass crypt = new IniCryptClass(getSeedKey());
            DataSet ds = new DataSet();
            string authentication = @"Data Source=licencias.example,5533;Network Library=DBMSSOCN;";

            using (SqlConnection conexion = new SqlConnection(authentication))
            {
                conexion.Open();

                SqlCommand com;
                com = new SqlCommand();
                // One batch returns two result sets, so Fill creates Tables[0] with MD5 and
                // Tables[1] with WEBSERVICE. Both come from the newest row by VCTO_WEBSERVICE,
                // which registrarConteo sets to GETDATE().
                com.CommandText = @"SELECT TOP 1 [MD5] FROM [zeusimp_db].[dbo].[IP_CONTEO]
                                    WHERE [CONTEO] = @cadena AND [SERIAL_MAC] = @aplicacion AND [APLICACION] = @version
                                    ORDER BY [VCTO_WEBSERVICE] DESC

                                    SELECT TOP 1 [WEBSERVICE] FROM [zeusimp_db].[dbo].[IP_CONTEO]
                                    WHERE [CONTEO] = @cadena AND [SERIAL_MAC] = @aplicacion AND [APLICACION] = @version
                                    ORDER BY [VCTO_WEBSERVICE] DESC";
                com.Parameters.AddWithValue("@cadena", constring.ToString());
                com.Parameters.AddWithValue("@aplicacion", aplicacionActualizar ?? string.Empty);
                com.Parameters.AddWithValue("@version", versionActualizar ?? string.Empty);
                com.CommandType = CommandType.Text;
                com.Connection = conexion;

                SqlDataAdapter adapter = new SqlDataAdapter(com);
                adapter.Fill(ds);

                conexion.Close();
            }

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // The stored validation hash, left empty when no row matches.
                registro = ds.Tables[0].Rows[0]["MD5"].ToString();
            }
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[1].Rows.Count > 0)
            {
                // WEBSERVICE holds the counter encrypted with the seed key.
                conteoEncriptado = ds.Tables[1].Rows[0]["WEBSERVICE"].ToString();
            }

            // With no row, the counter starts at zero by encrypting "0", so the decrypt below
            // yields 0.
            conteoEncriptado = conteoEncriptado != null && !conteoEncriptado.ToString().Equals(string.Empty) ? conteoEncriptado : crypt.EncryptXML("0");
            // The decrypted text must be an integer, or Convert.ToInt32 throws out to the caller.
            conteo = Convert.ToInt32(crypt.DecryptXML(conteoEncriptado.ToString()));
            validacion = registro;
        }


        /// <summary>
        /// Registra una actualizacion en el servidor de licencias
        /// </summary>
        /// <param name="App">Nodo de la aplicacion en el XML</param>
        /// <param name="Modulo">Atributo del modulo</param>
        /// <param name="errorMessage">Mensaje de error</param>
        /// <param name="Resultado">1 si se registro la actualizacion</param>
        [SqlProcedure]
        public static void ProcessLightActualizarConteo(string App, string Modulo, out string errorMessage, out int Resultado, string ruta, string nombrearchivo, string AplicacionActualizar, string VersionActualizar, string ServidorActualizar, string BaseActualizar)
        {
            string Resp;

            // The serial is picked with the same fallback rule as ProcessLight.
            string serial = ZImpKey.getSerialDisk();

            if (string.IsNullOrEmpty(serial))
            {
                serial = ZImpKey.getRealSerialHardDisk();
            }
            else if (serial.Contains("VMware"))
            {
                serial = ZImpKey.getRealSerialHardDisk();
            }


            // The disk key is read from the file named by ruta and nombrearchivo, while the serial
            // came from the windir file.
            Resp = ZImpKey.getFromXml("KEY_DISCO", "KEY_DISCO",ruta.Trim(),nombrearchivo).ToString();
            if (serial.Trim().ToUpper().Equals(Resp.Trim().ToUpper()))
            {
                Resp = ZImpKey.getFromXml(App, Modulo,ruta.Trim(),nombrearchivo).ToString();
                // Same flag rule as ProcessLight: empty or "0" is inactive and any other integer
                // is active.
                bool active = string.IsNullOrEmpty(Resp.ToString()) || !Convert.ToBoolean(Convert.ToInt32(Resp)) ? false : true;
                switch (active)
                {
                    case true:
                        {
                            string msg = string.Empty;
                           // registrarConteo appends a new counter row. This procedure does not
                           // check CONTEO_ACTUALIZACION or the version itself; those checks live
                           // in ProcessLightFileName.
                           switch (registrarConteo(App, ruta, nombrearchivo,AplicacionActualizar, VersionActualizar, ServidorActualizar, BaseActualizar,out msg))
                            {
                                case true:
                                    {
                                        errorMessage = string.Empty;
                                        Resultado = 1;
                                    }
                                    break;
                                default:
                                    {
                                        // registrarConteo's exception message is kept ahead of the
                                        // fixed suffix.
                                        errorMessage = msg + " " + "-> No se pudo actualizar en el servidor de impkey";
                                        Resultado = 0;
                                    }
                                    break;
                            }
                        }
                        break;
                    default:
                        errorMessage = "SCON VERSION INVALIDA";
                        Resultado = 0;
                        break;
                }
            }
            else
            {
                errorMessage = "DISCO DURO INVALIDO " + serial;
                Resultado = 0;
            }

        }



        /// <summary>
        /// Reads the current count through obtenerConteo, adds one, and inserts a new row with
        /// VCTO_WEBSERVICE = GETDATE(), so the next obtenerConteo returns this row. For example, a
        /// last count of 2 inserts 3 with WEBSERVICE = EncryptXML("3") and MD5 = EncryptXML("3" +
        /// CADENA). Any exception, including null arguments, returns false with its message.
        /// </summary>
        private static bool registrarConteo(string app, string ruta, string nombreArchivo, string aplicacionActualizar, string versionActualizar, string servidorActualizar, string baseActualizar, out string mensaje)
        {
            try
            {
                object constring = ZImpKey.getFromXml("KEY_DISCO", "CADENA",ruta.Trim(),nombreArchivo);
                string enc;
                int conteo;
                // If the decrypted counter is not numeric, obtenerConteo throws and the catch
                // below turns that into false.
                ZImpKey.obtenerConteo(app, aplicacionActualizar, versionActualizar, ruta.Trim(), nombreArchivo, out conteo, out enc);
                conteo++;
                IniCryptClass crypt = new IniCryptClass(getSeedKey());
                string authentication = @"Data Source=licencias.example,5533;Network Library=DBMSSOCN;";

                using (SqlConnection conexion = new SqlConnection(authentication))
                {
                    conexion.Open();

                    SqlCommand com;
                    com = new SqlCommand();
                    com.CommandText =
                          @"INSERT INTO [zeusimp_db].[dbo].[IP_CONTEO]([CONTEO],[OFICINA],[SERIAL_MAC],[APLICACION],[APLICACIONNAME],[VERSIONES],[WEBSERVICE],[VCTO_WEBSERVICE],[MD5])
								VALUES
								(@cadena, @oficina, @serial, @aplicacion, @aplicacionName, @versiones, @webservice, GETDATE(), @md5)";
                    // Column mapping: CADENA goes to CONTEO, app to OFICINA, aplicacionActualizar
                    // to SERIAL_MAC, versionActualizar to APLICACION, servidorActualizar to
                    // APLICACIONNAME and baseActualizar to VERSIONES.
                    com.Parameters.AddWithValue("@cadena", constring.ToString());
                    com.Parameters.AddWithValue("@oficina", app.ToString());
                    com.Parameters.AddWithValue("@serial", aplicacionActualizar.ToString());
                    com.Parameters.AddWithValue("@aplicacion", versionActualizar.ToString());
                    com.Parameters.AddWithValue("@aplicacionName", servidorActualizar.ToString());
                    com.Parameters.AddWithValue("@versiones", baseActualizar.ToString());
                    // These two values are what ProcessLightFileName later rebuilds and compares,
                    // so their formats must match EncryptXML(count) and EncryptXML(count +
                    // CADENA).
                    com.Parameters.AddWithValue("@webservice", crypt.EncryptXML(conteo.ToString()));
                    com.Parameters.AddWithValue("@md5", crypt.EncryptXML(conteo.ToString() + constring.ToString()));
                    com.CommandType = CommandType.Text;

                    com.Connection = conexion;
                    // The INSERT returns no row; success is judged only by the absence of an
                    // exception.
                    object res = com.ExecuteScalar();
                    conexion.Close();
                }
                mensaje = string.Empty;

                return true;
            }
            catch (Exception ex)
            {
                mensaje = ex.Message;
                return false;

            }

        }


        /// <summary>
        /// Writes a new expiry value, fecha, for one application, either on the Sentinel key or
        /// into attribute "657" of the application's XML node. The write happens only after
        /// VerifVcto succeeds and the caller's md5 matches the mac it returns.
        /// </summary>
        [SqlProcedure]
        public static void ProcessEV(string IP, int in_app,string fecha,string md5)
        {
            // Each exit path leaves exactly one row in this one-column table before SendResult.
            DataTable dt = new DataTable("RESULT"); //tabla general
            string mac = string.Empty;

            ClsZenrilinMd5Class md5Class = new ClsZenrilinMd5Class();
            SentinelKeysLicense sntKeys = new SentinelKeysLicense();
            SentinelKey sntKey = new SentinelKey();

            ClsSeguridadServer o = new ClsSeguridadServer();

            dt.Columns.Add("RESULT");

            // Conectar returns "S" when the security server connected.
            bool PasConnected = o.Conectar(IP).Equals("S") ? true : false;//Conecta con Passport y Trae la Key del Passport

            #region Set license to UseXML
            if (!PasConnected)
            {
                // Without Passport, the XML file is used when it exists; otherwise the procedure
                // ends with a message.
                if (existXml()) UseXML = true;
                else
                {
                    dt.Rows.Clear();
                    UseXML = false;
                    dt.Rows.Add("Sin conexion con Passport");
                    SendResult(dt);
                    return;
                }
            }
            #endregion

            #region Si no se usa el XML busca la Sentinel Key
            if (UseXML == false)
            {
                // A return of 0 means the Sentinel license was obtained; any other status ends the
                // procedure.
                uint p = sntKey.SFNTGetLicense(3829226405, sntKeys.SOFTWARE_KEY, 38941, 32);//Busca la Sentinel Key

                if (p != 0)
                {
                    dt.Rows.Clear();
                    dt.Rows.Add("No se encontro el Sentinel Key para el software");
                    SendResult(dt);
                    return;
                }
            }
            #endregion

            // Loads IntVar, FullAppName and XMLAppName for in_app. An in_app outside 1..9 leaves
            // the values from the previous call.
            asignarVariablesVencimiento(in_app); //Set Variables

            // XML mode uses the literal "S" as the key. In key mode, a key of "11909" or "-1" is
            // treated as no Passport connection and the license is released.
            string sKey = (UseXML) ? "S" : o.Get_ConstantKey();
            int sinLlave = -1;
            if (sKey == "11909" || sKey == sinLlave.ToString())
            {
                o.Release_Licence();
                dt.Rows.Clear();
                dt.Rows.Add("SIN CONEXION CON PASSPORT");
                SendResult(dt);
                return;
            }

            // The raw key is kept because the key-mode write parses it as a hexadecimal uint.
            string constKey = sKey;
            sKey = "存貨註冊表" + sKey;


            string Str_Reg_Pass;

            // In key mode the four values come from variables 44, 43, 45 and 104 with lengths 10,
            // 40, 25 and 10. In XML mode they come from the KEY_DISCO attributes
            // NUMERO_DETERMINANTE, NOMBRE_CLIENTE, CADENA and FECHACADUCIDAD.
            if (!UseXML)
            {
                       Str_Reg_Pass = o.Get_Variable_String(44, 10,
                      md5Class.HashParam("44", "S"),
                      sntKey.getLicHandle(), string.Empty).Trim();
            }
            else Str_Reg_Pass = getFromXml("KEY_DISCO", "NUMERO_DETERMINANTE").ToString();

            string nombre;

            if (!UseXML)
            {
                       nombre  = o.Get_Variable_String(43, 40,
                      md5Class.HashParam("43", "S"),
                      sntKey.getLicHandle(), string.Empty).Trim();
            }
            else nombre = getFromXml("KEY_DISCO", "NOMBRE_CLIENTE").ToString();

            string _WebserviceProd;

            if (!UseXML)
            {
                       _WebserviceProd  = o.Get_Variable_String(45, 25,
                      md5Class.HashParam("45", "S"),
                      sntKey.getLicHandle(), string.Empty).Trim();
            }
            else _WebserviceProd = getFromXml("KEY_DISCO", "CADENA").ToString();


            string _Vcto;

            if (!UseXML)
            {
                       _Vcto = o.Get_Variable_String(104, 10,
                      md5Class.HashParam("104", "S"),
                      sntKey.getLicHandle(), string.Empty).Trim();
            }
            else _Vcto = getFromXml("KEY_DISCO", "FECHACADUCIDAD").ToString();

            // The hash covers the stored values, the new date and FullAppName, which is why
            // asignarVariablesVencimiento has to run first.
            string sreg = md5Class.HashParam(Str_Reg_Pass, _WebserviceProd, fecha, _Vcto,FullAppName);

            // getFromXml returns an empty string on any read failure, so a missing file, node or
            // attribute all end here in XML mode.
            if (UseXML && string.IsNullOrEmpty(_Vcto))
            {

                dt.Rows.Clear();
                dt.Rows.Add("No se encontro el SentinelKey en XML");
                SendResult(dt);
                return;
            }

            // The verifier returns a status string and outputs mac.
            string vcto = !(UseXML) ? o.VerifVcto(Str_Reg_Pass,_WebserviceProd,fecha, string.Empty, _Vcto, FullAppName, sreg, out mac) :
                    o.VerifVctoXML(Str_Reg_Pass, _WebserviceProd, fecha, string.Empty, _Vcto, FullAppName, sreg, out mac);

            // Continues only if the status does not contain "11909" and the caller's md5 equals
            // mac exactly (case-sensitive, no trimming).
            if (vcto.Contains("11909") || md5 != mac)
            {
                dt.Rows.Clear();
                dt.Rows.Add("Se actualizara la fecha de Vencimiento");
                SendResult(dt);
                return;
            }

            // XML mode stores fecha in attribute "657" of XMLAppName's node. Key mode writes a
            // 10-character string at IntVar, parsing constKey as hex, and a non-hex key throws a
            // FormatException. Both branches return "S" on success.
            string rel = (UseXML) ? setXml(XMLAppName, "657", fecha) : o.Set_Variable_String(IntVar, fecha, 10,
                                    (uint)Convert.ToUInt32(constKey, 16), md5Class.HashParam(IntVar.ToString(), "S"), IntVar, string.Empty);

            if (!rel.Equals("S"))
            {
                string xy = (UseXML) ? "Escritura del Archivo" : "Escritura en Memoria";
                dt.Rows.Clear();
                dt.Rows.Add("Se genero un error en la " + xy);
                SendResult(dt);
                return;
            }

            // Only key mode holds a Passport license to release.
            if (!UseXML) o.Release_Licence();
            dt.Rows.Clear();

            // A single "S" row tells the caller the write succeeded.
            dt.Rows.Add("S");

            SendResult(dt);

            return;
        }





        /// <summary>
        /// Reads the stored expiry for in_app through ReturnVcto at the IntVar chosen by
        /// asignarVariablesVencimiento. There is no XML fallback and no md5 check, and the result
        /// goes back as one row.
        /// </summary>
        [SqlProcedure]
        public static void ProcessOV(string IP, int in_app)
        {
                ClsSeguridadServer o = new ClsSeguridadServer();
                string Resultado = string.Empty;

                DataTable dt = new DataTable("RESULT");
                dt.Columns.Add("RESULT");

                asignarVariablesVencimiento(in_app);

                Resultado = o.ReturnVcto(IP, IntVar, true).ToString();

                dt.Rows.Clear();
                dt.Rows.Add(Resultado);

                SendResult(dt);

                return;
        }





        /// <summary>
        /// Actualiza la version instalada de la aplicacion
        /// </summary>
        /// <param name="IP">Ip del usuario Principal</param>
        /// <param name="in_app">
        ///                      Int para Servicios Informaticos =1;
        ///                      ZenrilinInventarioSqlServer ="2"
        ///                      ZenrilinInventarioWeb = "3"
        ///                      ZenrilinInventarioMobile = "4"
        ///                      Intrazeus = "5"
        ///                      Intrawebzeus = "6"
        ///                      IntrazeusMobile = "7"
        ///                      HelpDesk = "8"
        ///                      Polizas = "9"
        /// </param>
        [SqlProcedure]
        public static void ProcessExtVer(string IP, int in_app, string version, string md5)
        {
            // Follows the same connection, fallback and verification steps as ProcessEV, with
            // version as the hashed value. It then stores the application's two-character version
            // code in its VER_APP attribute or in its slot of the version string on the key.
            DataTable dt = new DataTable("RESULT"); //tabla general
            string mac = string.Empty;
            string setxml = string.Empty;

            SentinelKey sntKey = new SentinelKey();
            ClsSeguridadServer o = new ClsSeguridadServer();
            bool PasConnected = o.Conectar(IP).Equals("S") ? true : false;//Conecta con Passport y Trae la Key del Passport

            dt.Columns.Add("RESULT");

            SentinelKeysLicense sntKeys = new SentinelKeysLicense();
            ClsZenrilinMd5Class md5Class = new ClsZenrilinMd5Class();

            #region Set license to UseXML
            if (!PasConnected)
            {
                if (existXml()) UseXML = true;
                else
                {
                    UseXML = false;
                    dt.Rows.Clear();
                    dt.Rows.Add("Sin conexion con Passport");
                    SendResult(dt);
                    return;
                }
            }
            #endregion

            #region Si no se usa el XML busca la Sentinel Key
            if (UseXML == false)
            {
                uint p = sntKey.SFNTGetLicense(3829226405, sntKeys.SOFTWARE_KEY, 38941, 32);//Busca la Sentinel Key

                if (p != 0)
                {
                    dt.Rows.Clear();
                    dt.Rows.Add("No se encontro el Sentinel Key para el software");
                    SendResult(dt);
                    return;
                }
            }
            #endregion

            // IntVar is 103 for every application here; in_app only selects FullAppName and
            // XMLAppName.
            asignarVariablesVersion(in_app); //Set Variables

            string sKey = (UseXML) ? "S" : o.Get_ConstantKey();
            int sinLlave = -1;
            if (sKey == "11909" || sKey == sinLlave.ToString())
            {
                o.Release_Licence();
                dt.Rows.Clear();
                dt.Rows.Add("SIN CONEXION CON PASSPORT");
                SendResult(dt);
                return;
            }

            string constKey = sKey;
            sKey = "存貨註冊表" + sKey;

            string Str_Reg_Pass;

            if (!UseXML)
            {
                       Str_Reg_Pass = o.Get_Variable_String(44, 10,
                      md5Class.HashParam("44", "S"),
                      sntKey.getLicHandle(), string.Empty).Trim();
            }
            else Str_Reg_Pass = getFromXml("KEY_DISCO", "NUMERO_DETERMINANTE").ToString();

            string nombre;

            if (!UseXML)
            {
                       nombre  = o.Get_Variable_String(43, 40,
                      md5Class.HashParam("43", "S"),
                      sntKey.getLicHandle(), string.Empty).Trim();
            }
            else nombre = getFromXml("KEY_DISCO", "NOMBRE_CLIENTE").ToString();

            string _WebserviceProd;

            if (!UseXML)
            {
                       _WebserviceProd  = o.Get_Variable_String(45, 25,
                      md5Class.HashParam("45", "S"),
                      sntKey.getLicHandle(), string.Empty).Trim();
            }
            else _WebserviceProd = getFromXml("KEY_DISCO", "CADENA").ToString();


            string _Vcto;

            if (!UseXML)
            {
                       _Vcto = o.Get_Variable_String(104, 10,
                      md5Class.HashParam("104", "S"),
                      sntKey.getLicHandle(), string.Empty).Trim();
            }
            else _Vcto = getFromXml("KEY_DISCO", "FECHACADUCIDAD").ToString();

            // version enters the hash in the dotted form the caller passed, not the internal
            // two-character code.
            string sreg = md5Class.HashParam(Str_Reg_Pass, _WebserviceProd, version, _Vcto, FullAppName);

            if (UseXML && string.IsNullOrEmpty(_Vcto))
            {
                dt.Rows.Clear();
                dt.Rows.Add("No se encontro el SentinelKey en XML");
                SendResult(dt);
                return;
            }

                string vcto = !(UseXML) ? o.VerifVcto(Str_Reg_Pass,_WebserviceProd, version, string.Empty, _Vcto, FullAppName, sreg, out mac) :
                            o.VerifVctoXML(Str_Reg_Pass,_WebserviceProd, version, string.Empty, _Vcto, FullAppName, sreg, out mac);

                    // Unlike ProcessEV, only the first five characters are compared, and a status
                    // shorter than five characters throws an ArgumentOutOfRangeException.
                    if (vcto.Substring(0,5).Equals("11909") || md5 != mac)
                    {
                        dt.Rows.Clear();
                        dt.Rows.Add("Se actualizara la fecha de Vencimiento");
                        SendResult(dt);
                        return;
                    }

                    if (UseXML)
                    {
                        // formatVersionInterno turns, for example, "1.10.03" into "A3". Input with
                        // fewer than five digits after removing dots throws out of the procedure.
                        setxml = setXml(XMLAppName, "VER_APP", formatVersionInterno(version));
                    }
                    else
                    {
                        // The shared version string is read from variable 103, this application's
                        // two-character slot is replaced by setVersionApp, and the whole string is
                        // written back. The other applications' slots are preserved as read.
                        String lalaf = o.Get_Variable_String(IntVar, 10, md5Class.HashParam(IntVar.ToString(), "S"), sntKey.getLicHandle(), string.Empty);
                        String lalaf2 = setVersionApp(lalaf, XMLAppName, formatVersionInterno(version));
                        setxml = o.Set_Variable_String(IntVar, lalaf2, 10, (uint)Convert.ToUInt32(constKey, 16), md5Class.HashParam(IntVar.ToString(), "S"), IntVar, string.Empty);
                    }
                    if (!setxml.Equals("S"))
                    {
                        var last = (UseXML) ? "Escritura del Archivo" : "Escritura del Biometrico";
                        dt.Rows.Clear();
                        dt.Rows.Add("Se genero un error en la " + last);
                        SendResult(dt);
                        return;
                    }

                    if (!UseXML) o.Release_Licence();
                    dt.Rows.Clear();


                    dt.Rows.Add("S");

                    SendResult(dt);

                    return;
        }


         /// <summary>
         /// Returns the value of variable 103 through ReturnVersion. Because
         /// asignarVariablesVersion always sets 103, every in_app reads the same variable.
         /// </summary>
         [SqlProcedure]
        public static void ProcessObtVer(string IP, int in_app)
        {
                ClsSeguridadServer o = new ClsSeguridadServer();
                string Resultado = string.Empty;

                DataTable dt = new DataTable("RESULT");
                dt.Columns.Add("RESULT");

                asignarVariablesVersion(in_app);

                Resultado = o.ReturnVersion(IP, IntVar, true).ToString();

                dt.Rows.Clear();
                dt.Rows.Add(Resultado);

                SendResult(dt);

                return;
        }




        /// <summary>
        /// Actualiza el numero de licencias de la aplicacion
        /// </summary>
        /// <param name="IP">Ip Principal del usuario</param>
        /// <param name="in_app">
        ///                          Int para Servicios Informaticos =1;
        ///                          ZenrilinInventarioSqlServer ="2"
        ///                          ZenrilinInventarioWeb = "3"
        ///                          ZenrilinInventarioMobile = "4"
        ///                          Intrazeus = "5"
        ///                          Intrawebzeus = "6"
        ///                          IntrazeusMobile = "7"
        ///                          HelpDesk = "8"
        ///                          Polizas = "9"
        /// </param>
        [SqlProcedure]
        public static void ProcessEL(string IP, int in_app, int licencias, string md5)
        {
            // Follows the same steps as ProcessEV, with licencias as the hashed value. It writes
            // the number either as the numeric variable at IntVar on the key or as
            // CONTEO_ACTUALIZACION in the XML file, which is the maximum ProcessLightFileName
            // reads.
            DataTable dt = new DataTable("RESULT"); //tabla general
            string mac = string.Empty;

            SentinelKeysLicense sntKeys = new SentinelKeysLicense();
            ClsZenrilinMd5Class md5Class = new ClsZenrilinMd5Class();
            ClsSeguridadServer o = new ClsSeguridadServer();
            SentinelKey sntKey = new SentinelKey();

            dt.Columns.Add("RESULT");

            bool PasConnected = o.Conectar(IP).Equals("S") ? true : false;//Conecta con Passport y Trae la Key del Passport

            #region Set license to UseXML
            if (!PasConnected)
            {
                if (existXml()) UseXML = true;
                else
                {
                    dt.Rows.Clear();
                    UseXML = false;
                    dt.Rows.Add("Sin conexion con Passport");
                    SendResult(dt);
                    return;
                }
            }
            #endregion

            #region Si no se usa el XML busca la Sentinel Key
            if (UseXML == false)
            {
                uint p = sntKey.SFNTGetLicense(3829226405, sntKeys.SOFTWARE_KEY, 38941, 32);//Busca la Sentinel Key

                if (p != 0)
                {
                    dt.Rows.Clear();
                    dt.Rows.Add("No se encontro el Sentinel Key para el software");
                    SendResult(dt);
                    return;
                }
            }
            #endregion

            // Selects the per-application license variable index, which differs from the expiry
            // index for the same in_app.
            asignarVariablesLicencias(in_app); //Set Variables

            string sKey = (UseXML) ? "S" : o.Get_ConstantKey();
            int sinLlave = -1;
            if (sKey == "11909" || sKey == sinLlave.ToString())
            {
                o.Release_Licence();
                dt.Rows.Clear();
                dt.Rows.Add("SIN CONEXION CON PASSPORT");
                SendResult(dt);
                return;
            }

            string constKey = sKey;
            sKey = "存貨註冊表" + sKey;


            string Str_Reg_Pass;

            if (!UseXML)
            {
                       Str_Reg_Pass = o.Get_Variable_String(44, 10,
                      md5Class.HashParam("44", "S"),
                      sntKey.getLicHandle(), string.Empty).Trim();
            }
            else Str_Reg_Pass = getFromXml("KEY_DISCO", "NUMERO_DETERMINANTE").ToString();

            string nombre;

            if (!UseXML)
            {
                       nombre  = o.Get_Variable_String(43, 40,
                      md5Class.HashParam("43", "S"),
                      sntKey.getLicHandle(), string.Empty).Trim();
            }
            else nombre = getFromXml("KEY_DISCO", "NOMBRE_CLIENTE").ToString();

            string _WebserviceProd;

            if (!UseXML)
            {
                       _WebserviceProd  = o.Get_Variable_String(45, 25,
                      md5Class.HashParam("45", "S"),
                      sntKey.getLicHandle(), string.Empty).Trim();
            }
            else _WebserviceProd = getFromXml("KEY_DISCO", "CADENA").ToString();


            string _Vcto;

            if (!UseXML)
            {
                       _Vcto = o.Get_Variable_String(104, 10,
                      md5Class.HashParam("104", "S"),
                      sntKey.getLicHandle(), string.Empty).Trim();
            }
            else _Vcto = getFromXml("KEY_DISCO", "FECHACADUCIDAD").ToString();

            // licencias is hashed as its decimal text, e.g. 25 becomes "25".
            string sreg = md5Class.HashParam(Str_Reg_Pass, _WebserviceProd, licencias.ToString(), _Vcto, FullAppName);

            if (UseXML && string.IsNullOrEmpty(_Vcto))
            {
                dt.Rows.Clear();
                dt.Rows.Add("No se encontro el SentinelKey en XML");
                SendResult(dt);
                return;
            }

                string vcto = !(UseXML) ? o.VerifVcto(Str_Reg_Pass,_WebserviceProd, licencias.ToString(), string.Empty, _Vcto, FullAppName, sreg, out mac) :
                             o.VerifVctoXML(Str_Reg_Pass,_WebserviceProd, licencias.ToString(), string.Empty, _Vcto, FullAppName, sreg, out mac);

                    if (vcto.Contains("11909") || md5 != mac)
                    {
                        dt.Rows.Clear();
                        dt.Rows.Add("Se actualizara la fecha de Vencimiento");
                        SendResult(dt);
                        return;
                    }

                    // Key mode uses Set_Variable_Numeric with no length argument, unlike the
                    // string writes of ProcessEV and ProcessExtVer.
                    string rel = (UseXML) ? setXml(XMLAppName, "CONTEO_ACTUALIZACION", licencias.ToString()) : o.Set_Variable_Numeric(IntVar, licencias,
                                            (uint)Convert.ToUInt32(constKey, 16), md5Class.HashParam(IntVar.ToString(), "S"), IntVar, string.Empty);
                    if (!rel.Equals("S"))
                    {
                        string xy = (UseXML) ? "Escritura del Archivo" : "Escritura en Memoria";
                        dt.Rows.Clear();
                        dt.Rows.Add("Se genero un error en la " + xy);
                        SendResult(dt);
                        return;
                    }

                    if (!UseXML) o.Release_Licence();


                    dt.Rows.Clear();


                    dt.Rows.Add("S");

                    SendResult(dt);

                    return;
            }


        /// <summary>
        /// Devuelve el numero de licencias de la aplicacion
        /// </summary>
        /// <param name="IP">Ip del usuario principal</param>
        /// <param name="in_app">
        ///                      Int para Servicios Informaticos =1;
        ///                      ZenrilinInventarioSqlServer ="2"
        ///                      ZenrilinInventarioWeb = "3"
        ///                      ZenrilinInventarioMobile = "4"
        ///                      Intrazeus = "5"
        ///                      Intrawebzeus = "6"
        ///                      IntrazeusMobile = "7"
        ///                      HelpDesk = "8"
        ///                      Polizas = "9"
        /// </param>
        [SqlProcedure]
        public static void ProcessOL(string IP, int in_app)
        {
                // Reads the license count for in_app through ReturnLicencias at the IntVar chosen
                // by asignarVariablesLicencias and returns it as one row.
                ClsSeguridadServer o = new ClsSeguridadServer();
                string Resultado = string.Empty;

                DataTable dt = new DataTable("RESULT");
                dt.Columns.Add("RESULT");

                asignarVariablesLicencias(in_app);

                Resultado = o.ReturnLicencias(IP, IntVar, true).ToString();

                dt.Rows.Clear();
                dt.Rows.Add(Resultado);

                SendResult(dt);

                return;
        }
        /// <summary>
        /// Return info
        /// </summary>
        [SqlProcedure]
        public static void ProcessMI()
        {
            // existeKeyXML is true only when the local Passport connection fails and the file
            // exists. In that case the decrypted KEYLICENCIAS node is returned as one XML row;
            // otherwise mostrarInfo reads the values from the key.
            string mods;
            DataTable dt;

            bool xmlExist = existeKeyXML();
            if (!xmlExist)
            {
                dt = mostrarInfo(string.Empty);
            }
            else
            {
                mods = mostrarInfoXML();

                dt = new DataTable("RESULT");
                dt.Columns.Add("RESULT");
                dt.Rows.Add(mods);
            }
            SendResult(dt);
        }

        /// <summary>
        /// Obtiene los valores de licencia guardados en la Sentinel Key
        /// </summary>
        /// <param name="IP">Ip del Passport, vacio para el local</param>
        /// <returns>Tabla con el nombre y el valor de cada variable</returns>
        public static DataTable mostrarInfo(string IP)
        {
            // Lists license values from the key: fields of SentinelKeysLicense are found by
            // reflection, and each kept field's uint value serves as a variable index. An empty IP
            // uses the local connection and license argument 32; any other IP uses ConectarNoLocal
            // and 64.
            ClsSeguridadServer o = new ClsSeguridadServer();
            SentinelKeysLicense sentinelKeys = new SentinelKeysLicense();
            SentinelKey SntKey = new SentinelKey();
            FieldInfo[] fis = sentinelKeys.GetType().GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);

            string lstrName = string.Empty;
            ClsZenrilinMd5Class md5Class = new ClsZenrilinMd5Class();
            DataTable dt = new DataTable("RESULT");
            dt.Columns.Add("RESULT");

            if (string.IsNullOrEmpty(IP))
            {
                if (!o.Conectar(IP).Equals("S"))
                {
                    dt.Rows.Clear();
                    dt.Rows.Add("SIN CONEXION CON PASSPORT");

                    return dt;
                }
            }
            else
            {
                if (!o.ConectarNoLocal(IP).Equals("S"))
                {
                    dt.Rows.Clear();
                    dt.Rows.Add("SIN CONEXION CON PASSPORT");

                    return dt;
                }
            }

            uint sentKey;
            if (string.IsNullOrEmpty(IP))
            {
                sentKey = SntKey.SFNTGetLicense(3829226405, sentinelKeys.SOFTWARE_KEY, 38941, 32);
            }
            else
            {
                sentKey = SntKey.SFNTGetLicense(3829226405, sentinelKeys.SOFTWARE_KEY, 38941, 64);
            }
            // A status of 0 means the license was obtained; the table is then replaced by a
            // two-column FIELDNAME/VALUE table.
            if (sentKey == 0)
            {
                dt.Rows.Clear();
                DataTable dzz = new DataTable("RESULT");
                dzz.Columns.Add("FIELDNAME");
                dzz.Columns.Add("VALUE");

                for (int i = 0; i < fis.Length; ++i)
                {
                    FieldInfo fi = fis[i];
                    // inclure la licence
                    if (fi.Name.Contains("ID_LIC") && !fi.Name.Contains("BASE") && !fi.Name.Contains("USE")) //No muestra las variables despues del ID_LIC...
                    {
                        // v is the FieldInfo object itself, used as the target of GetValue. Any
                        // failure to read the field as a uint leaves index 0.
                        object v = sentinelKeys.GetType().GetField(fi.Name);
                        string Valor;
                        uint lintValue;

                        try
                        {
                            lintValue = (uint)fi.GetValue(v);
                        }
                        catch
                        {
                            lintValue = 0;
                        }

                        // si es WEBSERVICE el valor es texto, sino es numerico
                        if (fi.Name.Contains("WEBSERVICE"))
                        {
                            // Fields whose name contains WEBSERVICE are read as a 64-character
                            // string; all others are read as numbers.
                            Valor = o.Get_Variable_String(lintValue, 64, md5Class.HashParam(lintValue.ToString(), "S"), SntKey.getLicHandle(), string.Empty).Trim();
                        }
                        else
                        {
                            int intCantLicencias = o.Get_Variable_Numeric(lintValue, md5Class.HashParam(lintValue.ToString(), "S"), SntKey.getLicHandle(), string.Empty);
                            Valor = intCantLicencias.ToString();
                        }
                        int start = fi.Name.IndexOf("R_");
                        int end = fi.Name.LastIndexOf("R_");

                        // The display name starts one character after the first "R_" and runs for
                        // (position of the last "R_") minus 3 characters.
                        lstrName = fi.Name.Substring(start + 1, (end - 3));
                        dzz.Rows.Add(lstrName, Valor);
                    }
                }
                dt = dzz;
            }
            else
            {
                dt.Rows.Clear();
                // The nonzero status from SFNTGetLicense is appended to the message.
                dt.Rows.Add("SIN PROGRAMA PROTECTOR, O MAL CONECTADO AL PUERTO USB  (" + sentKey);
            }
            return dt;
        }






        /// <summary>
        /// Reads the whole windir file, decrypts it as one block and selects
        /// MANAGERIMPKEY/KEYLICENCIAS. It decrypts every attribute below that node and returns the
        /// node's inner XML wrapped in RESULT tags. There is no catch here, so a missing file or
        /// node throws to ProcessMI.
        /// </summary>
        public static string mostrarInfoXML()
        {
            string xml;
            StreamReader reader;
            string path;
            string Especial;
            IniCryptClass crypt;
            string mods;
            XmlDocument xmlDoc;
            XmlNode nodeApp;


            path = System.Environment.GetEnvironmentVariable("windir") + "\\SentinelKeyFPO.xml";

            reader = new StreamReader(path);
            xml = reader.ReadToEnd();
            reader.Close();
            crypt = new IniCryptClass(getSeedKey());
            Especial = crypt.DecryptXML(xml);
            xmlDoc = new XmlDocument();
            // A null resolver keeps LoadXml from fetching external DTDs or entities.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(Especial);
            nodeApp = xmlDoc.SelectSingleNode("MANAGERIMPKEY" + "/KEYLICENCIAS");
            mods = "<RESULT>" + decryptAllChildNodes(nodeApp) + "</RESULT>";
            return mods;
        }

        /// <summary>
        /// Decrypt the value in all children of the RootNode
        /// </summary>
        /// <param name="rootNode">Xml root node</param>
        protected static string decryptAllChildNodes(XmlNode rootNode)
        {
            // Decrypts attribute values in place, depth first, so the returned InnerXml of the
            // root already holds plaintext for every descendant. Every attribute must be
            // EncryptXML output, or DecryptXML's failure ends the walk.
            IniCryptClass crypt = new IniCryptClass(getSeedKey());
            //foreach child node found in Root Node
            foreach (XmlNode childNode in rootNode.ChildNodes)
            {
                //extract all attributes for the childnode
                foreach (XmlAttribute attr in childNode.Attributes)
                {
                    //Decrypt attribute value
                    attr.Value = crypt.DecryptXML(attr.Value);
                }

                //If child node has childnodes, recall function
                if (childNode.ChildNodes.Count > 0)
                {
                    //It recurse child nodes
                    decryptAllChildNodes(childNode);
                }
            }

            //return the decrypted InnerXML value
            return rootNode.InnerXml;
        }
        /// <summary>
        /// Asigna las variables de la aplicacion para la fecha de vencimiento
        /// </summary>
        /// <param name="aplicacion">Numero de la aplicacion</param>
        private static void asignarVariablesVencimiento(int aplicacion)
        {

            // Maps in_app 1..9 to the expiry variable index and the three name fields. Cases 1 and
            // 2 share the same file names but differ in index and node name. Any other number
            // leaves all four static fields as they were.
            switch (aplicacion)
            {

                case 1: //Servicios Informaticos
                    {
                        IntVar = 49;
                        StrNameAplic = "Impkey.exe";
                        FullAppName = "ZenrilinInventarioSqlServer.exe";
                        XMLAppName = "Osmj";
                    }
                    break;
                case 2: //ZenrilinInventarioSqlServer
                    {
                        IntVar = 61;
                        StrNameAplic = "Impkey.exe";
                        FullAppName = "ZenrilinInventarioSqlServer.exe";
                        XMLAppName = "ZenrilinInventarioSql";
                    }
                    break;
                case 3: //ZenrilinInventarioWeb
                    {
                        IntVar = 65;
                        StrNameAplic = "Impkey_WEB.exe";
                        FullAppName = "ZenrilinInventarioWeb.dll";
                        XMLAppName = "ZenrilinInventarioWeb";
                    }
                    break;
                case 4: //ZenrilinInventarioMobile
                    {
                        IntVar = 67;
                        StrNameAplic = "ImpKeyMobile.exe";
                        FullAppName = "InventarioMobile.apk";
                        XMLAppName = "ZenrilinInventarioMobile";
                    }
                    break;
                case 5: //Intrazeus
                    {
                        IntVar = 68;
                        StrNameAplic = "IntrazeusImp.exe";
                        FullAppName = "Intrazeus.war";
                        XMLAppName = "Intrazeus";
                    }
                    break;
                case 6: //Intrawebzeus
                    {
                        IntVar = 69;
                        StrNameAplic = "IntrawebzeusImp.exe";
                        FullAppName = "Intrawebzeus.war";
                        XMLAppName = "Intrawebzeus";
                    }
                    break;
                case 7: //IntrazeusMobile
                    {
                        IntVar = 71;
                        StrNameAplic = "IntrazeusMobileImp.exe";
                        FullAppName = "IntrazeusMobile.apk";
                        XMLAppName = "IntrazeusMobile";
                    }
                    break;

                case 8: //HelpDesk
                    {
                        IntVar = 70;
                        StrNameAplic = "HelpDeskImpKey.exe";
                        FullAppName = "HelpDesk.jar";
                        XMLAppName = "HelpDeskMaced";
                    }
                    break;
                case 9: //Polizas
                    {
                        IntVar = 66;
                        StrNameAplic = "ZenrilinPolizasImp.exe";
                        FullAppName = "ZenrilinPolizas.war";
                        XMLAppName = "Polizas";
                    }
                    break;
                default: //Origen
                    break;

            }
        }

         /// <summary>
         /// Sets the same names as asignarVariablesVencimiento for 1..9 and leaves them untouched
         /// for other numbers.
         /// </summary>
         private static void asignarVariablesVersion(int aplicacion)
        {
            switch (aplicacion)
            {

                case 1: //Servicios Informaticos
                    {
                        StrNameAplic = "Impkey.exe";
                        FullAppName = "ZenrilinInventarioSqlServer.exe";
                        XMLAppName = "Osmj";
                    }
                    break;
                case 2: //ZenrilinInventarioSqlServer
                    {
                        StrNameAplic = "Impkey.exe";
                        FullAppName = "ZenrilinInventarioSqlServer.exe";
                        XMLAppName = "ZenrilinInventarioSql";
                    }
                    break;
                case 3: //ZenrilinInventarioWeb
                    {
                        StrNameAplic = "Impkey_WEB.exe";
                        FullAppName = "ZenrilinInventarioWeb.dll";
                        XMLAppName = "ZenrilinInventarioWeb";
                    }
                    break;
                case 4: //ZenrilinInventarioMobile
                    {
                        StrNameAplic = "ImpKeyMobile.exe";
                        FullAppName = "InventarioMobile.apk";
                        XMLAppName = "ZenrilinInventarioMobile";
                    }
                    break;
                case 5: //Intrazeus
                    {
                        StrNameAplic = "IntrazeusImp.exe";
                        FullAppName = "Intrazeus.war";
                        XMLAppName = "Intrazeus";
                    }
                    break;
                case 6: //Intrawebzeus
                    {
                        StrNameAplic = "IntrawebzeusImp.exe";
                        FullAppName = "Intrawebzeus.war";
                        XMLAppName = "Intrawebzeus";
                    }
                    break;
                case 7: //IntrazeusMobile
                    {
                        StrNameAplic = "IntrazeusMobileImp.exe";
                        FullAppName = "IntrazeusMobile.apk";
                        XMLAppName = "IntrazeusMobile";
                    }
                    break;

                case 8: //HelpDesk
                    {
                        StrNameAplic = "HelpDeskImpKey.exe";
                        FullAppName = "HelpDesk.jar";
                        XMLAppName = "HelpDeskMaced";

                    }
                    break;
                case 9: //Polizas
                    {
                        StrNameAplic = "ZenrilinPolizasImp.exe";
                        FullAppName = "ZenrilinPolizas.war";
                        XMLAppName = "Polizas";

                    }
                    break;
                default: //Origen
                    break;

            }


            // Set after the switch, so even an unknown in_app reads or writes variable 103.
            IntVar = 103;
        }


         /// <summary>
         /// Uses the same name mapping but different variable indexes. The order of the assignments
         /// inside each case does not matter.
         /// </summary>
         private static void asignarVariablesLicencias(int aplicacion)
        {
            switch (aplicacion)
            {

                case 1: //Servicios Informaticos
                    {
                        IntVar = 46;
                        StrNameAplic = "Impkey.exe";
                        FullAppName = "ZenrilinInventarioSqlServer.exe";
                        XMLAppName = "Osmj";
                    }
                    break;
                case 2: //ZenrilinInventarioSqlServer
                    {
                        IntVar = 47;
                        StrNameAplic = "Impkey.exe";
                        XMLAppName = "ZenrilinInventarioSql";
                        FullAppName = "ZenrilinInventarioSqlServer.exe";
                    }
                    break;
                case 3: //ZenrilinInventarioWeb
                    {
                        IntVar = 92;
                        StrNameAplic = "Impkey_WEB.exe";
                        XMLAppName = "ZenrilinInventarioWeb";
                        FullAppName = "ZenrilinInventarioWeb.dll";
                    }
                    break;
                case 4: //ZenrilinInventarioMobile
                    {
                        IntVar = 48;
                        StrNameAplic = "ImpKeyMobile.exe";
                        FullAppName = "InventarioMobile.apk";
                        XMLAppName = "ZenrilinInventarioMobile";

                    }
                    break;
                case 5: //Intrazeus
                    {
                        IntVar = 90;
                        StrNameAplic = "IntrazeusImp.exe";
                        FullAppName = "Intrazeus.war";
                        XMLAppName = "Intrazeus";
                    }
                    break;
                case 6: //Intrawebzeus
                    {
                        IntVar = 51;
                        StrNameAplic = "IntrawebzeusImp.exe";
                        FullAppName = "Intrawebzeus.war";
                        XMLAppName = "Intrawebzeus";
                    }
                    break;
                case 7: //IntrazeusMobile
                    {
                        IntVar = 50;
                        StrNameAplic = "IntrazeusMobileImp.exe";
                        FullAppName = "IntrazeusMobile.apk";
                        XMLAppName = "IntrazeusMobile";

                    }
                    break;

                case 8: //HelpDesk
                    {
                        IntVar = 91;
                        StrNameAplic = "HelpDeskImpKey.exe";
                        FullAppName = "HelpDesk.jar";
                        XMLAppName = "HelpDeskMaced";
                    }
                    break;
                case 9: //Polizas
                {
                    IntVar = 63;
                    StrNameAplic = "ZenrilinPolizasImp.exe";
                    FullAppName = "ZenrilinPolizas.war";
                    XMLAppName = "Polizas";


                    } break;
                default: //Origen
                    break;

            }

        }


       /// <summary>
       /// Expands a two-character code (version character, build character) into dotted form. For
       /// example, "A3" maps to "110" and "03", giving "110.03", and Insert then gives "1.10.03".
       /// Input shorter than two characters, characters outside 0-9 and A-Z (including lowercase),
       /// or null all give "Ver#####". Longer input uses only its first two characters.
       /// </summary>
       public static string formatVersion(string ver)
	   {
		   string resultado;
		   try
		   {
			   // Padding with '#' turns a one-character or empty code into the "#" marker tested
			   // below.
			   var versionCompuesta = ver.Length == 2
				   ? ver
				   : ver.PadRight( 2, '#' );

			   var version = versionCompuesta.Substring( 0, 1);
			   var build = versionCompuesta.Substring( 1, 1);

			   if (version == "#" || build == "#")
			   {
				   return "Ver#####";
			   }

               // Version characters map to 100..135 in order 0-9 then A-Z, so the first dotted
               // part is always 1 and the next two digits are the character's position.
               var versionTemp = new Dictionary<string, string>
                {
                    {"0", "100"},
                    {"1", "101"},
                    {"2", "102"},
                    {"3", "103"},
                    {"4", "104"},
                    {"5", "105"},
                    {"6", "106"},
                    {"7", "107"},
                    {"8", "108"},
                    {"9", "109"},
                    {"A", "110"},
                    {"B", "111"},
                    {"C", "112"},
                    {"D", "113"},
                    {"E", "114"},
                    {"F", "115"},
                    {"G", "116"},
                    {"H", "117"},
                    {"I", "118"},
                    {"J", "119"},
                    {"K", "120"},
                    {"L", "121"},
                    {"M", "122"},
                    {"N", "123"},
                    {"O", "124"},
                    {"P", "125"},
                    {"Q", "126"},
                    {"R", "127"},
                    {"S", "128"},
                    {"T", "129"},
                    {"U", "130"},
                    {"V", "131"},
                    {"W", "132"},
                    {"X", "133"},
                    {"Y", "134"},
                    {"Z", "135"},
				};

               // Build characters map to two digits, 00..35, in the same 0-9, A-Z order.
               var buildTemp = new Dictionary<string, string>
                {
                    {"0", "00"},
                    {"1", "01"},
                    {"2", "02"},
                    {"3", "03"},
                    {"4", "04"},
                    {"5", "05"},
                    {"6", "06"},
                    {"7", "07"},
                    {"8", "08"},
                    {"9", "09"},
                    {"A", "10"},
                    {"B", "11"},
                    {"C", "12"},
                    {"D", "13"},
                    {"E", "14"},
                    {"F", "15"},
                    {"G", "16"},
                    {"H", "17"},
                    {"I", "18"},
                    {"J", "19"},
                    {"K", "20"},
                    {"L", "21"},
                    {"M", "22"},
                    {"N", "23"},
                    {"O", "24"},
                    {"P", "25"},
                    {"Q", "26"},
                    {"R", "27"},
                    {"S", "28"},
                    {"T", "29"},
                    {"U", "30"},
                    {"V", "31"},
                    {"W", "32"},
                    {"X", "33"},
                    {"Y", "34"},
                    {"Z", "35"},
				};

			   var compuesta = versionTemp[version] + "." + buildTemp[build];
			   // "110.03" becomes "1.10.03" after a dot is inserted at index 1.
			   resultado = compuesta.Insert(1, ".");
		   }
		   catch
		   {
			   resultado = "Ver#####";
		   }
		   return resultado;
	   }




        /// <summary>
        /// Convierte la version con formato a su codigo interno de dos caracteres
        /// </summary>
        public static string formatVersionInterno(string version)
        {
            // Inverse of formatVersion. "1.10.03" becomes "11003", and "110" and "03" give "A3". A
            // three- or two-digit part outside the tables passes through unchanged, e.g. "13603"
            // gives "1363". Fewer than five digits throws, and digits after the fifth are ignored.
            string ver = string.Empty;
            string uu = string.Empty;

            version = version.Replace(".", "");

            ver = version.Substring(0, 3);

            uu = version.Substring(3, 2);

            switch (ver)
            {
                case "100": ver = "0"; break;
                case "101": ver = "1"; break;
                case "102": ver = "2"; break;
                case "103": ver = "3"; break;
                case "104": ver = "4"; break;
                case "105": ver = "5"; break;
                case "106": ver = "6"; break;
                case "107": ver = "7"; break;
                case "108": ver = "8"; break;
                case "109": ver = "9"; break;
                case "110": ver = "A"; break;
                case "111": ver = "B"; break;
                case "112": ver = "C"; break;
                case "113": ver = "D"; break;
                case "114": ver = "E"; break;
                case "115": ver = "F"; break;
                case "116": ver = "G"; break;
                case "117": ver = "H"; break;
                case "118": ver = "I"; break;
                case "119": ver = "J"; break;
                case "120": ver = "K"; break;
                case "121": ver = "L"; break;
                case "122": ver = "M"; break;
                case "123": ver = "N"; break;
                case "124": ver = "O"; break;
                case "125": ver = "P"; break;
                case "126": ver = "Q"; break;
                case "127": ver = "R"; break;
                case "128": ver = "S"; break;
                case "129": ver = "T"; break;
                case "130": ver = "U"; break;
                case "131": ver = "V"; break;
                case "132": ver = "W"; break;
                case "133": ver = "X"; break;
                case "134": ver = "Y"; break;
                case "135": ver = "Z"; break;
            }

            switch (uu)
            {
                case "00": uu = "0"; break;
                case "01": uu = "1"; break;
                case "02": uu = "2"; break;
                case "03": uu = "3"; break;
                case "04": uu = "4"; break;
                case "05": uu = "5"; break;
                case "06": uu = "6"; break;
                case "07": uu = "7"; break;
                case "08": uu = "8"; break;
                case "09": uu = "9"; break;
                case "10": uu = "A"; break;
                case "11": uu = "B"; break;
                case "12": uu = "C"; break;
                case "13": uu = "D"; break;
                case "14": uu = "E"; break;
                case "15": uu = "F"; break;
                case "16": uu = "G"; break;
                case "17": uu = "H"; break;
                case "18": uu = "I"; break;
                case "19": uu = "J"; break;
                case "20": uu = "K"; break;
                case "21": uu = "L"; break;
                case "22": uu = "M"; break;
                case "23": uu = "N"; break;
                case "24": uu = "O"; break;
                case "25": uu = "P"; break;
                case "26": uu = "Q"; break;
                case "27": uu = "R"; break;
                case "28": uu = "S"; break;
                case "29": uu = "T"; break;
                case "30": uu = "U"; break;
                case "31": uu = "V"; break;
                case "32": uu = "W"; break;
                case "33": uu = "X"; break;
                case "34": uu = "Y"; break;
                case "35": uu = "Z"; break;
            }

            return ver + uu;
        }

        /// <summary>
        /// Obtiene la version de una aplicacion dentro de la cadena de versiones
        /// </summary>
        /// <param name="mcaddress2">Cadena con las versiones de las aplicaciones</param>
        /// <param name="nombreApp">Name for the app key</param>
        /// <returns></returns>
        public static string getVersionApp(string mcaddress2, string nombreApp)
        {
            // The version string holds nine two-character slots in fixed order: Osmj at 0, then
            // ZenrilinInventarioSql, ZenrilinInventarioWeb, Polizas, ZenrilinInventarioMobile,
            // Intrazeus, Intrawebzeus, HelpDeskMaced and IntrazeusMobile at 16. An unknown name
            // returns an empty string, and a string too short for the slot returns "Version
            // Desconocida".
            try
            {
                string strfinalpath = string.Empty;

                switch (nombreApp)
                {
                    case "Osmj":
                        strfinalpath = mcaddress2.Substring(0, 2);
                        break;
                    case "ZenrilinInventarioSql":
                        strfinalpath = mcaddress2.Substring(2, 2);
                        break;
                    case "ZenrilinInventarioWeb":
                        strfinalpath = mcaddress2.Substring(4, 2);
                        break;
                    case "Polizas":
                        strfinalpath = mcaddress2.Substring(6, 2);
                        break;
                    case "ZenrilinInventarioMobile":
                        strfinalpath = mcaddress2.Substring(8, 2);
                        break;
                    case "Intrazeus":
                        strfinalpath = mcaddress2.Substring(10, 2);
                        break;
                    case "Intrawebzeus":
                        strfinalpath = mcaddress2.Substring(12, 2);
                        break;
                    case "HelpDeskMaced":
                        strfinalpath = mcaddress2.Substring(14, 2);
                        break;
                    case "IntrazeusMobile":
                        strfinalpath = mcaddress2.Substring(16, 2);
                        break;
                    default:
                        strfinalpath = string.Empty;
                        break;
                }
                return strfinalpath;

            }
            catch (Exception)
            {
                return "Version Desconocida";
            }

        }


        /// <summary>
        /// Set the version of the instaled program according node
        /// </summary>
        /// <param name="mcaddress2">Cadena con las versiones de las aplicaciones</param>
        /// <param name="nombreApp">Name for the app key</param>
        /// <param name="version">Version que se quiere poner en el device</param>
        /// <returns></returns>
        public static string setVersionApp(string mcaddress2, string nombreApp, string version)
        {
            // Dots become '#', the string is padded to 18 characters with '#', and the named slot
            // is replaced. For example, "" with Polizas and "A3" gives "######A3##########". A
            // version not exactly two characters long shifts every later slot. An unknown name
            // returns the padded string unchanged, and an exception returns "Counter".
            string strRealCadena;

            try
            {
                mcaddress2 = mcaddress2.Replace(".", "#");

                if (mcaddress2.Length < 18)
                {
                    mcaddress2 = mcaddress2.PadRight(18, char.Parse("#"));
                }

                switch (nombreApp)
                {
                    case "Osmj":
                        mcaddress2 = mcaddress2.Remove(0, 2);
                        mcaddress2 = mcaddress2.Insert(0, version);
                        break;
                    case "ZenrilinInventarioSql":
                        mcaddress2 = mcaddress2.Remove(2, 2);
                        mcaddress2 = mcaddress2.Insert(2, version);
                        break;
                    case "ZenrilinInventarioWeb":
                        mcaddress2 = mcaddress2.Remove(4, 2);
                        mcaddress2 = mcaddress2.Insert(4, version);
                        break;
                    case "Polizas":
                        mcaddress2 = mcaddress2.Remove(6, 2);
                        mcaddress2 = mcaddress2.Insert(6, version);
                        break;
                    case "ZenrilinInventarioMobile":
                        mcaddress2 = mcaddress2.Remove(8, 2);
                        mcaddress2 = mcaddress2.Insert(8, version);
                        break;
                    case "Intrazeus":
                        mcaddress2 = mcaddress2.Remove(10, 2);
                        mcaddress2 = mcaddress2.Insert(10, version);
                        break;
                    case "Intrawebzeus":
                        mcaddress2 = mcaddress2.Remove(12, 2);
                        mcaddress2 = mcaddress2.Insert(12, version);
                        break;
                    case "HelpDeskMaced":
                        mcaddress2 = mcaddress2.Remove(14, 2);
                        mcaddress2 = mcaddress2.Insert(14, version);
                        break;
                    case "IntrazeusMobile":
                        mcaddress2 = mcaddress2.Remove(16, 2);
                        mcaddress2 = mcaddress2.Insert(16, version);
                        break;
                    default:
                        break;
                }
                strRealCadena = mcaddress2;
            }
            catch (Exception)
            {
                strRealCadena = "Counter";
            }

            return strRealCadena;
        }

        /// <summary>
        /// Gets the key use to generate the seed
        /// </summary>
        public static string getSeedKey()
        {
            // Builds the IniCryptClass key from the two literals. For each literal, the result
            // takes characters 32-35, then 36-37, then 38 to the end, and the two pieces are
            // joined. Each literal must be at least 38 characters long. Changing either literal
            // changes how every existing encrypted file, attribute and counter row decrypts.
            string
                licDisco2 = "",
                licDisco3 = "",
                strKey = "",
                aFooPhp = "";

            string[] KEYNEW;

            licDisco2 = @"SEED_KEY_PLACEHOLDER_A_00000000000000000000";
            licDisco3 = @"SEED_KEY_PLACEHOLDER_B_00000000000000000000";
            aFooPhp = licDisco2.Substring(36, 2);
            strKey = licDisco3.Substring(36, 2);

            KEYNEW = new string[6];
            KEYNEW[0] = separarSemilla(licDisco2, out licDisco2);
            KEYNEW[1] = aFooPhp;
            KEYNEW[2] = licDisco2;
            KEYNEW[3] = separarSemilla(licDisco3, out licDisco3);
            KEYNEW[4] = strKey;
            KEYNEW[5] = licDisco3;

            aFooPhp = string.Concat(KEYNEW);

            return aFooPhp;
        }


        /// <summary>
        /// Reads KEY_DISCO from the windir file. getFromXml already turns read failures into an
        /// empty string, which callers treat as the cue to ask the hardware instead.
        /// </summary>
        public static string getSerialDisk()
        {
            string msg;
            string strPath;

            try
            {
                strPath = System.Environment.GetEnvironmentVariable("windir") + "\\SentinelKeyFPO.xml";
                msg = getFromXml("KEY_DISCO", "KEY_DISCO", strPath).ToString();
            }
            catch
            {
                msg = "0";
            }

            return msg;
        }

        /// <summary>
        /// Obtains the disk serial from the tools assembly and accepts it only when the assembly's
        /// getMd5 result equals EncryptXML(serial + seed key). Otherwise it returns a message
        /// instead of a serial. Because callers compare that message with KEY_DISCO, any failure
        /// ends as a disk mismatch.
        /// </summary>
        public static string getRealSerialHardDisk()
        {
            object key;
            string iniE;
            IniCryptClass crypt;
            try
            {
                // execWelveLorTools returns "EXECZEUSERROR" plus a message on failure. That text
                // then fails the getMd5 comparison below and yields "TIPO DE LICENCIA INVALIDA".
                object tbl2 = execWelveLorTools(rutaToolsDll, ToolsClase, MetodoSerialDisk, null);

                if (tbl2.ToString().Contains("SCON VERSION INVALIDA"))
                {
                    var mensaje = "SCON VERSION INVALIDA BD -" + tbl2.ToString();

                    return mensaje;
                }

                tbl2 = (tbl2 != null ? tbl2.ToString() : string.Empty);

                key = execWelveLorTools(rutaToolsDll,
                                          ToolsClase,
                                          MetodoMd5,
                                          new object[] { tbl2.ToString() });

                crypt = new IniCryptClass(getSeedKey());
                // The expected value is rebuilt locally with the same seed key that encrypts the
                // XML file.
                iniE = crypt.EncryptXML(tbl2.ToString() + Convert.ToString(getSeedKey()));

                if (key.ToString() == iniE)
                {
                    return tbl2 != null ? tbl2.ToString() : string.Empty;
                }
                return "TIPO DE LICENCIA INVALIDA";
            }
            catch (Exception e)
            {
                return "ERROR EN LA OBTENCION DE LA LLAVE" + "-" + e.Message;
            }
        }

        /// <summary>
        /// Returns characters 32-35 and puts everything from index 38 into resto; getSeedKey takes
        /// characters 36-37 separately. A 50-character seed gives a 4-character part and a
        /// 12-character rest.
        /// </summary>
        private static string separarSemilla(string semilla, out string resto)
        {
            string parte = string.Empty;

            parte = semilla.Substring(32, 4);
            resto = semilla.Substring(38, semilla.Length - 38);
            return parte;
        }



        /// <summary>
        /// True exactly when SentinelKeyFPO.xml exists in the Windows directory; the file is not
        /// opened or validated.
        /// </summary>
        public static bool existXml()
        {
            string strPath;
            bool xmlExist;
            bool retExist;

            strPath = System.Environment.GetEnvironmentVariable("windir") + "\\SentinelKeyFPO.xml";

            xmlExist = System.IO.File.Exists(strPath);
            if (xmlExist)
            {
                retExist = true;
                if (xmlExist) return xmlExist;
            }
            retExist = false;
            return retExist;
        }


        /// <summary>
        /// Obtine archivo de configuracion xml y extrae el valor de un nodo
        /// </summary>
        /// <param name="node">Nombre del nodo</param>
        /// <param name="atributo">Nombre del nodo de la aplicacion</param>
        /// <returns>Retorna el valor de la variable como Object</returns>
        public static object getFromXml(string node, string atributo)
        {
            // The whole file is one EncryptXML block. Once decrypted, its root MANAGERIMPKEY holds
            // elements named by the upper-cased node, and each attribute value is encrypted on its
            // own. The method returns the trimmed plaintext, or an empty string on any failure.
            // The return type is object but the value is always a string.
            try
            {
                string path = System.Environment.GetEnvironmentVariable("windir") + "\\SentinelKeyFPO.xml";
                string xml = System.IO.File.ReadAllText(path);
                IniCryptClass crypt = new IniCryptClass(getSeedKey());
                string Especial = crypt.DecryptXML(xml);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(Especial);
                XmlNode nodeApp = xmlDoc.SelectSingleNode("MANAGERIMPKEY" + "/" + node.ToUpper());
                string val = nodeApp.Attributes[atributo.ToUpper()].Value.ToString();
                return crypt.DecryptXML(val).Trim();
            }
            catch
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Obtine archivo de configuracion xml y extrae el valor de un nodo
        /// </summary>
        /// <param name="node">Nombre del nodo</param>
        /// <param name="atributo">Nombre del nodo de la aplicacion</param>
        /// <param name="file">Ruta completa del archivo</param>
        /// <returns>Retorna el valor de la variable como Object</returns>
        public static object getFromXml(string node, string atributo, string file)
        {
            // Same reading and decrypting as the windir overload, with file taken as a full path.
            try
            {
                string path = file;
                string xml = System.IO.File.ReadAllText(path);
                IniCryptClass crypt = new IniCryptClass(getSeedKey());
                string Especial = crypt.DecryptXML(xml);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(Especial);
                XmlNode nodeApp = xmlDoc.SelectSingleNode("MANAGERIMPKEY" + "/" + node.ToUpper());
                string val = nodeApp.Attributes[atributo.ToUpper()].Value.ToString();
                return crypt.DecryptXML(val).Trim();
            }
            catch
            {
                return string.Empty;
            }

        }
        /// <summary>
        /// Obtine archivo de configuracion xml y extrae el valor de un nodo
        /// </summary>
        /// <param name="node">Nombre del nodo</param>
        /// <param name="atributo">Nombre del nodo de la aplicacion</param>
        /// <param name="path">Carpeta del archivo, vacio para windir</param>
        /// <param name="file">Nombre del archivo</param>
        /// <returns>Retorna el valor de la variable como Object</returns>
        public static object getFromXml(string node, string atributo, string path, string file)
        {
            // An empty path means the Windows directory, and a backslash is always appended. A
            // file that resolves outside the folder returns an empty string; for example, folder
            // "C:\Lic" with file "..\other.xml" resolves to "C:\other.xml" and is refused.
            try
            {
                if (string.IsNullOrEmpty(path)) path = System.Environment.GetEnvironmentVariable("windir");

                path += "\\";

                string carpeta = Path.GetFullPath(path);
                string archivo = Path.GetFullPath(path + file);
                if (!archivo.StartsWith(carpeta, StringComparison.OrdinalIgnoreCase))
                {
                    return string.Empty;
                }

                string xml = System.IO.File.ReadAllText(archivo);
                IniCryptClass crypt = new IniCryptClass(getSeedKey());
                string Especial = crypt.DecryptXML(xml);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(Especial);
                XmlNode nodeApp = xmlDoc.SelectSingleNode("MANAGERIMPKEY" + "/" + node.ToUpper());
                string val = nodeApp.Attributes[atributo.ToUpper()].Value.ToString();
                return crypt.DecryptXML(val).Trim();
            }
            catch
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Modifica el valor de un atributo en el archivo de configuracion xml
        /// </summary>
        /// <param name="node">Nombre del nodo</param>
        /// <param name="atributo">Nombre del nodo de la aplicacion</param>
        /// <param name="valor">valor (Hash) a insertar en el archivo XMl</param>
        /// <returns>"S" si se escribio el archivo</returns>
        public static string setXml(string node, string atributo, string valor)
        {
            // Decrypts the whole windir file, sets one existing attribute to the encrypted valor,
            // re-encrypts the full document and overwrites the file. Node and attribute names are
            // upper-cased. A missing node or attribute throws before the write, so the file stays
            // unchanged and the error text is returned instead of "S".
            try
            {
                string path = System.Environment.GetEnvironmentVariable("windir") + "\\SentinelKeyFPO.xml";
                string xml = System.IO.File.ReadAllText(path);
                IniCryptClass crypt = new IniCryptClass(getSeedKey());
                string Especial = crypt.DecryptXML(xml);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(Especial);
                XmlNode nodeApp = xmlDoc.SelectSingleNode("MANAGERIMPKEY" + "/" + node.ToUpper());

                XmlAttribute xmlAtt = nodeApp.Attributes[atributo.ToUpper()];
                // Each attribute is encrypted on its own, matching the per-attribute decrypt in
                // getFromXml.
                string valorEncriptado = crypt.EncryptXML(valor);
                xmlAtt.Value = valorEncriptado;

                string EncFile = crypt.EncryptXML(xmlDoc.InnerXml);

                System.IO.File.WriteAllText(System.Environment.GetEnvironmentVariable("windir") + "\\SentinelKeyFPO.xml", EncFile);

                return "S";
            }
            catch
            {
                return "Problemas con el archivo Xml";
            }
        }

        /// <summary>
        /// Every procedure's reply goes through here. The table is handed to
        /// SqlTableExporter.ExportTable while a connection to the license server is open.
        /// </summary>
        public static void SendResult(DataTable ZResult)
        {
            string authentication = @"Data Source=licencias.example,5533;Network Library=DBMSSOCN;";

            using (SqlConnection conexion = new SqlConnection(authentication))
            {
                conexion.Open();
                SqlTableExporter.ExportTable(ZResult);
                conexion.Close();
            }
        }

        /// <summary>
        /// Registra un proceso en la bitacora de versiones
        /// </summary>
        /// <param name="equipo">Name of site o computer name</param>
        /// <param name="app">Linea o aplicacion</param>
        /// <param name="usuario">username</param>
        /// <param name="proceso">Proceso, se guarda encriptado</param>
        public static void InsertLog(string equipo, string app, string usuario, string proceso)
        {


            // Stays empty unless the insert fails, in which case it carries the error row sent
            // through SendResult.
            DataTable dt = new DataTable();


            try
            {
                string enc = string.Empty;
                IniCryptClass crypt = new IniCryptClass(getSeedKey());
                // proceso is stored encrypted with the seed key; the other columns are stored as
                // given, with null replaced by an empty string.
                enc = crypt.EncryptXML(proceso);

                using (SqlConnection conexion = new SqlConnection(ZImpKey.authentication))
                {

                    // A newly created connection is never open, so this always opens it.
                    if (((System.Data.ConnectionState)(conexion.State)) != System.Data.ConnectionState.Open)
                    {
                        {
                            conexion.Open();
                        }
                    }

                    SqlCommand com;

                    com = new SqlCommand();
                    com.CommandText = @"USE [zeusimp_db] 
                                INSERT INTO [zeusimp_db].[dbo].[VERSION_LOGS]	([FECHA],[EQUIPO],[LINEA],[USUARIO],[PROCESO])	VALUES
								(getDate(), @equipo, @app, @usuario, @proceso)
							";
                    com.Parameters.AddWithValue("@equipo", equipo ?? string.Empty);
                    com.Parameters.AddWithValue("@app", app ?? string.Empty);
                    com.Parameters.AddWithValue("@usuario", usuario ?? string.Empty);
                    com.Parameters.AddWithValue("@proceso", enc ?? string.Empty);
                    com.CommandType = CommandType.Text;
                    com.Connection = conexion;

                    com.ExecuteNonQuery();

                    conexion.Close();


                }
            }
            catch (Exception ex)
            {
                // Failures are reported to the caller as a RESULT row instead of being thrown.
                dt = new DataTable("RESULT");
                dt.Rows.Clear();
                dt.Columns.Add("RESULT");
                dt.Rows.Add("SIN CONEXION CON LA BASE DE DATOS DE LOG - " + ex.Message);
                SendResult(dt);
                return;
            }
        }


        /// <summary>
        /// Check if in zimpkey tablet exist the key to start the registration
        /// </summary>
        /// <returns></returns>
        public static int checkLogActivo()
        {
            // Returns the number of CONFIGURACION_VERSIONES rows matching the fixed APLICACION and
            // VERSIONES values in the query. Connection errors are not caught.
            object retorno = null;
            using (SqlConnection conexion = new SqlConnection(ZImpKey.authentication))
            {
                conexion.Open();
                SqlCommand com = new SqlCommand();
                com.CommandText =
@"USE [zeusimp_db] 
			select count(*) from CONFIGURACION_VERSIONES 
			where APLICACION = '4' and VERSIONES = '122'";

                com.CommandType = CommandType.Text;
                com.Connection = conexion;
                retorno = com.ExecuteScalar();
                conexion.Close();
            }
            return Convert.ToInt32(retorno);
        }

        /// <summary>
        /// Si el servidor  es Select stand alone, entonces retorna 1 o 2
        /// </summary>
        /// <returns></returns>
        public static int checkStandAloneMode()
        {
            // The batch first stores SERVIDOR from the matching CONFIGURACION_VERSIONES row in
            // @STAND, then selects STAND_ALONE for that server. The assignment produces no result
            // set, so ExecuteScalar reads the second query, and no matching row gives null, which
            // Convert.ToInt32 turns into 0.
            object retorno = null;
            using (SqlConnection conexion = new SqlConnection(ZImpKey.authentication))
            {
                conexion.Open();
                SqlCommand com = new SqlCommand();
                com.CommandText =
@"USE [zeusimp_db] 
		DECLARE @STAND AS VARCHAR(30)
		SELECT @STAND = SERVIDOR FROM CONFIGURACION_VERSIONES 
			where APLICACION = '4' and VERSIONES = '122'
		
		SELECT STAND_ALONE FROM MIS_SERVIDORES WHERE S_MIS_SERVIDORES = @STAND";

                com.CommandType = CommandType.Text;
                com.Connection = conexion;
                retorno = com.ExecuteScalar();
                conexion.Close();

            }

            return Convert.ToInt32(retorno);
        }


        /// <summary>
        /// Check if exist file setup when there is no connection with Passport
        /// </summary>
        /// <returns>If file exist and Passport is not connected return True</returns>
        public static bool existeKeyXML()
        {
            // Returns true only when the local Passport connection fails and the windir file
            // exists; a successful connection returns false without checking the file.
            bool sinConexion = false;
            ClsSeguridadServer ss = new ClsSeguridadServer();
            if (ss.Conectar(string.Empty).Equals("S") != true) sinConexion = true;

            if (!sinConexion) return false;
            return existXml();
        }


        /// <summary>
        /// Funcion que verificar si en el pintBD exite el archivo de configuracion
        /// </summary>
        /// <returns></returns>
        public static bool VerificaExisteKeyXML_Web(string Resultado1, string Resultado2)
        {
            // Returns true only when Resultado2 equals EncryptXML(Resultado1 + "004"); any other
            // input returns false. A pair produced by ProcessWEB therefore passes only when
            // ProcessWEB ran in XML mode.
            IniCryptClass crypt = new IniCryptClass(getSeedKey());

            bool bres;
            bres = !crypt.EncryptXML(Resultado1 + "004").Equals(Resultado2) ? true : false;

            if (!bres) //si el resultado de la primera encriptacion es correcto
            {
                return true;
            }

            bres = !crypt.EncryptXML(Resultado1 + "005").Equals(Resultado2);
            return false;
        }





        /// <summary>
        /// Loads the assembly at rutaDLL, creates the named class through its parameterless
        /// constructor and invokes the public method with parametros (null for none). Any failure,
        /// from loading to the method itself, returns "EXECZEUSERROR" followed by the exception
        /// message instead of throwing.
        /// </summary>
        public static object execWelveLorTools(string rutaDLL, string clase, string metodo, object[] parametros)
        {
            try
            {
                Assembly ljo = Assembly.LoadFrom(rutaDLL);

                Type ljoTipo = ljo.GetType(clase);

                object ljoObj = Activator.CreateInstance(ljoTipo);

                object ljoResult = ljo.GetType(clase).GetMethod(metodo).Invoke(ljoObj, parametros);

                return ljoResult;
            }
            catch (Exception e)
            {
                return "EXECZEUSERROR" + e.Message;
            }

        }

        #region Methods Web Zenrilin

        /// <summary>
        /// Retorna el md5 de la conexion y la conexion xml para enviarlas a tener acceso a la base de datos
        /// </summary>
        [SqlProcedure]
        public static void ProcessWEB()
        {
            // Returns two encrypted values. The first is EncryptXML(new GUID + "|" + Equipo). The
            // second is EncryptXML(first + Equipo), which VerificaExisteKeyXML_Web can recheck.
            IniCryptClass crypt;

            System.Guid gu = Guid.NewGuid();
            string lstrMd5Con2;
            string lstrAppSettings2;
            DataTable dt;

            string Equipo;
            // Equipo is "004" when Passport is unreachable and the XML file exists, and "005"
            // otherwise.
            switch (existeKeyXML())
            {
                case true:
                    {
                        Equipo = "004";
                    }
                    break;
                default:
                    {
                        Equipo = "005";
                    }
                    break;
            }

            crypt = new IniCryptClass(getSeedKey());
            lstrMd5Con2 = crypt.EncryptXML(gu.ToString() + "|" + Equipo);


            lstrAppSettings2 = crypt.EncryptXML(lstrMd5Con2 + Equipo);


            dt = new DataTable("RESULT");
            dt.Columns.Add("RESULT");
            dt.Columns.Add("RESULT2");
            // A single row with two columns, RESULT and RESULT2, is returned.
            dt.Rows.Add(lstrMd5Con2 ,lstrAppSettings2);

            SendResult(dt);

            return;
        }
        #endregion
    }
}
