/*
 * Converts a string to DES ciphertext carried as Base64 and back, using a key and IV stored as
 * Base64 constants in the class. Each direction builds a fresh provider, sets the key and IV, and
 * writes bytes through a CryptoStream into a MemoryStream, reading that buffer once the stream is
 * finished. Encryption takes the input's UTF-8 bytes, and decryption decodes its output as UTF-8.
 * Any exception is logged and turned into an empty string, so an empty return can mean failure.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

using log4net;

namespace Garvito.FTP.Client
{
    #region Crypto Class
    /// <summary>
    /// utility functions to encrypt and decrypt strings
    /// </summary>

    internal static class Crypto
    {
        #region Private Class Constant Strings

        // 64 bit key
        private const string dsaKey = "<DES_KEY_BASE64>";
        // 64 bit iv
        private const string dsaInitializationVector = "<DES_IV_BASE64>";

        #endregion

        #region Symmetric Algorithm
        /// <summary>
        /// Both methods assign this field on every call, and nothing reads it between calls.
        /// </summary>
        static SymmetricAlgorithm symAlgo;
        #endregion

        #region Logging Handler
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region static string EncryptString(string stringToEncrypt)
        /// <summary>
        /// takes an input password string to encrypt using DES
        /// and returns it base64 encoded.
        /// </summary>
        /// <param name="stringToEncrypt"></param>
        /// <returns></returns>
        public static String EncryptString(String stringToEncrypt)
        {
            ICryptoTransform encryptor;
            MemoryStream csEncryptStream = null;

            try
            {
                String key = dsaKey;
                String initializationVector = dsaInitializationVector;

                symAlgo = new DESCryptoServiceProvider();
                // The key and IV must decode to 8 bytes each for DES; invalid Base64 throws
                // FormatException, which the catch below handles.
                symAlgo.Key = Convert.FromBase64String(key);
                symAlgo.IV = Convert.FromBase64String(initializationVector);


                encryptor = symAlgo.CreateEncryptor(symAlgo.Key, symAlgo.IV);

                // A null input throws here and ends up as an empty return.
                byte[] btPassword = System.Text.Encoding.UTF8.GetBytes(stringToEncrypt);

                CryptoStream csDecryptStream;

                csEncryptStream = new MemoryStream();
                csDecryptStream = new CryptoStream(csEncryptStream,
                encryptor, CryptoStreamMode.Write);

                csDecryptStream.Write(btPassword, 0, btPassword.Length);
                // Writes the padded final block. Without it the last partial block would be lost.
                // For example, 5 input bytes pad to 8, giving 12 Base64 characters.
                csDecryptStream.FlushFinalBlock();
                csDecryptStream.Close();
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(string.Format("An error occurred encrypting a string. Error: {0}", ex.Message), ex);
                }
                return "";
            }

            // ToArray still works after Close has closed the MemoryStream beneath the
            // CryptoStream.
            return Convert.ToBase64String(csEncryptStream.ToArray());

        }
        #endregion

        #region string DecryptString(String stringToDecrypt)

        public static string DecryptString(String stringToDecrypt)
        {
            // Empty input returns empty without decrypting. Null passes this check and fails in
            // FromBase64String instead.
            if (stringToDecrypt == string.Empty)
            {
                return string.Empty;
            }

            ICryptoTransform decryptor;
            MemoryStream msDecryptStream = null;

            try
            {
                String key = dsaKey;
                String initializationVector = dsaInitializationVector;

                symAlgo = new DESCryptoServiceProvider();
                symAlgo.Key = Convert.FromBase64String(key);
                symAlgo.IV = Convert.FromBase64String(initializationVector);


                decryptor = symAlgo.CreateDecryptor(symAlgo.Key, symAlgo.IV);

                byte[] btPassword = Convert.FromBase64String(stringToDecrypt);

                CryptoStream csDecryptStream;

                msDecryptStream = new MemoryStream();
                csDecryptStream = new CryptoStream(msDecryptStream,
                    decryptor, CryptoStreamMode.Write);

                csDecryptStream.Write(btPassword, 0, btPassword.Length);
                // Strips the padding. Ciphertext whose length isn't a multiple of 8 bytes, or
                // whose padding is invalid, throws here and returns empty.
                csDecryptStream.FlushFinalBlock();
                csDecryptStream.Close();
            }
            catch (Exception ex)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(string.Format("An error occurred decrypting a string. Error: {0}", ex.Message), ex);
                }
                return "";
            }

            return Encoding.UTF8.GetString(msDecryptStream.ToArray());
        }
        #endregion
    }


    #endregion
}
