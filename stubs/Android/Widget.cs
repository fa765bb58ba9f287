// Stand-in for Android.Widget (TextView, EditText, Button, RadioGroup/RadioButton, ProgressBar,
// layouts, Spinner, ListView, adapters) and Android.Webkit.WebView. Spinners and lists fill
// themselves from their adapter in a layout pass on the UI queue; a spinner raises ItemSelected
// (posted) when its shown selection changes, as Android does.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Widget classes that keep their state in plain fields. Radio groups keep at most one button
    /// checked, and adapter views take their items from a BaseAdapter; these views do no drawing.
    /// </summary>
    public enum SpinnerMode { Dialog = 0, Dropdown = 1 }

    public class TextView : View
    {
        string text = "";
        public TextView(Context context) : base(context) { }
        /// <summary>
        /// The attribute set is ignored here, as in every attrs constructor in this file, whereas
        /// Android applies the XML attributes (text, hint and so on) to the new view.
        /// </summary>
        public TextView(Context context, IAttributeSet attrs) : base(context) { }

        /// <summary>Every set raises AfterTextChanged, also when the text stays the same.</summary>
        public string Text
        {
            get { return text; }
            set { CheckThread(); text = value ?? ""; AfterTextChanged?.Invoke(this, new Android.Text.AfterTextChangedEventArgs()); }
        }
        public string Hint { get; set; }
        public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { FocusableInTouchMode = true; }
        public EditText(Context context, IAttributeSet attrs) : this(context) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Focusable = true; }
        public Button(Context context, IAttributeSet attrs) : this(context) { }
    }

    public class RadioButton : Button
    {
        bool isChecked;
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : this(context) { }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                CheckThread();
                isChecked = value;
                if (value && ParentGroup is RadioGroup g) g.UncheckOthers(this);
            }
        }

        /// <summary>A tap checks it (a checked one stays checked).</summary>
        public override bool PerformClick()
        {
            if (!Checked) Checked = true;
            base.PerformClick();
            return true;
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class ScrollView : ViewGroup
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context) { }

        public int CheckedRadioButtonId
        {
            get { foreach (var c in Children) if (c is RadioButton r && r.Checked) return r.Id; return -1; }
        }
        public void Check(int id)
        {
            foreach (var c in Children) if (c is RadioButton r) r.Checked = r.Id == id;
        }
        public void ClearCheck() { Check(-1); }
        internal void UncheckOthers(RadioButton keep)
        {
            foreach (var c in Children) if (c is RadioButton r && r != keep && r.Checked) r.Checked = false;
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context) { }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action DataChanged;
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) { return GetView(position, convertView, parent); }
        public void NotifyDataSetChanged() { DataChanged?.Invoke(); }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) { return this[position] as Java.Lang.Object; }
    }

    /// <summary>Shows each item's ToString() in the resource's TextView.</summary>
    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        int dropDownResource;
        readonly IList items;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            this.context = context;
            resource = dropDownResource = textViewResourceId;
            items = objects;
        }

        public void SetDropDownViewResource(int resource) { dropDownResource = resource; }
        public override int Count { get { return items.Count; } }
        public override Java.Lang.Object GetItem(int position) { return new Java.Lang.Boxed(items[position]); }
        public override long GetItemId(int position) { return position; }
        public int GetPosition(object item) { return items.IndexOf(item is Java.Lang.Boxed b ? b.Value : item); }
        public override View GetView(int position, View convertView, ViewGroup parent) { return Bind(resource, position, convertView, parent); }
        public override View GetDropDownView(int position, View convertView, ViewGroup parent) { return Bind(dropDownResource, position, convertView, parent); }

        View Bind(int res, int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(res, parent, false);
            var tv = view as TextView ?? throw new InvalidOperationException("ArrayAdapter requires the resource ID to be a TextView");
            tv.Text = items[position]?.ToString();
            return view;
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        BaseAdapter adapter;

        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
        public class NothingSelectedEventArgs : EventArgs
        {
            public NothingSelectedEventArgs(AdapterView parent) { Parent = parent; }
            public AdapterView Parent { get; }
        }

        public BaseAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter != null) adapter.DataChanged -= OnDataChanged;
                adapter = value;
                if (adapter != null) adapter.DataChanged += OnDataChanged;
                OnAdapterSet();
                RequestLayout();
            }
        }
        internal int ItemCount { get { return adapter == null ? 0 : adapter.Count; } }

        internal virtual void OnAdapterSet() { }
        internal virtual void OnDataChanged() { RequestLayout(); }

        public virtual int SelectedItemPosition { get { return -1; } }
        public Java.Lang.Object SelectedItem
        {
            get { int p = SelectedItemPosition; return p >= 0 && p < ItemCount ? adapter.GetItem(p) : null; }
        }

        internal void RaiseItemSelected(int position)
        {
            Android.OS.UiQueue.Post(() =>
            {
                // The id passed on is the position, not Adapter.GetItemId as in Android; the two
                // agree for ArrayAdapter, whose ids are positions.
                if (position >= 0) ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(0), position, position));
                else NothingSelected?.Invoke(this, new NothingSelectedEventArgs(this));
            });
        }
    }

    /// <summary>SelectedItemPosition is the position asked for last (-1 after SetSelection(-1));
    /// the shown item stays until a valid position is asked for. The device's "select" command
    /// stands for the user picking from the drop-down (PerformClick opens it; it is not drawn).</summary>
    public class Spinner : AdapterView
    {
        int next = -1, shown = -1, reported = -1;

        public Spinner(Context context) : base(context) { Focusable = true; }
        /// <summary>
        /// The mode is ignored, unlike Android, where it chooses between a dialog and a drop-down
        /// popup.
        /// </summary>
        public Spinner(Context context, SpinnerMode mode) : this(context) { }
        public Spinner(Context context, IAttributeSet attrs) : this(context) { }
        public Spinner(Context context, IAttributeSet attrs, int defStyle) : this(context) { }
        public Spinner(Context context, IAttributeSet attrs, int defStyle, SpinnerMode mode) : this(context) { }
        protected Spinner(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override int SelectedItemPosition { get { return next; } }
        internal int ShownPosition { get { return shown; } }

        public virtual void SetSelection(int position) { next = position; RequestLayout(); }

        public override bool PerformClick() { base.PerformClick(); return true; }

        internal override void OnAdapterSet()
        {
            RemoveAllViews();
            shown = reported = -1;
            next = ItemCount > 0 ? 0 : -1;
        }

        internal override void OnDataChanged()
        {
            int c = ItemCount;
            if (c == 0) next = -1;
            else if (next >= c) next = c - 1;
            else if (next < 0 && shown < 0) next = 0;
            RequestLayout();
        }

        internal override void OnLayoutPass()
        {
            int c = ItemCount;
            if (c == 0) { shown = -1; RemoveAllViews(); }
            else
            {
                if (next >= 0 && next < c) shown = next;
                if (shown >= c) shown = c - 1;
                if (shown >= 0)
                {
                    var old = GetChildAt(0);
                    var v = Adapter.GetView(shown, old, this);
                    if (v != old) { RemoveAllViews(); AddView(v); }
                }
            }
            if (shown != reported) { reported = shown; RaiseItemSelected(shown); }
        }
    }

    /// <summary>Its children are the rows from the adapter's GetView, rebuilt in a layout pass
    /// after the adapter is set or NotifyDataSetChanged.</summary>
    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context) { }

        internal override void OnLayoutPass()
        {
            var old = new List<View>(Children);
            RemoveAllViews();
            // Every item gets a row view, while Android's ListView only builds the rows that fit
            // on screen; old rows are passed back as convertView by their index.
            for (int i = 0; i < ItemCount; i++)
            {
                var row = Adapter.GetView(i, i < old.Count ? old[i] : null, this);
                Children.Add(row);
                row.ParentGroup = this;
            }
        }
    }
}

namespace Android.Webkit
{
    public class WebView : Android.Views.View
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context) { }
        internal string Html { get; private set; } = "";
        /// <summary>
        /// Only the data string is kept. The base URL, MIME type, encoding and history URL are
        /// ignored and nothing is rendered, unlike Android, which loads and displays the content.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) { Html = data ?? ""; }
    }
}
