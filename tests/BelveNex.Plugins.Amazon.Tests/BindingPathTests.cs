using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace BelveNex.Plugins.Amazon.Tests
{
    /// <summary>
    /// A field reaches its binder's Save only through its binding, so a binding path that names no
    /// property of the editor's binder loses what the user typed. WPF can't run here: the views
    /// are read as XML and the binders found by the names the code-behind gives them.
    /// </summary>
    public class BindingPathTests
    {
        private static readonly string Src = FindSrc();
        private static readonly Type[] ModelTypes = typeof(GenericBinder).Assembly.GetTypes();

        /// <summary>Each folder of src/ that holds views and that the plug-in's project builds.</summary>
        public static IEnumerable<object[]> FoldersInBuild()
        {
            string project = File.ReadAllText(Path.Combine(Src, "BelveNex.Plugins.Amazon.UI.csproj"));
            foreach (string dir in Directory.GetDirectories(Src))
            {
                string name = Path.GetFileName(dir);
                if (Directory.GetFiles(dir, "*.xaml", SearchOption.AllDirectories).Length > 0
                    && !project.Contains("<Page Remove=\"" + name + "/**\""))
                    yield return new object[] { name };
            }
        }

        [Theory]
        [MemberData(nameof(FoldersInBuild))]
        public void EveryBindingPathIsAWritablePropertyOfTheEditorsBinder(string folder)
        {
            string dir = Path.Combine(Src, folder);
            string[] code = Directory.GetFiles(dir, "*.cs", SearchOption.AllDirectories).Select(File.ReadAllText).ToArray();
            var faults = new List<string>();

            foreach (string view in Directory.GetFiles(dir, "*.xaml", SearchOption.AllDirectories))
            {
                XElement root = XDocument.Load(view).Root;
                List<string> paths = root.DescendantsAndSelf()
                    .Where(e => !e.Ancestors().Any(a => a.Name.LocalName == "DataTemplate"))
                    .SelectMany(e => e.Attributes())
                    .Select(a => BindingPath(a.Value))
                    .Where(p => p != null)
                    .ToList();
                if (paths.Count == 0) continue;

                string className = root.Attributes().Single(a => a.Name.LocalName == "Class").Value;
                className = className.Substring(className.LastIndexOf('.') + 1);
                Type binder = code.Where(c => Regex.IsMatch(c, @"partial\s+class\s+" + className + @"\b"))
                    .Select(c => BinderOf(c))
                    .FirstOrDefault(t => t != null);
                if (binder == null)
                {
                    faults.Add(Path.GetFileName(view) + ": no binder found for " + className);
                    continue;
                }
                foreach (string path in paths)
                {
                    PropertyInfo property = binder.GetProperty(path.Split('.')[0]);
                    if (property == null || !property.CanWrite)
                        faults.Add(Path.GetFileName(view) + ": " + path + " is no writable property of " + binder.FullName);
                }
            }

            Assert.Empty(faults);
        }

        /// <summary>
        /// A text box in a grid's shown cell takes the click, so the blank row never becomes a new
        /// row: each column's text box belongs in its editing template.
        /// </summary>
        [Fact]
        public void GridColumnsEditInTheirEditingTemplateOnly()
        {
            string controls = Path.Combine(Src, "BelveNex", "Plugins", "Amazon", "UI", "Controls");
            var columns = Directory.GetFiles(controls, "*DataGrid.xaml")
                .SelectMany(f => XDocument.Load(f).Descendants().Where(e => e.Name.LocalName == "DataGridTemplateColumn"))
                .ToList();
            Assert.NotEmpty(columns);
            foreach (XElement column in columns)
            {
                bool HasTextBox(string template) => column.Elements().Where(e => e.Name.LocalName == "DataGridTemplateColumn." + template)
                    .Descendants().Any(e => e.Name.LocalName == "TextBox");
                Assert.False(HasTextBox("CellTemplate"), column.ToString());
                Assert.True(HasTextBox("CellEditingTemplate"), column.ToString());
            }
        }

        /// <summary>The source path of a plain {Binding}, or null for other values and element bindings.</summary>
        private static string BindingPath(string value)
        {
            Match m = Regex.Match(value, @"^\{Binding\s+(.*)\}$");
            if (!m.Success || Regex.IsMatch(m.Groups[1].Value, @"\b(ElementName|RelativeSource|Source)\s*=")) return null;
            string[] parts = m.Groups[1].Value.Split(',').Select(p => p.Trim()).ToArray();
            string path = parts.FirstOrDefault(p => p.StartsWith("Path=")) ?? parts[0];
            return path.StartsWith("Path=") ? path.Substring(5) : path;
        }

        /// <summary>
        /// The type of the code's Binder property, looked up in the model among the namespaces the
        /// code imports, or by the qualifier it writes before the name.
        /// </summary>
        private static Type BinderOf(string code)
        {
            Match m = Regex.Match(code, @"public\s+([\w.]+)\s+Binder\s*(\{|$)", RegexOptions.Multiline);
            if (!m.Success) return null;
            string name = m.Groups[1].Value;
            int dot = name.LastIndexOf('.');
            string simple = name.Substring(dot + 1);
            string qualifier = dot < 0 ? null : name.Substring(0, dot);
            HashSet<string> usings = Regex.Matches(code, @"using\s+([\w.]+)\s*;").Select(u => u.Groups[1].Value).ToHashSet();
            List<Type> found = ModelTypes.Where(t => t.Name == simple && (qualifier == null
                ? usings.Contains(t.Namespace)
                : t.Namespace == qualifier || t.Namespace.EndsWith("." + qualifier))).ToList();
            return found.Count == 1 ? found[0] : null;
        }

        private static string FindSrc()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string src = Path.Combine(dir.FullName, "src");
                if (File.Exists(Path.Combine(src, "BelveNex.Plugins.Amazon.UI.csproj"))) return src;
            }
            throw new DirectoryNotFoundException("src/ not found above " + AppContext.BaseDirectory);
        }
    }
}
