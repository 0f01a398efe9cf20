/*
 * Creates a fresh 1024-bit RSA key pair on each call and returns both halves as XML strings,
 * private first and public second.
 */
using System.Security.Cryptography;

/// <summary>
/// 
/// </summary>
public class PPKeyGenerator
{
    /// <summary>
    /// 
    /// </summary>
    /// <param name="ProgrammName"></param>
    /// <returns></returns>
    public string[] GenerateKeys(string ProgrammName)
    {
        string[] keys = new string[2];
        RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(1024);
        // Passing true includes the private parameters.
        string key_private = RSA.ToXmlString(true);
        string key_public = RSA.ToXmlString(false);
        keys[0] = key_private;
        keys[1] = key_public;
        return keys;
    }
}
