using System;
using System.Reflection;

namespace CommonLibrary.Classes
{
    /// <summary>
    /// Title, description, product and version, read from the entry assembly's attributes.
    /// </summary>
    public class ProgrammInfo
    {
        public static readonly ProgrammInfo Instance = new ProgrammInfo();

        public string Title { get; private set; }
        public string Description { get; private set; }
        public string Product { get; private set; }
        public string VersionAsStr { get; private set; }

        private ProgrammInfo()
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            Title = Get<AssemblyTitleAttribute>(assembly, a => a.Title);
            Description = Get<AssemblyDescriptionAttribute>(assembly, a => a.Description);
            Product = Get<AssemblyProductAttribute>(assembly, a => a.Product);
            VersionAsStr = assembly.GetName().Version.ToString();
        }

        private static string Get<A>(Assembly assembly, Func<A, string> value) where A : Attribute
        {
            A attribute = (A)Attribute.GetCustomAttribute(assembly, typeof(A));
            return attribute == null ? string.Empty : value(attribute);
        }
    }
}
