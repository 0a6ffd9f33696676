using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace BrivoVo
{
    public class Encryption
    {
        #region VARIABLES DECLARATIONS
        private readonly string key;
        public string Error { get;set; }
        private StreamWriter oSW = null;
        private StreamReader osR = null;
        #endregion


        #region LIFE CYCLE
        /// <summary>
        /// Default constructor of the Class
        /// </summary>
        public Encryption()
        {
            key = "ENCRYPTION_KEY_PLACEHOLDER"; 
        }
        #endregion
        #region PUBLIC METHODS

        /// <summary>
        /// This method encrypts a given string
        /// </summary>
        /// <param name="texto">String to encrypt</param>
        /// <returns>The string encrypted</returns>
        public string Encrypt(string texto)
        {
            try
            {
                byte[] llave;
                byte[] arreglo = UTF8Encoding.UTF8.GetBytes(texto);
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                llave = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                md5.Clear();
                TripleDESCryptoServiceProvider tripledes = new TripleDESCryptoServiceProvider();
                tripledes.Key = llave;
                tripledes.Mode = CipherMode.ECB;
                tripledes.Padding = PaddingMode.PKCS7;
                ICryptoTransform convertir = tripledes.CreateEncryptor();
                byte[] resultado = convertir.TransformFinalBlock(arreglo, 0, arreglo.Length);
                tripledes.Clear();
                Error = string.Empty;
                return Convert.ToBase64String(resultado, 0, resultado.Length);
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// This method decrypts a given string
        /// </summary>
        /// <param name="textoEncriptado">String to decrypt</param>
        /// <returns>The string decrypted</returns>
        public string Decrypt(string textoEncriptado)
        {
            try
            {
                byte[] llave;
                byte[] arrayDesencriptar = Convert.FromBase64String(textoEncriptado);
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                llave = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                md5.Clear();
                TripleDESCryptoServiceProvider tripledes = new TripleDESCryptoServiceProvider();
                tripledes.Key = llave;
                tripledes.Mode = CipherMode.ECB;
                tripledes.Padding = PaddingMode.PKCS7;
                ICryptoTransform convertir = tripledes.CreateDecryptor();
                byte[] resultado = convertir.TransformFinalBlock(arrayDesencriptar, 0, arrayDesencriptar.Length);
                tripledes.Clear();
                Error = string.Empty;
                return UTF8Encoding.UTF8.GetString(resultado);
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// This method receive two paths, one where the unencrypted file is and the other one 
        /// where the encrypted file must be written.
        /// </summary>
        /// <param name="pathOn">Unencrypted original file path</param>
        /// <param name="pathOut">Encrypted file output path</param>
        public void EncryptFile(string pathOn, string pathOut)
        {
            try
            {
                osR = new StreamReader(pathOn);
                string text = osR.ReadToEnd();
                string res = Encrypt(text);
                if (string.IsNullOrEmpty(Error))
                {                    
                    oSW = new StreamWriter(pathOut);
                    oSW.WriteLine(res);
                    oSW.Flush();
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
            }
            finally 
            {
                if(oSW != null)
                    oSW.Close();
                if(osR != null)
                    osR.Close();
            }
        }

        /// <summary>
        /// This method receive two paths, one where the encrypted file is and the other one 
        /// where the unencrypted file must be written.
        /// </summary>
        /// <param name="pathOn">Encrypted original file path</param>
        /// <param name="pathOut">Unencrypted file output path</param>
        public void DecryptFile(string pathOn, string pathOut)
        {
            try
            {
                osR = new StreamReader(pathOn);
                string s = osR.ReadToEnd();
                string res = Decrypt(s);
                if (string.IsNullOrEmpty(Error))
                {
                    oSW = new StreamWriter(pathOut);
                    oSW.Write(res);
                    oSW.Flush();
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
            }
            finally
            {
                if(oSW != null)
                    oSW.Close();
                if(osR != null)
                    osR.Close();
            }
        }

        #endregion
    }
}
