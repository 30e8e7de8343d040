/*
 * Two classes with identical static helpers that move XML text between strings, UTF-8 bytes and
 * in-memory streams, and that pack a single named entry into a zip archive or read one back. Zip
 * and UnZip are inverses when given the same entry name: Zip writes contenido as one entry, and
 * UnZip looks up that exact entry and returns its text. ConvertToBytes and ConvertToString also
 * pair up, since both use UTF-8. No state is shared, and every call builds and returns its own
 * streams.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace TellaVo._Code.FreeRisk
{
    public class Helper_FendaDor
    {
        // Conversion de xml a byte[]
        public static byte[] ConvertToBytes(string xml)
        {
            // A StreamWriter built on a stream alone encodes UTF-8 without a byte-order mark, so
            // the bytes match Encoding.UTF8.GetBytes(xml); for example "ñ" becomes two bytes.
            MemoryStream m = new MemoryStream();
            TextWriter w = new StreamWriter(m);

            w.Write(xml);
            // StreamWriter buffers text, so without Flush the MemoryStream could still be empty
            // when ToArray runs.
            w.Flush();

            byte[] dataFendaDor = new byte[16 * 1024];
            int chunk;
            while ((chunk = m.Read(dataFendaDor, 0, dataFendaDor.Length)) > 0)
            {
                m.Write(dataFendaDor, 0, chunk);
            }
            return m.ToArray();
        }

        public static string ConvertToString(byte[] arr_byte)
        {
            return System.Text.Encoding.UTF8.GetString(arr_byte);
        }

        // Comprimir a Zip el xml autorizado
        public static MemoryStream Zip(string contenido, string nombreArchivo)
        {
            var memoryStream = new MemoryStream();
            {
                // leaveOpen is true so that disposing the archive, which writes the zip central
                // directory, does not close memoryStream; returning before that disposal would
                // give an incomplete archive. UTF8 here applies to entry names.
                using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Create, true, Encoding.UTF8))
                {
                    var entry = archive.CreateEntry(nombreArchivo);
                    using (var stream = entry.Open())
                    using (var streamWriter = new StreamWriter(stream))
                    {
                        streamWriter.Write(contenido);
                    }
                }

                // The returned stream is positioned after the archive data, so callers reading it
                // with Read or CopyTo must set Position to 0 first; the caller owns and disposes
                // it.
                return memoryStream;
            }
        }

        // Descomprimir el zip y mostrar el xml autorizado
        public static string UnZip(byte[] zipfile, string nombreArchivo)
        {
            string aux = string.Empty;
            using (var memoryStream = new MemoryStream(zipfile))
            {
                using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Read, true, Encoding.UTF8))
                {
                    // GetEntry needs the exact entry path. When nothing matches it returns null,
                    // and the following Open throws NullReferenceException instead of returning
                    // aux.
                    var entry = archive.GetEntry(nombreArchivo);
                    using (var stream = entry.Open())
                    using (var reader = new StreamReader(stream))
                    {
                        aux = reader.ReadToEnd();
                    }
                }
            }

            return aux;
        }

        public static MemoryStream Txt(string contenido)
        {
            // GetBytes emits no byte-order mark. The stream's position ends at data.Length, so
            // callers must rewind before reading.
            byte[] data = System.Text.Encoding.UTF8.GetBytes(contenido);
            MemoryStream memory = new MemoryStream();
            memory.Write(data, 0, data.Length);
            return memory;
        }

    }
            
    /// <summary>
    /// Behaves the same as Helper_FendaDor, member for member; a change to one class is not picked
    /// up by the other.
    /// </summary>
    public class Helper_FreeRiskEcuador
    {
        // Conversion de xml a byte[]
        public static byte[] ConvertToBytes(string xml)
        {
            MemoryStream m = new MemoryStream();
            TextWriter w = new StreamWriter(m);

            w.Write(xml);
            w.Flush();

            byte[] dataFendaDor = new byte[16 * 1024];
            int chunk;
            while ((chunk = m.Read(dataFendaDor, 0, dataFendaDor.Length)) > 0)
            {
                m.Write(dataFendaDor, 0, chunk);
            }
            return m.ToArray();
        }

        public static string ConvertToString(byte[] arr_byte)
        {
            return System.Text.Encoding.UTF8.GetString(arr_byte);
        }

        // Comprimir a Zip el xml autorizado
        public static MemoryStream Zip(string contenido, string nombreArchivo)
        {
            var memoryStream = new MemoryStream();
            {
                using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Create, true, Encoding.UTF8))
                {
                    var entry = archive.CreateEntry(nombreArchivo);
                    using (var stream = entry.Open())
                    using (var streamWriter = new StreamWriter(stream))
                    {
                        streamWriter.Write(contenido);
                    }
                }

                return memoryStream;
            }
        }

        // Descomprimir el zip y mostrar el xml autorizado
        public static string UnZip(byte[] zipfile, string nombreArchivo)
        {
            string aux = string.Empty;
            using (var memoryStream = new MemoryStream(zipfile))
            {
                using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Read, true, Encoding.UTF8))
                {
                    // As in the first class, an unknown entry name throws here rather than
                    // returning an empty string.
                    var entry = archive.GetEntry(nombreArchivo);
                    using (var stream = entry.Open())
                    using (var reader = new StreamReader(stream))
                    {
                        aux = reader.ReadToEnd();
                    }
                }
            }

            return aux;
        }

        public static MemoryStream Txt(string contenido)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(contenido);
            MemoryStream memory = new MemoryStream();
            memory.Write(data, 0, data.Length);
            return memory;
        }
    }
}
