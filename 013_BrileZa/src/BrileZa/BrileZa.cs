/*
 * Provides two groups of entry points. NotifyEmail is exposed to COM and turns email requests into
 * calls of the ZenrilinFW_Notify_Email overloads. Each of its public methods builds a new
 * AppDatabase from ConnectionString, can read a local file into bytes as an attachment, and runs
 * the procedure, returning its scalar as an int, or true for the attachment call.
 * ZenrilinCriptographic holds static SQL CLR procedures and functions that encrypt and decrypt
 * strings with TripleDES, encode and decode Base64, and produce MD5 hex digests. ConnectionString
 * must be set before any NotifyEmail call.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Web;
using System.Security.Cryptography;
using Microsoft.SqlServer.Server;
using Arquitectura.Framework.Data;
using BrileZa;
using System.Runtime.InteropServices;

namespace BrileZa
{
   /// <summary>
   /// AutoDual makes COM expose a dual interface generated from the class's public members.
   /// Changing or reordering public members therefore changes the interface COM clients bind to.
   /// </summary>
   [ClassInterface(ClassInterfaceType.AutoDual)]
    public class NotifyEmail : INotifyEmail
    {
        /// <summary>
        /// Each notify method replaces this with a new AppDatabase, so it holds only the last
        /// call's instance and is shared by all calls on one object.
        /// </summary>
        private AppDatabase Database;

	    /// <summary>
	    /// Read at the start of every notify call, so a new value affects only later calls.
	    /// </summary>
	    private string mConnectionString;

	    public string ConnectionString
	    {
		    get { return mConnectionString; }
		    set { mConnectionString = value; }
	    }
         /// <summary>
        /// DB_FileCopyToServer
        /// </summary>
        public static void DB_FileCopyToServer(byte[] filebytes, string ds_name, string ds_path_server)
        {
            
            // Verifica se diretório existe, caso não exista cria o diretório
            if (!Directory.Exists(ds_path_server))
            {
                // CreateDirectory also creates any missing parent folders, so a nested
                // ds_path_server works on first use.
                Directory.CreateDirectory(ds_path_server);

            }
            // Verifica se o arquivo já existe na pasta
            if (!File.Exists(ds_path_server + "\\" + ds_name))
            {
                // Grava o arquivo no servidor
                FileStream fileSource = new FileStream(string.Format(@"{0}\\{1}", ds_path_server , ds_name), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                // Reached only when no file of that name exists, so an existing file is kept and
                // the new bytes are dropped; DB_FileCopyToServerWrite is the form that replaces
                // it. A null filebytes throws here.
                fileSource.Write(filebytes, 0, filebytes.Length);
                // Close flushes and releases the file; FileShare.None keeps other readers and
                // writers out until then.
                fileSource.Close();

            }
        }

        /// <summary>
        /// DB_FileCopyToServerWrite
        /// </summary>
        public static void DB_FileCopyToServerWrite(byte[] filebytes, string ds_name, string ds_path_server)
        {
            // Verifica se diretório existe, caso não exista cria o diretório
            if (!Directory.Exists(ds_path_server))
            {
                // Same folder creation as DB_FileCopyToServer, but without the file existence
                // check that follows it there.
                Directory.CreateDirectory(ds_path_server);

            }

                // Grava o arquivo no servidor
                FileStream fileSource = new FileStream(string.Format(@"{0}\\{1}", ds_path_server, ds_name), FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                // FileMode.Create truncates an existing file, so the new bytes fully replace it. A
                // 10-byte file written with 4 bytes ends up 4 bytes long.
                fileSource.Write(filebytes, 0, filebytes.Length);
                fileSource.Close();

         
        }

        /// <summary>
        /// Method that receives the full path and file and returns a array of bytes
        /// </summary>
        /// <param name="sPath">Local path and file</param>
        /// <returns>A array of bytes</returns>
        private static byte[] ConvertFileToBinary(string sPath)
        {
            // Open file and convert to faster reading
            FileStream fstream = new FileStream(sPath, FileMode.Open, FileAccess.Read );
          
            BinaryReader br    = new BinaryReader(fstream);
            // The whole length is read in one call, and the cast to Int32 means the file must fit
            // in one array, under 2 GB. The callers check existence first, because the FileStream
            // constructor throws FileNotFoundException for a missing path.
            byte[] data        = br.ReadBytes((Int32)fstream.Length);
            // Close BinaryReader
            br.Close();
            
            // Close file stream
            fstream.Close();
            // Return byte vector
            return data;
        }
        /// <summary>
        /// Reads the attachment only when in_attachament is 1 and the file at ds_path_local exists.
        /// Otherwise filebytes and ds_name stay null, but in_attachament and ds_path_server are
        /// still sent. A flag of 1 can therefore reach the procedure with no bytes, for example
        /// when the local path is wrong.
        /// </summary>
        public int ZenrilinFW_EmailNotify(string Name, string Email, string Emailcc, string EmailBcc, string cd_email_body, string cd_email_to, int in_attachament,string ds_path_server,string ds_path_local, int id_email_config,int in_body_html,int in_template_xslt)
        {
            // A new AppDatabase per call picks up the current ConnectionString.
            Database = new AppDatabase(ConnectionString);
            byte[] filebytes = null;
            string ds_name = null;

            if (in_attachament == 1)
            {

                FileInfo fi = new FileInfo(ds_path_local);

                if (fi.Exists)
                {
                    // Converte o arquivo em array de bytes
                    filebytes = BrileZa.NotifyEmail.ConvertFileToBinary(ds_path_local);
                    // Only the file name, without its folder, is sent as @ds_name.
                    ds_name = fi.Name;

                }
            }

            

            // Thirteen arguments select the full overload; in_body_html is passed in the slot that
            // overload calls in_html_body.
            var result = Database.ZenrilinFW_Notify_Email(Name, Email, Emailcc, EmailBcc, cd_email_body, cd_email_to, in_body_html, in_attachament, ds_path_server, ds_name,id_email_config, filebytes, in_template_xslt).GetScalar();

            // When the scalar arrives as a boxed object, the cast needs an exact int. A null
            // result throws NullReferenceException, and DBNull or another numeric type throws
            // InvalidCastException.
            return (int)(result);
           
        }

        /// <summary>
        /// Same attachment handling as ZenrilinFW_EmailNotify, but it sends a literal body and
        /// subject through the 12-argument overload.
        /// </summary>
        public int ZenrilinFW_EmailNotifyFileBody(string Name, string Email, string Emailcc, string EmailBcc, int in_attachament, string ds_path_server, string ds_path_local, int id_email_config, int in_body_html, string ds_body, string ds_subject)
        {
            Database = new AppDatabase(ConnectionString);
            byte[] filebytes = null;
            string ds_name = null;

            if (in_attachament == 1)
            {

                FileInfo fi = new FileInfo(ds_path_local);

                if (fi.Exists)
                {
                    // Converte o arquivo em array de bytes
                    filebytes = BrileZa.NotifyEmail.ConvertFileToBinary(ds_path_local);
                    ds_name = fi.Name;

                }
            }



            var result = Database.ZenrilinFW_Notify_Email(Name, Email, Emailcc, EmailBcc, in_body_html, in_attachament, ds_path_server, ds_name, id_email_config, filebytes, ds_body, ds_subject).GetScalar();

            return (int)(result);

        }
                                      
        /// <summary>
        /// No attachment handling; the 9-argument overload carries the code fields and the XSLT
        /// flag.
        /// </summary>
        public int ZenrilinFW_EmailNotifyTemplate(string Name, string Email, string Emailcc, string EmailBcc, string cd_email_body, string cd_email_to,  int id_email_config, int in_body_html,int in_template_xslt)
        {
            Database = new AppDatabase(ConnectionString);
            var result = Database.ZenrilinFW_Notify_Email(Name, Email, Emailcc, EmailBcc, cd_email_body, cd_email_to, in_body_html, id_email_config, in_template_xslt).GetScalar();

            return (int)(result);

        }        
        
        /// <summary>
        /// Smallest sending form, using the 8-argument overload with a literal body and subject.
        /// </summary>
        public int ZenrilinFW_EmailNotifyClientBody(string Name, string Email, string Emailcc, string EmailBcc,  int id_email_config, int in_body_html, string ds_body, string ds_subject)
        {
            Database = new AppDatabase(ConnectionString);
            var result = Database.ZenrilinFW_Notify_Email(Name, Email, Emailcc, EmailBcc, in_body_html, id_email_config, ds_body, ds_subject).GetScalar();

            return (int)(result);

        }

        /// <summary>
        /// Sends only attachment data for an existing email id, using Run, so no scalar is read. It
        /// returns true whenever Run completes without throwing, including when no file was found
        /// and filebytes is null.
        /// </summary>
        public bool ZenrilinFW_EmailNotifyAttachement(int in_attachament, string ds_path_server, string ds_path_local, int id_email)
        {
            Database = new AppDatabase(ConnectionString);
            byte[] filebytes = null;
            string ds_name = null;

            if (in_attachament == 1)
            {

                FileInfo fi = new FileInfo(ds_path_local);

                if (fi.Exists)
                {
                    // Converte o arquivo em array de bytes
                    filebytes = BrileZa.NotifyEmail.ConvertFileToBinary(ds_path_local);
                    ds_name = fi.Name;

                }
            }



            Database.ZenrilinFW_Notify_Email(in_attachament, ds_path_server, ds_name, id_email, filebytes).Run();


            return true;

        }
        

    }

    /// <summary>
    /// Holds only static members; the public constructor creates an instance with no state.
    /// </summary>
    public class ZenrilinCriptographic
    {
        public ZenrilinCriptographic()
        {
        }        

        #region Criptografia de TripleDes

        /// <summary>
        /// DB_SimpleTripleDes
        /// </summary>
     [SqlProcedure]
        public static void DB_SimpleTripleDes(string ds_TextData , out string Return)
        {


            // Key and IV are fixed ASCII strings shared by all four TripleDES methods below, so
            // text from either encrypt form decrypts with either decrypt form. TripleDES needs an
            // 8-byte IV and a 16- or 24-byte key, and its setters throw otherwise.
            byte[] Key = ASCIIEncoding.ASCII.GetBytes("KEY_PLACEHOLDER_24_CHARS");
            byte[] IV = ASCIIEncoding.ASCII.GetBytes("password");
            // ASCII encoding turns any non-ASCII character into '?', so such characters do not
            // survive a round trip.
            byte[] bytesToCode = ASCIIEncoding.ASCII.GetBytes(ds_TextData);
            byte[] retorno = new byte[0];

            TripleDES tripleDes = TripleDES.Create();
            tripleDes.IV = IV;
            tripleDes.Key = Key;
            tripleDes.Mode = CipherMode.CBC;
            // Zero padding fills the last block up to 8 bytes. For example, "abc" (3 bytes)
            // becomes 8 bytes of ciphertext, which is 16 hex characters.
            tripleDes.Padding = PaddingMode.Zeros;
            ICryptoTransform iCryptoTransformTDS = tripleDes.CreateEncryptor();
            retorno = iCryptoTransformTDS.TransformFinalBlock(bytesToCode, 0, bytesToCode.Length);

            // The out parameter becomes the procedure's output value, as uppercase hex without
            // separators.
            Return = ByteArrayToString(retorno);
        }

        /// <summary>
        /// DB_SimpleTripleDesDecrypt
        /// </summary>
        [SqlProcedure]
        public static void DB_SimpleTripleDesDecrypt(string ds_TextData, out string Return)
        {


            byte[] Key = ASCIIEncoding.ASCII.GetBytes("KEY_PLACEHOLDER_24_CHARS");
            byte[] IV = ASCIIEncoding.ASCII.GetBytes("password");
            // Input must be hex from the encrypt methods. Its byte count must be a multiple of 8
            // for CBC decryption to succeed.
            byte[] bytesToCode = StringToByteArray(ds_TextData);
            byte[] retorno = new byte[0];

            TripleDES tripleDes = TripleDES.Create();
            tripleDes.IV = IV;
            tripleDes.Key = Key;
            tripleDes.Mode = CipherMode.CBC;
            tripleDes.Padding = PaddingMode.Zeros;
            ICryptoTransform iCryptoTransformTDS = tripleDes.CreateDecryptor();
            retorno = iCryptoTransformTDS.TransformFinalBlock(bytesToCode, 0, bytesToCode.Length);

            // TrimEnd removes the zero padding, and with it any zero bytes that really ended the
            // plaintext.
            Return = Encoding.ASCII.GetString(retorno).TrimEnd('\0');
        }

        #endregion

        #region Funções basicas da criptografia do TripleDes

        private static string ByteArrayToString(byte[] ba)
        {
            string hex = BitConverter.ToString(ba);
            // BitConverter gives "0A-1B"; removing the dashes leaves "0A1B", two uppercase hex
            // digits per byte.
            return hex.Replace("-", "");
        }

        private static byte[] StringToByteArray(string hex)
       {
           int numberChars = hex.Length;
           // Each byte takes two characters, so "0A1B" yields [0x0A, 0x1B]. An odd length makes
           // the last Substring(i, 2) throw ArgumentOutOfRangeException, and a non-hex pair makes
           // Convert.ToByte throw FormatException.
           byte[] bytes = new byte[numberChars / 2];
           for (int i = 0; i < numberChars; i += 2)
               bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
           return bytes;
       }

        #endregion

        #region Funções para chamar do update

        /// <summary>
        /// FN_SimpleTripleDes
        /// </summary>
        [SqlFunction]
        public static string FN_SimpleTripleDes(string ds_TextData)
        {


            // Same algorithm and key as DB_SimpleTripleDes, but it returns the hex as a scalar
            // function value instead of through an out parameter, so it can sit inside a query or
            // update.
            byte[] Key = ASCIIEncoding.ASCII.GetBytes("KEY_PLACEHOLDER_24_CHARS");
            byte[] IV = ASCIIEncoding.ASCII.GetBytes("password");
            byte[] bytesToCode = ASCIIEncoding.ASCII.GetBytes(ds_TextData);
            byte[] retorno = new byte[0];

            TripleDES tripleDes = TripleDES.Create();
            tripleDes.IV = IV;
            tripleDes.Key = Key;
            tripleDes.Mode = CipherMode.CBC;
            tripleDes.Padding = PaddingMode.Zeros;
            ICryptoTransform iCryptoTransformTDS = tripleDes.CreateEncryptor();
            retorno = iCryptoTransformTDS.TransformFinalBlock(bytesToCode, 0, bytesToCode.Length);

            return ByteArrayToString(retorno);
        }

        /// <summary>
        /// FN_SimpleTripleDesDecrypt
        /// </summary>
        [SqlFunction]
        public static string FN_SimpleTripleDesDecrypt(string ds_TextData)
        {


            // Mirror of DB_SimpleTripleDesDecrypt as a scalar function; the same hex-length and
            // zero-trimming rules apply.
            byte[] Key = ASCIIEncoding.ASCII.GetBytes("KEY_PLACEHOLDER_24_CHARS");
            byte[] IV = ASCIIEncoding.ASCII.GetBytes("password");
            
            byte[] bytesToCode = StringToByteArray(ds_TextData);
            byte[] retorno = new byte[0];

            TripleDES tripleDes = TripleDES.Create();
            tripleDes.IV = IV;
            tripleDes.Key = Key;
            tripleDes.Mode = CipherMode.CBC;
            tripleDes.Padding = PaddingMode.Zeros;
            ICryptoTransform iCryptoTransformTDS = tripleDes.CreateDecryptor();
            retorno = iCryptoTransformTDS.TransformFinalBlock(bytesToCode, 0, bytesToCode.Length);

            return Encoding.ASCII.GetString(retorno).TrimEnd('\0');
        }
        #endregion

        #region Funções para Acesso

        /// <summary>
        /// Decrypt Base 64
        /// </summary>
        [SqlFunction]
        public static string FN_DecryptBase64(string snText)
        {
            UTF8Encoding utf8Encode = new UTF8Encoding();
            Decoder utf8Decode = utf8Encode.GetDecoder();

            // Invalid Base64 throws FormatException. The bytes are then read as UTF-8, which
            // reverses FN_EncryptBase64: "aGk=" gives "hi".
            byte[] decodedByteArray = Convert.FromBase64String(snText);
            // Counting first sizes the char array exactly before GetChars fills it.
            int charCount = utf8Decode.GetCharCount(decodedByteArray, 0, decodedByteArray.Length);
            char[] decodedChar = new char[charCount];
            utf8Decode.GetChars(decodedByteArray, 0, decodedByteArray.Length, decodedChar, 0);
            string result = new String(decodedChar);
            return result;
        }

        /// <summary>
        /// Encrypt Base 64
        /// </summary>
        [SqlFunction]
        public static string FN_EncryptBase64(string snText)
        {
            byte[] encode = new byte[snText.Length];
            // UTF-8 bytes, then Base64: "hi" (0x68 0x69) becomes "aGk=", four characters for each
            // started group of three bytes.
            encode = Encoding.UTF8.GetBytes(snText);
            string encodedText = Convert.ToBase64String(encode);
            return encodedText;
        }

        /// <summary>
        /// Hash MD5
        /// </summary>
        [SqlFunction]
        public static string FN_MD5(string Value)
        {
            // calculate MD5 hash from input and convert it to a hex string
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // ASCII encoding maps non-ASCII characters to '?', so strings that differ only in such
            // characters hash the same.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(Value);
            data = md5.ComputeHash(data);
            string hash = "";
            for (int i = 0; i < data.Length; i++)
            {
                // MD5 yields 16 bytes, each written as two lowercase hex digits, for 32 characters
                // in all; a byte 0x0A becomes "0a".
                hash += data[i].ToString("x2").ToLower();
            }

            return hash;
        }


        /// <summary>
        /// Encrypt Modelo ZENRILIN 
        /// </summary>
        [SqlProcedure]
        public static string ZenrilinFW_MD5_Encode(string Text)
        {
            string Key = "PASSPHRASE_PLACEHOLDER";

            StringBuilder sbResult = new StringBuilder("");
    
            sbResult.Length = 0;
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            // The key is the 16-byte MD5 of the UTF-8 passphrase, which TripleDES uses as a
            // two-key key. Encode and decode derive it the same way, so they must keep the same
            // passphrase.
            byte[] ByteHash = HashProvider.ComputeHash(Encoding.UTF8.GetBytes(Key));

            HashProvider.Clear();
            byte[] ByteText = Encoding.UTF8.GetBytes(Text);
            TripleDESCryptoServiceProvider DesProvider = new TripleDESCryptoServiceProvider();
            DesProvider.Key = ByteHash;
            // ECB uses no IV, so equal plaintexts always produce equal output.
            DesProvider.Mode = CipherMode.ECB;
            // PKCS7 always adds padding. "abc" (3 bytes) becomes one 8-byte block and 12 Base64
            // characters, while an 8-byte text gains a full block, giving 16 bytes and 24
            // characters.
            DesProvider.Padding = PaddingMode.PKCS7;

            ICryptoTransform EncryptorTransform = DesProvider.CreateEncryptor();
         
            byte[] Result = EncryptorTransform.TransformFinalBlock(ByteText, 0, ByteText.Length);

            // Clear releases the provider's resources once the result bytes are in hand.
            DesProvider.Clear();

            sbResult.Append(Convert.ToBase64String(Result, 0, Result.Length));
            DesProvider = null;
            HashProvider = null;

            return sbResult.ToString();

        }

        /// <summary>
        /// Decrypt Modelo ZENRILIN 
        /// </summary>
        public static string ZenrilinFW_MD5_Decode(string CryptedText)
        {
            string Key = "PASSPHRASE_PLACEHOLDER";
            StringBuilder sbResult = new StringBuilder("");

            sbResult.Length = 0;
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] ByteHash = HashProvider.ComputeHash(Encoding.UTF8.GetBytes(Key));

            HashProvider.Clear();
            // CryptedText must be Base64 from ZenrilinFW_MD5_Encode. Bad Base64 throws
            // FormatException, and a wrong key or damaged data usually fails the PKCS7 check with
            // CryptographicException.
            byte[] ByteCryptedText = Convert.FromBase64String(CryptedText);
            TripleDESCryptoServiceProvider DesProvider = new TripleDESCryptoServiceProvider();
            DesProvider.Key = ByteHash;
            DesProvider.Mode = CipherMode.ECB;
            DesProvider.Padding = PaddingMode.PKCS7;

            ICryptoTransform DecryptorTransform = DesProvider.CreateDecryptor();
            byte[] Result = DecryptorTransform.TransformFinalBlock(ByteCryptedText, 0, ByteCryptedText.Length);

            DesProvider.Clear();
            // The decrypted bytes are read as UTF-8, matching the encoding used by
            // ZenrilinFW_MD5_Encode.
            sbResult.Append(Encoding.UTF8.GetString(Result));

            DesProvider = null;
            HashProvider = null;
            return sbResult.ToString();


        }
        #endregion
    }
}
