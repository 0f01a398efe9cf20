using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using CommonLibrary.BaseClasses;

namespace CommonLibrary.RSADecriptor
{
    /// <summary>
    /// 
    /// </summary>
    public class Instance
    {
        /// <summary>
        /// 
        /// </summary>
        public string PublicKey { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public string ProgrammName { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public string Ticks { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public string Copies { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sPublicKey"></param>
        public Instance(string sPublicKey)
        {
            this.PublicKey = sPublicKey;
            // Placeholders make an unverified instance report "Unregistered" and zero copies.
            Init();
        }

        private void Init()
        {
            this.UserName = Language.Translate("Unregistered");
            this.Copies = "0";
        }

        // Проверка ключа
        public bool Check()
        {
            bool ret = false;

            //загружаем сохранённый ключ
            RSAKey.GetSettings().Load();

            //если ключ не пустой проверяем
            if (!String.IsNullOrEmpty(RSAKey.GetSettings().Key))
            {
                // The saved key is reloaded on each call, and no saved key means false.
                ret = Verify(RSAKey.GetSettings().Key);
            }

            return ret;
        }
        //считываем ключ из стрки
        public bool Check(string Key)
        {
            bool ret = false;
            if (!String.IsNullOrEmpty(Key))
            {
                // The key is saved only after it verifies, so a rejected key leaves the stored one
                // in place.
                if (ret = Verify(Key))
                {
                    //сохраняем ключ в настройках
                    RSAKey.GetSettings().Key = Key;
                    RSAKey.GetSettings().Save();
                }
            }
            return ret;
        }
        /// <summary>
        /// проверка ключа
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool Verify(string key)
        {
            bool ret = false;
            // These characters are stripped from both ends of each field.
            char[] ch = new char[] { '\r', '\n', ' ', '#' };
            if (!string.IsNullOrEmpty(key))
            {
                //очищаем строку от HTML тегов
                key = HtmlRemoval.HtmlReplace(key, "\r\n");
                //очищаем 2 подряд идушие разделителя строк
                key = key.Replace("\r\n\r\n", "\r\n");
                //убираем пробелы 
                key = key.Trim();
                //разделяем каждую строку на строки с помощью регурялок
                string[] splitkey = Regex.Split(key, "\r\n");
                //проверяем что бы длина была корректной
                if (splitkey.Length == 7)
                {
                    //получаем имя програмы и клиента
                    ProgrammName = splitkey[0].Trim();
                    // The key must split into exactly seven lines. The first two are the plain
                    // program and user names, and the next five are base64 fields decrypted in
                    // this order: program name, user name, ticks, copies, tag. These properties
                    // are overwritten even when the checks below fail.
                    UserName = splitkey[1].Trim(ch).Trim();
                    //расшифровываем
                    string sDecriptProgrammName = Decript(splitkey[2].Trim(ch)).Trim();//имя програмы
                    string sDecriptUserName = Decript(splitkey[3].Trim(ch)).Trim();//имя клиента
                    // A field that fails to decrypt becomes an empty string, which the checks then
                    // reject.
                    Ticks = Decript(splitkey[4].Trim(ch)).Trim();
                    Copies = Decript(splitkey[5].Trim(ch)).Trim();
                    Tag = Decript(splitkey[6].Trim(ch)).Trim();
                    //если данные коректны
                    if (CheckNames(sDecriptUserName, sDecriptProgrammName) && CheckCopies() && CheckDateTime() && CheckTag())
                    {
                        ret = true;
                    }

                }
            }
            return ret;
        }
        /// <summary>
        /// дешифруем строку
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string Decript(string str)
        {
            string ret = string.Empty;
            try
            {
                //открываем открытый ключ для расшифровки
                RSAEncryption rsa = new RSAEncryption();
                // The public key is parsed again for every field. Any failure, whether bad base64,
                // a bad key or bad padding, ends in the empty result.
                rsa.LoadPublicFromString(PublicKey);
                //декодируем base64                    
                byte[] baRes = Convert.FromBase64String(str);
                //расшифровываем
                ret = UTF8Encoding.UTF8.GetString(rsa.PublicDecryption(baRes));
            }
            catch { }
            return ret;
        }
        /// <summary>
        /// проверка имени програмы и пользователя
        /// </summary>
        /// <param name="sDecriptUserName"></param>
        /// <param name="sDecriptProgrammName"></param>
        /// <returns></returns>
        private bool CheckNames(string sDecriptUserName, string sDecriptProgrammName)
        {
            bool ret = false;
            if (!string.IsNullOrEmpty(sDecriptUserName) && !string.IsNullOrEmpty(sDecriptProgrammName)
                && !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(ProgrammName))
            {
                // Only the plain names are lower-cased, so the decrypted names must already be
                // lower case to match.
                ret = UserName.ToLower() == sDecriptUserName && ProgrammName.ToLower() == sDecriptProgrammName;
            }
            return ret;
        }

        /// <summary>
        /// проверка количства копий
        /// </summary>
        /// <returns></returns>
        private bool CheckCopies()
        {
            bool ret = false;
            int i = 0;
            if (!string.IsNullOrEmpty(Copies) && int.TryParse(Copies, out i))
            {
                // Zero or negative copy counts fail.
                if (i > 0)
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// проверка даты в пределах срока действия лицензии
        /// </summary>
        /// <returns></returns>
        private bool CheckDateTime()
        {
            bool ret = false;
            long i = 0;
            if (!string.IsNullOrEmpty(Ticks) && long.TryParse(Ticks, out i))
            {
                // Zero or negative ticks count as no expiry. Positive ticks must lie in the
                // future, and ticks above DateTime.MaxValue.Ticks throw from the DateTime
                // constructor.
                if (i > 0)
                {
                    DateTime countTime = new DateTime(Convert.ToInt64(i));
                    if (countTime > DateTime.Now || countTime == DateTime.MinValue)
                    {
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// проверка тэга
        /// </summary>
        /// <returns></returns>
        private bool CheckTag()
        {
            bool ret = false;
            if (!string.IsNullOrEmpty(Tag))
            {
                // The tag is the MD5 of the lower-cased program and user names followed by the raw
                // ticks and copies text. For "App", "Bob", "0", "5" the hashed input is
                // "appbob05", compared case-insensitively.
                string Tags = StringHash.GetMD5Hash(
                    string.Format("{0}{1}{2}{3}",
                    ProgrammName.ToLower(), UserName.ToLower(), Ticks, Copies));
                ret = Tag.ToLower() == Tags.ToLower();
            }
            return ret;
        }
    }
}
