/*
 * Event argument classes that each carry one value, set in the constructor and read-only from
 * outside: a list position, a selected item, or a changed text.
 */
using System;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public class ListItemClickedEventArgs : EventArgs
    {
        public ListItemClickedEventArgs(int position)
        {
            Position = position;
        }

        public int Position { get; private set; }
    }

    public class ItemSelectedEventArgs : EventArgs
    {
        public ItemSelectedEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; private set; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
