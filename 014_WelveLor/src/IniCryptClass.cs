using System;
using System.Text;
using System.Security.Cryptography;

namespace WelveLor
{
    public class IniCryptClass
    {
        #region Private properties 

        /// <summary>
        /// Зашифрованая строка
        /// </summary>
        private string _mix;

        /// <summary>
        /// Ключ для шифровки и дешифровки
        /// </summary>
        private string _servCode = "YOUR_SERVER_KEY";

        #endregion

        /// <summary>
        /// Ключ задается при создании
        /// </summary>
        /// <param name="servCode"></param>
        public IniCryptClass(string servCode)
        {
            // Replaces the default key. Both XML methods hash this value, so it must not be null.
            _servCode = servCode;
        }

        #region Шифровка и дешифровка

        /// <summary>
        /// Зашифровка строки
        /// </summary>
        /// <param name="Pass"></param>
        /// <param name="Strg"></param>
        /// <returns></returns>
        public string Encode(string Pass, string Strg)
        {
            string CharCode = String.Empty;
            int tmpRes = 0;
            int j = 0;
            string Value = String.Empty;
            char[] PassArr = CharToASCII1(Pass, Strg);
            tmpRes = 0;
            _mix = String.Empty;
            j = 0;
            while (j < Strg.Length)
            {
                tmpRes = Convert.ToInt32(PassArr[j]);
                CharCode = tmpRes.ToString(StringDecoder.GetS(0));
                // Single-character codes get a prefix so each input character takes a fixed-width
                // group, matching Decode, which reads two characters at a time.
                if (CharCode.Length == 1)
                {
                    CharCode = StringDecoder.GetS(2) + CharCode;
                }

                _mix += CharCode;
                ++j;
            }
            int i = _mix.Length;
            Value = String.Format(i.ToString(), StringDecoder.GetS(4)) + _mix;
            return Value;
        }

        /// <summary>
        /// Дешифровка строки
        /// </summary>
        /// <param name="Pass"></param>
        /// <param name="Strg"></param>
        /// <returns></returns>
        public string Decode(string Pass, string Strg)
        {
            string Ascii = String.Empty;
            int i = 0;
            char Sym = ' ';

            Ascii = String.Empty;
            _mix = Strg;
            // Decode skips the first two characters as a header and treats everything after them
            // as hex pairs.
            _mix = _mix.Substring(2, _mix.Length - 2);
            Strg = String.Empty;
            i = 0;
            while (i < _mix.Length)
            {
                Ascii = _mix.Substring(i, 2);
                // Each pair is parsed as base 16. A non-hex pair throws FormatException, and an
                // odd remaining length makes Substring throw on the last pair.
                Sym = Convert.ToChar(Convert.ToInt32(Ascii, 16));
                Strg += Sym.ToString();
                i += 2;
            }

            char[] PassArr = CharToASCII1(Pass, Strg);
            return new string(PassArr);
        }

        /// <summary>
        /// Конвертнуть символы в Aски код с учетом ключа
        /// </summary>
        /// <param name="Pass"></param>
        /// <param name="Strg"></param>
        /// <returns></returns>
        private char[] CharToASCII1(string Pass, string Strg)
        {
            char[] PassArr;
            char[] StrgArr;
            int i = 0;
            int j = 1;
            int k = 0;
            int tmpRes = 0;
            bool flag = false;
            char res;

            PassArr = new char[Strg.Length];
            StrgArr = Strg.ToCharArray();
            i = 0;
            while (i < Strg.Length)
            {
                // Pass is read cyclically through the 1-based index j, so it must be non-empty or
                // Substring throws. With a 3-character Pass and 5 characters of Strg, the key
                // characters used are 1, 2, 3, 1, 2.
                k = Convert.ToInt32(Convert.ToChar(Pass.Substring(j - 1, 1)));
                j++;
                flag = j <= Pass.Length;
                if (!flag)
                {
                    j = 1;
                }
                tmpRes = Convert.ToInt32(StrgArr[i]);

                // XOR is its own inverse, so the same routine both encodes and decodes with the
                // same Pass. XOR of two 16-bit chars stays within char range.
                res = Convert.ToChar(tmpRes ^ k);
                PassArr.SetValue(res, i);
                i++;
            }
            return PassArr;
        }

        #endregion

        #region Шифровка и дешифровка XML

        /// <summary>
        /// Зашифровать XML - указать строку для шифрования
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public string EncryptXML(string Text)
        {
            string key = _servCode;

            // Get the MD5 key hash
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            // The 16-byte MD5 hash of the server key is the TripleDES key, and DecryptXML must
            // derive it the same way.
            byte[] ByteHash = MD5.ComputeHash(Encoding.UTF8.GetBytes(key));

            MD5.Clear();

            // Get the data to encrypt.
            byte[] buff = UTF8Encoding.UTF8.GetBytes(Text);

            TripleDESCryptoServiceProvider CryptoService
                        = new TripleDESCryptoServiceProvider();

            CryptoService.Key = ByteHash;
            // ECB with PKCS7 uses no IV, so the output depends only on the key and text. A 10-byte
            // text pads to 16 bytes and gives 24 Base64 characters.
            CryptoService.Mode = CipherMode.ECB;
            CryptoService.Padding = PaddingMode.PKCS7;

            ICryptoTransform Encryptor = CryptoService.CreateEncryptor();

            // encrypt and save in encryptedText
            byte[] encryptedText = Encryptor.TransformFinalBlock(buff, 0,
                                                        buff.Length);

            // Encryptor is no longer required.
            CryptoService.Clear();

            // Convert to Base64 and return
            StringBuilder Builder = new StringBuilder("");
            Builder.Length = 0;
            Builder.Append(Convert.ToBase64String(encryptedText,
                            0, encryptedText.Length));

            CryptoService = null;
            MD5 = null; // MD5 is no longer required

            string returnText = Builder.ToString();

            return returnText;

        }

        /// <summary>
        /// Дeшифровать XML - указать зашифрованную строку
        /// </summary>
        /// <param name="CryptedText"></param>
        /// <returns></returns>
        public string DecryptXML(string CryptedText)
        {
            string key = _servCode;

            // Get the MD5 key hash
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            byte[] ByteHash = MD5.ComputeHash(Encoding.UTF8.GetBytes(key));

            MD5.Clear();

            // get the CryptedText into a buffer
            byte[] Buff = Convert.FromBase64String(CryptedText);

            //Decrypt into a unicode byte array
            TripleDESCryptoServiceProvider CryptoService =
                                    new TripleDESCryptoServiceProvider();

            CryptoService.Key = ByteHash;
            // Mode and padding must match EncryptXML. A wrong key usually shows up here as a
            // padding CryptographicException.
            CryptoService.Mode = CipherMode.ECB;
            CryptoService.Padding = PaddingMode.PKCS7;

            // CreateDecryptor and save into decrypedByte
            ICryptoTransform Decryptor = CryptoService.CreateDecryptor();

            byte[] decrypedByte = Decryptor.TransformFinalBlock(Buff, 0,
                                                        Buff.Length);

            CryptoService.Clear();

            // and save into StringBuilder Builder 
            StringBuilder Builder = new StringBuilder("");
            Builder.Length = 0;
            Builder.Append(Encoding.UTF8.GetString(decrypedByte));

            CryptoService = null;
            MD5 = null; // MD5 is no longer required

            // and return...
            string returnText = Builder.ToString();
            return returnText;
        }

        #endregion

    }
}
