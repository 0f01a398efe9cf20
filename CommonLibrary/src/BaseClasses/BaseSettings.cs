using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace CommonLibrary.BaseClasses
{
    /// <summary>
    /// One shared instance per settings class, kept as Settings\&lt;name&gt;.xml in the program's folder.
    /// Properties start at their [DefaultValue].
    /// </summary>
    public abstract class BaseSettings<T> where T : BaseSettings<T>, new()
    {
        /// <summary>
        /// Each settings class T gets its own static, created on the first GetSettings call.
        /// </summary>
        private static T settings;
        private readonly string name;

        public event EventHandler OnChanged;

        protected BaseSettings(string sName)
        {
            name = string.IsNullOrEmpty(sName) ? typeof(T).Name : sName;
            // Reads the properties of the actual T, so [DefaultValue] on the subclass applies.
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(this))
            {
                DefaultValueAttribute value = (DefaultValueAttribute)property.Attributes[typeof(DefaultValueAttribute)];
                if (value != null && !property.IsReadOnly)
                {
                    property.SetValue(this, value.Value);
                }
            }
        }

        public static T GetSettings()
        {
            if (settings == null)
            {
                settings = new T();
                settings.Load();
            }
            return settings;
        }

        private string FilePath
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings"), name + ".xml"); }
        }

        public void Load()
        {
            // Without a file, the defaults set by the constructor stay.
            if (!File.Exists(FilePath))
            {
                return;
            }
            try
            {
                object loaded;
                using (FileStream stream = File.OpenRead(FilePath))
                {
                    // XmlSerializer leaves out properties equal to their [DefaultValue]. The new T
                    // it builds applies those defaults, so they come back too.
                    loaded = new XmlSerializer(typeof(T)).Deserialize(stream);
                }
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(this))
                {
                    if (!property.IsReadOnly)
                    {
                        // Values are copied into this instance, so callers already holding it see
                        // the loaded values.
                        property.SetValue(this, property.GetValue(loaded));
                    }
                }
            }
            catch (Exception ex)
            {
                // A read or parse error is only logged, and the instance keeps the values it had.
                Log.Write(ex);
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            // File.Create replaces any existing file.
            using (FileStream stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, this);
            }
            // Raised only after the write has succeeded.
            if (OnChanged != null)
            {
                OnChanged(this, EventArgs.Empty);
            }
        }
    }
}
