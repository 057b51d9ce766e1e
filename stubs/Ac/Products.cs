// Stand-in for the maker's product-information library (Ac.Products). The installer leaves the product's
// definition beside the add-in assembly in ProductDefinition.txt, a plain file of this stand-in's own:
//   package <package id> <installation language>
//   component <component id>
//   parameter <name> <value>        (a parameter of the component above it)
// Lines starting with # are comments. A missing or broken file loads as null.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Ac.Products
{
    public class Definition
    {
        internal Definition(string id) { Id = id; }
        public string Id { get; }
    }

    public class Parameters
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        public string GetValue(string name) => Values.TryGetValue(name, out var value) ? value : null;
    }

    public class Component
    {
        internal Component(string id) { Definition = new Definition(id); }
        public Definition Definition { get; }
        public Parameters Parameters { get; } = new Parameters();
    }

    public class Components
    {
        internal readonly List<Component> Items = new List<Component>();
        public Component GetComponent(string id) => Items.FirstOrDefault(c => string.Equals(c.Definition.Id, id, StringComparison.OrdinalIgnoreCase));
    }

    public class Package
    {
        public const string FileName = "ProductDefinition.txt";

        public Definition Definition { get; private set; }
        public Components Components { get; } = new Components();
        internal string Folder { get; private set; }
        internal string Language { get; private set; }

        /// <summary>Reads the definition that lies beside the calling assembly; null when it is missing or broken.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Package Load()
        {
            string folder = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
            try
            {
                var package = new Package { Folder = folder };
                foreach (var line in File.ReadAllLines(Path.Combine(folder, FileName)).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
                {
                    var parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                    switch (parts[0])
                    {
                        case "package": package.Definition = new Definition(parts[1]); package.Language = parts[2]; break;
                        case "component": package.Components.Items.Add(new Component(parts[1])); break;
                        case "parameter": package.Components.Items.Last().Parameters.Values[parts[1]] = parts[2]; break;
                        default: return null;
                    }
                }
                return package.Definition == null ? null : package;
            }
            catch (Exception e) when (e is IOException || e is IndexOutOfRangeException || e is InvalidOperationException)
            {
                return null;
            }
        }
    }

    public static class InstalledPackageAnalizer
    {
        /// <summary>The installed package when the assembly lies in the folder the definition was read from, else null.</summary>
        public static InstalledPackageBase GetInstalledPackage(Package package, string assemblyPath)
        {
            string folder = Path.GetFullPath(Path.GetDirectoryName(assemblyPath));
            return string.Equals(folder, Path.GetFullPath(package.Folder), StringComparison.OrdinalIgnoreCase) ? new InstalledPackageBase(package) : null;
        }
    }

    public class InstalledPackageBase
    {
        internal InstalledPackageBase(Package package)
        {
            Id = package.Definition.Id;
            Language = package.Language;
            InstalledComponents = new InstalledComponents(this, package.Components);
        }

        public string Id { get; }
        public string Language { get; }
        public InstalledComponents InstalledComponents { get; }
    }

    public class InstalledComponents
    {
        private readonly InstalledPackageBase _package;
        private readonly Components _components;
        internal InstalledComponents(InstalledPackageBase package, Components components) { _package = package; _components = components; }

        public InstalledComponent GetInstalledComponent(string id)
        {
            var component = _components.GetComponent(id);
            return component == null ? null : new InstalledComponent(component.Definition.Id, _package);
        }
    }

    public class InstalledComponent
    {
        internal InstalledComponent(string id, InstalledPackageBase package) { Id = id; Package = package; }
        public string Id { get; }
        public InstalledPackageBase Package { get; }
    }
}
