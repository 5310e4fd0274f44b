/*
 * Makes a ListBox whose items draw themselves: each drawn entry is cast to DeviceListItem and
 * paints itself with the control's margin and font.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRASAFEN.Dialogs.DLExplorer
{
    public class DeviceListControl : ListBox
    {
        private System.ComponentModel.IContainer components;

        public DeviceListControl() : base()
        {
            InitializeComponent();
        }


        protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
        {
            if(this.Items.Count > 0)
            {
                // ListBox can report index -1 when there is no item to paint, so such calls are
                // skipped rather than indexing out of range.
                if(e.Index >= 0)
                {
                    // Every item must be a DeviceListItem, or this cast throws.
                    DeviceListItem item = (DeviceListItem)this.Items[e.Index];
                    item.drawItem(e, this.Margin, this.Font);
                }
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }



        override protected void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from the finalizer.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
