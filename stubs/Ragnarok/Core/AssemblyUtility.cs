// Stand-in for the maker's library (Ragnarok): reads an assembly's descriptive attributes.
using System;
using System.Linq;
using System.Reflection;

namespace Ragnarok.Utility
{
    public static class AssemblyUtility
    {
        /// <summary>Title, version and the other attributes of the assembly at a path.</summary>
        public sealed class AssemblyAccessor
        {
            private readonly Assembly assembly;

            public AssemblyAccessor(Assembly assembly) { this.assembly = assembly; }

            /// <param name="reflectionOnly">Load the file for reading only (its code cannot run).</param>
            public AssemblyAccessor(string path, bool reflectionOnly)
                : this(reflectionOnly ? Assembly.ReflectionOnlyLoadFrom(path) : Assembly.LoadFrom(path)) { }

            private string Attr<T>() where T : Attribute =>
                assembly.GetCustomAttributesData().FirstOrDefault(a => a.AttributeType == typeof(T))
                    ?.ConstructorArguments.FirstOrDefault().Value as string ?? "";

            public string Title => Attr<AssemblyTitleAttribute>();
            public string Description => Attr<AssemblyDescriptionAttribute>();
            public string Copyright => Attr<AssemblyCopyrightAttribute>();
            public string Version => assembly.GetName().Version.ToString();
        }
    }
}
