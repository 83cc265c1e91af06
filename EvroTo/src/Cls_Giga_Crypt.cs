/*
 * Reversible text encryption for the values the program stores or sends in coded form: user
 * passwords in the Users table and the machine code. The same text always gives the same result,
 * so a stored value can be compared with a freshly encrypted one.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public static class Cls_Giga_Crypt
{
    private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Cls_Giga_Crypt.Key"));
    private static readonly byte[] IV = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("Cls_Giga_Crypt.IV"));

    /// <summary>
    /// Null or empty text stays empty; anything else becomes Base64 of its AES encryption.
    /// </summary>
    public static string Encrypt(string text)
    {
        if (string.IsNullOrEmpty(text))
            return "";
        using (Aes aes = Aes.Create())
        using (ICryptoTransform enc = aes.CreateEncryptor(Key, IV))
        {
            byte[] plain = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length));
        }
    }

    /// <summary>
    /// The reverse of Encrypt; text that Encrypt did not make throws.
    /// </summary>
    public static string Decrypt(string text)
    {
        if (string.IsNullOrEmpty(text))
            return "";
        using (Aes aes = Aes.Create())
        using (ICryptoTransform dec = aes.CreateDecryptor(Key, IV))
        {
            byte[] cipher = Convert.FromBase64String(text.Trim());
            return Encoding.UTF8.GetString(dec.TransformFinalBlock(cipher, 0, cipher.Length));
        }
    }
}
