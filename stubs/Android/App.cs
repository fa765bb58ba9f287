// Stand-in for Android.App: Activity and its lifecycle on the console device (ActivityTask),
// ActivityAttribute, Result, dialogs (AlertDialog.Builder, TimePickerDialog, DatePickerDialog)
// and Android.Widget.DatePicker. Starting and finishing activities is posted to the UI queue, as
// on Android: the new activity is created after the current message has run.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result { Ok = -1, Canceled = 0, FirstUser = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool ClearTaskOnLaunch { get; set; }
        public bool FinishOnTaskLaunch { get; set; }
    }

    public class Activity : Context
    {
        internal View ContentView, FocusedView;
        internal bool Resumed, Started, Stopped, Destroyed;
        internal Activity ResultTo;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal readonly List<Tuple<int, Result, Intent>> PendingResults = new List<Tuple<int, Result, Intent>>();
        internal readonly List<Dialog> Dialogs = new List<Dialog>();
        readonly Dictionary<int, Dialog> managedDialogs = new Dictionary<int, Dialog>();
        readonly HashSet<SurfaceView> surfaces = new HashSet<SurfaceView>();
        bool surfaceSyncPending;

        public Intent Intent { get; set; }
        public ComponentName CallingActivity { get; internal set; }
        public bool IsFinishing { get; internal set; }
        public Window Window { get; } = new Window();

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        protected virtual Dialog OnCreateDialog(int id) { return null; }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        /// <summary>Back finishes the activity.</summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back) return false;
            Finish();
            return true;
        }

        public void SetContentView(int layoutResID)
        {
            ContentView = Android.ConsoleDevice.LayoutBuilder.Build(this, layoutResID);
            FocusedView = null;
            SurfacesMayHaveChanged();
        }

        public View FindViewById(int id) { return ContentView?.FindViewById(id); }
        public T FindViewById<T>(int id) where T : View { return (T)ContentView?.FindViewById(id); }

        /// <summary>Runs at once on the UI thread, else posts to it.</summary>
        public void RunOnUiThread(Action action)
        {
            if (UiQueue.IsUiThread) action(); else UiQueue.Post(action);
        }

        public override void StartActivity(Intent intent) { ActivityTask.Start(this, intent, -1); }
        public void StartActivityForResult(Intent intent, int requestCode) { ActivityTask.Start(this, intent, requestCode); }
        public void Finish() { ActivityTask.Finish(this); }
        public void SetResult(Result resultCode) { SetResult(resultCode, null); }
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        /// <summary>Animations are not shown.</summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }

        /// <summary>Calls OnCreateDialog(id) the first time for an id, then shows that dialog.</summary>
        public void ShowDialog(int id)
        {
            if (!managedDialogs.TryGetValue(id, out var d))
            {
                d = OnCreateDialog(id) ?? throw new ArgumentException("Activity#onCreateDialog did not create a dialog for id " + id);
                managedDialogs[id] = d;
            }
            // Android also calls onPrepareDialog before each show; this stub shows the cached
            // dialog unchanged.
            d.Show();
        }

        /// <summary>
        /// savedInstanceState is always null here, since this stub never recreates an activity;
        /// Android passes the saved bundle to a recreated one.
        /// </summary>
        internal void PerformCreate() { Started = false; OnCreate(null); }
        internal void PerformStart() { Started = true; Stopped = false; OnStart(); }
        internal void PerformResume() { OnResume(); Resumed = true; SurfacesMayHaveChanged(); }
        internal void PerformPause() { Resumed = false; OnPause(); SyncSurfaces(); }
        internal void PerformStop() { Stopped = true; OnStop(); }
        internal void PerformDestroy() { Destroyed = true; Dialogs.Clear(); OnDestroy(); }
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }
        internal ComponentName Component { get { return new ComponentName(Android.ConsoleDevice.AppResources.PackageName, GetType().FullName); } }

        /// <summary>Surfaces of SurfaceViews in the content exist while the activity is resumed.</summary>
        internal void SurfacesMayHaveChanged()
        {
            if (!Resumed || surfaceSyncPending) return;
            surfaceSyncPending = true;
            UiQueue.Post(() => { surfaceSyncPending = false; SyncSurfaces(); });
        }

        void SyncSurfaces()
        {
            var now = new HashSet<SurfaceView>();
            if (Resumed && !Destroyed) Collect(ContentView, now);
            foreach (var s in surfaces.Where(s => !now.Contains(s)).ToList()) { surfaces.Remove(s); s.SetSurface(false); }
            foreach (var s in now.Where(s => !surfaces.Contains(s)).ToList()) { surfaces.Add(s); s.SetSurface(true); }
        }

        static void Collect(View v, HashSet<SurfaceView> into)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return;
            if (v is SurfaceView s) into.Add(s);
            if (v is ViewGroup g) foreach (var c in g.Children) Collect(c, into);
        }
    }

    /// <summary>The app's task: its activity stack, and whether the home screen is in front.</summary>
    internal static class ActivityTask
    {
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static bool AtHome = true;
        internal static Activity Top { get { return AtHome ? null : Stack.LastOrDefault(); } }

        internal static void Reset() { Stack.Clear(); AtHome = true; }

        internal static void Start(Activity from, Intent intent, int requestCode)
        {
            if (intent.Action == Intent.ActionView && intent.Data != null)
            {
                // Android resolves this intent to another app's activity; this stub only reports
                // it and leaves the stack unchanged.
                Android.ConsoleDevice.Device.Report("browser opens " + intent.Data);
                return;
            }
            if (intent.Action == Intent.ActionMain && intent.Categories.Contains(Intent.CategoryHome))
            {
                UiQueue.Post(GoHome);
                return;
            }
            // Android can resolve intents without a component through intent filters; here any
            // such intent, apart from the two cases above, throws.
            if (intent.Component == null) throw new ActivityNotFoundException("No Activity found to handle " + intent.Action);
            var type = Android.ConsoleDevice.AppResources.FindType(intent.Component.ClassName);
            if (type == null || !typeof(Activity).IsAssignableFrom(type))
                throw new ActivityNotFoundException("Unable to find explicit activity class " + intent.Component.ClassName);
            UiQueue.Post(() => Launch(type, intent, from, requestCode));
        }

        internal static void Launch(Type type, Intent intent, Activity caller, int requestCode)
        {
            var prev = Stack.LastOrDefault();
            if (prev != null && prev.Resumed) prev.PerformPause();
            AtHome = false;
            Activity a;
            try { a = (Activity)Activator.CreateInstance(type); }
            catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
            a.Intent = intent;
            if (caller != null && requestCode >= 0) { a.ResultTo = caller; a.RequestCode = requestCode; a.CallingActivity = caller.Component; }
            Stack.Add(a);
            a.PerformCreate();
            if (a.IsFinishing) return;
            a.PerformStart();
            a.PerformResume();
            if (prev != null && !prev.Stopped) prev.PerformStop();
        }

        internal static void Finish(Activity a)
        {
            if (a.IsFinishing) return;
            a.IsFinishing = true;
            UiQueue.Post(() => Remove(a, true));
        }

        /// <summary>Removes it; the one that started it for a result gets the result when it resumes.</summary>
        static void Remove(Activity a, bool resumeNext)
        {
            if (!Stack.Contains(a)) return;
            a.IsFinishing = true;
            if (a.Resumed) a.PerformPause();
            Stack.Remove(a);
            if (a.ResultTo != null && Stack.Contains(a.ResultTo))
                a.ResultTo.PendingResults.Add(Tuple.Create(a.RequestCode, a.ResultCode, a.ResultData));
            if (resumeNext) ResumeTop();
            if (a.Started && !a.Stopped) a.PerformStop();
            a.PerformDestroy();
        }

        static void ResumeTop()
        {
            if (AtHome) return;
            var top = Stack.LastOrDefault(x => !x.IsFinishing);
            if (top == null) { if (Stack.Count == 0) { AtHome = true; Android.ConsoleDevice.Device.Report("app closed, home screen"); } return; }
            if (top.Resumed) return;
            if (top.Stopped || !top.Started) top.PerformStart();
            var results = top.PendingResults.ToList();
            top.PendingResults.Clear();
            foreach (var r in results) top.PerformActivityResult(r.Item1, r.Item2, r.Item3);
            // As on Android 9+: an activity that finished itself on the result is not resumed.
            if (!top.IsFinishing) top.PerformResume();
        }

        static void GoHome()
        {
            var top = Stack.LastOrDefault();
            if (top != null && top.Resumed) top.PerformPause();
            if (top != null && top.Started && !top.Stopped) top.PerformStop();
            AtHome = true;
            Android.ConsoleDevice.Device.Report("home screen");
        }

        /// <summary>The launcher icon: brings the task back (finishing FinishOnTaskLaunch activities,
        /// and all above a ClearTaskOnLaunch root), or starts the launcher activity anew.</summary>
        internal static void LaunchFromHome(Type launcher)
        {
            if (!AtHome) return;
            AtHome = false;
            if (Stack.Count > 0)
            {
                bool clear = Attr(Stack[0])?.ClearTaskOnLaunch == true;
                foreach (var a in Stack.ToList())
                    if (Attr(a)?.FinishOnTaskLaunch == true || (clear && a != Stack[0])) Remove(a, false);
            }
            if (Stack.Count == 0)
            {
                var intent = new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);
                intent.SetClass(null, launcher);
                Launch(launcher, intent, null, -1);
            }
            else ResumeTop();
        }

        static ActivityAttribute Attr(Activity a)
        {
            return (ActivityAttribute)Attribute.GetCustomAttribute(a.GetType(), typeof(ActivityAttribute));
        }
    }

    /// <summary>A dialog belongs to its activity and stays shown until one of its buttons is
    /// pressed (or back cancels it).</summary>
    public class Dialog : Java.Lang.Object
    {
        internal readonly Activity Owner;
        internal readonly List<Tuple<int, string, EventHandler<DialogClickEventArgs>>> Buttons = new List<Tuple<int, string, EventHandler<DialogClickEventArgs>>>();

        public Dialog(Context context) { Owner = context as Activity; }

        public bool IsShowing { get { return Owner != null && Owner.Dialogs.Contains(this); } }

        public void Show()
        {
            // Android throws WindowManager.BadTokenException in this case; this stub throws
            // InvalidOperationException with a similar message.
            if (Owner == null || Owner.Destroyed) throw new InvalidOperationException("Unable to add window -- is your activity running?");
            if (!IsShowing) Owner.Dialogs.Add(this);
        }
        public void Dismiss() { Owner?.Dialogs.Remove(this); }

        internal void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            Buttons.RemoveAll(b => b.Item1 == which);
            Buttons.Add(Tuple.Create(which, text, handler));
            Buttons.Sort((x, y) => x.Item1.CompareTo(y.Item1));
        }

        /// <summary>Dismisses the dialog, then runs the button's listener.</summary>
        internal void Press(string text)
        {
            var b = Buttons.FirstOrDefault(x => string.Equals(x.Item2, text, StringComparison.OrdinalIgnoreCase))
                ?? throw new Android.ConsoleDevice.DeviceException("The dialog has no button \"" + text + "\"");
            Dismiss();
            OnButton(b.Item1, b.Item3);
        }
        internal virtual void OnButton(int which, EventHandler<DialogClickEventArgs> handler)
        {
            handler?.Invoke(this, new DialogClickEventArgs(which));
        }
        internal virtual string Describe() { return "dialog"; }
    }

    public class AlertDialog : Dialog
    {
        internal const int Positive = -1, Negative = -2, Neutral = -3;
        internal string Title, Message;

        public AlertDialog(Context context) : base(context) { }

        internal override string Describe() { return "\"" + Title + "\": " + Message; }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(Positive, text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(Negative, text, handler); return this; }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(Neutral, text, handler); return this; }
            /// <summary>
            /// Each call returns the same dialog instance, whereas Android's Builder.create builds
            /// a new dialog each time.
            /// </summary>
            public AlertDialog Create() { return dialog; }
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }

    /// <summary>Buttons "Abbrechen" and "OK"; OK reports the time set.</summary>
    public class TimePickerDialog : AlertDialog
    {
        readonly EventHandler<TimeSetEventArgs> callBack;
        internal int Hour, Minute;

        /// <summary>
        /// is24HourView is ignored here; Android uses it to choose the clock format.
        /// </summary>
        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            this.callBack = callBack;
            UpdateTime(hourOfDay, minute);
            // The labels are fixed German texts; Android takes the button labels from the system's
            // localized resources.
            SetButton(Negative, "Abbrechen", null);
            SetButton(Positive, "OK", null);
        }

        public void UpdateTime(int hourOfDay, int minuteOfHour) { Hour = hourOfDay; Minute = minuteOfHour; }

        internal override void OnButton(int which, EventHandler<DialogClickEventArgs> handler)
        {
            base.OnButton(which, handler);
            if (which == Positive) callBack?.Invoke(this, new TimeSetEventArgs(Hour, Minute));
        }
        internal override string Describe() { return "time picker " + Hour.ToString("00") + ":" + Minute.ToString("00"); }

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }

    /// <summary>Buttons "Abbrechen" (or what SetButton2 gives) and "OK". As on the Android versions
    /// the app was written for, the date-set callback also runs after the negative button.</summary>
    public class DatePickerDialog : AlertDialog
    {
        readonly EventHandler<DateSetEventArgs> callBack;

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.callBack = callBack;
            DatePicker = new Android.Widget.DatePicker(context);
            UpdateDate(year, monthOfYear, dayOfMonth);
            SetButton(Negative, "Abbrechen", null);
            SetButton(Positive, "OK", null);
        }

        public Android.Widget.DatePicker DatePicker { get; }
        public void UpdateDate(int year, int monthOfYear, int dayOfMonth) { DatePicker.Date = new DateTime(year, monthOfYear + 1, dayOfMonth); }
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) { SetButton(Negative, text, handler); }

        internal override void OnButton(int which, EventHandler<DialogClickEventArgs> handler)
        {
            base.OnButton(which, handler);
            callBack?.Invoke(this, new DateSetEventArgs(DatePicker.Date));
        }
        internal override string Describe()
        {
            var min = DatePicker.MinDateAsDate;
            return "date picker " + DatePicker.Date.ToString("dd.MM.yyyy") + (min.HasValue ? " (earliest " + min.Value.ToString("dd.MM.yyyy") + ")" : "");
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date) { Date = date; }
            public DateTime Date { get; }
            public int Year { get { return Date.Year; } }
            public int MonthOfYear { get { return Date.Month - 1; } }
            public int DayOfMonth { get { return Date.Day; } }
        }
    }
}

namespace Android.Widget
{
    /// <summary>Keeps its date at or after MinDate (milliseconds since 1970 UTC, a local day).</summary>
    public class DatePicker : Android.Views.View
    {
        DateTime date = DateTime.Today;
        long minDate = long.MinValue;

        public DatePicker(Context context) : base(context) { }

        public long MinDate { get { return minDate; } set { minDate = value; Date = date; } }
        internal DateTime? MinDateAsDate
        {
            get { return minDate == long.MinValue ? (DateTime?)null : DateTimeOffset.FromUnixTimeMilliseconds(minDate).LocalDateTime.Date; }
        }
        internal DateTime Date
        {
            get { return date; }
            set { var min = MinDateAsDate; date = min.HasValue && value.Date < min.Value ? min.Value : value.Date; }
        }
    }
}
