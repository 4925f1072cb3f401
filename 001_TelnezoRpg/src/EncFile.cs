/*
 * Decrypts byte buffers with AES-256 in CBC mode and PKCS7 padding. The key and IV come from pass
 * phrases. The constructor turns both phrases into fixed-length byte arrays once and stores them.
 * Each Decrypt256 call then builds a fresh Rijndael transform from those stored arrays. Input can
 * first be Base64-decoded, which the constructor decides once for the instance.
 */
using UnityEngine;

using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public class EncFile : IDisposable
{
    byte[] _IV;
    byte[] _Key;

    bool _bUseBase64;


    /// <summary>
    /// The IV is derived as 16 bytes and the key as 32 bytes, which matches the 128-bit block and
    /// 256-bit key set in Decrypt256; Base64 input decoding is on unless false is passed.
    /// </summary>
    public EncFile(string secretPhrase, string IVWord, bool bUseBase64=true)
    {
        _bUseBase64 = bUseBase64;

        _IV = GetIV(IVWord);
        _Key = GetKey(secretPhrase);
    }


    ~EncFile()
    {

    }
    public void Dispose()
    {
        System.GC.SuppressFinalize(this);

        Debug.Log("Disposed");
    }
    /// <summary>
    /// Builds countResult bytes by XOR-ing the 20-byte SHA-1 digest of the UTF-8 phrase with the
    /// phrase bytes, cycling each source independently; for the phrase "abc", output byte 5 is
    /// hash[5] ^ buffer[2], and output byte 21 is hash[1] ^ buffer[0].
    /// </summary>
    byte[] GetEncryptPhrase(string phrase, int countResult)
    {
        SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider();
        byte[] buffer = Encoding.UTF8.GetBytes(phrase);

        byte[] hash = sha.ComputeHash(buffer);
        byte[] dest = new byte[countResult];

        Array.Clear(dest, 0, countResult);

        int convIdx = 0;
        int rIdx = 0;

        // An empty phrase gives bufferLen 0, so the modulo below raises DivideByZeroException.
        int bufferLen = buffer.Length;
        int hashLen  = hash.Length;

        byte c1;
        byte c2;

        for (convIdx = 0; convIdx < countResult; convIdx++)
        {
            rIdx = convIdx % hashLen;
            c1 = hash[rIdx];
            
            rIdx = convIdx % bufferLen;
            c2 = buffer[rIdx];

            // The % 128 keeps every output byte in 0..127.
            dest[convIdx] = (byte)( (c1 ^ c2) % 128 );
        }
        return dest;
    }
    byte[] GetIV(string IVWord)
    {
        return GetEncryptPhrase(IVWord, 16);
    }
    byte[] GetKey(string secretPhrase)
    {
        return GetEncryptPhrase(secretPhrase, 32);
    }
    /// <summary>
    /// Returns the decrypted plaintext, or throws CryptographicException when the key, IV or
    /// padding do not match the ciphertext.
    /// </summary>
    public byte[] Decrypt256(byte[] inputBuf)
    {
        RijndaelManaged RMCrypto = new RijndaelManaged();

        byte[] output = null;

        RMCrypto.KeySize = 256;
        RMCrypto.BlockSize = 128;
        RMCrypto.Mode = CipherMode.CBC;
        RMCrypto.Padding = PaddingMode.PKCS7;

        RMCrypto.Key = _Key;
        RMCrypto.IV = _IV;


        ICryptoTransform decryptor = RMCrypto.CreateDecryptor();

        using (var plaintextStream = new MemoryStream())
        {
            using (var decryptionStream = new CryptoStream(plaintextStream, decryptor, CryptoStreamMode.Write))
            {
                byte[] inputEncryptedBytes = null;

                if (_bUseBase64 == true)
                {
                    // In Base64 mode the raw bytes are read as UTF-8 text and then Base64-decoded,
                    // so input that is not valid Base64 throws FormatException here.
                    string s2 = Encoding.UTF8.GetString(inputBuf);
                    inputEncryptedBytes = Convert.FromBase64String(s2);
                }
                else
                { 
                    inputEncryptedBytes = inputBuf;
                }

                decryptionStream.Write(inputEncryptedBytes, 0, inputEncryptedBytes.Length);
            }

            // This runs only after the CryptoStream has been disposed, because disposing it writes
            // the final padded block into plaintextStream; calling ToArray inside the inner using
            // would lose that last block.
            output = plaintextStream.ToArray();
        }

        return output;
    }

}
