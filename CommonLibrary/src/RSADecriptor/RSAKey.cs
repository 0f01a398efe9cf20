using System.ComponentModel;
using CommonLibrary.BaseClasses;

namespace CommonLibrary.RSADecriptor
{
    /// <summary>
    /// Ключ для регистрации
    /// </summary>
    public class RSAKey : BaseSettings<RSAKey>
    {
        /// <summary>
        /// 
        /// </summary>
        [DefaultValue("")]
        public string Key { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public RSAKey()
            : base("")
        { }
    }
}
