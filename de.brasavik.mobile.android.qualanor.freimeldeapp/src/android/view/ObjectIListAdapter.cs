using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace android.view
{
    /// <summary>
    /// Spinner-Liste, welche nur einen String darstellen soll.
    /// </summary>
    /// <created>
    /// 2016-06-08
    /// </created>
    /// <changed>
    /// 2016-06-08
    /// </changed>
    public class ObjectIListAdapter<T> : BaseAdapter, IObjectIListAdapter
    {
        /// <summary>
        /// In der Regel ist dieses Flag 'false'. Wenn das Flag gesetzt ist, dann zeigt der Adapter
        /// beim nächsten Aufruf von GetView einen leeren Text an und setzt das Flag wieder zurück.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [empty text]; otherwise, <c>false</c>.
        /// </value>
        /// <created>
        /// 14.04.2015
        /// </created>
        /// <changed>
        /// 14.04.2015
        /// </changed>
        public bool EmptyText { get; set; }

        /// <summary>
        /// gibt die Anzahl der Elemente im Adapter zurück.
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        /// <created>
        /// 2016-06-12
        /// </created>
        /// <changed>
        /// 2016-06-12
        /// </changed>
        int IObjectIListAdapter.Count
        {
            // Explicit implementation that forwards to the BaseAdapter Count, which counts Items.
            get { return this.Count; }
        }
        /// <summary>
        /// gibt das Objekt der gewünschten Position zurück.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <returns></returns>
        /// <created>
        /// 2016-06-12
        /// </created>
        /// <changed>
        /// 2016-06-12
        /// </changed>
        object IObjectIListAdapter.GetItemObject(int position)
        {
            // No bounds check; callers in the spinner check 0 <= position < Count first.
            return this.Items[position];
        }
        /// <summary>
        /// gibt die Position des angegebenen Elements in der Liste zurück.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        /// <created>
        /// 2016-06-12
        /// </created>
        Int32 IObjectIListAdapter.GetItemObjectPostion(Object item)
        {
            // -1 matches the not-found value of List.IndexOf, so callers need to check for only
            // one sentinel.
            int result = -1;

            // The type test stops an invalid cast; IndexOf uses the default equality of T, so for
            // duplicates the first match wins.
            if (item != null && item is T)
                result = this.Items.IndexOf((T)item);

            return result;
        }

        /// <summary>
        /// Gets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        public List<T> Items { get; private set; }
        /// <summary>
        /// Gets or sets the context.
        /// </summary>
        /// <value>
        /// The context.
        /// </value>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        private Context Context { get; set; }
        /// <summary>
        /// Gets or sets the item ressouce.
        /// </summary>
        /// <value>
        /// The item ressouce.
        /// </value>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        private int ItemRessouce { get; set; }
        /// <summary>
        /// Gets or sets the drop down item ressouce.
        /// </summary>
        /// <value>
        /// The drop down item ressouce.
        /// </value>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        private int DropDownItemRessouce { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectIListAdapter{T}"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="itemRessouce">The item ressouce.</param>
        /// <param name="dropDownItemRessouce">The drop down item ressouce.</param>
        /// <param name="items">The items.</param>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        public ObjectIListAdapter(Context context, int itemRessouce, int dropDownItemRessouce, List<T> items)
        {
            // The adapter keeps a reference to the caller's list rather than a copy, so changes to
            // that list show up after NotifyDataSetChanged.
            this.EmptyText = false;
            this.Context = context;
            this.ItemRessouce = itemRessouce;
            this.DropDownItemRessouce = dropDownItemRessouce;
            this.Items = items;
        }

        /// <summary>
        /// How many items are in the data set represented by this Adapter.
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        /// <returns>
        /// Count of items.
        /// </returns>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        public override int Count
        {
            get
            {
                // Items must not be null, or Count and GetView throw.
                return this.Items.Count();
            }
        }

        /// <summary>
        /// Get the data item associated with the specified position in the data set.
        /// </summary>
        /// <param name="position">Position of the item whose data we want within the adapter's
        /// data set.</param>
        /// <returns>The data at the specified position.</returns>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        public override Java.Lang.Object GetItem(int position)
        {
            // Always returns null because items are reached through Items or GetItemObject, not
            // through Java objects.
            return null;
        }

        /// <summary>
        /// Get the row id associated with the specified position in the list.
        /// </summary>
        /// <param name="position">The position of the item within the adapter's data set whose row id we want.</param>
        /// <returns>
        /// The id of the item at the specified position.
        /// </returns>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        public override long GetItemId(int position)
        {
            // The row id is just the position, so ids change when items are inserted or removed.
            return position;
        }

        /// <summary>
        /// Get a View that displays the data at the specified position in the data set. You can either
        /// create a View manually or inflate it from an XML layout file. When the View is inflated, the
        /// parent View (GridView, ListView...) will apply default layout parameters unless you use
        /// <see cref="M:Android.Views.LayoutInflater.Inflate(System.Int32,Android.Views.ViewGroup,System.Boolean)" />
        /// to specify a root view and to prevent attachment to the root.
        /// </summary>
        /// <param name="position">The position of the item within the adapter's data set of the item whose view
        /// we want.</param>
        /// <param name="convertView">The old view to reuse, if possible. Note: You should check that this view
        /// is non-null and of an appropriate type before using. If it is not possible to convert
        /// this view to display the correct data, this method can create a new view.
        /// Heterogeneous lists can specify their number of view types, so that this View is
        /// always of the right type (see
        /// <see cref="!:getViewTypeCount()" />
        /// ).</param>
        /// <param name="parent">The parent that this view will eventually be attached to.</param>
        /// <returns>
        /// A View corresponding to the data at the specified position.
        /// </returns>
        /// <created>
        /// 2015-04-13
        /// </created>
        /// <changed>
        /// 2015-04-13
        /// </changed>
        public override View GetView(int position, View convertView, ViewGroup parent)

        {
            // The parent type picks the layout: the closed spinner uses ItemRessouce and the
            // drop-down list uses DropDownItemRessouce.
            if (parent is Spinner)
            {
                if (convertView == null)
                    convertView = LayoutInflater.From(Context).Inflate(this.ItemRessouce, parent, false);
            }
            else if (parent is ListView)
            {
                if (convertView == null)
                    convertView = LayoutInflater.From(Context).Inflate(this.DropDownItemRessouce, parent, false);
            }
            else
            {
                // Any other parent throws, so this adapter only works inside a Spinner or its
                // ListView popup.
                throw new Exception("AbholanschriftViewActivity.cs 488");
            }

            // Both layouts must contain a TextView with the id Android.Resource.Id.Text1, or
            // itemText is null.
            TextView itemText = convertView.FindViewById<TextView>(Android.Resource.Id.Text1);

            if (this.EmptyText)
            {
                // versteckter Text in der Spinner-Anzeige (dient nur zum Reset)
                itemText.Text = "";
            }
            else
            {
                // Shows the item's ToString(), so T decides the displayed text.
                itemText.Text = this.Items.ElementAt(position).ToString();
            }

            // The flag is reset after one view, so only the next GetView call after a reset shows
            // an empty entry.
            this.EmptyText = false;

            return convertView;
        }
    }
}
