// Stand-in for SQL Server: the TDS 7.4 wire format that the managed System.Data.SqlClient speaks (packets, the
// tokens of a reply, and the TYPE_INFO/value encodings of parameters, columns and return values).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServer
{
    /// <summary>Reads whole TDS messages (packets up to EOM) from the client and sends replies cut into packets.</summary>
    public class Canal
    {
        private readonly Stream flujo;
        public int TamanoPaquete = 4096;
        public byte Tipo;
        public byte Estado;

        public Canal(Stream flujo) { this.flujo = flujo; }

        /// <summary>Next message, or null when the client has closed the connection.</summary>
        public byte[] Leer()
        {
            var datos = new MemoryStream();
            byte[] cabecera = new byte[8];
            bool primero = true;
            do
            {
                if (!LeerExacto(cabecera, 8)) return null;
                int largo = (cabecera[2] << 8) | cabecera[3];
                byte[] cuerpo = new byte[largo - 8];
                if (!LeerExacto(cuerpo, cuerpo.Length)) return null;
                if (primero) { Tipo = cabecera[0]; Estado = cabecera[1]; primero = false; }
                datos.Write(cuerpo, 0, cuerpo.Length);
            } while ((cabecera[1] & 0x01) == 0);
            return datos.ToArray();
        }

        private bool LeerExacto(byte[] b, int n)
        {
            for (int i = 0; i < n;)
            {
                int r = flujo.Read(b, i, n - i);
                if (r <= 0) return false;
                i += r;
            }
            return true;
        }

        public void Enviar(byte tipo, byte[] datos)
        {
            int maximo = TamanoPaquete - 8, id = 1;
            for (int i = 0; i == 0 || i < datos.Length; i += maximo)
            {
                int n = Math.Min(maximo, datos.Length - i);
                bool fin = i + n >= datos.Length;
                byte[] p = new byte[n + 8];
                p[0] = tipo; p[1] = (byte)(fin ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                // Bytes 4 and 5 of each header, where SQL Server puts the session's server process
                // id, are left at zero here.
                p[6] = (byte)id++;
                Array.Copy(datos, i, p, 8, n);
                flujo.Write(p, 0, p.Length);
            }
            flujo.Flush();
        }
    }

    /// <summary>Reads the little-endian fields of a client message.</summary>
    public class Lector
    {
        public readonly byte[] Datos;
        public int Pos;
        public Lector(byte[] datos, int pos) { Datos = datos; Pos = pos; }
        public bool Fin { get { return Pos >= Datos.Length; } }
        public byte Byte() { return Datos[Pos++]; }
        public ushort UShort() { Pos += 2; return BitConverter.ToUInt16(Datos, Pos - 2); }
        public int Int() { Pos += 4; return BitConverter.ToInt32(Datos, Pos - 4); }
        public ulong ULong() { Pos += 8; return BitConverter.ToUInt64(Datos, Pos - 8); }
        public byte[] Bytes(int n) { byte[] b = new byte[n]; Array.Copy(Datos, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int caracteres) { Pos += caracteres * 2; return Encoding.Unicode.GetString(Datos, Pos - caracteres * 2, caracteres * 2); }
    }

    /// <summary>Builds the token stream of one reply.</summary>
    public class Escritor : BinaryWriter
    {
        public const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        public const ushort MAS = 0x01, ERROR = 0x02, CUENTA = 0x10, ATENCION = 0x20;

        public Escritor() : base(new MemoryStream(), Encoding.Unicode) { }

        public byte[] Bytes() { return ((MemoryStream)BaseStream).ToArray(); }

        public void BVarChar(string s) { Write((byte)s.Length); Write(Encoding.Unicode.GetBytes(s)); }

        public void Done(byte token, ushort estado, ushort comando, long filas)
        {
            Write(token); Write(estado); Write(comando); Write(filas);
        }

        public void EnvChange(byte tipo, byte[] nuevo, byte[] viejo)
        {
            Write((byte)0xE3); Write((ushort)(1 + nuevo.Length + viejo.Length)); Write(tipo); Write(nuevo); Write(viejo);
        }

        public static byte[] BVarCharBytes(string s)
        {
            byte[] b = new byte[1 + s.Length * 2];
            b[0] = (byte)s.Length;
            Encoding.Unicode.GetBytes(s, 0, s.Length, b, 1);
            return b;
        }

        public void Error(int numero, byte clase, string mensaje)
        {
            Write((byte)0xAA);
            // Every error token sent here carries state 1, the server name "SqlServer", an empty
            // procedure name and line number 1. SQL Server reports the real error state, its own
            // server name, and the procedure and line where the error arose.
            Write((ushort)(4 + 1 + 1 + 2 + mensaje.Length * 2 + 1 + 2 * "SqlServer".Length + 1 + 4));
            Write(numero); Write((byte)1); Write(clase);
            Write((ushort)mensaje.Length); Write(Encoding.Unicode.GetBytes(mensaje));
            BVarChar("SqlServer"); BVarChar(""); Write(1);
        }
    }

    /// <summary>A TDS data type (TYPE_INFO) with the reading and writing of its values.</summary>
    public class TipoTds
    {
        public const byte GUID = 0x24, INTN = 0x26, DATEN = 0x28, TIMEN = 0x29, DATETIME2N = 0x2A, BITN = 0x68,
            DECIMALN = 0x6A, NUMERICN = 0x6C, FLTN = 0x6D, MONEYN = 0x6E, DATETIMN = 0x6F, IMAGE = 0x22, TEXT = 0x23,
            NTEXT = 0x63, BIGVARBINARY = 0xA5, BIGVARCHAR = 0xA7, BIGBINARY = 0xAD, BIGCHAR = 0xAF, NVARCHAR = 0xE7,
            NCHAR = 0xEF;

        /// <summary>SQL_Latin1_General_CP1_CI_AS: the collation sent at login and with every character type.</summary>
        public static readonly byte[] Intercalacion = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly Encoding Ansi = Encoding.GetEncoding(1252);
        private static readonly DateTime Dia0 = new DateTime(1900, 1, 1);

        public byte Id;
        public int Largo;
        public byte Precision, Escala;

        public TipoTds(byte id, int largo, byte precision = 0, byte escala = 0) { Id = id; Largo = largo; Precision = precision; Escala = escala; }

        private bool Unicode { get { return Id == NVARCHAR || Id == NCHAR || Id == NTEXT; } }
        private bool Caracteres { get { return Unicode || Id == BIGVARCHAR || Id == BIGCHAR || Id == TEXT; } }
        private bool Corto { get { return Id == NVARCHAR || Id == NCHAR || Id == BIGVARCHAR || Id == BIGCHAR || Id == BIGVARBINARY || Id == BIGBINARY; } }
        private bool Plp { get { return Corto && Largo == 0xFFFF; } }

        /// <summary>The TDS type a column of this .NET type goes back as.</summary>
        public static TipoTds DeColumna(Type t, int precision, int escala)
        {
            if (t == typeof(bool)) return new TipoTds(BITN, 1);
            if (t == typeof(byte)) return new TipoTds(INTN, 1);
            if (t == typeof(sbyte) || t == typeof(short)) return new TipoTds(INTN, 2);
            if (t == typeof(ushort) || t == typeof(int)) return new TipoTds(INTN, 4);
            if (t == typeof(uint) || t == typeof(long)) return new TipoTds(INTN, 8);
            if (t == typeof(ulong)) return new TipoTds(NUMERICN, 17, 20, 0);
            if (t == typeof(float)) return new TipoTds(FLTN, 4);
            if (t == typeof(double)) return new TipoTds(FLTN, 8);
            if (t == typeof(decimal)) return new TipoTds(DECIMALN, 17, (byte)Math.Min(38, Math.Max(precision, 1)), (byte)Math.Min(escala, 28));
            if (t == typeof(DateTime)) return new TipoTds(DATETIME2N, 0, 0, 7);
            if (t == typeof(TimeSpan)) return new TipoTds(TIMEN, 0, 0, 7);
            if (t == typeof(Guid)) return new TipoTds(GUID, 16);
            if (t == typeof(byte[])) return new TipoTds(BIGVARBINARY, 0xFFFF);
            return new TipoTds(NVARCHAR, 0xFFFF);
        }

        #region Lectura (parámetros del cliente)
        public static TipoTds Leer(Lector r)
        {
            var t = new TipoTds(r.Byte(), 0);
            switch (t.Id)
            {
                case INTN: case BITN: case FLTN: case MONEYN: case DATETIMN: case GUID: t.Largo = r.Byte(); break;
                case DECIMALN: case NUMERICN: t.Largo = r.Byte(); t.Precision = r.Byte(); t.Escala = r.Byte(); break;
                case DATEN: break;
                case TIMEN: case DATETIME2N: t.Escala = r.Byte(); break;
                case BIGVARBINARY: case BIGBINARY: t.Largo = r.UShort(); break;
                case NVARCHAR: case NCHAR: case BIGVARCHAR: case BIGCHAR: t.Largo = r.UShort(); r.Bytes(5); break;
                case IMAGE: t.Largo = r.Int(); break;
                case TEXT: case NTEXT: t.Largo = r.Int(); r.Bytes(5); break;
                // Any TYPE_INFO outside this list throws here. SQL Server also accepts parameters
                // of types such as sql_variant, xml and the fixed-length legacy integer and date
                // types, instead of failing on them.
                default: throw new NotSupportedException("Tipo de dato TDS no soportado: 0x" + t.Id.ToString("X2"));
            }
            return t;
        }

        public object LeerValor(Lector r)
        {
            byte[] b;
            if (Plp)
            {
                ulong total = r.ULong();
                if (total == ulong.MaxValue) return DBNull.Value;
                var m = new MemoryStream();
                for (int n = r.Int(); n > 0; n = r.Int()) m.Write(r.Bytes(n), 0, n);
                b = m.ToArray();
            }
            else if (Corto)
            {
                int n = r.UShort();
                if (n == 0xFFFF) return DBNull.Value;
                b = r.Bytes(n);
            }
            else if (Id == TEXT || Id == NTEXT || Id == IMAGE)
            {
                int n = r.Int();
                if (n == -1) return DBNull.Value;
                b = r.Bytes(n);
            }
            else
            {
                int n = r.Byte();
                if (n == 0) return DBNull.Value;
                b = r.Bytes(n);
            }
            if (Caracteres) return Unicode ? Encoding.Unicode.GetString(b) : Ansi.GetString(b);
            switch (Id)
            {
                case INTN: return b.Length == 1 ? b[0] : b.Length == 2 ? BitConverter.ToInt16(b, 0) : b.Length == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                case BITN: return b[0] != 0;
                case FLTN: return b.Length == 4 ? BitConverter.ToSingle(b, 0) : (object)BitConverter.ToDouble(b, 0);
                case GUID: return new Guid(b);
                case MONEYN: return (b.Length == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                case DATETIMN:
                    return b.Length == 4 ? Dia0.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                        : Dia0.AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
                case DECIMALN: case NUMERICN:
                    byte[] c = new byte[17];
                    Array.Copy(b, c, b.Length);
                    return new decimal(BitConverter.ToInt32(c, 1), BitConverter.ToInt32(c, 5), BitConverter.ToInt32(c, 9), c[0] == 0, Escala);
                case DATEN: return new DateTime(1, 1, 1).AddDays(Entero(b, 0, 3));
                case TIMEN: return new TimeSpan(Entero(b, 0, b.Length) * Potencia(7 - Escala));
                case DATETIME2N: return new DateTime(1, 1, 1).AddDays(Entero(b, b.Length - 3, 3)).AddTicks(Entero(b, 0, b.Length - 3) * Potencia(7 - Escala));
            }
            return b;
        }

        private static long Entero(byte[] b, int desde, int n)
        {
            long v = 0;
            for (int i = n - 1; i >= 0; i--) v = (v << 8) | b[desde + i];
            return v;
        }

        private static long Potencia(int n) { long p = 1; while (n-- > 0) p *= 10; return p; }
        #endregion

        #region Escritura (columnas y parámetros de salida)
        public void EscribirTipo(BinaryWriter w)
        {
            w.Write(Id);
            switch (Id)
            {
                case DECIMALN: case NUMERICN: w.Write((byte)Largo); w.Write(Precision); w.Write(Escala); break;
                case DATEN: break;
                case TIMEN: case DATETIME2N: w.Write(Escala); break;
                case BIGVARBINARY: case BIGBINARY: w.Write((ushort)Largo); break;
                // Every character column and output parameter goes out with the one fixed
                // collation in Intercalacion. SQL Server sends the collation that belongs to each
                // column or parameter.
                case NVARCHAR: case NCHAR: case BIGVARCHAR: case BIGCHAR: w.Write((ushort)Largo); w.Write(Intercalacion); break;
                case INTN: case BITN: case FLTN: case MONEYN: case DATETIMN: case GUID: w.Write((byte)Largo); break;
                default: throw new NotSupportedException("Tipo de dato TDS no soportado en la respuesta: 0x" + Id.ToString("X2"));
            }
        }

        public void EscribirValor(BinaryWriter w, object v)
        {
            bool nulo = v == null || v is DBNull;
            if (Corto)
            {
                byte[] b = nulo ? null : v is byte[] ? (byte[])v
                    : (Unicode ? Encoding.Unicode : Caracteres ? Ansi : Encoding.UTF8).GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                if (Plp)
                {
                    if (nulo) { w.Write(ulong.MaxValue); return; }
                    w.Write((ulong)b.Length);
                    if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                    w.Write(0);
                    return;
                }
                if (nulo) { w.Write((ushort)0xFFFF); return; }
                int n = Math.Min(b.Length, Largo);
                w.Write((ushort)n); w.Write(b, 0, n);
                return;
            }
            if (nulo) { w.Write((byte)0); return; }
            switch (Id)
            {
                case INTN:
                    long l = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    w.Write((byte)Largo);
                    if (Largo == 1) w.Write((byte)l); else if (Largo == 2) w.Write((short)l); else if (Largo == 4) w.Write((int)l); else w.Write(l);
                    break;
                case BITN: w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(v, CultureInfo.InvariantCulture) ? 1 : 0)); break;
                case FLTN:
                    w.Write((byte)Largo);
                    if (Largo == 4) w.Write(Convert.ToSingle(v, CultureInfo.InvariantCulture)); else w.Write(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                    break;
                case GUID: w.Write((byte)16); w.Write((v is Guid ? (Guid)v : Guid.Parse(v.ToString())).ToByteArray()); break;
                case MONEYN:
                    long m = (long)Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture) * 10000m);
                    w.Write((byte)Largo);
                    if (Largo == 4) w.Write((int)m); else { w.Write((int)(m >> 32)); w.Write((uint)m); }
                    break;
                case DECIMALN: case NUMERICN:
                    decimal d = Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                    decimal escalado = Math.Abs(decimal.Round(d, Escala));
                    for (int i = 0; i < Escala; i++) escalado *= 10;
                    int[] bits = decimal.GetBits(decimal.Truncate(escalado));
                    w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1)); w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                    break;
                case DATETIMN:
                    DateTime f = Convert.ToDateTime(v, CultureInfo.InvariantCulture);
                    long tics = (long)Math.Round(f.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    w.Write((byte)8); w.Write((int)(f.Date - Dia0).TotalDays + (int)(tics / 25920000)); w.Write((uint)(tics % 25920000));
                    break;
                case DATEN: w.Write((byte)3); EscribirEntero(w, (long)(Convert.ToDateTime(v, CultureInfo.InvariantCulture) - DateTime.MinValue).TotalDays, 3); break;
                case TIMEN: case DATETIME2N:
                    int largo = Escala <= 2 ? 3 : Escala <= 4 ? 4 : 5;
                    TimeSpan hora = v is TimeSpan ? (TimeSpan)v : Convert.ToDateTime(v, CultureInfo.InvariantCulture).TimeOfDay;
                    w.Write((byte)(Id == TIMEN ? largo : largo + 3));
                    EscribirEntero(w, hora.Ticks / Potencia(7 - Escala), largo);
                    if (Id == DATETIME2N) EscribirEntero(w, (long)(Convert.ToDateTime(v, CultureInfo.InvariantCulture).Date - DateTime.MinValue).TotalDays, 3);
                    break;
            }
        }

        private static void EscribirEntero(BinaryWriter w, long v, int n)
        {
            for (int i = 0; i < n; i++) w.Write((byte)(v >> (8 * i)));
        }
        #endregion
    }
}
