// Stand-in for Android.Views: View (id, enabled, visibility, focus, click, layout pass), ViewGroup,
// LayoutInflater (builds views from the app's Resources/layout/*.xml), keys, Window, SurfaceView.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum Keycode { Back = 4 }
    public enum KeyEventActions { Down = 0, Up = 1 }
    [Flags] public enum SoftInput { StateVisible = 4, StateAlwaysVisible = 5 }
    public enum SurfaceType { Normal = 0, PushBuffers = 3 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public class CalledFromWrongThreadException : Java.Lang.RuntimeException
    {
        public CalledFromWrongThreadException() : base("Only the original thread that created a view hierarchy can touch its views.") { }
    }

    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message) : base(message) { }
    }

    public class Window : Java.Lang.Object
    {
        public SoftInput SoftInputMode { get; private set; }
        public void SetSoftInputMode(SoftInput mode) { SoftInputMode = mode; }
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        bool enabled = true, layoutPending;
        ViewStates visibility = ViewStates.Visible;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        protected View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; internal set; }
        public int Id { get; set; } = NoId;
        internal ViewGroup ParentGroup { get; set; }

        /// <summary>
        /// Only the Enabled and Visibility setters check the thread, and only once UiQueue has
        /// entered a UI thread; on Android, other changes to an attached view from another thread
        /// also throw.
        /// </summary>
        public bool Enabled { get { return enabled; } set { CheckThread(); enabled = value; } }
        public ViewStates Visibility { get { return visibility; } set { CheckThread(); visibility = value; } }
        public bool Focusable { get; set; }
        bool focusableInTouchMode;
        public bool FocusableInTouchMode { get { return focusableInTouchMode; } set { focusableInTouchMode = value; if (value) Focusable = true; } }

        public event EventHandler Click;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }
        public class LayoutChangeEventArgs : EventArgs { }

        Android.App.Activity Owner { get { return Context as Android.App.Activity; } }
        public bool IsFocused { get { return Owner != null && Owner.FocusedView == this; } }
        /// <summary>This view or one inside it has the focus.</summary>
        public bool HasFocus
        {
            get
            {
                for (var v = Owner?.FocusedView; v != null; v = v.ParentGroup) if (v == this) return true;
                return false;
            }
        }

        /// <summary>Touch mode: only views focusable in touch mode take the focus. The view that
        /// loses it hears FocusChange(false) first, then this one FocusChange(true).</summary>
        public bool RequestFocus()
        {
            if (!FocusableInTouchMode || visibility != ViewStates.Visible || !enabled || Owner == null) return false;
            if (IsFocused) return true;
            var old = Owner.FocusedView;
            Owner.FocusedView = this;
            old?.FocusChange?.Invoke(old, new FocusChangeEventArgs(false));
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            return true;
        }

        public virtual bool PerformClick()
        {
            // Only raises Click; Android also plays the click sound and sends an accessibility
            // event.
            if (Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Does nothing here; Android would repaint the view in that colour.
        /// </summary>
        public void SetBackgroundColor(Android.Graphics.Color color) { }

        public View FindViewById(int id) { return FindViewTraversal(id); }
        public T FindViewById<T>(int id) where T : View { return (T)FindViewTraversal(id); }
        internal virtual View FindViewTraversal(int id) { return Id == id ? this : null; }

        /// <summary>Asks for a layout pass, run later on the UI queue (once, however often asked).</summary>
        public void RequestLayout()
        {
            if (layoutPending) return;
            layoutPending = true;
            Android.OS.UiQueue.Post(() => { layoutPending = false; OnLayoutPass(); LayoutChange?.Invoke(this, new LayoutChangeEventArgs()); });
        }
        internal virtual void OnLayoutPass() { }

        internal static void CheckThread()
        {
            if (Android.OS.UiQueue.UiThread != null && !Android.OS.UiQueue.IsUiThread) throw new CalledFromWrongThreadException();
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context) { }
        protected ViewGroup(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount { get { return Children.Count; } }
        public View GetChildAt(int index) { return index >= 0 && index < Children.Count ? Children[index] : null; }

        public void AddView(View child)
        {
            // Nothing checks whether the child already has a parent, which Android rejects with
            // IllegalStateException, and no layout is requested.
            Children.Add(child);
            child.ParentGroup = this;
            (Context as Android.App.Activity)?.SurfacesMayHaveChanged();
        }
        public void RemoveView(View child) { if (Children.Remove(child)) child.ParentGroup = null; }
        public void RemoveAllViews() { foreach (var c in Children) c.ParentGroup = null; Children.Clear(); }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id) return this;
            foreach (var c in Children)
            {
                var v = c.FindViewTraversal(id);
                if (v != null) return v;
            }
            return null;
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Android.ConsoleDevice.LayoutBuilder.Build(context, resource);
            // When attachToRoot is false the root is ignored; Android would use it to give the
            // view its layout parameters.
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }
    }

    public interface ISurfaceHolder
    {
        void SetType(SurfaceType type);
        void AddCallback(ISurfaceHolderCallback callback);
        void RemoveCallback(ISurfaceHolderCallback callback);
    }

    public interface ISurfaceHolderCallback
    {
        void SurfaceCreated(ISurfaceHolder holder);
        void SurfaceChanged(ISurfaceHolder holder, Android.Graphics.Format format, int width, int height);
        void SurfaceDestroyed(ISurfaceHolder holder);
    }

    /// <summary>Its surface exists while its activity is resumed and the view is in the activity's
    /// content; the holder's callbacks hear when it is created (size 480x800) and destroyed.</summary>
    public class SurfaceView : View
    {
        public const int Width = 480, Height = 800;
        readonly SurfaceHolder holder = new SurfaceHolder();

        public SurfaceView(Context context) : base(context) { }
        public SurfaceView(Context context, IAttributeSet attrs) : this(context) { }

        public ISurfaceHolder Holder { get { return holder; } }
        internal bool HasSurface { get; private set; }

        internal void SetSurface(bool present)
        {
            if (present == HasSurface) return;
            HasSurface = present;
            foreach (var cb in new List<ISurfaceHolderCallback>(holder.Callbacks))
            {
                // The format reported is always Rgb565, whatever the view's layout.
                if (present) { cb.SurfaceCreated(holder); cb.SurfaceChanged(holder, Android.Graphics.Format.Rgb565, Width, Height); }
                else cb.SurfaceDestroyed(holder);
            }
        }

        class SurfaceHolder : ISurfaceHolder
        {
            internal readonly List<ISurfaceHolderCallback> Callbacks = new List<ISurfaceHolderCallback>();
            public void SetType(SurfaceType type) { }
            public void AddCallback(ISurfaceHolderCallback callback) { Callbacks.Add(callback); }
            public void RemoveCallback(ISurfaceHolderCallback callback) { Callbacks.Remove(callback); }
        }
    }
}
