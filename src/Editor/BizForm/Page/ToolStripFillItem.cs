/*
 * Acts as a spring on a ToolStrip: once it has an owner, it handles that strip's ItemAdded events,
 * right-aligns each other item added and moves it to the slot just after itself.
 */
using System;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    public class ToolStripFillItem : ToolStripItem
    {
        public ToolStripFillItem()
        {
            this.OwnerChanged += new EventHandler(ToolStripFillItem_OwnerChanged);
        }

        void ToolStripFillItem_OwnerChanged(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                // Removing before adding leaves at most one subscription on this owner, so each
                // added item is handled once.
                Owner.ItemAdded -= new ToolStripItemEventHandler(Owner_ItemAdded);
                Owner.ItemAdded += new ToolStripItemEventHandler(Owner_ItemAdded);
            }
        }

        void Owner_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            if (e.Item != this)
            {
                e.Item.Alignment = ToolStripItemAlignment.Right;

                int index = e.Item.Owner.Items.IndexOf(e.Item);
                int fillIndex = Owner.Items.IndexOf(this);
                // Only items that land beyond the slot right after the fill are moved; with the
                // fill at 2, an item added at 5 moves to 3.
                if (index > fillIndex + 1)
                {
                    // Unsubscribing around Insert keeps the re-insert from raising ItemAdded back
                    // into this handler.
                    Owner.ItemAdded -= new ToolStripItemEventHandler(Owner_ItemAdded);
                    Owner.Items.Insert(fillIndex + 1, e.Item);
                    Owner.ItemAdded += new ToolStripItemEventHandler(Owner_ItemAdded);
                }
            }
        }

        /// <summary>
        /// The fill item never takes focus or selection.
        /// </summary>
        public override bool CanSelect
        {
            get
            {
                return false;
            }
        }
    }
}
