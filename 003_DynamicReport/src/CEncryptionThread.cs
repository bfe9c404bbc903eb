using System;
using System.Text;
using System.Collections;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace DynamicReport
{
    public class CEncryptionThread
    {
        private string m_strXmlPublicKey;

        private string m_strXmlPrivateKey;

        private int m_iKeySize;


        private CEncryptionThread()
        {
            m_strXmlPublicKey = "";


            m_strXmlPrivateKey = "<RSAKeyValue>" +
                "<Modulus>YOUR_RSA_MODULUS</Modulus>" +
                "<Exponent>YOUR_RSA_EXPONENT</Exponent>" +
                     "</RSAKeyValue>";

            m_iKeySize = 0;
        }

        public string DecryptString(string inputString)
        {
            return DecryptString(inputString, m_iKeySize, m_strXmlPrivateKey);
        }
        /// <summary>
        /// Decrypt a string that was encrypted block by block with RSA. Then return the decrypted data.
        /// </summary>
        /// <param name="inputString">string to be decrypted</param>
        /// <param name="dwKeySize">The key size of the encryption algorithm in bits.</param>
        /// <param name="xmlPrivateKeyString">The key information in XML form.</param>
        /// <returns>decrypted string</returns>
        public string DecryptString(string inputString, int dwKeySize, string xmlPrivateKeyString)
        {
            RSACryptoServiceProvider rsaCryptoServiceProvider = new RSACryptoServiceProvider(dwKeySize);
            rsaCryptoServiceProvider.FromXmlString(xmlPrivateKeyString);
            // Length of one RSA block in Base64: the key bytes rounded up to a multiple of 3, then
            // times 4/3. For example, 1024 bits give 128 bytes and 42*4+4=172 characters; 2048
            // bits give 344 characters.
            int base64BlockSize = ((dwKeySize / 8) % 3 != 0) ?
                (((dwKeySize / 8) / 3) * 4) + 4 : ((dwKeySize / 8) / 3) * 4;
            // Integer division drops any tail shorter than one block; an empty input decrypts to
            // an empty string.
            int iterations = inputString.Length / base64BlockSize;
            ArrayList arrayList = new ArrayList();
            for (int i = 0; i < iterations; i++)
            {
                byte[] encryptedBytes = Convert.FromBase64String(
                     inputString.Substring(base64BlockSize * i, base64BlockSize));
                // Be aware the RSACryptoServiceProvider reverses the order of 
                // encrypted bytes after encryption and before decryption.
                Array.Reverse(encryptedBytes);
                // true selects OAEP padding, which must match the padding used for encryption.
                arrayList.AddRange(rsaCryptoServiceProvider.Decrypt(
                     encryptedBytes, true));
            }
            // The plain text is read as UTF-32, four bytes per character.
            return Encoding.UTF32.GetString((arrayList.ToArray(Type.GetType("System.Byte")) as byte[]));
        }

    }
}
