// Stand-in for the Krypton control suite (a third-party suite that no registry serves): the context menu and
// its items. The menu is built as a ContextMenuStrip each time it opens, after Opening has run (handlers
// rebuild Items there); item events are raised with the Krypton item as sender.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip strip;
        private KryptonContextMenuItemBase lastClicked;
        /// <summary>Lets an owner (the ribbon's application menu) append its own entries when the menu is built.</summary>
        internal Action<ToolStripItemCollection> AppendExtra;

        public KryptonContextMenu()
        {
            Items = new KryptonContextMenuCollection();
            Enabled = true;
        }

        public KryptonContextMenuCollection Items { get; private set; }
        /// <summary>The object that opened the menu; set before Opening is raised.</summary>
        public object Caller { get; private set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }

        public event CancelEventHandler Opening;

        /// <summary>Opens the menu at the mouse position.</summary>
        public bool Show(object caller)
        {
            return Show(caller, Cursor.Position);
        }

        /// <summary>Opens the menu at a screen point: Caller is set, Opening may cancel, then the menu is built.</summary>
        public bool Show(object caller, Point screenPt)
        {
            Caller = caller;
            CancelEventArgs e = new CancelEventArgs();
            if (Opening != null) Opening(this, e);
            if (e.Cancel) return false;
            Close();
            strip = new ContextMenuStrip();
            Watch(strip);
            Build(strip.Items);
            if (AppendExtra != null) AppendExtra(strip.Items);
            if (strip.Items.Count == 0) return false;
            strip.Show(screenPt);
            return true;
        }

        public void Close()
        {
            if (strip != null && !strip.IsDisposed) strip.Close();
        }

        internal void Build(ToolStripItemCollection target)
        {
            BuildItems(target, Items);
        }

        internal void BuildItems(ToolStripItemCollection target, KryptonContextMenuCollection items)
        {
            foreach (KryptonContextMenuItemBase item in items)
                if (item.Visible) item.AddViews(target, this);
        }

        /// <summary>Clicks the visible, enabled item whose ShortcutKeys are the given keys, if any.</summary>
        internal bool ProcessShortcut(Keys keys)
        {
            return keys != Keys.None && Enabled && FindShortcut(Items, keys);
        }

        private static bool FindShortcut(KryptonContextMenuCollection items, Keys keys)
        {
            foreach (KryptonContextMenuItemBase b in items)
            {
                if (!b.Visible) continue;
                KryptonContextMenuItem item = b as KryptonContextMenuItem;
                KryptonContextMenuItems group = b as KryptonContextMenuItems;
                if (item != null && item.Enabled && item.ShortcutKeys == keys) { item.PerformClick(); return true; }
                if (item != null && FindShortcut(item.Items, keys)) return true;
                if (group != null && FindShortcut(group.Items, keys)) return true;
            }
            return false;
        }

        /// <summary>Hooks a drop-down so that a click on an item with AutoClose = false keeps it open.</summary>
        internal void Watch(ToolStripDropDown dropDown)
        {
            dropDown.ItemClicked += (s, e) => lastClicked = e.ClickedItem.Tag as KryptonContextMenuItemBase;
            dropDown.Closing += (s, e) =>
            {
                if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked && lastClicked != null && !lastClicked.ClosesMenu)
                    e.Cancel = true;
                lastClicked = null;
            };
        }

    }

    /// <summary>Common base of every menu element.</summary>
    public abstract class KryptonContextMenuItemBase : Component
    {
        private bool visible = true;
        internal ToolStripItem View;

        public object Tag { get; set; }
        public bool Visible { get { return visible; } set { visible = value; if (View != null) View.Visible = value; } }

        internal virtual bool ClosesMenu { get { return true; } }

        internal abstract void AddViews(ToolStripItemCollection target, KryptonContextMenu menu);

        internal static string Join(string text, string extra)
        {
            return string.IsNullOrEmpty(extra) ? text : text + "  " + extra;
        }
    }

    /// <summary>A group of items, set apart from its neighbours by separators.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuItems() { Items = new KryptonContextMenuCollection(); }
        public KryptonContextMenuCollection Items { get; private set; }
        /// <summary>
        /// StandardStyle and ImageColumn are only stored in this stub: the group's items are always
        /// built as plain ToolStrip items, whereas Krypton changes the group's look and its image
        /// column from them.
        /// </summary>
        public bool StandardStyle { get; set; }
        public bool ImageColumn { get; set; }

        internal override void AddViews(ToolStripItemCollection target, KryptonContextMenu menu)
        {
            if (target.Count > 0 && !(target[target.Count - 1] is ToolStripSeparator)) target.Add(new ToolStripSeparator());
            menu.BuildItems(target, Items);
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        private string text = "", extraText = "";
        private Image image;
        private bool enabled = true;
        private CheckState checkState;
        private Keys shortcutKeys;
        private string shortcutKeyDisplayString;

        public KryptonContextMenuItem()
        {
            Items = new KryptonContextMenuCollection();
            AutoClose = true;
            StateNormal = new PaletteContextMenuItemState();
        }

        public string Text { get { return text; } set { text = value ?? ""; Refresh(); } }
        public string ExtraText { get { return extraText; } set { extraText = value ?? ""; Refresh(); } }
        public Image Image { get { return image; } set { image = value; Refresh(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public bool Checked { get { return checkState != CheckState.Unchecked; } set { checkState = value ? CheckState.Checked : CheckState.Unchecked; Refresh(); } }
        public CheckState CheckState { get { return checkState; } set { checkState = value; Refresh(); } }
        public Keys ShortcutKeys { get { return shortcutKeys; } set { shortcutKeys = value; Refresh(); } }
        public string ShortcutKeyDisplayString { get { return shortcutKeyDisplayString; } set { shortcutKeyDisplayString = value; Refresh(); } }
        /// <summary>The sub-menu: groups of items.</summary>
        public KryptonContextMenuCollection Items { get; private set; }
        /// <summary>
        /// SplitSubMenu and LargeKryptonCommandImage are only stored in this stub, and StateNormal
        /// is never read by Refresh, so palette overrides set on it change nothing, whereas Krypton
        /// applies all three when drawing the item.
        /// </summary>
        public bool SplitSubMenu { get; set; }
        public bool AutoClose { get; set; }
        public bool LargeKryptonCommandImage { get; set; }
        public PaletteContextMenuItemState StateNormal { get; private set; }

        public event EventHandler Click;

        internal override bool ClosesMenu { get { return AutoClose; } }

        internal void PerformClick() { if (Click != null) Click(this, EventArgs.Empty); }

        internal override void AddViews(ToolStripItemCollection target, KryptonContextMenu menu)
        {
            ToolStripMenuItem m = new ToolStripMenuItem();
            m.Tag = this;
            View = m;
            Refresh();
            m.Click += (s, e) => PerformClick();
            if (Items.Count > 0)
            {
                menu.BuildItems(m.DropDownItems, Items);
                menu.Watch(m.DropDown);
            }
            target.Add(m);
        }

        private void Refresh()
        {
            ToolStripMenuItem m = View as ToolStripMenuItem;
            if (m == null) return;
            m.Text = text;
            m.Image = image;
            m.Enabled = enabled;
            m.CheckState = checkState;
            try { m.ShortcutKeys = shortcutKeys; } catch (InvalidEnumArgumentException) { }
            m.ShortcutKeyDisplayString = shortcutKeyDisplayString ?? (extraText.Length > 0 ? extraText : null);
            m.ShowShortcutKeys = true;
        }
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        /// <summary>
        /// Horizontal is ignored here: every separator becomes a ToolStripSeparator that follows
        /// the strip's own layout, whereas Krypton draws a vertical break when Horizontal is false.
        /// </summary>
        public bool Horizontal { get; set; }

        internal override void AddViews(ToolStripItemCollection target, KryptonContextMenu menu)
        {
            View = new ToolStripSeparator();
            target.Add(View);
        }
    }

    /// <summary>A bold caption that cannot be clicked.</summary>
    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public string ExtraText { get; set; }

        internal override void AddViews(ToolStripItemCollection target, KryptonContextMenu menu)
        {
            ToolStripLabel l = new ToolStripLabel(Join(Text, ExtraText));
            l.Font = new Font(l.Font, FontStyle.Bold);
            l.Tag = this;
            View = l;
            target.Add(l);
        }
    }

    /// <summary>A check box entry: a click flips Checked, and every change of Checked raises CheckedChanged.</summary>
    public class KryptonContextMenuCheckBox : KryptonContextMenuItemBase
    {
        private bool isChecked, enabled = true;
        private string text = "", extraText = "";

        public KryptonContextMenuCheckBox() { AutoClose = true; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Refresh();
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
            }
        }
        public string Text { get { return text; } set { text = value ?? ""; Refresh(); } }
        public string ExtraText { get { return extraText; } set { extraText = value ?? ""; Refresh(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public bool AutoClose { get; set; }

        public event EventHandler CheckedChanged;
        public event EventHandler Click;

        internal override bool ClosesMenu { get { return AutoClose; } }

        internal override void AddViews(ToolStripItemCollection target, KryptonContextMenu menu)
        {
            ToolStripMenuItem m = new ToolStripMenuItem();
            m.Tag = this;
            View = m;
            Refresh();
            m.Click += (s, e) =>
            {
                Checked = !Checked;
                if (Click != null) Click(this, EventArgs.Empty);
            };
            target.Add(m);
        }

        private void Refresh()
        {
            ToolStripMenuItem m = View as ToolStripMenuItem;
            if (m == null) return;
            m.Text = Join(text, extraText);
            m.Checked = isChecked;
            m.Enabled = enabled;
        }
    }

    /// <summary>A toggle entry: with AutoCheck a click flips Checked.</summary>
    public class KryptonContextMenuCheckButton : KryptonContextMenuItemBase
    {
        private bool isChecked;

        public KryptonContextMenuCheckButton() { AutoClose = true; }

        public string Text { get; set; }
        public Image Image { get; set; }
        public bool AutoCheck { get; set; }
        public bool AutoClose { get; set; }
        public bool Checked { get { return isChecked; } set { isChecked = value; ToolStripMenuItem m = View as ToolStripMenuItem; if (m != null) m.Checked = value; } }

        public event EventHandler Click;

        internal override bool ClosesMenu { get { return AutoClose; } }

        internal override void AddViews(ToolStripItemCollection target, KryptonContextMenu menu)
        {
            ToolStripMenuItem m = new ToolStripMenuItem(Text, Image);
            m.Tag = this;
            m.Checked = isChecked;
            View = m;
            m.Click += (s, e) =>
            {
                if (AutoCheck) Checked = !Checked;
                if (Click != null) Click(this, EventArgs.Empty);
            };
            target.Add(m);
        }
    }

    /// <summary>A month calendar inside the menu; the selection is read back from SelectionStart/SelectionEnd.</summary>
    public class KryptonContextMenuMonthCalendar : KryptonContextMenuItemBase
    {
        private DateTime selectionStart = DateTime.Today, selectionEnd = DateTime.Today;
        private MonthCalendar calendar;

        public KryptonContextMenuMonthCalendar() { AutoClose = true; MaxSelectionCount = 7; }

        public bool AutoClose { get; set; }
        public int MaxSelectionCount { get; set; }
        public DateTime SelectionStart
        {
            get { return selectionStart; }
            set { selectionStart = value; if (selectionEnd < value) selectionEnd = value; if (calendar != null) calendar.SelectionStart = value; }
        }
        public DateTime SelectionEnd
        {
            get { return selectionEnd; }
            set { selectionEnd = value; if (selectionStart > value) selectionStart = value; if (calendar != null) calendar.SelectionEnd = value; }
        }

        internal override bool ClosesMenu { get { return AutoClose; } }

        internal override void AddViews(ToolStripItemCollection target, KryptonContextMenu menu)
        {
            calendar = new MonthCalendar();
            calendar.MaxSelectionCount = MaxSelectionCount;
            calendar.SelectionRange = new SelectionRange(selectionStart, selectionEnd);
            calendar.DateChanged += (s, e) => { selectionStart = e.Start; selectionEnd = e.End; };
            ToolStripControlHost host = new ToolStripControlHost(calendar);
            host.Tag = this;
            View = host;
            target.Add(host);
        }
    }

    /// <summary>Created by the main form's designer, but nothing is put in it.</summary>
    public class KryptonContextMenuImageSelect : KryptonContextMenuItemBase
    {
        /// <summary>
        /// No view is added in this stub, so the item takes no room and offers nothing to pick,
        /// whereas Krypton shows a grid of selectable images here.
        /// </summary>
        internal override void AddViews(ToolStripItemCollection target, KryptonContextMenu menu) { }
    }
}
