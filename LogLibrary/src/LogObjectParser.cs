/*
 * Renders an object as text through reflection. It writes a line with the type name, then one
 * "name :: value" line for each public property that takes no index, each indented by two tabs.
 */
using System;
using System.Reflection;
using System.Text;

namespace
    LogLibrary
{
    static public class LogObjectParser
    {
        public static string Parse(object o)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("");
            sb.AppendLine(string.Format("\t\tLoged object :: {0}", o.GetType().Name));
            Type t = o.GetType();
            // Indexed properties would need index arguments, so they are skipped.
            PropertyInfo[] pi = t.GetProperties();
            foreach (PropertyInfo p in pi)
            {
                if (p.GetIndexParameters().Length > 0) continue;
                // string.Format prints a null value as empty text. A getter that throws stops the
                // whole parse.
                sb.AppendLine(string.Format("\t\t{0} :: {1}", p.Name, p.GetValue(o, null)));
            }
            return sb.ToString();
        }
    }
}
