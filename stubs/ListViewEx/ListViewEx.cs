// Stand-in for the outside ListViewEx in-place-editing ListView control, which no package
// registry serves. It has only the members ConnectionImportTool uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ListViewEx
{
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

    /// <summary>
    /// The row and the column of a cell.
    /// </summary>
    public class SubItemEventArgs : EventArgs
    {
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            Item = item;
            SubItem = subItem;
        }
        public ListViewItem Item { get; private set; }
        public int SubItem { get; private set; }
    }

    /// <summary>
    /// The cell whose edit has just been written.
    /// </summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        public SubItemEndEditingEventArgs(ListViewItem item, int subItem) : base(item, subItem)
        {
        }
    }

    /// <summary>
    /// A ListView whose cells can be edited with a control laid over them.
    /// </summary>
    public class ListViewEx : ListView
    {
        private Control _editingControl;
        private ListViewItem _editItem;
        private int _editSubItem;

        public event SubItemEventHandler SubItemClicked;
        public event SubItemEndEditingEventHandler SubItemEndEditing;

        /// <summary>
        /// When true a double-click raises SubItemClicked, otherwise a single click does.
        /// </summary>
        public bool DoubleClickActivation { get; set; }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!DoubleClickActivation)
                RaiseSubItemClicked(e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (DoubleClickActivation)
                RaiseSubItemClicked(e.Location);
        }

        private void RaiseSubItemClicked(Point location)
        {
            ListViewHitTestInfo hit = HitTest(location);
            if (hit.Item != null && hit.SubItem != null && SubItemClicked != null)
                SubItemClicked(this, new SubItemEventArgs(hit.Item, hit.Item.SubItems.IndexOf(hit.SubItem)));
        }

        /// <summary>
        /// Lays the control over the cell, showing the cell's text, and shows it.
        /// </summary>
        public void StartEditing(Control c, ListViewItem item, int subItem)
        {
            EndEditing(false);
            c.Text = item.SubItems[subItem].Text;
            c.Bounds = c.Parent.RectangleToClient(RectangleToScreen(item.SubItems[subItem].Bounds));
            _editingControl = c;
            _editItem = item;
            _editSubItem = subItem;
            c.Visible = true;
            c.BringToFront();
            c.Focus();
        }

        /// <summary>
        /// Hides the editing control; when acceptChanges is true its text is first written into the
        /// cell and SubItemEndEditing is raised.
        /// </summary>
        public void EndEditing(bool acceptChanges)
        {
            if (_editingControl == null)
                return;
            Control c = _editingControl;
            _editingControl = null;
            c.Visible = false;
            if (acceptChanges)
            {
                _editItem.SubItems[_editSubItem].Text = c.Text;
                if (SubItemEndEditing != null)
                    SubItemEndEditing(this, new SubItemEndEditingEventArgs(_editItem, _editSubItem));
            }
        }
    }
}
