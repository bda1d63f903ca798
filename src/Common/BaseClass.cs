/*
 * Encodes text for sending: plain Base64 of the UTF-8 bytes, DES under a key taken from a
 * passphrase, or RSA with a key held in a named key container. Each result comes back as Base64
 * text.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EvreTix.Common
{
    /// <summary>编码与加密</summary>
    public class BaseClass
    {
        public static string ToBase64String(string input)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(input));
        }

        /// <summary>DES 加密，密钥与向量取 key 的 MD5 的前8个字节，输出 Base64</summary>
        public static string Encode(string input, string key)
        {
            byte[] keyBytes = new byte[8];
            using (MD5 md5 = MD5.Create())
            {
                // A null key counts as an empty string; the first 8 of the 16 MD5 bytes form the
                // DES key and also serve as the IV, so the same input and key always give the same
                // output.
                Array.Copy(md5.ComputeHash(Encoding.UTF8.GetBytes(key ?? "")), keyBytes, 8);
            }
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                // Disposing the CryptoStream flushes the last padded block into ms, so ms is read
                // only after this block closes.
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(keyBytes, keyBytes), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(input);
                    cs.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>RSA 加密，密钥存于名为 key 的密钥容器，输出 Base64</summary>
        public static string RSAEncrypt(string input, string key)
        {
            CspParameters param = new CspParameters();
            // If no container has this name, the provider creates a new key pair and keeps it
            // under this name.
            param.KeyContainerName = key;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(param))
            {
                // false selects PKCS#1 v1.5 padding; input longer than the key allows throws.
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(input), false));
            }
        }
    }
}
