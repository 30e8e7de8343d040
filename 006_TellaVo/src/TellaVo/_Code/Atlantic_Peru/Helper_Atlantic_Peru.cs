using System;
using System.IO;
using System.Text;

namespace TellaVo._Code.Atlantic_Peru
{
    public class Helper_Atlantic_Peru
    {
        /// <summary>
        /// StreamWriter writes UTF-8 without a byte-order mark. ToArray returns everything written,
        /// whatever the stream position.
        /// </summary>
        public static Byte[] ConvertToBytes(string xml)
        {
            MemoryStream ms = new MemoryStream();
            TextWriter tw = new StreamWriter(ms);
            tw.Write(xml);
            tw.Flush();

            // Copy the content of the system memory stream to the byte array  

            byte[] data = new byte[16 * 1024];

            int bytesRead;
            while ((bytesRead = ms.Read(data, 0, data.Length)) > 0)
            {
                ms.Write(data, 0, bytesRead);
            }
            // return xml uploaded to the system memory stream  
            return ms.ToArray();
        }

        /// <summary>
        /// Reads the bytes as UTF-8, which reverses ConvertToBytes.
        /// </summary>
        public static string ConvertToString(byte[] arr_byte)
        {
            return UTF8Encoding.UTF8.GetString(arr_byte);
        }
    }
}
