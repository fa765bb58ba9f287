// Stand-in for the Android resource system: ids come from the app's Resource class
// (Resource.Designer.cs); strings, colours and layouts are read from the app's output folder
// (Resources/values/*.xml, Resources/layout/<name>.xml), permissions and package from
// Properties/AndroidManifest.xml. LayoutBuilder makes view trees from layout XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Views;

namespace Android.ConsoleDevice
{
    internal static class AppResources
    {
        static readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();
        static readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>();
        static Dictionary<string, string> values;
        static readonly Dictionary<string, XDocument> layouts = new Dictionary<string, XDocument>();
        static XDocument manifest;

        internal static Assembly AppAssembly { get; private set; }
        internal static Type ResourceType { get; private set; }

        internal static void Register(Assembly app)
        {
            if (AppAssembly == app) return;
            AppAssembly = app;
            foreach (var r in app.GetReferencedAssemblies()) { try { Assembly.Load(r); } catch (Exception) { } }
            Type[] types;
            try { types = app.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            ResourceType = types.FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null && t.GetNestedType("Id") != null);
            names.Clear(); ids.Clear(); layouts.Clear(); values = null; manifest = null;
            if (ResourceType == null) return;
            foreach (var kind in ResourceType.GetNestedTypes())
            {
                var byId = names[kind.Name] = new Dictionary<int, string>();
                var byName = ids[kind.Name] = new Dictionary<string, int>();
                foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    int v = (int)(f.IsLiteral ? f.GetRawConstantValue() : f.GetValue(null));
                    byName[f.Name] = v;
                    if (!byId.ContainsKey(v)) byId[v] = f.Name;
                }
            }
        }

        internal static string Folder
        {
            get { var l = AppAssembly?.Location; return string.IsNullOrEmpty(l) ? AppContext.BaseDirectory : Path.GetDirectoryName(l); }
        }

        internal static string TryName(string kind, int id)
        {
            return names.TryGetValue(kind, out var m) && m.TryGetValue(id, out var n) ? n : null;
        }
        internal static string Name(string kind, int id)
        {
            return TryName(kind, id) ?? throw new Resources.NotFoundException(kind + " resource ID #0x" + id.ToString("x"));
        }
        internal static string EntryName(int id)
        {
            foreach (var m in names.Values) if (m.TryGetValue(id, out var n)) return n;
            throw new Resources.NotFoundException("Unable to find resource ID #0x" + id.ToString("x"));
        }
        internal static int Id(string kind, string name)
        {
            return ids.TryGetValue(kind, out var m) && m.TryGetValue(name, out var v) ? v : throw new Resources.NotFoundException("No resource " + kind + "." + name);
        }

        /// <summary>The value of a &lt;string&gt; or &lt;color&gt; in Resources/values/*.xml.</summary>
        internal static string Value(string kind, int id, string tag)
        {
            var name = Name(kind, id);
            if (values == null)
            {
                var v = new Dictionary<string, string>();
                var dir = Path.Combine(Folder, "Resources", "values");
                // Values come from the XML files in the output folder, parsed once on first use,
                // not from compiled resources.
                if (Directory.Exists(dir))
                    foreach (var file in Directory.GetFiles(dir, "*.xml"))
                        foreach (var e in XDocument.Load(file).Root.Elements())
                            v[e.Name.LocalName + "/" + (string)e.Attribute("name")] = e.Name.LocalName == "string" ? Unescape(e.Value) : e.Value.Trim();
                values = v;
            }
            return values.TryGetValue(tag + "/" + name, out var s) ? s : throw new Resources.NotFoundException("No " + tag + " resource named " + name);
        }

        /// <summary>Android's rules for string values: whitespace runs become one space, quotes
        /// are dropped, \n \t \' \" \\ \uXXXX are unescaped.</summary>
        internal static string Unescape(string s)
        {
            var sb = new StringBuilder();
            bool quoted = false, space = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    if (n == 'u' && i + 4 < s.Length) { sb.Append((char)Convert.ToInt32(s.Substring(i + 1, 4), 16)); i += 4; }
                    else sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n);
                    space = false;
                }
                else if (c == '"') quoted = !quoted;
                else if (!quoted && char.IsWhiteSpace(c)) { if (!space) sb.Append(' '); space = true; }
                else { sb.Append(c); space = false; }
            }
            return sb.ToString().Trim(' ');
        }

        internal static XElement Layout(string name)
        {
            if (!layouts.TryGetValue(name, out var doc))
            {
                var file = Path.Combine(Folder, "Resources", "layout", name + ".xml");
                if (!File.Exists(file)) throw new Resources.NotFoundException("No layout file " + file);
                layouts[name] = doc = XDocument.Load(file);
            }
            return doc.Root;
        }

        static XDocument Manifest
        {
            get
            {
                if (manifest == null)
                {
                    var file = Path.Combine(Folder, "Properties", "AndroidManifest.xml");
                    // Without a manifest file an empty manifest element is used, so PackageName
                    // gives null and HasPermission gives false.
                    manifest = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("manifest"));
                }
                return manifest;
            }
        }
        internal static string PackageName { get { return (string)Manifest.Root.Attribute("package"); } }
        internal static bool HasPermission(string permission)
        {
            return Manifest.Root.Elements("uses-permission").Any(e => (string)e.Attribute(LayoutBuilder.AndroidNs + "name") == permission);
        }

        /// <summary>A type by full name, exact case first, then ignoring case (Java package names are lower case).</summary>
        internal static Type FindType(string fullName)
        {
            var assemblies = new List<Assembly>();
            if (AppAssembly != null) assemblies.Add(AppAssembly);
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());
            foreach (var a in assemblies) { var t = a.GetType(fullName, false, false); if (t != null) return t; }
            foreach (var a in assemblies) { var t = a.GetType(fullName, false, true); if (t != null) return t; }
            return null;
        }
    }

    internal static class LayoutBuilder
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        class Attributes : Android.Util.IAttributeSet
        {
            internal Attributes(XElement e) { Element = e; }
            internal XElement Element { get; }
        }

        internal static View Build(Context context, int layoutId)
        {
            // The two platform spinner layouts are not read from XML; each gives a bare TextView
            // with id Text1.
            if (layoutId == Android.Resource.Layout.SimpleSpinnerItem || layoutId == Android.Resource.Layout.SimpleSpinnerDropDownItem)
                return new Android.Widget.TextView(context) { Id = Android.Resource.Id.Text1 };
            return Create(context, AppResources.Layout(AppResources.Name("Layout", layoutId)));
        }

        static View Create(Context context, XElement e)
        {
            string tag = e.Name.LocalName;
            // Dotted tags are found as managed type names, with a case-ignoring fallback, not as
            // Java class names; plain tags are looked up only among the stub's Android.Widget,
            // Views and Webkit types.
            Type type = tag.Contains(".") ? AppResources.FindType(tag)
                : new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }.Select(ns => typeof(View).Assembly.GetType(ns + tag)).FirstOrDefault(t => t != null);
            if (type == null || !typeof(View).IsAssignableFrom(type)) throw new InflateException("Error inflating class " + tag);
            View view;
            try
            {
                var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(Android.Util.IAttributeSet) });
                view = withAttrs != null ? (View)withAttrs.Invoke(new object[] { context, new Attributes(e) })
                    : (View)(type.GetConstructor(new[] { typeof(Context) }) ?? throw new InflateException("No constructor for " + tag)).Invoke(new object[] { context });
            }
            catch (TargetInvocationException x) { throw x.InnerException; }

            // Of the attributes, only id, text, hint and visibility are applied; all others are
            // ignored.
            var id = (string)e.Attribute(AndroidNs + "id");
            if (id != null) view.Id = ParseId(id);
            if (view is Android.Widget.TextView tv)
            {
                var text = (string)e.Attribute(AndroidNs + "text");
                if (text != null) tv.Text = Text(context, text);
                var hint = (string)e.Attribute(AndroidNs + "hint");
                if (hint != null) tv.Hint = Text(context, hint);
            }
            switch ((string)e.Attribute(AndroidNs + "visibility"))
            {
                case "invisible": view.Visibility = ViewStates.Invisible; break;
                case "gone": view.Visibility = ViewStates.Gone; break;
            }
            if (e.HasElements)
            {
                var group = view as ViewGroup ?? throw new InflateException(tag + " cannot hold child views");
                foreach (var c in e.Elements()) group.AddView(Create(context, c));
            }
            return view;
        }

        static int ParseId(string value)
        {
            if (value.StartsWith("@android:id/"))
            {
                // Only ids declared in the stub's Android.Resource.Id resolve, matched ignoring
                // case, so "@android:id/text1" gives Text1.
                var f = typeof(Android.Resource.Id).GetFields().FirstOrDefault(x => string.Equals(x.Name, value.Substring(12), StringComparison.OrdinalIgnoreCase));
                return f != null ? (int)f.GetRawConstantValue() : throw new InflateException("Unknown id " + value);
            }
            int slash = value.IndexOf('/');
            if (!value.StartsWith("@") || slash < 0) throw new InflateException("Bad id " + value);
            // The part before the slash is not checked, so "@+id/x", "@id/x" and even "@foo/x" all
            // look up Id.x in the app's Resource class.
            return AppResources.Id("Id", value.Substring(slash + 1));
        }

        static string Text(Context context, string value)
        {
            // Only @string/ references are resolved; any other text, including other @ references,
            // is taken literally and unescaped.
            if (value.StartsWith("@string/")) return context.Resources.GetString(AppResources.Id("String", value.Substring(8)));
            return AppResources.Unescape(value);
        }
    }
}
