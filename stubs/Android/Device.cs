// The console device: the host's part that a phone plays (stand-in for the Android device and its
// touch screen). Used by stubs/Device (the console) and by the tests.
//
// C# driver API, namespace Android.ConsoleDevice, static class Device. All calls run on the
// calling thread as the UI thread, then run the UI messages that are due (not background work:
// for that use RunUntil / RunUntilIdle). Operator mistakes (no such view, view disabled, a dialog
// is open, ...) throw DeviceException; anything else thrown comes from the app.
//   Type FindLauncher(Assembly app)            the activity with [Activity(MainLauncher = true)]
//   void Start(Assembly app) / Start(Type)     fresh device, launches the launcher activity
//   void Reset()                               forgets activities, queued messages, log, camera (image, open)
//   void Launch()                              the app icon on the home screen
//   bool AtHome; Activity TopActivity; Dialog TopDialog
//   View Find(string id) / T Find<T>(string id)   id name from Resource.Id; a list row's view: "id#row"
//   bool Exists(string id)
//   void Tap(string id)                        focuses a view focusable in touch mode, else clicks it
//   void Type(string id, string text)          focuses, clears, types char by char
//   void Select(string spinnerId, string item) item text, or "#n" for position n
//   void Press(string buttonText)              a button of the top dialog
//   void SetTime(int hour, int minute); void SetDate(DateTime date)   the open picker dialog
//   void TapBarAction(string which)            "home", 1-based number, or icon (drawable) name
//   void Back()                                cancels an open dialog, else the back key
//   void SetCameraImage(string pgmPath)        null: no image
//   void RunDue()                              runs the UI messages that are due
//   bool RunUntil(Func<bool> cond, int timeoutMs = 10000)
//   bool RunUntilIdle(int quietMs = 200, int timeoutMs = 10000)   until no message came for quietMs
//   string ScreenText()                        the top screen as the console prints it
//   IReadOnlyList<string> Log                  what the device did: vibrates, beeps, browser, home
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.ConsoleDevice
{
    public class DeviceException : Exception
    {
        public DeviceException(string message) : base(message) { }
    }

    /// <summary>An action bar view (LegacyBar) as the device shows and taps it.</summary>
    public interface IDeviceBar
    {
        string Title { get; }
        string Home { get; }
        IList<string> Actions { get; }
        /// <summary>"home", a 1-based number or an action's icon name.</summary>
        void TapAction(string which);
    }

    public static class Device
    {
        static readonly List<string> log = new List<string>();
        static Type launcher;

        public static IReadOnlyList<string> Log { get { lock (log) return log.ToList(); } }
        internal static void Report(string what) { lock (log) log.Add(what); }

        public static Type FindLauncher(Assembly app)
        {
            AppResources.Register(app);
            return app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new DeviceException("No activity with MainLauncher = true in " + app.GetName().Name);
        }

        public static void Start(Assembly app) { Start(FindLauncher(app)); }

        public static void Start(Type launcherActivity)
        {
            AppResources.Register(launcherActivity.Assembly);
            Reset();
            launcher = launcherActivity;
            Do(() => { Android.Runtime.ResourceIdManager.UpdateIdValues(); ActivityTask.LaunchFromHome(launcher); });
        }

        public static void Reset()
        {
            UiQueue.Clear();
            ActivityTask.Reset();
            lock (log) log.Clear();
            Android.Hardware.Camera.Reset();
        }

        public static void Launch() { Do(() => ActivityTask.LaunchFromHome(launcher ?? throw new DeviceException("Start the device first"))); }

        public static bool AtHome { get { return ActivityTask.AtHome; } }
        public static Activity TopActivity { get { return ActivityTask.Top; } }
        public static Dialog TopDialog { get { return TopActivity?.Dialogs.LastOrDefault(); } }

        public static View Find(string id)
        {
            var a = TopActivity ?? throw new DeviceException("No activity is shown");
            string name = id;
            int row = -1, hash = id.IndexOf('#');
            if (hash >= 0) { name = id.Substring(0, hash); row = int.Parse(id.Substring(hash + 1)); }
            int idValue;
            try { idValue = AppResources.Id("Id", name); }
            catch (Exception) { throw new DeviceException("No id named " + name); }
            View found = row < 0 ? a.FindViewById(idValue)
                : All(a.ContentView).OfType<ListView>().Select(l => l.GetChildAt(row)?.FindViewById(idValue)).FirstOrDefault(v => v != null);
            return found ?? throw new DeviceException("No view " + id + " on " + a.GetType().Name);
        }
        public static T Find<T>(string id) where T : View
        {
            return Find(id) as T ?? throw new DeviceException(id + " is not a " + typeof(T).Name);
        }
        public static bool Exists(string id)
        {
            try { Find(id); return true; } catch (DeviceException) { return false; }
        }

        public static void Tap(string id)
        {
            Do(() =>
            {
                var v = Usable(id);
                if (v.FocusableInTouchMode && !v.IsFocused && v.RequestFocus()) return;
                v.PerformClick();
            });
        }

        public static void Type(string id, string text)
        {
            Do(() =>
            {
                var tv = Usable(id) as EditText ?? throw new DeviceException(id + " does not take text");
                if (!tv.IsFocused && !tv.RequestFocus()) throw new DeviceException(id + " cannot take the focus");
                if (tv.Text.Length > 0) tv.Text = "";
                foreach (char c in text ?? "") tv.Text += c;
            });
        }

        public static void Select(string id, string item)
        {
            Do(() =>
            {
                var s = Usable(id) as Spinner ?? throw new DeviceException(id + " is not a spinner");
                var items = SpinnerItems(s);
                int pos = item.StartsWith("#") && int.TryParse(item.Substring(1), out var n) ? n
                    : items.IndexOf(item) >= 0 ? items.IndexOf(item) : items.FindIndex(x => string.Equals(x, item, StringComparison.OrdinalIgnoreCase));
                if (pos < 0 || pos >= items.Count) throw new DeviceException(id + " has no item " + item);
                if (s.FocusableInTouchMode && !s.IsFocused) s.RequestFocus(); else s.PerformClick();
                s.SetSelection(pos);
            });
        }

        public static void Press(string buttonText)
        {
            Do(() => (TopDialog ?? throw new DeviceException("No dialog is open")).Press(buttonText));
        }

        public static void SetTime(int hour, int minute)
        {
            Do(() => (TopDialog as TimePickerDialog ?? throw new DeviceException("No time picker is open")).UpdateTime(hour, minute));
        }

        public static void SetDate(DateTime date)
        {
            Do(() => (TopDialog as DatePickerDialog ?? throw new DeviceException("No date picker is open")).DatePicker.Date = date);
        }

        public static void TapBarAction(string which)
        {
            Do(() =>
            {
                NoDialog();
                var bar = All(TopActivity?.ContentView).OfType<IDeviceBar>().FirstOrDefault() ?? throw new DeviceException("No action bar");
                bar.TapAction(which);
            });
        }

        public static void Back()
        {
            Do(() =>
            {
                var a = TopActivity ?? throw new DeviceException("No activity is shown");
                if (TopDialog != null) TopDialog.Dismiss();
                else a.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
            });
        }

        public static void SetCameraImage(string pgmPath) { Android.Hardware.Camera.SetImage(pgmPath); }

        public static void RunDue() { UiQueue.RunDue(); }
        public static bool RunUntil(Func<bool> condition, int timeoutMs = 10000) { return UiQueue.RunUntil(condition, timeoutMs); }
        public static bool RunUntilIdle(int quietMs = 200, int timeoutMs = 10000) { return UiQueue.RunUntilQuiet(quietMs, timeoutMs); }

        static void Do(Action action)
        {
            UiQueue.Enter(() => { action(); return 0; });
            UiQueue.RunDue();
        }

        static void NoDialog()
        {
            if (TopDialog != null) throw new DeviceException("A dialog is open: press one of its buttons (or back)");
        }

        static View Usable(string id)
        {
            NoDialog();
            var v = Find(id);
            for (var p = v; p != null; p = p.ParentGroup)
                if (p.Visibility != ViewStates.Visible) throw new DeviceException(id + " is not visible");
            if (!v.Enabled) throw new DeviceException(id + " is disabled");
            return v;
        }

        static IEnumerable<View> All(View v)
        {
            if (v == null) yield break;
            yield return v;
            if (v is ViewGroup g) foreach (var c in g.Children.ToList()) foreach (var x in All(c)) yield return x;
        }

        static string FirstText(View v)
        {
            return All(v).OfType<TextView>().Select(t => t.Text).FirstOrDefault() ?? "";
        }

        /// <summary>The drop-down entries, as the spinner's adapter makes them.</summary>
        static List<string> SpinnerItems(Spinner s)
        {
            var list = new List<string>();
            if (s.Adapter == null) return list;
            var popup = new ListView(s.Context);
            for (int i = 0; i < s.Adapter.Count; i++) list.Add(FirstText(s.Adapter.GetDropDownView(i, null, popup)));
            return list;
        }

        public static string ScreenText()
        {
            return UiQueue.Enter(() =>
            {
                var sb = new StringBuilder();
                var a = TopActivity;
                if (a == null) return "== home screen (the app is in the background: 'launch' opens it) ==\n";
                sb.Append("== ").Append(a.GetType().Name).Append(" ==\n");
                Describe(a.ContentView, "", sb);
                foreach (var d in a.Dialogs)
                    sb.Append("[dialog] ").Append(d.Describe()).Append("   buttons: ").Append(string.Join(" ", d.Buttons.Select(b => "[" + b.Item2 + "]"))).Append('\n');
                return sb.ToString();
            });
        }

        static void Describe(View v, string indent, StringBuilder sb)
        {
            if (v == null) return;
            string name = v.Id != View.NoId ? AppResources.TryName("Id", v.Id) : null;
            if (v.Visibility != ViewStates.Visible)
            {
                if (name != null) sb.Append(indent).Append(name).Append("  ").Append(v.GetType().Name).Append("  ").Append(v.Visibility.ToString().ToLowerInvariant()).Append('\n');
                return;
            }
            if (v is IDeviceBar bar)
            {
                sb.Append(indent).Append("[bar] \"").Append(bar.Title).Append('"');
                if (bar.Home != null) sb.Append("  home: ").Append(bar.Home);
                if (bar.Actions.Count > 0) sb.Append("  actions: ").Append(string.Join(" ", bar.Actions.Select((x, i) => (i + 1) + ":" + x)));
                sb.Append('\n');
                return;
            }
            if (v is SurfaceView)
                sb.Append(indent).Append("(camera preview: ").Append(Android.Hardware.Camera.ImageName ?? "no image").Append(")\n");
            if (name != null) sb.Append(indent).Append(Line(v, name)).Append('\n');
            if (v is Spinner) return;
            if (v is ListView lv)
            {
                for (int i = 0; i < lv.ChildCount; i++)
                {
                    var parts = All(lv.GetChildAt(i)).Where(x => x.Id != View.NoId && AppResources.TryName("Id", x.Id) != null)
                        .Select(x => Line(x, AppResources.TryName("Id", x.Id)));
                    sb.Append(indent).Append("  #").Append(i).Append(": ").Append(string.Join(" | ", parts)).Append('\n');
                }
                return;
            }
            if (v is ViewGroup g) foreach (var c in g.Children) Describe(c, indent, sb);
        }

        static string Line(View v, string name)
        {
            var sb = new StringBuilder(name).Append("  ").Append(v.GetType().Name);
            if (v is Spinner s)
            {
                var items = SpinnerItems(s);
                sb.Append("  selected: ").Append(s.SelectedItemPosition < 0 ? "none" : "#" + s.SelectedItemPosition)
                  .Append(" \"").Append(FirstText(s.GetChildAt(0))).Append("\"  items: ")
                  .Append(string.Join(" | ", items.Select((x, i) => "#" + i + " " + x)));
            }
            else if (v is ListView lv) sb.Append("  ").Append(lv.ChildCount).Append(" rows");
            else if (v is Android.Webkit.WebView w)
                sb.Append("  \"").Append(Regex.Replace(System.Net.WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(w.Html, "<(style|head)[^>]*>.*?</\\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase), "<[^>]+>", " ")), "\\s+", " ").Trim()).Append('"');
            else if (v is TextView t)
            {
                sb.Append("  \"").Append(t.Text.Replace("\n", "\\n")).Append('"');
                if (t.Text.Length == 0 && !string.IsNullOrEmpty(t.Hint)) sb.Append(" (hint: ").Append(t.Hint).Append(')');
            }
            if (v is RadioButton r && r.Checked) sb.Append("  checked");
            if (!v.Enabled) sb.Append("  disabled");
            if (v.IsFocused) sb.Append("  focused");
            return sb.ToString();
        }
    }
}
