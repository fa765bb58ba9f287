using System;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace android.view
{
    /// <summary>
    /// Spinner-View mit einem anpassbaren ViewToFocus-Property und mit einem Focus-Workaround.
    /// </summary>
    /// <created>
    /// 13.04.2015, 
    /// </created>
    /// <changed>
    /// 13.04.2015, 
    /// </changed>
    public class ObjectIListSpinner : Spinner
    {
        /// <summary>
        /// wenn dieses Flag 'true' ist, dann wird beim Auftreten der entsprechenden Ereignisse ein RequestFocus() für das 'ViewToFocus'-Objekt
        /// ausgeführt.
        /// </summary>
        private bool _ClearFocus;

        /// <summary>
        /// Gets or sets the view to focus.
        /// </summary>
        /// <value>
        /// The view to focus.
        /// </value>
        ///  <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        public View ViewToFocus { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectIListSpinner"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <created>
        /// 13.04.2015, 
        /// </created>
        /// <changed>
        /// 13.04.2015, 
        /// </changed>
        public ObjectIListSpinner(Context context) : base(context)
        {
            // Every constructor ends in initFocusWorkaround, so each inflation path gets the same
            // focus handlers and focusable flags.
            this.initFocusWorkaround();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectIListSpinner"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="attrs">The attrs.</param>
        /// <created>
        /// 13.04.2015, 
        /// </created>
        /// <changed>
        /// 13.04.2015, 
        /// </changed>
        public ObjectIListSpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.initFocusWorkaround();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectIListSpinner"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="mode">The mode.</param>
        /// <created>
        /// 13.04.2015, 
        /// </created>
        /// <changed>
        /// 13.04.2015, 
        /// </changed>
        public ObjectIListSpinner(Context context, SpinnerMode mode) : base(context, mode)
        {
            this.initFocusWorkaround();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectIListSpinner"/> class.
        /// </summary>
        /// <param name="javaReference">The java reference.</param>
        /// <param name="transfer">The transfer.</param>
        /// <created>
        /// 13.04.2015, 
        /// </created>
        /// <changed>
        /// 13.04.2015, 
        /// </changed>
        protected ObjectIListSpinner(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            // Used by the runtime when wrapping an existing Java instance; the handlers are
            // attached again on this managed wrapper.
            this.initFocusWorkaround();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectIListSpinner"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="attrs">The attrs.</param>
        /// <param name="defStyle">The def style.</param>
        /// <created>
        /// 13.04.2015, 
        /// </created>
        /// <changed>
        /// 13.04.2015, 
        /// </changed>
        public ObjectIListSpinner(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.initFocusWorkaround();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectIListSpinner"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="attrs">The attrs.</param>
        /// <param name="defStyle">The def style.</param>
        /// <param name="mode">The mode.</param>
        /// <created>
        /// 13.04.2015, 
        /// </created>
        /// <changed>
        /// 13.04.2015, 
        /// </changed>
        public ObjectIListSpinner(Context context, IAttributeSet attrs, int defStyle, SpinnerMode mode) : base(context, attrs, defStyle, mode)
        {
            this.initFocusWorkaround();
        }
        /// <summary>
        /// Initializes the focus workaround.
        /// </summary>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        private void initFocusWorkaround()
        {
            // Both flags are needed so the spinner can take focus in touch mode; otherwise
            // FocusChange would not fire when the user moves to it.
            this.Focusable = true;
            this.FocusableInTouchMode = true;

            // The three handlers share the _ClearFocus flag: FocusChange sets it after opening the
            // popup, and LayoutChange or NothingSelected consume it to move focus on.
            this.FocusChange += this.ObjectIListSpinner_FocusChange;
            this.NothingSelected += this.ObjectIListSpinner_NothingSelected;
            this.LayoutChange += this.ObjectIListSpinner_LayoutChange;
        }

        /// <summary>
        /// Sets the selection.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <created>
        /// 14.04.2015, 
        /// </created>
        /// <changed>
        /// 14.04.2015, 
        /// </changed>
        public override void SetSelection(int position)
        {
            // A negative position marks a reset. The adapter then draws its next view with empty
            // text instead of indexing Items with -1.
            if (position < 0 &&
                this.Adapter is IObjectIListAdapter)
            {
                (this.Adapter as IObjectIListAdapter).EmptyText = true;
            }

            // Must run after EmptyText is set, because the base call can trigger the GetView that
            // reads and clears the flag.
            base.SetSelection(position);
        }


        #region focus workaround event-handler

        /// <summary>
        /// Handles the LayoutChange event of the ObjectIListSpinner control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="View.LayoutChangeEventArgs"/> instance containing the event data.</param>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        void ObjectIListSpinner_LayoutChange(object sender, View.LayoutChangeEventArgs e)
        {
            // Runs on every layout pass, so the flag limits the focus jump to the first layout
            // after the popup was opened from FocusChange.
            if (this.ViewToFocus != null && this._ClearFocus)
            {
                this.ViewToFocus.RequestFocus();
            }

            // Cleared even when no ViewToFocus is set, so a later layout does not move focus
            // unexpectedly.
            this._ClearFocus = false;
        }
        /// <summary>
        /// Handles the NothingSelected event of the ObjectIListSpinner control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AdapterView.NothingSelectedEventArgs"/> instance containing the event data.</param>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        void ObjectIListSpinner_NothingSelected(object sender, AdapterView.NothingSelectedEventArgs e)
        {
            // Same consumption of the flag as in the layout handler, for the case where the popup
            // closes without a selection.
            if (this.ViewToFocus != null && this._ClearFocus)
            {
                this.ViewToFocus.RequestFocus();
            }

            this._ClearFocus = false;
        }
        /// <summary>
        /// Handles the FocusChange event of the ObjectIListSpinner control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="View.FocusChangeEventArgs"/> instance containing the event data.</param>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        void ObjectIListSpinner_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            // prüfen ob jemand bereits das Objekt ausgewählt hat
            bool conditionSelectionOnFocusGain = true;

            // With a different adapter type the popup always opens on focus gain, because the
            // default stays true.
            if (this.Adapter is IObjectIListAdapter)
            {
                // With zero or one item there is nothing to choose, so the popup is not opened;
                // with 2 items or more it is.
                conditionSelectionOnFocusGain = (this.Adapter as IObjectIListAdapter).Count > 1;
            }

            // HasFocus filters out the focus-loss half of the event, so the popup only opens when
            // focus arrives.
            if (this.ViewToFocus != null &&
                this.HasFocus &&
                conditionSelectionOnFocusGain)
            {
                // The popup opens first and _ClearFocus is set afterwards, so the following layout
                // or NothingSelected event moves focus on to ViewToFocus.
                this.PerformClick();
                this._ClearFocus = true;
            }
            else if (!conditionSelectionOnFocusGain && this.ViewToFocus != null && this.HasFocus)
            {
                // wenn das Objekt in der Liste das einzig Richtige ist, dann springen wir sofort zum nächsten Element
                this.ViewToFocus.RequestFocus();
            }
        }


        #endregion


        /// <summary>
        /// Gets or sets the selected item object.
        /// </summary>
        /// <value>
        /// The selected item object.
        /// </value>
        /// <created>
        /// 2016-06-08
        /// </created>
        /// <changed>
        /// 2016-06-08
        /// </changed>
        public object SelectedItemObject
        {
            // Returns null when the adapter is not an IObjectIListAdapter or when no valid
            // position is selected.
            get
            {
                object result = null;
                IObjectIListAdapter adapter = this.Adapter as IObjectIListAdapter;

                if (adapter != null)
                {
                    int selectedIndex = this.SelectedItemPosition;

                    // The bounds check covers position -1 after a reset and a list that shrank
                    // after the selection was made.
                    if (selectedIndex >= 0 &&
                        selectedIndex < adapter.Count)
                    {
                        result = adapter.GetItemObject(selectedIndex);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Sets the selected item object.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <created>
        /// 2016-06-08
        /// </created>
        /// <changed>
        /// 2016-06-08
        /// </changed>
        public void SetSelectedItemObject(object item)
        {
            IObjectIListAdapter adapter = this.Adapter as IObjectIListAdapter;

            if (adapter != null)
            {
                // Gives -1 for null, for an object of the wrong type, or for an item not in the
                // list; in those cases the selection stays unchanged.
                int index = adapter.GetItemObjectPostion(item);

                if (index >= 0 &&
                    index < adapter.Count)
                {
                    // Goes through the overridden SetSelection, but index is never negative here,
                    // so EmptyText is not set.
                    this.SetSelection(index);
                }
            }
        }
    }
}
