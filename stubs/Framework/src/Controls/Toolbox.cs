// Stand-in for the extension framework (not the real product): the toolbox, a list of items grouped in tabs
// (categories) from which the user selects one; selecting raises SelectItem.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.REX.Controls.CREXToolbox
{
    public delegate void ItemSelectionEventHandler(object sender, ItemSelectionEventArgs e);

    public class ItemSelectionEventArgs : EventArgs
    {
        public Toolbox.Item Item;

        public ItemSelectionEventArgs(Toolbox.Item Item) { this.Item = Item; }
    }

    public class Toolbox : UserControl
    {
        public enum ColorStyle { None, Left2Right }

        /// <summary>One selectable item.</summary>
        public class Item
        {
            public string Name = "";
            public string Text = "";
            public Image Image;
            public object Tag;
            /// <summary>The toolbox the item is shown in (set when the toolbox lays it out).</summary>
            public Toolbox Toolbox;

            /// <summary>Makes this item the selected one of its toolbox.</summary>
            public void Select()
            {
                if (Toolbox != null)
                    Toolbox.SelectItemInternal(this, true);
            }
        }

        /// <summary>A tab (category) holding items.</summary>
        public class Tab
        {
            public string Name = "";
            public string Text = "";
            public object Tag;
            public bool Opened = true;
            public bool AllowDelete;
            public ItemCollection Items;

            public Tab() { Items = new ItemCollection(this); }

            internal Toolbox Owner;
        }

        /// <summary>Items of a toolbox or of a tab; an added item learns its toolbox.</summary>
        public class ItemCollection : Collection<Item>
        {
            private readonly Toolbox toolbox;
            private readonly Tab tab;

            internal ItemCollection(Toolbox Toolbox) { toolbox = Toolbox; }
            internal ItemCollection(Tab Tab) { tab = Tab; }

            private Toolbox Owner
            {
                get { return toolbox ?? tab.Owner; }
            }

            protected override void InsertItem(int index, Item item)
            {
                item.Toolbox = Owner;
                base.InsertItem(index, item);
                Changed(Owner);
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                Changed(Owner);
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                Changed(Owner);
            }
        }

        private static void Changed(Toolbox t)
        {
            if (t != null)
                t.dirty = true;
        }

        /// <summary>Tabs of a toolbox; an added tab's items learn their toolbox.</summary>
        public class TabCollection : Collection<Tab>
        {
            private readonly Toolbox toolbox;

            internal TabCollection(Toolbox Toolbox) { toolbox = Toolbox; }

            protected override void InsertItem(int index, Tab tab)
            {
                tab.Owner = toolbox;
                foreach (Item i in tab.Items)
                    i.Toolbox = toolbox;
                base.InsertItem(index, tab);
                Changed(toolbox);
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                Changed(toolbox);
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                Changed(toolbox);
            }
        }

        private readonly ListView list = new ListView();
        private Item selected;
        private bool filling;
        private bool dirty;

        public event ItemSelectionEventHandler SelectItem;

        public readonly TabCollection Categories;
        public readonly ItemCollection Items;

        public bool ShowAll { get; set; }
        public bool ShowPointer { get; set; }
        public bool AllowTabsActions { get; set; }
        public bool AllowToolboxItems { get; set; }
        public bool DrawCollapsedIcon { get; set; }
        public bool DrawTabLevel { get; set; }
        public ColorStyle DrawTabUnderline { get; set; }
        public ColorStyle TabColorStyle { get; set; }
        public int ItemHeight { get; set; }
        public int TabHeight { get; set; }
        public Font TabFont { get; set; }
        public Color BackColorGradientStart { get; set; }
        public Color BackColorGradientEnd { get; set; }
        public Color ItemHoverColor { get; set; }
        public Color ItemHoverColorBottom { get; set; }
        public Color ItemSelectColor { get; set; }
        public Color ItemSelectColorBottom { get; set; }
        public Color ItemSelectHoverColor { get; set; }
        public Color ItemSelectHoverColorBottom { get; set; }
        public Color ItemSelectBorderColor { get; set; }
        public Color TabSelectColorBottom { get; set; }
        public Color BorderColor { get; set; }

        public Toolbox()
        {
            Categories = new TabCollection(this);
            Items = new ItemCollection(this);
            list.Dock = DockStyle.Fill;
            list.View = View.List;
            list.MultiSelect = false;
            list.HideSelection = false;
            list.SelectedIndexChanged += List_SelectedIndexChanged;
            Controls.Add(list);
        }

        /// <summary>Shows the items (top-level ones first, then those of each tab) again.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            Refill();
            base.OnLayout(e);
        }

        private void Refill()
        {
            if (!dirty)
                return;
            dirty = false;
            filling = true;
            list.BeginUpdate();
            list.Items.Clear();
            list.Groups.Clear();
            foreach (Item i in Items)
                Show(i, null);
            foreach (Tab t in Categories)
            {
                ListViewGroup g = new ListViewGroup(t.Name, t.Text);
                list.Groups.Add(g);
                foreach (Item i in t.Items)
                    Show(i, g);
            }
            list.EndUpdate();
            filling = false;
        }

        private void Show(Item i, ListViewGroup group)
        {
            i.Toolbox = this;
            ListViewItem li = new ListViewItem(i.Text, group) { Tag = i, Selected = ReferenceEquals(i, selected) };
            list.Items.Add(li);
        }

        internal void SelectItemInternal(Item item, bool raise)
        {
            Refill();
            if (ReferenceEquals(item, selected))
                return;
            selected = item;
            filling = true;
            foreach (ListViewItem li in list.Items)
                li.Selected = ReferenceEquals(li.Tag, item);
            filling = false;
            if (!raise)
                return;
            if (SelectItem != null)
                SelectItem(this, new ItemSelectionEventArgs(item));
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (filling || list.SelectedItems.Count != 1)
                return;
            SelectItemInternal((Item)list.SelectedItems[0].Tag, true);
        }
    }

    /// <summary>The toolbox as an extension's main control hosts it.</summary>
    public class HostToolbox : Toolbox
    {
    }
}
