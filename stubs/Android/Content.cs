// Stand-in for Android.Content (Context, Intent, ComponentName, DialogClickEventArgs),
// Android.Content.PM (ScreenOrientation, Permission) and Android.Content.Res (Resources read from
// the app's Resources/values/*.xml, Configuration).
using System;
using System.Collections.Generic;
using Android.ConsoleDevice;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string VibratorService = "vibrator";
        public const string LayoutInflaterService = "layout_inflater";

        Res.Resources resources;
        public virtual Res.Resources Resources { get { return resources ?? (resources = new Res.Resources()); } }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            if (name == VibratorService) return new Android.OS.Vibrator();
            if (name == LayoutInflaterService) return Android.Views.LayoutInflater.From(this);
            // Any other service name gives null in this stub, unlike Android, which returns the
            // service for every name it knows.
            return null;
        }

        public virtual void StartActivity(Intent intent) { Android.App.ActivityTask.Start(null, intent, -1); }
    }

    [Flags]
    public enum ActivityFlags { NoAnimation = 0x10000, NewTask = 0x10000000 }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string package, string className) { PackageName = package; ClassName = className; }
        public string PackageName { get; }
        public string ClassName { get; }
        /// <summary>The class name with the package cut off (".X") when it starts with it.</summary>
        public string ShortClassName
        {
            get { return PackageName != null && ClassName.StartsWith(PackageName + ".") ? ClassName.Substring(PackageName.Length) : ClassName; }
        }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryHome = "android.intent.category.HOME";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        internal readonly List<string> Categories = new List<string>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public ComponentName Component { get; set; }
        public ActivityFlags Flags { get; private set; }

        /// <summary>Names the activity class by its managed full type name.</summary>
        public Intent SetClass(Context packageContext, Type type)
        {
            // packageContext is ignored and the package always comes from AppResources, where
            // Android takes it from the context.
            Component = new ComponentName(AppResources.PackageName, type.FullName);
            return this;
        }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent PutExtra(string name, bool value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }
        public bool HasExtra(string name) { return extras.ContainsKey(name); }
        public int GetIntExtra(string name, int defaultValue) { return extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue; }
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        /// <summary>-1 positive, -2 negative, -3 neutral.</summary>
        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
    public enum Permission { Denied = -1, Granted = 0 }
}

namespace Android.Content.Res
{
    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    public class Configuration : Java.Lang.Object
    {
        /// <summary>
        /// Fixed at portrait unless set, where Android reports the device's current orientation.
        /// </summary>
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    /// <summary>Strings and colours from Resources/values/*.xml; ids mapped to names through the app's Resource class.</summary>
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        public string GetString(int id) { return AppResources.Value("String", id, "string"); }
        /// <summary>The text without markup, as Xamarin's GetText(int) gives it.</summary>
        public string GetText(int id) { return GetString(id); }
        public Android.Graphics.Color GetColor(int id) { return Android.Graphics.Color.ParseColor(AppResources.Value("Color", id, "color")); }
        /// <summary>A placeholder: nothing is drawn.</summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) { return new Android.Graphics.Drawables.Drawable(AppResources.Name("Drawable", id)); }
        public string GetResourceEntryName(int id) { return AppResources.EntryName(id); }
    }
}
