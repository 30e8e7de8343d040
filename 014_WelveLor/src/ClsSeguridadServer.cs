/*
 * Holds SQL Server connection settings, two SqlConnection objects and Sentinel key objects.
 * ContactSentinelServer copies a group name into a key data buffer and passes it to
 * SFNTSetContactServer. OpenConnection builds and opens Conn from the private connection fields,
 * then either reuses it as ConnBase or opens a second connection from the public server
 * properties. CloseConnections closes them and clears both references, so OpenConnection must run
 * again before either is used. Each step writes a log entry through ZImpKey when its logActivo
 * flag is set.
 */
using System;
using System.Data.SqlClient;

namespace WelveLor {
    public partial class ClsSeguridadServer {
        private string serverName = string.Empty;
        private string serverPort = string.Empty;
        private string databaseName = string.Empty;
        private string connectionUser = string.Empty;
        private string connectionPassword = string.Empty;
        private string connectionCode = string.Empty;
        private string clientTag = string.Empty;
        private string catalogName = string.Empty;
        private string loginUser = string.Empty;
        private string loginPassword = string.Empty;
        private string reservedTextA = string.Empty;
        private string finalHash = string.Empty;
        private string hashSeed = string.Empty;
        private string logSource = string.Empty;
        private string logCategory = string.Empty;
        private string logDetail = string.Empty;
        /// <summary>
        /// Replaced by every OpenConnection call and set to null by CloseConnections.
        /// </summary>
        public SqlConnection Conn = new SqlConnection();
        /// <summary>
        /// May refer to the same object as Conn, depending on the branch taken in OpenConnection.
        /// </summary>
        public SqlConnection ConnBase = new SqlConnection();
        public ClsZenrilinMd5Class FuncMd5 = new ClsZenrilinMd5Class();
        private string[,] hashTable = null;
        private string hashedParams = string.Empty;
        private string hashOutput = string.Empty;
        private bool initialized = false;
        private SentinelKey sentinelKey = new SentinelKey();
        private SentinelKeysLicense licenseInfo = new SentinelKeysLicense();

        public static uint licHandle = 0u;

        public string servidor { get { return serverName; } set { serverName = value; } }

        public string Puerto { get { return serverPort; } set { serverPort = value; } }

        public string BaseDatos { get { return databaseName; } set { databaseName = value; } }

        public string UsuarioConex { get { return connectionUser; } set { connectionUser = value; } }

        public string PassConex { get { return connectionPassword; } set { connectionPassword = value; } }

        public string GParam15 { get { return hashedParams; } }

        public string GParam3Vkey { get { return hashOutput; } }

        public string[,] GArrayMod { get { return hashTable; } }

        private int ContactSentinelServer(string NombreGrupo) {
            int lngReturn = 0;
            var MyStruc = new SentinelKey.SP_DATA_BUFFER();
            // Copies characters only up to the length after TrimEnd, so "AB  " puts just 65 and 66
            // into Data. The name must fit in Data, and any character above 255 makes
            // Convert.ToByte throw.
            for (int i = 0; i <= NombreGrupo.TrimEnd().Length - 1; i += 1) {
                MyStruc.Data[i] = Convert.ToByte(NombreGrupo[i]);
            }
            if (ZImpKey.logActivo) {
                ZImpKey.InsertLog(logSource, logCategory, logDetail, StringDecoder.eo(4578));
            }
            lngReturn = (int)( sentinelKey.SFNTSetContactServer(MyStruc.Data) );

            // Any nonzero status from the key library becomes -1, so the caller never sees the
            // actual code.
            if (lngReturn != 0) {
                return -1;
            }

            return 0;
        }

        private string OpenConnection() {
            string strReturn = string.Empty;
            try {
                if (ZImpKey.logActivo) {
                    ZImpKey.InsertLog(logSource, logCategory, logDetail, StringDecoder.eo(4631));
                }
                this.Conn = new SqlConnection();
                // connectionCode is used as the server part. The client tag is appended only when
                // it is not blank after trimming.
                Conn.ConnectionString = StringDecoder.eo(4670) + connectionCode;
                if (clientTag.Trim() != "") {
                    Conn.ConnectionString = Convert.ToString(Conn.ConnectionString) + StringDecoder.eo(4683) + clientTag.Trim();
                }
                Conn.ConnectionString = Convert.ToString(Conn.ConnectionString) + StringDecoder.eo(4685) + catalogName + StringDecoder.eo(4703) + loginUser + StringDecoder.eo(4713) + loginPassword;
                // A failure here, or in the second Open below, is caught. The exception message is
                // returned in place of the success value.
                Conn.Open();
                // The comparison ignores case and surrounding spaces, so "SRV1 " matches "srv1".
                // In that case, or when the code is blank, ConnBase is the same object as Conn.
                if (connectionCode.ToLower().Trim() == servidor.ToLower().Trim() || string.IsNullOrEmpty(connectionCode.ToLower().Trim())) {
                    ConnBase = new SqlConnection();
                    ConnBase = Conn;
                } else {
                    this.ConnBase = new SqlConnection();
                    ConnBase.ConnectionString = StringDecoder.eo(4670) + servidor;
                    if (Puerto.Trim() != "") {
                        ConnBase.ConnectionString += StringDecoder.eo(4683) + Puerto.Trim();
                    }
                    ConnBase.ConnectionString = Convert.ToString(ConnBase.ConnectionString) + StringDecoder.eo(4685) + BaseDatos + StringDecoder.eo(4703) + UsuarioConex + StringDecoder.eo(4713) + PassConex;
                    // If this Open fails, Conn stays open and only the error message is returned.
                    ConnBase.Open();
                }
            } catch (Exception ex) {
                strReturn = ex.Message;
                return strReturn;
            }
            // Callers tell success from failure by comparing the result with this value.
            return StringDecoder.eo(194);
        }

        private object CloseConnections() {
            if (ZImpKey.logActivo) {
                ZImpKey.InsertLog(logSource, logCategory, logDetail, StringDecoder.eo(4725));
            }
            Conn.Close();
            // When the names match, ConnBase is Conn and is already closed. When connectionCode is
            // blank, ConnBase is also Conn, and closing it again does no harm.
            if (connectionCode.ToLower().Trim() != servidor.ToLower().Trim()) {
                ConnBase.Close();
            }
            // After this, any use of Conn or ConnBase, including a second CloseConnections call,
            // fails until OpenConnection runs again.
            this.Conn = null;
            this.ConnBase = null;
            return null;
        }

        // Ningun modulo queda exento de las validaciones de la licencia.
        private bool isGeneric(string moduleName) {
            // Ignores moduleName and returns false for every input.
            return false;
        }
    }
}
