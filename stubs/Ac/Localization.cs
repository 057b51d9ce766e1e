// Stand-in for the maker's localization library (Ac.Mui). An assembly's strings come from a plain XML
// file per language beside it, <assembly name>.<language>.xml (English when the
// language has none): <strings><s code="...">text</s></strings>.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Ac.Mui
{
    public static class Localization
    {
        private static readonly ConcurrentDictionary<string, Dictionary<string, string>> Files = new();

        /// <summary>The two-letter language of the current UI culture.</summary>
        public static string Language => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code) => GetString(Assembly.GetCallingAssembly(), code, null, null, false, false);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code, string defaultValue) => GetString(Assembly.GetCallingAssembly(), code, defaultValue, null, false, false);

        /// <summary>
        /// The text of the code in the assembly's strings for the language (the current one when null);
        /// a missing code gives defaultValue, else the code itself. The two flags are taken for the
        /// callers' signature; this stand-in has no modes that they switch.
        /// </summary>
        public static string GetString(Assembly assembly, string code, string defaultValue, string language, bool flag1, bool flag2)
        {
            if (Strings(assembly, language ?? Language).TryGetValue(code, out var text))
                return text;
            return defaultValue ?? code;
        }

        /// <summary>As the overload above, with the arguments formatted into the text.</summary>
        public static string GetString(Assembly assembly, string code, object[] arguments, string defaultValue, string language, bool flag1, bool flag2)
        {
            string text = GetString(assembly, code, defaultValue, language, flag1, flag2);
            return arguments == null || arguments.Length == 0 ? text : string.Format(CultureInfo.CurrentCulture, text, arguments);
        }

        /// <summary>
        /// Sets the text of the container and of every control inside it, at any depth, from the code
        /// "container name_control name", where the strings of the container's assembly hold it.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            var strings = Strings(container.GetType().Assembly, Language);
            SetText(container, container.Name + "_", strings);
        }

        private static void SetText(Control control, string prefix, Dictionary<string, string> strings)
        {
            if (strings.TryGetValue(prefix + control.Name, out var text))
                control.Text = text;
            foreach (Control child in control.Controls)
                SetText(child, prefix, strings);
        }

        private static Dictionary<string, string> Strings(Assembly assembly, string language)
        {
            string path = Path.Combine(Path.GetDirectoryName(assembly.Location) ?? "", assembly.GetName().Name + "." + language + ".xml");
            // A language that ships no strings falls back to English.
            return Files.GetOrAdd(File.Exists(path) ? path : Path.ChangeExtension(Path.ChangeExtension(path, null), "en.xml"), Load);
        }

        private static Dictionary<string, string> Load(string path)
        {
            var strings = new Dictionary<string, string>();
            if (File.Exists(path))
                foreach (var s in XDocument.Load(path).Root.Elements("s"))
                    strings[(string)s.Attribute("code")] = s.Value;
            return strings;
        }
    }
}
