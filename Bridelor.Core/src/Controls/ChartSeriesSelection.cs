/*
 * Shows a scrollable list of chart series, each a colored swatch beside a checkbox that starts
 * checked, and reports changes by list position. AddItem builds the pair through CreateItem,
 * stacks it 24 pixels under the previous one and records it in Items, whose order defines every
 * index that is raised. Toggling a checkbox raises VisibilityChanged with that item's index and
 * new state. Right-clicking a swatch or checkbox opens one shared context menu, and choosing
 * Remove disposes the pair, restacks the rest through RefreshSelection and raises ItemRemoved with
 * the old index, so later items' indices drop by one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// Control with dynamic number of series that can be switched with checkbox
    /// </summary>
    [ToolboxItem(true)]
    public partial class ChartSeriesSelection : UserControl
    {
        /// <summary>
        /// Keeps the name and color passed to AddItem together with the two controls made for them,
        /// so a clicked control can be traced back to its entry.
        /// </summary>
        public class Item
        {
            public string Name;
            public Color Color;
            public CheckBox Cb;
            public PictureBox Pb;
        }

        /// <summary>
        /// Order here matches the on-screen order from top to bottom and is the index space for
        /// both events; a removal shifts every later entry down by one.
        /// </summary>
        List<Item> Items = new List<Item>();

        public ChartSeriesSelection()
        {
            InitializeComponent();
            // One menu is shared by all items; its SourceControl tells the Remove handler which
            // swatch or checkbox was right-clicked.
            menuStrip = new ContextMenuStrip();
            menuStrip.Items.Add("Remove");
            menuStrip.Items[0].Click += new EventHandler(contextMenuStrip_ItemClicked);
            // The menu is not in the designer's components container, so it is released here when
            // the control is disposed.
            Disposed += (s, e) => menuStrip.Dispose();
        }

        /// <summary>
        /// Add new Series Select
        /// </summary>
        public void AddItem(string name, Color color)
        {
            Item item = CreateItem(name, color);

            PanelArea.Controls.Add(item.Cb);
            PanelArea.Controls.Add(item.Pb);

            // Appended only after CreateItem has run, because CreateItem positions the new pair
            // below the current last entry; the third item gets its swatch at y 7 + 24 + 24 = 55.
            Items.Add(item);
        }

        /// <summary>
        /// create new Series Select item
        /// </summary>
        Item CreateItem(string name, Color color)
        {
            // color picture box
            PictureBox pb = new PictureBox() { BackColor = color, Size = new Size(24, 8) };
            // The swatch opens the menu on MouseClick and the checkbox on MouseUp; both go through
            // ShowContextMenue, which ignores all but the right button.
            pb.MouseClick += new MouseEventHandler(ShowContextMenue);

            // checkbox
            CheckBox cb = new CheckBox() { Checked = true, Text = name, AutoSize = true };

            // add first item
            if (Items.Count == 0)
            {
                // location picture box
                pb.Location = new Point(3, 7);

                // location checkbox
                cb.Location = new Point(30, 3);
            }
            // add all later items
            else
            {
                // location picture box
                pb.Location = new Point(Items[0].Pb.Location.X, Items[Items.Count - 1].Pb.Location.Y + 24);

                // location checkbox
                cb.Location = new Point(Items[0].Cb.Location.X, Items[Items.Count - 1].Cb.Location.Y + 24);
            }

            // add eventhandler for visibility change
            cb.CheckedChanged += new EventHandler(ChangeVisibility);
            cb.MouseUp += new MouseEventHandler(ShowContextMenue);
            // return 
            return new Item() { Name = name, Color = color, Cb = cb, Pb = pb };
        }


        /// <summary>
        /// Show context menue to delete items
        /// </summary>
        void ShowContextMenue(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The point is relative to the clicked control, 50 pixels right of the cursor.
                menuStrip.Show(sender as Control, new Point(e.X + 50, e.Y));
            }
        }


        /// <summary>
        /// Clear all added items
        /// </summary>
        public void ClearItems()
        {
            // Disposes each pair before emptying the list and the panel; no ItemRemoved event is
            // raised for these items.
            Items.ForEach(item => { item.Cb.Dispose(); item.Pb.Dispose(); });
            Items.Clear();
            PanelArea.Controls.Clear();
        }

        /// <summary>
        /// Returns one color per item in list order, checked or not, so a color shared by two
        /// series appears twice.
        /// </summary>
        public List<Color> GetUsedColors()
        {
            List<Color> colors = new List<Color>();
            Items.ForEach(item => colors.Add(item.Color));
            return colors;
        }

        /// <summary>
        /// Checkbox event handler for visibility change
        /// </summary>
        void ChangeVisibility(object sender, EventArgs e)
        {
            // find corresponding Item
            int index = 0;
            // Counts entries until it meets the sender, so the raised index equals its list
            // position; toggling the second checkbox raises index 1.
            Items.ForEach(item =>
            {
                if (item.Cb == sender as CheckBox)
                {
                    // raise the event
                    OnVisibilityChanged(new VisibilityChangedEventArgs(index, item.Cb.Checked));
                }
                else
                {
                    index++;
                }
            });
        }

    /// <summary>
    /// Index is the series' position in Items when the checkbox changed; Visibility is its new
    /// Checked state.
    /// </summary>
    public class VisibilityChangedEventArgs : EventArgs
        {
            public VisibilityChangedEventArgs(int index, bool visible)
            {
                this.Index = index;
                this.Visibility = visible;
            }

            public int Index { get; set; }
            public bool Visibility { get; set; }
        }

        public event EventHandler<VisibilityChangedEventArgs> VisibilityChanged;
        protected virtual void OnVisibilityChanged(VisibilityChangedEventArgs e)
        {
            VisibilityChanged?.Invoke(this, e);
        }

        public class ItemRemovedEventArgs : EventArgs
        {
            public ItemRemovedEventArgs(int index)
            {
                this.Index = index;
            }
            public int Index { get; set; }
        }

        public event EventHandler<ItemRemovedEventArgs> ItemRemoved;
        protected virtual void OnItemRemoved(ItemRemovedEventArgs e)
        {
            ItemRemoved?.Invoke(this, e);
        }

        ContextMenuStrip menuStrip;
        void contextMenuStrip_ItemClicked(object sender, EventArgs e)
        {
            ToolStripItem clickedItem = sender as ToolStripItem;
            // Matches on the menu text, so renaming the item built in the constructor means
            // changing this string too.
            if (clickedItem.Text == "Remove")
            {
                Control sourceControl = ((sender as ToolStripItem).Owner as ContextMenuStrip).SourceControl;

                // i is the removed item's position before RemoveAt, and that is the index
                // ItemRemoved reports.
                for (int i = 0; i < Items.Count; i++)
                {
                    Item item = Items[i];
                    if (sourceControl == item.Pb || sourceControl == item.Cb)
                    {
                        // remove from control from panel area and dispose it
                        PanelArea.Controls.Remove(item.Cb);
                        PanelArea.Controls.Remove(item.Pb);
                        item.Cb.Dispose();
                        item.Pb.Dispose();

                        // remove item from list
                        Items.RemoveAt(i);

                        // adapt positions of following items
                        RefreshSelection();

                        // Raise event
                        OnItemRemoved(new ItemRemovedEventArgs(i));
                        // Stops at the first match, since each swatch and checkbox belongs to only
                        // one item.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Restacks every remaining pair from the top at fixed coordinates in 24 pixel steps,
        /// closing the gap a removal leaves; index 2 gets its swatch at (3, 55) and its checkbox at
        /// (30, 51).
        /// </summary>
        void RefreshSelection()
        {
            int index = 0;
            Items.ForEach(item =>
            {
                // location picture box
                item.Pb.Location = new Point(3, 7 + index * 24);

                // location checkbox
                item.Cb.Location = new Point(30, 3 + index * 24);

                index++;
            });
        }
    }
}
