/*
 * Wraps a .NET symmetric cipher (Rijndael, RC2, DES or TripleDES, always in CBC mode) to turn
 * strings into Base64 ciphertext and back. GetKey fits the string Key to a legal key size of the
 * chosen cipher and stretches it into key bytes with PasswordDeriveBytes, and SetIV installs a
 * fixed IV sized to the cipher's block. Encrypt and Decrypt rerun both steps on every call, so the
 * same provider and Key string on both sides give the same key and IV.
 */
using System;
using System.Security.Cryptography;

namespace raltatia.Util
{
    /// <summary>
    /// Picks the framework cipher a Crypt builds; the choice also decides the IV length in SetIV.
    /// </summary>
    public enum CryptProvider 
    {
        Rijndael,
        RC2,
        DES,
        TripleDES
    }

    public class Crypt
    {
        /// <summary>
        /// Kept so SetIV can choose a 16-byte IV for Rijndael and an 8-byte one for the others.
        /// </summary>
        private CryptProvider _cryptProvider;
        private SymmetricAlgorithm _algorithm;

        /// <summary>
        /// Password text, not raw key bytes; GetKey truncates or pads this field in place, so Key
        /// returns the adjusted string after any Encrypt or Decrypt.
        /// </summary>
        private string _key = string.Empty;

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
        
        public Crypt ()
        {
            _algorithm = new RijndaelManaged();
            _algorithm.Mode = CipherMode.CBC;
            _cryptProvider = CryptProvider.Rijndael;
        }

        public Crypt (CryptProvider cryptProvider)
        {
            switch ( cryptProvider ) 
            {
                case CryptProvider.Rijndael:
                {
                    _algorithm = new RijndaelManaged();
                    _cryptProvider = CryptProvider.Rijndael;
                    break;
                }
                case CryptProvider.RC2:
                {
                    _algorithm = new RC2CryptoServiceProvider();
                    _cryptProvider = CryptProvider.RC2;
                    break;
                }
                case CryptProvider.DES:
                {
                    _algorithm = new DESCryptoServiceProvider();
                    _cryptProvider = CryptProvider.DES;
                    break;
                }
                case CryptProvider.TripleDES:
                {
                    _algorithm = new TripleDESCryptoServiceProvider();
                    _cryptProvider = CryptProvider.TripleDES;
                    break;
                }
            }

            // Set after the switch so every provider runs in CBC, which is why SetIV must always
            // supply an IV.
            _algorithm.Mode = CipherMode.CBC;
        }

        /// <summary>
        /// IV length must equal the block size: 16 bytes for Rijndael's default 128-bit block, 8
        /// bytes for the 64-bit blocks of RC2, DES and TripleDES.
        /// </summary>
        private void SetIV()
        {
            switch (_cryptProvider)
            {
                case CryptProvider.Rijndael:
                {
                    _algorithm.IV = new Byte[16] { 15, 111, 19, 46, 53, 194, 205, 249, 5, 70, 156, 234, 168, 75, 115, 204 };
                    break;
                }
                default:
                {
                    _algorithm.IV = new Byte[8] { 15, 111, 19, 46, 53, 194, 205, 249 };
                    break;
                }
            }
        }

        public virtual Byte[] GetKey()
        {
            string str = string.Empty;
            int bitLength;
            int minSize;
            int maxSize;
            int skipSize;
            int wantedBits;

            // Only the first LegalKeySizes entry is used and each character counts as one byte;
            // with no entries the key text is used unchanged.
            if (_algorithm.LegalKeySizes.Length > 0)
            {
                bitLength = (_key.Length * 8);
                minSize = _algorithm.LegalKeySizes[0].MinSize;
                maxSize = _algorithm.LegalKeySizes[0].MaxSize;
                skipSize = _algorithm.LegalKeySizes[0].SkipSize;

                // TripleDES allows 128 to 192 bits in steps of 64, so a 30-character key (240
                // bits) is cut to 24 characters.
                if (bitLength > maxSize)
                {
                    _key = _key.Substring(0, (maxSize / 8));
                }
                else 
                {
                    if (bitLength < maxSize)
                    {
                        // Short keys grow to minSize; longer ones round up to the next step even
                        // if already legal. TripleDES: 10 characters (80 bits) pad with '*' to 16;
                        // 20 characters (160 bits) give 160 - 32 + 64 = 192, padding to 24.
                        wantedBits = (bitLength <= minSize) ? minSize : (bitLength - (bitLength % skipSize) + skipSize);
                        if (bitLength < wantedBits) _key = _key.PadRight((wantedBits / 8), '*');
                    }
                }
            }

            PasswordDeriveBytes pdb = new PasswordDeriveBytes(_key, System.Text.ASCIIEncoding.ASCII.GetBytes(str));
            // Asking for as many bytes as the adjusted key has characters makes the derived key
            // one of the legal sizes worked out above.
            return pdb.GetBytes(_key.Length);
        }

        /// <summary>
        /// Plaintext is UTF-8 encoded and the ciphertext returned as Base64 so it can be stored as
        /// text.
        /// </summary>
        public virtual string Encrypt(string plainText)
        {
            Byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(plainText);
            Byte[] keyArray = GetKey();
            _algorithm.Key = keyArray;
            SetIV();
            ICryptoTransform transform = _algorithm.CreateEncryptor();
            
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
            cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
            // Writes the final padded block into the MemoryStream; without it the last block would
            // be missing from the output.
            cryptoStream.FlushFinalBlock();

            Byte[] encryptedByteArray = memoryStream.ToArray();
            return Convert.ToBase64String(encryptedByteArray, 0, encryptedByteArray.GetLength(0));
        }

        public virtual string Decrypt(string cryptoText)
        {
            // Invalid Base64 throws here, outside the try, so only failures while decrypting and
            // reading turn into a null result.
            Byte[] inputByteArray = Convert.FromBase64String(cryptoText);
            Byte[] keyArray = GetKey();
            _algorithm.Key = keyArray;
            SetIV();
            ICryptoTransform transform = _algorithm.CreateDecryptor();

            try
            {
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(inputByteArray, 0, inputByteArray.Length);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Read);
                System.IO.StreamReader streamReader = new System.IO.StreamReader(cryptoStream);
                // Reads the decrypted bytes back as text to mirror the UTF-8 encoding in Encrypt;
                // a wrong key or altered data typically throws a CryptographicException and yields
                // null.
                return streamReader.ReadToEnd();
            }
            catch { return null; }
        }
    }
}
