/*
 * Builds SOAP envelopes by string concatenation for three operations of an invoice service:
 * uploading a document, asking for a transaction's status and downloading a document. Every
 * envelope gets a fresh WS-Security header from GetHeaderXml. The upload sends the document as
 * Base64 of its UTF-8 bytes. Private zip helpers can also pack text into a one-entry archive and
 * read back the last entry of an archive.
 */
using System;
using System.Linq;
using System.Text;

namespace TellaVo._Code.Colombia.Carvajal
{
    public class RequestXml
    {
        /// <summary>
        /// Builds a WS-Security UsernameToken header with the password in clear text
        /// (PasswordText), a nonce from the 16 bytes of a new GUID (24 Base64 characters) and a UTC
        /// creation time, so every call yields a different header. In the format string, T and Z
        /// are not date specifiers and are copied literally, giving an ISO 8601 stamp ending in Z.
        /// </summary>
        private static string GetHeaderXml(string username, string password)
        {
            DateTime _Now = DateTime.Now.ToUniversalTime();

            string _Nonce = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            string _Create = _Now.ToString("yyyy-MM-ddTHH:mm:ssZ");

            string Header = "" +
                    "   <soapenv:Header>" +
                    "      <wsse:Security soapenv:mustUnderstand=\"1\" xmlns:wsse=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd\">" +
                    "          <wsse:UsernameToken wsu:Id=\"UsernameToken-1\" " +
                    "xmlns:wsu=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd\">" +
                    "              <wsse:Username>" + username + "</wsse:Username>" +
                    "              <wsse:Password Type=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token" +
                    "-profile-1.0#PasswordText\">" + password +
                    "</wsse:Password>" +
                    "              <wsse:Nonce EncodingType=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-me" +
                    "ssage-security-1.0#Base64Binary\">" + _Nonce +
                    "</wsse:Nonce>" +
                    "              <wsu:Created>" + _Create +
                    "</wsu:Created>" +
                    "          </wsse:UsernameToken>" +
                    "      </wsse:Security>" +
                    "   </soapenv:Header>";

            return Header;
        }

        /// <summary>
        /// xml is the document itself, not Base64. Here it is UTF-8 encoded and Base64'd into
        /// fileData, next to the file name and the company and account ids.
        /// </summary>
        public static string GetXmlEmision(string username, string password, string companyId, string accountId, string xml, string nombreArchivo)
        {
            string FileData = FromStringBase64(xml);

            string Xml = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                            "xmlns:inv=\"http://invoice.carvajal.com/invoiceService/\">" +
                            GetHeaderXml(username, password) +
                            "   <soapenv:Body>" +
                            "       <inv:UploadRequest>" +
                            "           <fileName>" + nombreArchivo + "</fileName>" +
                            "           <fileData>" + FileData + "</fileData>" +
                            "           <companyId>" + companyId + "</companyId>" +
                            "           <accountId>" + accountId + "</accountId>" +
                            "       </inv:UploadRequest>" +
                            "   </soapenv:Body>" +
                            "</soapenv:Envelope>";
            return Xml;
        }

        /// <summary>
        /// Status query identified by transactionId together with the company and account ids.
        /// </summary>
        public static string GetXmlConsulta(string username, string password, string companyId, string accountId, string transactionId)
        {
            string xml = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                            "xmlns:inv=\"http://invoice.carvajal.com/invoiceService/\">" +
                            GetHeaderXml(username, password) +
                            "   <soapenv:Body>" +
                            "       <inv:DocumentStatusRequest>" +
                            "           <companyId>" + companyId + "</companyId>" +
                            "           <accountId>" + accountId + "</accountId>" +
                            "           <transactionId>" + transactionId + "</transactionId>" +
                            "       </inv:DocumentStatusRequest>" +
                            "   </soapenv:Body>" +
                            "</soapenv:Envelope>";
            return xml;
        }

        /// <summary>
        /// Proceso utilizado para descargar un documento
        /// </summary>
        public static string GetXmlDownload(string username, string password, string companyId, string accountId, string documentType, string documentNumber, string documentPrefix, string resourceType)
        {
            // documentNumber is sent with the prefix joined in front, and documentPrefix repeats
            // the prefix. For example, prefix "FV" and number "100" give
            // <documentNumber>FV100</documentNumber> and <documentPrefix>FV</documentPrefix>. The
            // literal XML comment marking documentPrefix as optional travels inside the envelope.
            string xml = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                            "xmlns:inv=\"http://invoice.carvajal.com/invoiceService/\">" +
                            GetHeaderXml(username, password) +
                            "   <soapenv:Body>" +
                            "      <inv:DownloadRequest>" +
                            "         <companyId>" + companyId + "</companyId>" +
                            "         <accountId>" + accountId + "</accountId>" +
                            "         <documentType>" + documentType + "</documentType>" +
                            "         <documentNumber>" + documentPrefix + documentNumber+ "</documentNumber>" +
                            "         <!--Optional:-->" +
                            "         <documentPrefix>" + documentPrefix + "</documentPrefix>" +
                            "         <resourceType>" + resourceType + "</resourceType>" +
                            "      </inv:DownloadRequest>" +
                            "   </soapenv:Body>" +
                            "</soapenv:Envelope>";
            return xml;
        }



        /// <summary>
        /// Base64 of the UTF-8 bytes of xml, with no compression.
        /// </summary>
        private static string FromStringBase64(string xml)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(xml);
            string result = System.Convert.ToBase64String(bytes);           
            return result;
        }

        /// <summary>
        /// Zip alternative to FromStringBase64: packs xml into an archive entry named nombreArchivo
        /// and returns the whole archive as Base64.
        /// </summary>
        private static string FromStringZip(string nombreArchivo, string xml)
        {
            var zip = Zip(xml, nombreArchivo);
            string result = System.Convert.ToBase64String(zip);
            return result;
        }

        private static byte[] Zip(string textToZip, string nombreArchivo)
        {
            using (var output = new System.IO.MemoryStream())
            {
                // leaveOpen is true so output survives disposing the archive. ToArray must run
                // after that disposal, because the archive's central directory is written only
                // when it is disposed, and reading earlier gives an incomplete zip.
                using (var zip = new System.IO.Compression.ZipArchive(output, System.IO.Compression.ZipArchiveMode.Create, true))
                {
                    var zipArchiveEntry = zip.CreateEntry(nombreArchivo);

                    using (var stream = zipArchiveEntry.Open())
                    {
                        // StreamWriter writes the text as UTF-8 without a byte-order mark.
                        using (var writer = new System.IO.StreamWriter(stream))
                        {
                            writer.Write(textToZip);
                        }
                    }
                }
                return output.ToArray();
            }
        }

        /// <summary>
        /// Returns the uncompressed bytes of the last entry in the archive's order and ignores any
        /// others. An archive with no entries makes last -1, and the indexer then throws.
        /// </summary>
        private static byte[] UnZipByte(byte[] zipfile)
        {
            byte[] unzipData = null;

            using (var input = new System.IO.MemoryStream(zipfile))                
            {
                using (var zip = new System.IO.Compression.ZipArchive(input, System.IO.Compression.ZipArchiveMode.Read, true, System.Text.Encoding.UTF8))
                {
                    var last = zip.Entries.Count() - 1;
                    var zipArchiveEntry = zip.Entries[last];

                    using (var stream = zipArchiveEntry.Open())
                    {
                        unzipData = ReadFully(stream);
                    }
                }
            }
            return unzipData;
        }

        /// <summary>
        /// Copies the stream to memory in 16 KB chunks until Read returns 0, so it works for
        /// streams whose length cannot be read up front, such as zip entries.
        /// </summary>
        private static byte[] ReadFully(System.IO.Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }
    }
}
