// Stand-in for the Windows XAML compiler (Microsoft.Windows.UI.Xaml.Build.Tasks), which does not run on Linux.
// For each .xaml with an x:Class (given to the compiler as AdditionalFiles) it writes the partial class that the
// real compiler writes: the root element's type as base, a field for each x:Name, InitializeComponent() and
// Connect(int, object) attaching each event attribute to its handler (one connection id, one case, per element with
// events, as the real compiler numbers them), and Main for the application definition.
// It writes nothing for a class whose code is not in the build or that already holds InitializeComponent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;

namespace Stimulsoft.XamlCompiler
{
    [Generator]
    public sealed class XamlPartialGenerator : IIncrementalGenerator
    {
        #region Fields
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";
        private const string PresentationNamespace = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private const string Generated = "[global::System.CodeDom.Compiler.GeneratedCodeAttribute(\"Microsoft.Windows.UI.Xaml.Build.Tasks\", \" 4.0.0.0\")]";

        private static readonly string[] PresentationClrNamespaces =
        {
            "Windows.UI.Xaml.Controls", "Windows.UI.Xaml.Controls.Primitives", "Windows.UI.Xaml.Shapes",
            "Windows.UI.Xaml.Documents", "Windows.UI.Xaml.Media", "Windows.UI.Xaml.Media.Imaging",
            "Windows.UI.Xaml.Media.Animation", "Windows.UI.Xaml", "Windows.UI.Xaml.Input", "Windows.UI.Xaml.Data"
        };
        #endregion

        #region Methods
        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var files = context.AdditionalTextsProvider
                .Where(file => file.Path.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
                .Select((file, token) => new XamlFile(file.Path, file.GetText(token)?.ToString() ?? string.Empty))
                .Collect();
            var projectDir = context.AnalyzerConfigOptionsProvider.Select((options, token) =>
            {
                options.GlobalOptions.TryGetValue("build_property.MSBuildProjectDirectory", out string dir);
                return dir ?? string.Empty;
            });

            context.RegisterSourceOutput(context.CompilationProvider.Combine(files).Combine(projectDir), (spc, input) =>
            {
                var compilation = input.Left.Left;
                foreach (var file in input.Left.Right.Where(f => f.ClassName != null))
                {
                    string source = Generate(compilation, file, input.Right);
                    if (source != null)
                    {
                        spc.AddSource(file.ClassName.Replace('.', '_') + ".g.cs", SourceText.From(source, Encoding.UTF8));
                    }
                }
            });
        }

        private static string Generate(Compilation compilation, XamlFile file, string projectDir)
        {
            var type = compilation.GetTypeByMetadataName(file.ClassName);
            if (type == null) return null;
            if (type.GetMembers("InitializeComponent").Length > 0) return null;

            XElement root = file.Document.Root;
            bool isApplication = root.Name.LocalName == "Application" && root.Name.NamespaceName == PresentationNamespace;
            string baseType = ResolveType(compilation, root, root.Name) ?? "global::Windows.UI.Xaml.Controls.UserControl";

            var fields = new List<string>();
            var finds = new List<string>();
            foreach (var element in root.DescendantsAndSelf())
            {
                string name = (string)element.Attribute(XName.Get("Name", XamlNamespace)) ?? (string)element.Attribute("Name");
                if (name == null || IsInTemplate(element)) continue;
                string fieldType = ResolveType(compilation, element, element.Name);
                if (fieldType == null) continue;
                string modifier = ((string)element.Attribute(XName.Get("FieldModifier", XamlNamespace)) ?? "private").ToLowerInvariant();
                fields.Add($"        {Generated}\n        {modifier} {fieldType} {name};");
                finds.Add($"            this.{name} = ({fieldType})this.FindName(\"{name}\");");
            }

            var connects = new List<string>();
            foreach (var element in root.DescendantsAndSelf())
            {
                if (element == root && isApplication) continue;
                var elementType = FindType(compilation, element, element.Name) ?? (element == root ? type.BaseType : null);
                if (elementType == null) continue;
                var attaches = new List<string>();
                foreach (var attribute in element.Attributes())
                {
                    if (attribute.IsNamespaceDeclaration || attribute.Name.NamespaceName.Length > 0 || attribute.Name.LocalName.Contains(".")) continue;
                    var eventSymbol = FindEvent(elementType, attribute.Name.LocalName);
                    if (eventSymbol == null) continue;
                    string owner = eventSymbol.ContainingType.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat);
                    string target = element == root ? "this" : $"(({owner})(target))";
                    attaches.Add($"                {target}.{eventSymbol.Name} += this.{attribute.Value};");
                }
                if (attaches.Count > 0)
                {
                    connects.Add($"            case {connects.Count + 1}:\n{string.Join("\n", attaches)}\n                break;");
                }
            }

            string relative = RelativePath(projectDir, file.Path);
            string ns = type.ContainingNamespace.IsGlobalNamespace ? null : type.ContainingNamespace.ToDisplayString();
            var sb = new StringBuilder();
            sb.AppendLine("// <auto-generated>Written by the XAML compiler's stand-in (stubs/XamlCompiler) from " + relative + "</auto-generated>");
            sb.AppendLine("#pragma warning disable 1591");
            if (ns != null) sb.AppendLine("namespace " + ns + " {");
            sb.AppendLine($"    {Generated}");
            sb.AppendLine($"    partial class {type.Name} : {baseType}, global::Windows.UI.Xaml.Markup.IComponentConnector {{");
            foreach (var field in fields) sb.AppendLine(field);
            sb.AppendLine($"        {Generated}\n        private bool _contentLoaded;");
            sb.AppendLine($"        {Generated}\n        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]");
            sb.AppendLine("        public void InitializeComponent() {");
            sb.AppendLine("            if (_contentLoaded) {\n                return;\n            }\n            _contentLoaded = true;");
            // An application's own XAML lies at the root of its package, a library's under the library's name.
            bool isLibrary = compilation.Options.OutputKind == OutputKind.DynamicallyLinkedLibrary;
            string uri = isLibrary ? "ms-appx:///" + compilation.AssemblyName + "/" + relative : "ms-appx:///" + relative;
            string location = isApplication ? "Application" : "Nested";
            sb.AppendLine($"            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri(\"{uri}\"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.{location});");
            foreach (var find in finds) sb.AppendLine(find);
            sb.AppendLine("        }");
            sb.AppendLine($"        {Generated}\n        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]");
            sb.AppendLine("        public void Connect(int connectionId, object target) {\n            switch(connectionId)\n            {");
            foreach (var connect in connects) sb.AppendLine(connect);
            sb.AppendLine("            default:\n                break;\n            }\n            this._contentLoaded = true;\n        }");
            if (isApplication)
            {
                sb.AppendLine($"        {Generated}\n        static void Main(string[] args) {{");
                sb.AppendLine($"            global::Windows.UI.Xaml.Application.Start((p) => new {type.Name}());\n        }}");
            }
            sb.AppendLine("    }");
            if (ns != null) sb.AppendLine("}");
            return sb.ToString();
        }

        private static bool IsInTemplate(XElement element)
        {
            for (var parent = element.Parent; parent != null; parent = parent.Parent)
            {
                string local = parent.Name.LocalName;
                if (local.EndsWith("Template", StringComparison.Ordinal) || local == "Style")
                {
                    return true;
                }
            }
            return false;
        }

        private static IEventSymbol FindEvent(INamedTypeSymbol type, string name)
        {
            for (var current = type; current != null; current = current.BaseType)
            {
                var found = current.GetMembers(name).OfType<IEventSymbol>().FirstOrDefault();
                if (found != null) return found;
            }
            return null;
        }

        private static string ResolveType(Compilation compilation, XElement context, XName name)
        {
            var type = FindType(compilation, context, name);
            if (type != null) return type.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat);
            string clr = ClrNamespace(name.NamespaceName);
            return clr == null ? null : "global::" + clr + "." + name.LocalName;
        }

        private static INamedTypeSymbol FindType(Compilation compilation, XElement context, XName name)
        {
            if (name.LocalName.Contains(".")) return null;
            if (name.NamespaceName == PresentationNamespace)
            {
                return PresentationClrNamespaces
                    .Select(ns => compilation.GetTypeByMetadataName(ns + "." + name.LocalName))
                    .FirstOrDefault(t => t != null);
            }
            string clr = ClrNamespace(name.NamespaceName);
            return clr == null ? null : compilation.GetTypeByMetadataName(clr + "." + name.LocalName);
        }

        private static string ClrNamespace(string xmlns)
        {
            if (xmlns.StartsWith("using:", StringComparison.Ordinal)) return xmlns.Substring(6);
            if (xmlns.StartsWith("clr-namespace:", StringComparison.Ordinal)) return xmlns.Substring(14).Split(';')[0];
            return null;
        }

        private static string RelativePath(string projectDir, string path)
        {
            string full = Path.GetFullPath(path);
            string dir = string.IsNullOrEmpty(projectDir) ? Path.GetDirectoryName(full) : Path.GetFullPath(projectDir);
            if (!dir.EndsWith("/", StringComparison.Ordinal) && !dir.EndsWith("\\", StringComparison.Ordinal)) dir += Path.DirectorySeparatorChar;
            string relative = full.StartsWith(dir, StringComparison.Ordinal) ? full.Substring(dir.Length) : Path.GetFileName(full);
            return relative.Replace('\\', '/');
        }
        #endregion

        #region XamlFile
        private sealed class XamlFile : IEquatable<XamlFile>
        {
            public readonly string Path;
            public readonly string Text;
            public readonly XDocument Document;
            public readonly string ClassName;

            public XamlFile(string path, string text)
            {
                this.Path = path;
                this.Text = text;
                try
                {
                    this.Document = XDocument.Parse(text);
                    this.ClassName = (string)this.Document.Root.Attribute(XName.Get("Class", XamlNamespace));
                }
                catch (System.Xml.XmlException)
                {
                }
            }

            public bool Equals(XamlFile other) => other != null && other.Path == this.Path && other.Text == this.Text;
            public override bool Equals(object obj) => this.Equals(obj as XamlFile);
            public override int GetHashCode() => this.Path.GetHashCode();
        }
        #endregion
    }
}
