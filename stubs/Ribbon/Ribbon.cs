// Stand-in for the WinForms ribbon control the program uses (types in namespace System.Windows.Forms),
// written from the program's callers. The Ribbon is a Control docked at the top with a tab strip; the
// active tab shows its panels side by side, each panel its items above a caption. Visible, Enabled and
// Checked are the components' own flags; the backing WinForms controls only follow them.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    // A list that tells its owner when members come and go, so items can be added in any order,
    // before or after the ribbon has a handle.
    public class RibbonCollection<T> : Collection<T> where T : class
    {
        internal Action<T, int> Added;
        internal Action<T> Removed;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item, index);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            Removed?.Invoke(item);
        }

        protected override void ClearItems()
        {
            List<T> old = new List<T>(this);
            base.ClearItems();
            old.ForEach(item => Removed?.Invoke(item));
        }

        protected override void SetItem(int index, T item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        // Shows the members' controls in the container, in collection order.
        internal void BindTo(Control container, Func<T, Control> host)
        {
            Added = (item, index) =>
            {
                container.Controls.Add(host(item));
                container.Controls.SetChildIndex(host(item), index);
            };
            Removed = item => container.Controls.Remove(host(item));
        }
    }

    public class RibbonItemCollection : RibbonCollection<RibbonItem>
    {
    }

    public class RibbonItemEventArgs : EventArgs
    {
        public RibbonItemEventArgs(RibbonItem item)
        {
            Item = item;
        }

        public RibbonItem Item { get; }
    }

    public class Ribbon : Control
    {
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 26, WrapContents = false };
        private readonly Panel body = new Panel { Dock = DockStyle.Fill };
        private RibbonTab activeTab;

        public Ribbon()
        {
            Dock = DockStyle.Top;
            Controls.Add(body);
            Controls.Add(strip);
            Tabs.Added = (tab, index) =>
            {
                tab.Owner = this;
                strip.Controls.Add(tab.Header);
                strip.Controls.SetChildIndex(tab.Header, index);
                body.Controls.Add(tab.Page);
                UpdateTabs();
            };
            Tabs.Removed = tab =>
            {
                tab.Owner = null;
                strip.Controls.Remove(tab.Header);
                body.Controls.Remove(tab.Page);
                UpdateTabs();
            };
        }

        public RibbonCollection<RibbonTab> Tabs { get; } = new RibbonCollection<RibbonTab>();

        // The tab whose panels are shown; falls back to the first visible tab.
        public RibbonTab ActiveTab
        {
            get { return activeTab; }
            set { activeTab = value; UpdateTabs(); }
        }

        protected override Size DefaultSize => new Size(600, 110);

        internal void UpdateTabs()
        {
            if (activeTab == null || !activeTab.Visible || !Tabs.Contains(activeTab))
                activeTab = Tabs.FirstOrDefault(t => t.Visible);
            foreach (RibbonTab tab in Tabs)
                tab.Show();
        }
    }

    // Text, Tag, the Visible and Enabled flags and Click, shared by tabs, panels and items. The flags are
    // the component's own; its backing controls follow them.
    public abstract class RibbonComponent : Component
    {
        private string text = "";
        private bool visible = true, enabled = true;

        public event EventHandler Click;

        public object Tag { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Update(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Update(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Update(); }
        }

        // Raises Click as a user's click does: nothing happens while the component is disabled.
        public void PerformClick()
        {
            if (enabled)
                Click?.Invoke(this, EventArgs.Empty);
        }

        internal abstract void Update();
    }

    public class RibbonTab : RibbonComponent
    {
        internal readonly ItemButton Header = new ItemButton();
        internal readonly FlowLayoutPanel Page = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, Visible = false };
        internal Ribbon Owner;

        public RibbonTab()
        {
            Header.Click += (s, e) =>
            {
                if (Owner != null)
                    Owner.ActiveTab = this;
                PerformClick();
            };
            Panels.BindTo(Page, p => p.Box);
        }

        public RibbonCollection<RibbonPanel> Panels { get; } = new RibbonCollection<RibbonPanel>();

        internal override void Update()
        {
            if (Owner != null)
                Owner.UpdateTabs();
            else
                Show();
        }

        internal void Show()
        {
            bool active = Owner != null && Owner.ActiveTab == this;
            Header.Text = Text;
            Header.Visible = Visible;
            Header.Enabled = Enabled;
            Header.Checked = active;
            Page.Visible = Visible && active;
            Page.Enabled = Enabled;
        }
    }

    public class RibbonPanel : RibbonComponent
    {
        private readonly FlowLayoutPanel itemArea = new FlowLayoutPanel { WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, MinimumSize = new Size(40, 60), Margin = Padding.Empty };
        private readonly Label caption = new Label { Height = 16, TextAlign = ContentAlignment.MiddleCenter, Anchor = AnchorStyles.Left | AnchorStyles.Right, Margin = Padding.Empty, ForeColor = SystemColors.GrayText };
        internal readonly FlowLayoutPanel Box = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(2) };

        // Click is raised when the panel's caption or background is clicked.
        public RibbonPanel()
        {
            Box.Controls.Add(itemArea);
            Box.Controls.Add(caption);
            foreach (Control c in new Control[] { Box, itemArea, caption })
                c.Click += (s, e) => PerformClick();
            Items.BindTo(itemArea, i => i.Host);
        }

        public RibbonItemCollection Items { get; } = new RibbonItemCollection();

        internal override void Update()
        {
            caption.Text = Text;
            Box.Visible = Visible;
            Box.Enabled = Enabled;
        }
    }

    // Common base of the items shown in a panel, a group or a combo box's drop-down.
    public abstract class RibbonItem : RibbonComponent
    {
        private Image image;
        internal readonly Control Host;

        internal RibbonItem(Control host)
        {
            Host = host;
            host.Click += (s, e) => PerformClick();
            host.DoubleClick += (s, e) =>
            {
                if (Enabled)
                    DoubleClick?.Invoke(this, EventArgs.Empty);
            };
        }

        public event EventHandler DoubleClick;

        public Image Image
        {
            get { return image; }
            set { image = value; Update(); }
        }

        internal override void Update()
        {
            Host.Visible = Visible;
            Host.Enabled = Enabled;
        }
    }

    // A push button that shows Checked as pressed and does not toggle by itself.
    internal class ItemButton : CheckBox
    {
        public ItemButton()
        {
            Appearance = Appearance.Button;
            AutoCheck = false;
            AutoSize = true;
            TextImageRelation = TextImageRelation.ImageAboveText;
            ImageAlign = ContentAlignment.TopCenter;
            TextAlign = ContentAlignment.BottomCenter;
            // The button raises Click itself; the standard click as well would raise it twice.
            SetStyle(ControlStyles.StandardDoubleClick, true);
        }
    }

    public class RibbonButton : RibbonItem
    {
        private bool isChecked;

        public RibbonButton() : base(new ItemButton())
        {
        }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; Update(); }
        }

        internal override void Update()
        {
            base.Update();
            ItemButton button = (ItemButton)Host;
            button.Text = Text;
            button.Image = Image;
            button.Checked = isChecked;
        }
    }

    public class RibbonLabel : RibbonItem
    {
        public RibbonLabel() : base(new Label { AutoSize = true, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft })
        {
        }

        internal override void Update()
        {
            base.Update();
            Host.Text = Text;
            ((Label)Host).Image = Image;
        }
    }

    public class RibbonItemGroup : RibbonItem
    {
        public RibbonItemGroup() : base(new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = new Padding(1) })
        {
            Items.BindTo(Host, i => i.Host);
        }

        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }

    // A caption and a drop-down list of the Text of DropDownItems.
    public class RibbonComboBox : RibbonItem
    {
        private readonly Label caption = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Visible = false };
        private readonly ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private RibbonItem selected;

        public RibbonComboBox() : base(new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false })
        {
            Host.Controls.Add(caption);
            Host.Controls.Add(box);
            caption.Click += (s, e) => PerformClick();
            box.Click += (s, e) => PerformClick();
            box.SelectionChangeCommitted += (s, e) =>
            {
                if (box.SelectedIndex >= 0)
                    PerformDropDownItemClick(DropDownItems[box.SelectedIndex]);
            };
            DropDownItems.Added = (item, index) => Fill();
            DropDownItems.Removed = item =>
            {
                selected = item == selected ? null : selected;
                Fill();
            };
        }

        // Raised when the user picks an entry, after SelectedItem has changed, and when code selects
        // another entry through SelectedIndex; not through SelectedItem.
        public event EventHandler<RibbonItemEventArgs> DropDownItemClicked;

        public RibbonItemCollection DropDownItems { get; } = new RibbonItemCollection();

        // null when nothing is selected; an item that is not in DropDownItems selects nothing.
        public RibbonItem SelectedItem
        {
            get { return selected; }
            set
            {
                selected = value != null && DropDownItems.Contains(value) ? value : null;
                box.SelectedIndex = SelectedIndex;
            }
        }

        // -1 when nothing is selected; an index outside DropDownItems throws ArgumentOutOfRangeException.
        // Another entry set here is loaded as a pick loads it; the selected entry set again raises nothing.
        public int SelectedIndex
        {
            get { return selected == null ? -1 : DropDownItems.IndexOf(selected); }
            set
            {
                if (value < -1 || value >= DropDownItems.Count)
                    throw new ArgumentOutOfRangeException("value", value, "SelectedIndex outside DropDownItems");
                RibbonItem item = value == -1 ? null : DropDownItems[value];
                if (item == null || item == selected)
                    SelectedItem = item;
                else
                    PerformDropDownItemClick(item);
            }
        }

        // Picks an entry as the user does: selects it, then raises DropDownItemClicked.
        public void PerformDropDownItemClick(RibbonItem item)
        {
            if (!DropDownItems.Contains(item))
                throw new ArgumentException("Item is not in DropDownItems", "item");
            SelectedItem = item;
            DropDownItemClicked?.Invoke(this, new RibbonItemEventArgs(item));
        }

        internal override void Update()
        {
            base.Update();
            caption.Text = Text;
            caption.Visible = Text != "";
        }

        private void Fill()
        {
            box.Items.Clear();
            box.Items.AddRange(DropDownItems.Select(i => (object)i.Text).ToArray());
            box.SelectedIndex = SelectedIndex;
        }
    }
}
