/*
 * Holds the program's registration state in static members backed by one RSADecriptor.Instance,
 * which the constructor builds from a public key and checks at once against the saved key. Check()
 * re-verifies the saved key, while Check(string) verifies a new key, which Instance saves only
 * when it is valid; both write the result to isRegistered. UserName, Copies and Expired expose the
 * licence data only while registered and return placeholders otherwise.
 */
using System;

/// <summary>
/// класс для регистрации
/// </summary>
public class RSA
{
    private const string exceptionText = "RSA is not Initialized";
    /// <summary>
    /// переменная для хранения экземпляра регистрации
    /// </summary>
    private static CommonLibrary.RSADecriptor.Instance rsa
    {
        get;
        set;
    }
    /// <summary>
    /// событие смены статуса регистрации
    /// </summary>
    public static event EventHandler RegistrationStatusChange;

    public RSA(string sPublicKey)
    {
        // rsa is static, so each new RSA replaces the instance that every static member uses.
        rsa = new CommonLibrary.RSADecriptor.Instance(sPublicKey);
        RSA.Check();
    }
    /// <summary>
    /// переменная для хранения статуса регистрации
    /// </summary>
    private static bool isregistered = false;
    /// <summary>
    /// 
    /// </summary>
    public static bool isRegistered
    {
        get
        {
            return isregistered;
        }
        set
        {
            isregistered = value;
            // The event fires on every assignment of true, repeats included, and never on false;
            // the Instance is the sender.
            if (isregistered && RegistrationStatusChange != null)
            {
                RegistrationStatusChange(rsa, null);
            }
        }
    }
    /// <summary>
    /// проверка сохранённого ключа
    /// </summary>
    public static bool Check()
    {
        bool ret = false;
        if (rsa != null)
        {
            isRegistered = ret = rsa.Check();
        }
        else
        {
            Log.Write("RSA Instance is null (in chek() rsa)", Log.LogLevels.Error);
        }
        return ret;
    }
    /// <summary>
    /// проверка и сохранение ключа
    /// </summary>
    /// <param name="sKey"></param>
    public static bool Check(string sKey)
    {
        bool ret = false;
        if (rsa != null)
        {
            // The result is ignored; this call reloads the saved key settings before the new key
            // is verified and, if valid, saved.
            rsa.Check();
            isRegistered = ret = rsa.Check(sKey);
        }
        else
        {
            Log.Write("RSA Instance is null (in chek(string) rsa)", Log.LogLevels.Error);
        }
        return ret;
    }
    /// <summary>
    /// 
    /// </summary>
    public static string UserName
    {
        get
        {
            if (rsa != null && isRegistered)
            {
                return rsa.UserName;
            }
            return "Unknown";
        }
    }
    /// <summary>
    /// 
    /// </summary>
    public static string Copies
    {
        get
        {
            if (rsa != null && isRegistered)
            {
                return rsa.Copies;
            }
            return "0";
        }
    }
    /// <summary>
    /// 
    /// </summary>
    public static string Expired
    {
        get
        {
            string ret = "-";
            if (rsa != null && isRegistered)
            {
                long lng = 0;
                // Ticks is the decrypted expiry; 0 or DateTime.MinValue ticks mean no limit, which
                // is shown as the translated "Never".
                if (long.TryParse(rsa.Ticks, out lng))
                {
                    if (new DateTime(lng) == DateTime.MinValue || lng == 0)
                    {
                        ret = Language.Translate("Never");
                    }
                    else
                    {
                        ret = new DateTime(lng).ToString();
                    }

                }
                else
                {
                    // A failed parse leaves lng at 0, so this returns the short date of
                    // DateTime.MinValue in the current culture's format.
                    return new DateTime(lng).ToShortDateString();
                }
            }
            return ret;
        }
    }
}
