/*
 * Encrypts and decrypts strings to and from base64 text. Encrypt uses AES-CBC with PKCS7. Decrypt
 * reverses CBC through the .NET Rijndael class with no padding. DecryptNew uses BouncyCastle
 * Rijndael with a 256-bit block and zero-byte padding. Encrypt and Decrypt read the shared static
 * key and iv1 on every call; DecryptNew uses its own literals.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace SolvoRa.Domain.Entities.DataQuality;

public static class Encryption
{
    /// <summary>
    /// Public, static and assignable, so reassigning it changes the key for later Encrypt and
    /// Decrypt calls. It must decode from base64 to 16, 24 or 32 bytes.
    /// </summary>
    public static string key = "BASE64_AES_KEY_PLACEHOLDER";

    public static string iv1 = "BASE64_AES_IV_PLACEHOLDER";

    public static string Encrypt(string dataString)
    {
        using AesManaged aes = new AesManaged();
        aes.Padding = PaddingMode.PKCS7;
        aes.Mode = CipherMode.CBC;
        aes.KeySize = 256;
        aes.BlockSize = 128;

        byte[] key = Convert.FromBase64String(Encryption.key);
        byte[] iv = Convert.FromBase64String(Encryption.iv1);

        ICryptoTransform cryptoTransform = aes.CreateEncryptor(key, iv);

        using MemoryStream encryptedStream = new MemoryStream();
        using CryptoStream cryptoStream = new CryptoStream(encryptedStream, cryptoTransform, CryptoStreamMode.Write);

        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(dataString);
        cryptoStream.Write(bytes, 0, bytes.Length);
        // Without this call, the padded last block would be missing from ToArray, which runs
        // before the using statements dispose the streams. Example: a 5-byte UTF-8 input pads to
        // 16 bytes, which base64 encodes to 24 characters.
        cryptoStream.FlushFinalBlock();

        return Convert.ToBase64String(encryptedStream.ToArray());
    }

    public static string Decrypt(string encriptedData)
    {
        // A null input is returned as is, instead of reaching Convert.FromBase64String, which
        // throws on null.
        if (encriptedData == null)
        {
            return encriptedData;
        }

        RijndaelManaged rijndaelManaged = new RijndaelManaged();
        rijndaelManaged.Padding = PaddingMode.None;
        rijndaelManaged.Mode = CipherMode.CBC;
        rijndaelManaged.KeySize = 256;
        rijndaelManaged.BlockSize = 128;

        byte[] key = Convert.FromBase64String(Encryption.key);
        byte[] rgbIV = Convert.FromBase64String(Encryption.iv1);

        ICryptoTransform cryptoTransform = rijndaelManaged.CreateDecryptor(key, rgbIV);
        byte[] inputBuffer = Convert.FromBase64String(encriptedData);
        byte[] array = new byte[inputBuffer.Length];

        new CryptoStream(new MemoryStream(inputBuffer), cryptoTransform, CryptoStreamMode.Read).Read(array, 0, array.Length);
        return System.Text.Encoding.UTF8.GetString(array);
    }

    public static string DecryptNew(string encryptedData)
    {
        byte[] key = Convert.FromBase64String("BASE64_AES_KEY_PLACEHOLDER");
        byte[] iv1 = Convert.FromBase64String("BASE64_AES_IV_PLACEHOLDER");
        byte[] array = Convert.FromBase64String(encryptedData);

        PaddedBufferedBlockCipher paddedBufferedBlockCipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(new RijndaelEngine(256)), new ZeroBytePadding());
        paddedBufferedBlockCipher.Init(forEncryption: false, new ParametersWithIV(new KeyParameter(key), iv1));

        // GetOutputSize is only an upper bound. num counts the bytes ProcessBytes and DoFinal
        // actually produced after zero padding is stripped, and only those bytes are decoded.
        byte[] array2 = new byte[paddedBufferedBlockCipher.GetOutputSize(array.Length)];
        int num = paddedBufferedBlockCipher.ProcessBytes(array, 0, array.Length, array2, 0);
        num += paddedBufferedBlockCipher.DoFinal(array2, num);

        return System.Text.Encoding.UTF8.GetString(array2, 0, num);
    }
}
