// Stand-in for the LegacyBar library: the action bar view (title, home action, actions; tapping
// an action runs it), its actions and the LegacyBarActivity base class.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace LegacyBar.Library.Bar
{
    public class LegacyBar : RelativeLayout, Android.ConsoleDevice.IDeviceBar
    {
        readonly List<BarActions.LegacyBarAction> actions = new List<BarActions.LegacyBarAction>();
        BarActions.LegacyBarAction home;
        bool homeAsUp;

        public LegacyBar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Title { get; set; }
        public Android.Graphics.Drawables.Drawable ItemBackgroundDrawable { get; set; }
        public Android.Graphics.Color SeparatorColor { get; set; }

        public void SetDisplayHomeAsUpEnabled(bool show) { homeAsUp = show; }
        public void SetHomeAction(BarActions.LegacyBarAction action) { home = action; }
        public void AddAction(BarActions.LegacyBarAction action) { actions.Add(action); }

        string Android.ConsoleDevice.IDeviceBar.Home { get { return home == null ? null : Icon(home) + (homeAsUp ? " (up)" : ""); } }
        IList<string> Android.ConsoleDevice.IDeviceBar.Actions { get { return actions.Select(Icon).ToList(); } }

        void Android.ConsoleDevice.IDeviceBar.TapAction(string which)
        {
            BarActions.LegacyBarAction a;
            if (which == "home") a = home;
            else if (int.TryParse(which, out int n)) a = n >= 1 && n <= actions.Count ? actions[n - 1] : null;
            else a = actions.FirstOrDefault(x => Icon(x) == which);
            if (a == null) throw new Android.ConsoleDevice.DeviceException("The action bar has no action " + which);
            a.PerformAction(this);
        }

        string Icon(BarActions.LegacyBarAction a)
        {
            try { return Context.Resources.GetResourceEntryName(a.Drawable); }
            catch (Android.Content.Res.Resources.NotFoundException) { return "#" + a.Drawable; }
        }
    }
}

namespace LegacyBar.Library.BarActions
{
    public abstract class LegacyBarAction : Java.Lang.Object
    {
        public int Drawable { get; protected set; }
        public abstract void PerformAction(View view);
    }

    /// <summary>Runs the given action when tapped.</summary>
    public class ActionLegacyBarAction : LegacyBarAction
    {
        readonly Action action;
        public ActionLegacyBarAction(Context context, Action action, int drawable) { this.action = action; Drawable = drawable; }
        public override void PerformAction(View view) { action(); }
    }
}

namespace LegacyBar.Library.BarBase
{
    public class LegacyBarActivity : Android.App.Activity { }
}
