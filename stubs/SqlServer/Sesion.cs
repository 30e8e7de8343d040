// Stand-in for SQL Server: one client connection. PRELOGIN (no encryption), LOGIN7 checked by opening a MariaDB
// connection with the same user, password and database, then SQL batches and RPCs (stored procedures and
// sp_executesql) run on that MariaDB connection, their results sent back as TDS tokens.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

namespace SqlServer
{
    public class Parametro
    {
        public string Nombre;   // con @, como lo manda el cliente
        public TipoTds Tipo;
        public object Valor;
        public bool Salida;
    }

    public class Sesion
    {
        private readonly TcpClient cliente;
        private readonly Canal canal;
        private readonly string socket;
        private MySqlConnection conexion;
        private string baseInicial;

        public Sesion(TcpClient cliente, string socket)
        {
            this.cliente = cliente;
            this.socket = socket;
            canal = new Canal(cliente.GetStream());
        }

        public void Atender()
        {
            try
            {
                byte[] m;
                while ((m = canal.Leer()) != null)
                {
                    if ((canal.Estado & 0x08) != 0 && conexion != null && baseInicial != "") conexion.ChangeDatabase(baseInicial);
                    switch (canal.Tipo)
                    {
                        case 0x12: canal.Enviar(4, PreLogin()); break;
                        case 0x10: Login(m); break;
                        case 0x01: canal.Enviar(4, Lote(m)); break;
                        case 0x03: canal.Enviar(4, Rpc(m)); break;
                        case 0x06:
                            var w = new Escritor();
                            w.Done(Escritor.DONE, Escritor.ATENCION, 0, 0);
                            canal.Enviar(4, w.Bytes());
                            break;
                        default: return;
                    }
                }
            }
            catch (Exception ex) { Console.Error.WriteLine(ex); }
            finally
            {
                if (conexion != null) conexion.Dispose();
                cliente.Close();
            }
        }

        #region Inicio de sesión
        /// <summary>VERSION, ENCRYPTION = 2 (not supported: no TLS at all), INSTOPT, MARS off.</summary>
        private static byte[] PreLogin()
        {
            return new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
                11, 0, 0x08, 0x34, 0, 0, 2, 0, 0 };
        }

        private void Login(byte[] m)
        {
            Func<int, string> campo = o => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, o), BitConverter.ToUInt16(m, o + 2) * 2);
            byte[] clave = new byte[BitConverter.ToUInt16(m, 46) * 2];
            for (int i = 0; i < clave.Length; i++)
            {
                int b = m[BitConverter.ToUInt16(m, 44) + i] ^ 0xA5;
                clave[i] = (byte)((b << 4) | (b >> 4));
            }
            string usuario = campo(40);
            baseInicial = campo(68);
            var w = new Escritor();
            try
            {
                conexion = new MySqlConnection(new MySqlConnectionStringBuilder
                {
                    Server = socket, ConnectionProtocol = MySqlConnectionProtocol.UnixSocket, UserID = usuario,
                    Password = Encoding.Unicode.GetString(clave), Database = baseInicial, AllowUserVariables = true,
                    GuidFormat = MySqlGuidFormat.None, Pooling = false, DefaultCommandTimeout = 0
                }.ConnectionString);
                conexion.Open();
            }
            catch (Exception ex)
            {
                conexion = null;
                w.Error(18456, 14, "Login failed for user '" + usuario + "'. " + ex.Message);
                w.Done(Escritor.DONE, Escritor.ERROR, 0, 0);
                canal.Enviar(4, w.Bytes());
                return;
            }
            int paquete = BitConverter.ToInt32(m, 8);
            w.EnvChange(1, Escritor.BVarCharBytes(baseInicial), Escritor.BVarCharBytes("master"));
            w.EnvChange(7, new byte[] { 5 }.Concat(TipoTds.Intercalacion).ToArray(), new byte[] { 0 });
            w.EnvChange(4, Escritor.BVarCharBytes(paquete.ToString()), Escritor.BVarCharBytes(canal.TamanoPaquete.ToString()));
            string programa = "Microsoft SQL Server";
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + programa.Length * 2 + 4));
            w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); w.BVarChar(programa); w.Write(new byte[] { 11, 0, 0x08, 0x34 });
            w.Done(Escritor.DONE, 0, 0, 0);
            canal.Enviar(4, w.Bytes());
            canal.TamanoPaquete = paquete;
        }
        #endregion

        #region Lotes y RPC
        private byte[] Lote(byte[] m)
        {
            int cabeceras = BitConverter.ToInt32(m, 0);
            var w = new Escritor();
            try
            {
                Ejecutar(Encoding.Unicode.GetString(m, cabeceras, m.Length - cabeceras), new List<Parametro>(), w, Escritor.DONE);
                w.Done(Escritor.DONE, 0, 0, 0);
            }
            catch (Exception ex) { Fallo(w, ex, Escritor.DONE); }
            return w.Bytes();
        }

        private byte[] Rpc(byte[] m)
        {
            var r = new Lector(m, BitConverter.ToInt32(m, 0));
            int largo = r.UShort();
            string proc = largo == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "") : r.Unicode(largo);
            r.UShort();
            var parametros = new List<Parametro>();
            while (!r.Fin)
            {
                var p = new Parametro { Nombre = r.Unicode(r.Byte()) };
                p.Salida = (r.Byte() & 0x01) != 0;
                p.Tipo = TipoTds.Leer(r);
                p.Valor = p.Tipo.LeerValor(r);
                parametros.Add(p);
            }
            var w = new Escritor();
            try
            {
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                    Ejecutar((string)parametros[0].Valor, parametros.Skip(2).ToList(), w, Escritor.DONEINPROC);
                else
                    Ejecutar(new Sentencia
                    {
                        Clase = "EXEC", Proc = Traductor.NombreProc(proc),
                        Argumentos = parametros.Select(p => new Argumento { Nombre = p.Nombre.TrimStart('@'), Valor = p.Nombre, Salida = p.Salida }).ToList()
                    }, parametros, w, Escritor.DONEINPROC);
                w.Write((byte)0x79); w.Write(0);
                for (int i = 0; i < parametros.Count; i++)
                {
                    Parametro p = parametros[i];
                    if (!p.Salida) continue;
                    w.Write((byte)0xAC); w.Write((ushort)i); w.BVarChar(p.Nombre); w.Write((byte)1); w.Write(0); w.Write((ushort)1);
                    p.Tipo.EscribirTipo(w);
                    p.Tipo.EscribirValor(w, p.Valor);
                }
                w.Done(Escritor.DONEPROC, 0, 0, 0);
            }
            catch (Exception ex) { Fallo(w, ex, Escritor.DONEPROC); }
            return w.Bytes();
        }

        private static void Fallo(Escritor w, Exception ex, byte token)
        {
            var mysql = ex as MySqlException;
            w.Error(mysql != null ? mysql.Number : 50000, 16, ex.Message);
            w.Done(token, Escritor.ERROR, 0, 0);
        }
        #endregion

        #region Ejecución en MariaDB
        private void Ejecutar(string tsql, List<Parametro> parametros, Escritor w, byte done)
        {
            foreach (Sentencia s in Traductor.Traducir(tsql)) Ejecutar(s, parametros, w, done);
        }

        private void Ejecutar(Sentencia s, List<Parametro> parametros, Escritor w, byte done)
        {
            MySqlCommand cmd;
            if (s.Clase != "EXEC")
                cmd = Comando(s.Sql, parametros);
            else if (s.Argumentos.All(a => a.Nombre != null))
            {
                // Por nombre: MySqlConnector arma el CALL en el orden del procedimiento, sin la @ y sin importar mayúsculas.
                cmd = new MySqlCommand(s.Proc, conexion) { CommandType = CommandType.StoredProcedure };
                foreach (Argumento a in s.Argumentos)
                    cmd.Parameters.Add(new MySqlParameter(a.Nombre, Valor(a.Valor, parametros)) { Direction = a.Salida ? ParameterDirection.InputOutput : ParameterDirection.Input });
                // SQL Server deja omitir los parámetros declarados con valor por defecto (= NULL); MariaDB no tiene
                // valores por defecto: los de entrada que no se mandan van como NULL.
                var omitidos = new MySqlCommand("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_NAME = SUBSTRING_INDEX(@p, '.', -1)"
                    + " AND SPECIFIC_SCHEMA = IF(LOCATE('.', @p) > 0, SUBSTRING_INDEX(@p, '.', 1), DATABASE()) AND PARAMETER_MODE = 'IN'", conexion);
                omitidos.Parameters.AddWithValue("@p", s.Proc);
                using (MySqlDataReader r = omitidos.ExecuteReader())
                    while (r.Read())
                        if (!cmd.Parameters.Contains(r.GetString(0))) cmd.Parameters.Add(new MySqlParameter(r.GetString(0), DBNull.Value));
            }
            else
                cmd = Comando("CALL " + s.Proc + "(" + string.Join(", ", s.Argumentos.Select(a => a.Valor)) + ")", parametros);
            cmd.CommandTimeout = 0;
            if (s.Asigna)
            {
                cmd.ExecuteNonQuery();
                w.Done(done, Escritor.MAS, 0xC1, 0);
                return;
            }
            using (MySqlDataReader r = cmd.ExecuteReader())
            {
                bool resultados = false;
                do
                {
                    if (r.FieldCount == 0) continue;
                    resultados = true;
                    EnviarResultado(r, w, done);
                } while (r.NextResult());
                bool cuenta = s.Clase != "USE" && s.Clase != "SET" && s.Clase != "DECLARE" && r.RecordsAffected >= 0;
                if (!resultados) w.Done(done, (ushort)(Escritor.MAS | (cuenta ? Escritor.CUENTA : 0)), 0xC3, Math.Max(0, r.RecordsAffected));
            }
            if (s.Clase == "EXEC")
                foreach (Argumento a in s.Argumentos.Where(x => x.Salida && x.Nombre != null))
                {
                    Parametro destino = Buscar(parametros, a.Valor);
                    if (destino != null) destino.Valor = cmd.Parameters[a.Nombre].Value;
                }
        }

        private MySqlCommand Comando(string sql, List<Parametro> parametros)
        {
            var cmd = new MySqlCommand(sql, conexion);
            foreach (Parametro p in parametros) cmd.Parameters.AddWithValue(p.Nombre, p.Valor);
            return cmd;
        }

        private static Parametro Buscar(List<Parametro> parametros, string nombre)
        {
            return parametros.FirstOrDefault(p => p.Nombre.Equals(nombre, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A parameter's own value, or what MariaDB makes of the expression (literal or @variable).</summary>
        private object Valor(string expresion, List<Parametro> parametros)
        {
            Parametro p = Buscar(parametros, expresion);
            return p != null ? p.Valor : Comando("SELECT " + expresion, parametros).ExecuteScalar();
        }

        private static void EnviarResultado(MySqlDataReader r, Escritor w, byte done)
        {
            DataTable esquema = r.GetSchemaTable();
            var tipos = new TipoTds[r.FieldCount];
            w.Write((byte)0x81); w.Write((ushort)r.FieldCount);
            for (int i = 0; i < r.FieldCount; i++)
            {
                DataRow c = esquema.Rows[i];
                tipos[i] = TipoTds.DeColumna(r.GetFieldType(i), Entero(c["NumericPrecision"]), Entero(c["NumericScale"]));
                w.Write(0); w.Write((ushort)1);
                tipos[i].EscribirTipo(w);
                string nombre = r.GetName(i);
                w.BVarChar(nombre.Length > 128 ? nombre.Substring(0, 128) : nombre);
            }
            long filas = 0;
            while (r.Read())
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < r.FieldCount; i++) tipos[i].EscribirValor(w, r.IsDBNull(i) ? null : r.GetValue(i));
                filas++;
            }
            w.Done(done, Escritor.MAS | Escritor.CUENTA, 0xC1, filas);
        }

        private static int Entero(object v) { return v is DBNull ? 0 : Convert.ToInt32(v); }
        #endregion
    }
}
