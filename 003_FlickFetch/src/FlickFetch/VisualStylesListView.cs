using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FlickFetch
{
    /// <summary>
    /// List view whose selection can be blocked while DisableSelection is true.
    /// </summary>
    public class VisualStylesListView : ListView
    {
        public bool DisableSelection { get; set; }

        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            if (DisableSelection && e.IsSelected)
            {
                e.Item.Selected = false;
                return;
            }
            base.OnItemSelectionChanged(e);
        }
    }

    /// <summary>
    /// List view that keeps controls (the queue's progress bars) over the cells they belong to. A
    /// control goes with the row it was added to (its item), so it follows the row when the list is
    /// sorted and is removed when the row is gone.
    /// </summary>
    public class VisualStylesListViewEx : ListView
    {
        private class EmbeddedControl
        {
            public Control Control;
            public int Column;
            public ListViewItem Item;
        }

        private const int WM_PAINT = 0x000F;
        private List<EmbeddedControl> embeddedControls = new List<EmbeddedControl>();

        // Between BeginUpdate and EndUpdate Mono keeps the items' old Index and Bounds while the
        // collection is already in its new order, so a row number (an Index the caller read) is
        // looked up by Index, and the controls are placed by the repaint after EndUpdate.
        private ListViewItem ItemAt(int row)
        {
            foreach (ListViewItem item in Items)
            {
                if (item.Index == row)
                    return item;
            }
            return null;
        }

        public void AddEmbeddedControl(Control control, int column, int row)
        {
            embeddedControls.Add(new EmbeddedControl { Control = control, Column = column, Item = ItemAt(row) });
            Controls.Add(control);
            PlaceEmbeddedControls();
        }

        public Control GetEmbeddedControl(int column, int row)
        {
            foreach (EmbeddedControl ec in embeddedControls)
            {
                if (ec.Column == column && ec.Item != null && ec.Item.ListView == this && ec.Item.Index == row)
                    return ec.Control;
            }
            return null;
        }

        public void RemoveEmbeddedControl(Control control)
        {
            embeddedControls.RemoveAll(ec => ec.Control == control);
            Controls.Remove(control);
        }

        private void PlaceEmbeddedControls()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Index != i)
                    return;
            }
            foreach (EmbeddedControl ec in embeddedControls.ToArray())
            {
                if (ec.Item == null || ec.Item.ListView != this)
                {
                    RemoveEmbeddedControl(ec.Control);
                    continue;
                }
                if (ec.Column >= Columns.Count)
                    continue;
                Rectangle bounds = ec.Item.SubItems[ec.Column].Bounds;
                if (ec.Column == 0)
                    bounds.Width = Columns[0].Width;
                if (ec.Control.Bounds != bounds)
                    ec.Control.Bounds = bounds;
                // Rows scrolled up out of the list would otherwise show their control over the
                // column headers.
                ec.Control.Visible = TopItem == null || bounds.Top >= TopItem.Bounds.Top;
            }
        }

        // Every repaint (scrolling, resizing columns, sorting) puts the controls back over their
        // cells.
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PAINT)
                PlaceEmbeddedControls();
            base.WndProc(ref m);
        }
    }

    public class VisualStylesTreeView : TreeView
    {
    }

    /// <summary>
    /// Sorts list view items by the text of one column, reversed for descending order.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private int column;
        private SortOrder order;

        public ListViewItemComparer(int column, SortOrder order)
        {
            this.column = column;
            this.order = order;
        }

        public int Compare(object x, object y)
        {
            int result = String.Compare(((ListViewItem)x).SubItems[column].Text, ((ListViewItem)y).SubItems[column].Text);
            if (order == SortOrder.Descending)
                result = -result;
            return result;
        }
    }

    public static class ListViewExtensions
    {
        private const string arrowUp = " \u25B2";
        private const string arrowDown = " \u25BC";

        /// <summary>
        /// Shows the sort order as an arrow after the header text of the sorted column; the other
        /// columns lose theirs. SortOrder.None leaves no arrow.
        /// </summary>
        public static void SetSortIcon(this ListView listView, int column, SortOrder order)
        {
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                ColumnHeader header = listView.Columns[i];
                string text = header.Text;
                if (text.EndsWith(arrowUp) || text.EndsWith(arrowDown))
                    text = text.Substring(0, text.Length - arrowUp.Length);
                if (i == column && order == SortOrder.Ascending)
                    text += arrowUp;
                else if (i == column && order == SortOrder.Descending)
                    text += arrowDown;
                header.Text = text;
            }
        }
    }
}
