// Stand-in for Java.Lang (Object with Class, RuntimeException) and Android.Runtime
// (ResourceIdManager, GeneratedEnumAttribute, JniHandleOwnership) of Xamarin.Android.
using System;

namespace Java.Lang
{
    /// <summary>Base of the platform's objects. Class.Name is the managed full type name.</summary>
    public class Object : IDisposable
    {
        public Object() { }
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
        /// <summary>
        /// Name here is the managed full type name; on Xamarin.Android, Class wraps the Java class
        /// and Name gives the Java name.
        /// </summary>
        public Class Class { get { return new Class(GetType().FullName); } }
        public void Dispose() { Dispose(true); }
        /// <summary>
        /// Does nothing here; the Xamarin.Android type releases its Java reference.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }
    }

    public sealed class Class
    {
        internal Class(string name) { Name = name; }
        public string Name { get; }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message) { }
    }

    /// <summary>A plain value (string, number) handed out where Android gives a Java object.</summary>
    internal sealed class Boxed : Object
    {
        internal readonly object Value;
        internal Boxed(object value) { Value = value; }
        public override string ToString() { return Value?.ToString(); }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        static bool done;
        /// <summary>Calls the app's Resource.UpdateIdValues() once, as the runtime does at start.</summary>
        public static void UpdateIdValues()
        {
            if (done || Android.ConsoleDevice.AppResources.ResourceType == null) return;
            done = true;
            Android.ConsoleDevice.AppResources.ResourceType.GetMethod("UpdateIdValues")?.Invoke(null, null);
        }
    }
}

namespace Android
{
    /// <summary>Built-in resources the app names.</summary>
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleSpinnerItem = 0x01090008;
            public const int SimpleSpinnerDropDownItem = 0x01090009;
        }
        public static class Id
        {
            public const int Text1 = 0x01020014;
        }
    }

    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
        }
    }
}

namespace Android.Util
{
    /// <summary>The attributes of a view in layout XML (passed to custom views' constructors).</summary>
    public interface IAttributeSet { }
}

namespace Android.Text
{
    public class AfterTextChangedEventArgs : EventArgs { }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) { return new Uri(uriString); }
        public override string ToString() { return text; }
    }
}

namespace Android.Media
{
    public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4 }

    public static class RingtoneManager
    {
        /// <summary>
        /// Builds the URI text from the type name plus "_sound" instead of asking the system
        /// settings.
        /// </summary>
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) { return Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant() + "_sound"); }
        public static Ringtone GetRingtone(Android.Content.Context context, Android.Net.Uri uri) { return new Ringtone(uri); }
    }

    public class Ringtone : Java.Lang.Object
    {
        readonly Android.Net.Uri uri;
        internal Ringtone(Android.Net.Uri uri) { this.uri = uri; }
        public void Play() { Android.ConsoleDevice.Device.Report("beeps (" + uri + ")"); }
    }
}

namespace Android.Support.V4.Content
{
    using Android.Content.PM;

    public static class ContextCompat
    {
        /// <summary>Granted when the app's AndroidManifest.xml declares the permission.</summary>
        public static Permission CheckSelfPermission(Android.Content.Context context, string permission)
        {
            // Declaring the permission in the manifest is enough here; Android also needs a
            // runtime grant for dangerous permissions.
            return Android.ConsoleDevice.AppResources.HasPermission(permission) ? Permission.Granted : Permission.Denied;
        }
    }
}

namespace Android.Support.V4.App
{
    using Android.Content.PM;

    public static class ActivityCompat
    {
        /// <summary>Answers (later, on the UI queue) through the activity's OnRequestPermissionsResult.</summary>
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode)
        {
            // No dialog is shown and each result is only the manifest check, whereas Android asks
            // the user.
            var results = Array.ConvertAll(permissions, p => Android.Support.V4.Content.ContextCompat.CheckSelfPermission(activity, p));
            Android.OS.UiQueue.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, results));
        }
    }
}
