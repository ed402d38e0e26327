// Stand-in for the Krypton control suite (a third-party suite that no registry serves): the ribbon. A row of
// tab buttons (with the application button and the ribbon's button specs) over the groups of the selected
// tab, built from standard buttons, check boxes and flow panels. Property changes update the shown controls
// in place; changes of the collections rebuild the groups of the selected tab. Every event is raised with the
// ribbon object itself as sender.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public class KryptonRibbon : Control, ISupportInitialize
    {
        private const int TabRowHeight = 27, GroupsHeight = 112;
        private readonly Panel tabRow = new Panel();
        private readonly ToolStrip tabStrip = new ToolStrip();
        private readonly ToolStripButton appButton = new ToolStripButton();
        private readonly ToolStripButton minimizeButton = new ToolStripButton("^");
        private readonly ButtonSpecStrip specStrip = new ButtonSpecStrip();
        private readonly FlowLayoutPanel groupsArea = new FlowLayoutPanel();
        private readonly KryptonContextMenu appMenu = new KryptonContextMenu();
        private KryptonRibbonTab selectedTab;
        private bool minimizedMode, showMinimizeButton = true;
        private int initCount;

        public KryptonRibbon()
        {
            RibbonTabs = new KryptonCollection<KryptonRibbonTab>();
            RibbonTabs.Inserted += t => t.Ribbon = this;
            RibbonTabs.Removed += t => t.Ribbon = null;
            RibbonTabs.Changed += (s, e) => Rebuild();
            RibbonContexts = new KryptonCollection<KryptonRibbonContext>();
            ButtonSpecs = new KryptonCollection<ButtonSpecAny>();
            RibbonAppButton = new RibbonAppButton(this, appMenu);
            RibbonShortcuts = new RibbonShortcuts();
            StateContextCheckedNormal = new PaletteRibbonContextState();
            AllowMinimizedChange = true;

            tabStrip.GripStyle = ToolStripGripStyle.Hidden;
            tabStrip.Dock = DockStyle.Fill;
            tabStrip.CanOverflow = true;
            appButton.Click += (s, e) => ShowAppMenu();
            minimizeButton.Alignment = ToolStripItemAlignment.Right;
            minimizeButton.Click += (s, e) => MinimizedMode = !MinimizedMode;
            specStrip.Dock = DockStyle.Right;
            specStrip.Bind(ButtonSpecs, b => true);
            tabRow.Dock = DockStyle.Top;
            tabRow.Height = TabRowHeight;
            tabRow.Controls.Add(tabStrip);
            tabRow.Controls.Add(specStrip);
            groupsArea.Dock = DockStyle.Fill;
            groupsArea.WrapContents = false;
            groupsArea.AutoScroll = true;
            groupsArea.BackColor = SystemColors.ControlLightLight;
            Controls.Add(groupsArea);
            Controls.Add(tabRow);
            Dock = DockStyle.Top;
            Height = TabRowHeight + GroupsHeight;
            Rebuild();
        }

        public KryptonCollection<KryptonRibbonTab> RibbonTabs { get; private set; }
        /// <summary>
        /// RibbonContexts is held but never read, so no contextual tab group with its coloured
        /// title appears as it does in Krypton's ribbon.
        /// </summary>
        public KryptonCollection<KryptonRibbonContext> RibbonContexts { get; private set; }
        public KryptonCollection<ButtonSpecAny> ButtonSpecs { get; private set; }
        public RibbonAppButton RibbonAppButton { get; private set; }
        /// <summary>
        /// The keys in RibbonShortcuts are never read, so no key toggles minimized mode or keyboard
        /// access here, as those keys do in Krypton's ribbon.
        /// </summary>
        public RibbonShortcuts RibbonShortcuts { get; private set; }
        public PaletteRibbonContextState StateContextCheckedNormal { get; private set; }
        /// <summary>
        /// SelectedContext, the QAT settings, AllowFormIntegrate and InDesignHelperMode are stored
        /// only. No quick access toolbar or contextual tabs are shown, and the ribbon is not merged
        /// into the form's caption, unlike Krypton's ribbon.
        /// </summary>
        public string SelectedContext { get; set; }
        public bool InDesignHelperMode { get; set; }
        public QATLocation QATLocation { get; set; }
        public bool QATUserChange { get; set; }
        public bool AllowFormIntegrate { get; set; }
        public bool AllowMinimizedChange { get; set; }

        public bool ShowMinimizeButton
        {
            get { return showMinimizeButton; }
            set { showMinimizeButton = value; minimizeButton.Visible = value; }
        }

        /// <summary>Only the tab row is shown while minimized.</summary>
        public bool MinimizedMode
        {
            get { return minimizedMode; }
            set
            {
                minimizedMode = value;
                // While minimized, selecting a tab does not show its groups at all, whereas
                // Krypton's ribbon pops the groups of the clicked tab up over the form.
                groupsArea.Visible = !value;
                Height = TabRowHeight + (value ? 0 : GroupsHeight);
            }
        }

        /// <summary>The ribbon keeps its own height, whatever height a designer gives it.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, TabRowHeight + (minimizedMode ? 0 : GroupsHeight), specified);
        }

        public KryptonRibbonTab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value == selectedTab) return;
                selectedTab = value;
                Rebuild();
                if (SelectedTabChanged != null) SelectedTabChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedTabChanged;
        public event CancelEventHandler AppButtonMenuOpening;

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            Rebuild();
        }

        /// <summary>Shows the tab buttons and the groups of the selected tab; a hidden or removed selected tab gives way to the first visible one.</summary>
        internal void Rebuild()
        {
            if (initCount > 0) return;
            if (selectedTab == null || !selectedTab.Visible || !RibbonTabs.Contains(selectedTab))
            {
                KryptonRibbonTab first = null;
                foreach (KryptonRibbonTab t in RibbonTabs) if (t.Visible) { first = t; break; }
                if (first != selectedTab)
                {
                    selectedTab = first;
                    Rebuild();
                    if (SelectedTabChanged != null) SelectedTabChanged(this, EventArgs.Empty);
                    return;
                }
            }
            tabStrip.SuspendLayout();
            tabStrip.Items.Clear();
            appButton.Visible = RibbonAppButton.AppButtonVisible;
            appButton.Image = RibbonAppButton.AppButtonImage;
            appButton.Text = string.IsNullOrEmpty(RibbonAppButton.AppButtonText) ? "\u2261" : RibbonAppButton.AppButtonText;
            tabStrip.Items.Add(appButton);
            foreach (KryptonRibbonTab t in RibbonTabs)
            {
                KryptonRibbonTab tab = t;
                ToolStripButton b = new ToolStripButton(tab.Text);
                b.Visible = tab.Visible;
                b.Checked = tab == selectedTab;
                b.Click += (s, e) => SelectedTab = tab;
                b.DoubleClickEnabled = true;
                b.DoubleClick += (s, e) => { if (AllowMinimizedChange) MinimizedMode = !MinimizedMode; };
                tab.View = b;
                tabStrip.Items.Add(b);
            }
            minimizeButton.Visible = showMinimizeButton;
            tabStrip.Items.Add(minimizeButton);
            tabStrip.ResumeLayout();

            groupsArea.SuspendLayout();
            ReleaseHosted();
            while (groupsArea.Controls.Count > 0) groupsArea.Controls[0].Dispose();
            if (selectedTab != null)
                foreach (KryptonRibbonGroup g in selectedTab.Groups) groupsArea.Controls.Add(g.CreateView());
            groupsArea.ResumeLayout();
        }

        /// <summary>Takes the controls that outlive a rebuild (combo boxes, galleries, custom controls) out of their views before those are disposed.</summary>
        private void ReleaseHosted()
        {
            foreach (KryptonRibbonTab tab in RibbonTabs)
                foreach (KryptonRibbonGroup g in tab.Groups)
                    KryptonRibbonGroupItem.ReleaseHosted(g.Items);
        }

        /// <summary>Raises AppButtonMenuOpening, then shows the application menu with the recent documents and the menu's button specs.</summary>
        private void ShowAppMenu()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (AppButtonMenuOpening != null) AppButtonMenuOpening(this, e);
            if (e.Cancel) return;
            appMenu.Show(this, PointToScreen(new Point(0, TabRowHeight)));
        }

        /// <summary>Clicks the ribbon button, or the menu item of a button's menu, that has the given shortcut keys.</summary>
        internal bool ProcessShortcut(Keys keys)
        {
            if (keys == Keys.None || !Enabled) return false;
            foreach (KryptonRibbonTab tab in RibbonTabs)
            {
                if (!tab.Visible) continue;
                foreach (KryptonRibbonGroup g in tab.Groups)
                    if (g.Visible && ProcessShortcut(g.Items, keys)) return true;
            }
            return false;
        }

        private static bool ProcessShortcut(IEnumerable<KryptonRibbonGroupItem> items, Keys keys)
        {
            foreach (KryptonRibbonGroupItem item in items)
            {
                if (!item.Visible) continue;
                KryptonRibbonGroupButton b = item as KryptonRibbonGroupButton;
                KryptonRibbonGroupClusterButton cb = item as KryptonRibbonGroupClusterButton;
                if (b != null && b.Enabled && b.ShortcutKeys == keys) { b.PerformClick(); return true; }
                if (b != null && b.Enabled && b.KryptonContextMenu != null && b.KryptonContextMenu.ProcessShortcut(keys)) return true;
                if (cb != null && cb.Enabled && cb.ShortcutKeys == keys) { cb.PerformClick(); return true; }
                if (item.Children != null && ProcessShortcut(item.Children, keys)) return true;
            }
            return false;
        }

    }

    /// <summary>The application button and its menu.</summary>
    public class RibbonAppButton
    {
        private readonly KryptonRibbon ribbon;
        private bool appButtonVisible = true;

        internal RibbonAppButton(KryptonRibbon ribbon, KryptonContextMenu menu)
        {
            this.ribbon = ribbon;
            AppButtonRecentDocs = new KryptonCollection<KryptonRibbonRecentDoc>();
            AppButtonSpecs = new KryptonCollection<ButtonSpecAppMenu>();
            menu.AppendExtra = AppendExtra;
            AppButtonMenuItems = menu.Items;
        }

        public KryptonContextMenuCollection AppButtonMenuItems { get; private set; }
        public KryptonCollection<KryptonRibbonRecentDoc> AppButtonRecentDocs { get; private set; }
        public KryptonCollection<ButtonSpecAppMenu> AppButtonSpecs { get; private set; }
        public bool AppButtonVisible { get { return appButtonVisible; } set { appButtonVisible = value; ribbon.Rebuild(); } }
        /// <summary>
        /// Image and text reach the shown application button only at the next rebuild, since these
        /// setters do not rebuild; Krypton's ribbon redraws at once.
        /// </summary>
        public Image AppButtonImage { get; set; }
        public string AppButtonText { get; set; }
        /// <summary>
        /// The tooltip image and both base colours are stored and ignored, where Krypton's ribbon
        /// uses them for the application button's tooltip and colouring.
        /// </summary>
        public Image AppButtonToolTipImage { get; set; }
        public Color AppButtonBaseColorDark { get; set; }
        public Color AppButtonBaseColorLight { get; set; }

        private void AppendExtra(ToolStripItemCollection items)
        {
            // Recent documents are appended as plain menu items after a separator, whereas
            // Krypton's application menu lists them in a column of their own beside the menu
            // items.
            if (AppButtonRecentDocs.Count > 0) items.Add(new ToolStripSeparator());
            foreach (KryptonRibbonRecentDoc d in AppButtonRecentDocs)
            {
                KryptonRibbonRecentDoc doc = d;
                items.Add(new ToolStripMenuItem(doc.Text, null, (s, e) => doc.PerformClick()));
            }
            // The application menu's button specs become menu items here, instead of the buttons
            // along the menu's bottom edge that Krypton draws.
            if (AppButtonSpecs.Count > 0) items.Add(new ToolStripSeparator());
            foreach (ButtonSpecAppMenu s in AppButtonSpecs)
            {
                ButtonSpecAppMenu spec = s;
                items.Add(new ToolStripMenuItem(spec.Text, spec.Image, (o, e) => spec.PerformClick()));
            }
        }
    }

    public class RibbonShortcuts
    {
        public Keys ToggleKeyboardAccess1 { get; set; }
        public Keys ToggleKeyboardAccess2 { get; set; }
        public Keys ToggleMinimizeMode { get; set; }
    }

    public class PaletteRibbonContextState
    {
        public PaletteRibbonContextState() { RibbonTab = new PaletteRibbonTabText(); }
        public PaletteRibbonTabText RibbonTab { get; private set; }
    }

    public class PaletteRibbonTabText
    {
        public Color TextColor { get; set; }
    }

    /// <summary>A button at the bottom of the application menu.</summary>
    public class ButtonSpecAppMenu : ButtonSpec { }

    /// <summary>A recent document in the application menu; Tag holds its path.</summary>
    public class KryptonRibbonRecentDoc : Component
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        internal void PerformClick() { if (Click != null) Click(this, EventArgs.Empty); }
    }

    public class KryptonRibbonContext : Component
    {
        public string ContextName { get; set; }
        public string ContextTitle { get; set; }
        public Color ContextColor { get; set; }
    }

    public class KryptonRibbonTab : Component
    {
        private bool visible = true;
        private string text = "";
        internal KryptonRibbon Ribbon;
        internal ToolStripButton View;

        public KryptonRibbonTab()
        {
            Groups = new KryptonCollection<KryptonRibbonGroup>();
            Groups.Inserted += g => g.Tab = this;
            Groups.Changed += (s, e) => Relayout();
        }

        public KryptonCollection<KryptonRibbonGroup> Groups { get; private set; }
        public object Tag { get; set; }
        /// <summary>
        /// Key tips are stored only and nothing shows them, unlike Krypton's ribbon, which shows
        /// them when keyboard access is turned on.
        /// </summary>
        public string KeyTip { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; if (View != null) View.Text = text; } }

        /// <summary>A hidden tab leaves the tab row; if it was selected, the first visible tab is selected.</summary>
        public bool Visible
        {
            get { return visible; }
            set { if (visible == value) return; visible = value; Relayout(); }
        }

        internal void Relayout() { if (Ribbon != null) Ribbon.Rebuild(); }

        /// <summary>Rebuilds the groups if this tab is the one shown.</summary>
        internal void RelayoutIfShown() { if (Ribbon != null && Ribbon.SelectedTab == this) Ribbon.Rebuild(); }
    }

    public class KryptonRibbonGroup : Component
    {
        private bool visible = true, dialogBoxLauncher = true;
        private string textLine1 = "";
        internal KryptonRibbonTab Tab;
        private Control view;
        private Label captionLabel;

        public KryptonRibbonGroup()
        {
            Items = new KryptonCollection<KryptonRibbonGroupContainer>();
            Items.Changed += (s, e) => { if (Tab != null) Tab.RelayoutIfShown(); };
        }

        public KryptonCollection<KryptonRibbonGroupContainer> Items { get; private set; }
        public object Tag { get; set; }
        public string TextLine1 { get { return textLine1; } set { textLine1 = value ?? ""; if (captionLabel != null) captionLabel.Text = textLine1; } }
        public bool DialogBoxLauncher { get { return dialogBoxLauncher; } set { dialogBoxLauncher = value; if (Tab != null) Tab.RelayoutIfShown(); } }
        /// <summary>
        /// Image and AllowCollapsed are stored only, so a group never collapses to a single button
        /// when space runs short, as Krypton's groups can.
        /// </summary>
        public Image Image { get; set; }
        public bool AllowCollapsed { get; set; }
        public bool Visible { get { return visible; } set { visible = value; if (view != null) view.Visible = value; } }

        public event EventHandler DialogBoxLauncherClick;

        /// <summary>The group's items over its caption (with the dialog box launcher); the group is as wide as its items.</summary>
        internal Control CreateView()
        {
            Panel group = new Panel { Height = 94, Margin = new Padding(2, 2, 4, 0), Visible = visible };
            group.Paint += (s, e) => e.Graphics.DrawLine(SystemPens.ControlDark, group.Width - 1, 2, group.Width - 1, group.Height - 4);
            FlowLayoutPanel items = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Location = Point.Empty };
            // Every container is asked for its large view. Krypton's ribbon instead picks each
            // container's size between its minimum and maximum as the width allows.
            foreach (KryptonRibbonGroupContainer c in Items) items.Controls.Add(c.CreateView(GroupItemSize.Large));
            captionLabel = new Label { Text = textLine1, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };
            Panel caption = new Panel { Dock = DockStyle.Bottom, Height = 18 };
            caption.Controls.Add(captionLabel);
            if (dialogBoxLauncher)
            {
                Button launcher = new Button { Text = "\u2198", Dock = DockStyle.Right, Width = 16, FlatStyle = FlatStyle.Flat, TabStop = false };
                launcher.FlatAppearance.BorderSize = 0;
                launcher.Click += (s, e) => { if (DialogBoxLauncherClick != null) DialogBoxLauncherClick(this, EventArgs.Empty); };
                caption.Controls.Add(launcher);
            }
            group.Controls.Add(items);
            group.Controls.Add(caption);
            // The caption is sized with the group: Mono leaves a docked child at the width the group had
            // before it was narrowed, which pushes a short group's caption out of sight.
            EventHandler fit = (s, e) => caption.Width = group.Width = Math.Max(items.Width, TextRenderer.MeasureText(textLine1, captionLabel.Font).Width + (dialogBoxLauncher ? 20 : 4)) + 2;
            items.SizeChanged += fit;
            fit(null, EventArgs.Empty);
            view = group;
            return group;
        }
    }

    /// <summary>Base of everything a ribbon group holds.</summary>
    public abstract class KryptonRibbonGroupItem : Component
    {
        private bool visible = true;
        internal Control View;

        public object Tag { get; set; }
        public virtual bool Visible { get { return visible; } set { visible = value; if (View != null) View.Visible = value; OnPropertyChanged("Visible"); } }

        /// <summary>Items whose control outlives the ribbon's rebuilds (combo box, gallery, custom control).</summary>
        internal virtual bool Hosted { get { return false; } }
        /// <summary>The items a container holds, for the shortcut search.</summary>
        internal virtual IEnumerable<KryptonRibbonGroupItem> Children { get { return null; } }

        internal virtual void OnPropertyChanged(string name) { }

        /// <summary>Removes the hosted controls under these items from their parents.</summary>
        internal static void ReleaseHosted(IEnumerable<KryptonRibbonGroupItem> items)
        {
            foreach (KryptonRibbonGroupItem item in items)
            {
                if (item.Hosted && item.View != null && item.View.Parent != null) item.View.Parent.Controls.Remove(item.View);
                if (item.Children != null) ReleaseHosted(item.Children);
            }
        }

        /// <summary>Creates the control that shows the item at the given size.</summary>
        internal abstract Control CreateView(GroupItemSize size);

        internal Control Shown(Control c)
        {
            View = c;
            c.Visible = visible;
            return c;
        }

        /// <summary>A flat button as the ribbon draws its items.</summary>
        internal static Button FlatButton(Image image, string text, bool large)
        {
            Button b = new Button();
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 0;
            b.TabStop = false;
            b.Image = image;
            b.Text = text;
            b.AutoSize = true;
            b.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            b.Margin = new Padding(1);
            b.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            b.ImageAlign = large ? ContentAlignment.TopCenter : ContentAlignment.MiddleLeft;
            b.TextAlign = large ? ContentAlignment.BottomCenter : ContentAlignment.MiddleLeft;
            b.MinimumSize = large ? new Size(42, 70) : new Size(22, 22);
            return b;
        }
    }

    /// <summary>Base of the layouts that a group holds.</summary>
    public abstract class KryptonRibbonGroupContainer : KryptonRibbonGroupItem { }

    /// <summary>Up to three items: side by side as large buttons, or stacked at medium size.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupTriple()
        {
            Items = new KryptonCollection<KryptonRibbonGroupItem>();
            MinimumSize = GroupItemSize.Small;
            MaximumSize = GroupItemSize.Large;
        }

        public KryptonCollection<KryptonRibbonGroupItem> Items { get; private set; }
        public GroupItemSize MinimumSize { get; set; }
        public GroupItemSize MaximumSize { get; set; }

        internal override IEnumerable<KryptonRibbonGroupItem> Children { get { return Items; } }

        internal override Control CreateView(GroupItemSize size)
        {
            GroupItemSize s = MaximumSize < size ? MaximumSize : size;
            FlowLayoutPanel p = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty };
            p.FlowDirection = s == GroupItemSize.Large ? FlowDirection.LeftToRight : FlowDirection.TopDown;
            foreach (KryptonRibbonGroupItem item in Items) p.Controls.Add(item.CreateView(s));
            return Shown(p);
        }
    }

    /// <summary>Items in lines of small buttons, wrapping into columns of three.</summary>
    public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupLines()
        {
            Items = new KryptonCollection<KryptonRibbonGroupItem>();
            Items.Changed += (s, e) => Refill();
        }

        public KryptonCollection<KryptonRibbonGroupItem> Items { get; private set; }
        /// <summary>
        /// Neither size limit is read here, and the lines always show their items at small size.
        /// </summary>
        public GroupItemSize MinimumSize { get; set; }
        public GroupItemSize MaximumSize { get; set; }

        internal override IEnumerable<KryptonRibbonGroupItem> Children { get { return Items; } }

        internal override Control CreateView(GroupItemSize size)
        {
            FlowLayoutPanel p = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlowDirection = FlowDirection.TopDown, Margin = Padding.Empty, MaximumSize = new Size(0, 72) };
            Shown(p);
            Refill();
            return p;
        }

        /// <summary>Items added at run time show up in the lines at once.</summary>
        private void Refill()
        {
            if (View == null || View.IsDisposed) return;
            View.SuspendLayout();
            ReleaseHosted(Items);
            while (View.Controls.Count > 0) View.Controls[0].Dispose();
            foreach (KryptonRibbonGroupItem item in Items) View.Controls.Add(item.CreateView(GroupItemSize.Small));
            View.ResumeLayout();
        }
    }

    /// <summary>A vertical line between containers.</summary>
    public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer
    {
        internal override Control CreateView(GroupItemSize size)
        {
            return Shown(new Label { Width = 2, Height = 70, BorderStyle = BorderStyle.Fixed3D, Margin = new Padding(3, 2, 3, 2) });
        }
    }

    /// <summary>A row of small icon buttons.</summary>
    public class KryptonRibbonGroupCluster : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupCluster() { Items = new KryptonCollection<KryptonRibbonGroupItem>(); }

        public KryptonCollection<KryptonRibbonGroupItem> Items { get; private set; }

        internal override IEnumerable<KryptonRibbonGroupItem> Children { get { return Items; } }

        internal override Control CreateView(GroupItemSize size)
        {
            FlowLayoutPanel p = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty };
            foreach (KryptonRibbonGroupItem item in Items) p.Controls.Add(item.CreateView(GroupItemSize.Small));
            return Shown(p);
        }
    }

    /// <summary>A ribbon button: push, split (the arrow opens its menu with the button as Caller) or check (a click flips Checked).</summary>
    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem, INotifyPropertyChanged
    {
        private string textLine1 = "", textLine2 = "";
        private Image imageLarge, imageSmall;
        private bool enabled = true, isChecked;
        private Button button;

        public string TextLine1 { get { return textLine1; } set { textLine1 = value ?? ""; Refresh("TextLine1"); } }
        public string TextLine2 { get { return textLine2; } set { textLine2 = value ?? ""; Refresh("TextLine2"); } }
        public Image ImageLarge { get { return imageLarge; } set { imageLarge = value; Refresh("ImageLarge"); } }
        public Image ImageSmall { get { return imageSmall; } set { imageSmall = value; Refresh("ImageSmall"); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh("Enabled"); } }
        public bool Checked { get { return isChecked; } set { isChecked = value; Refresh("Checked"); } }
        /// <summary>
        /// Only Split opens KryptonContextMenu. A DropDown button just raises Click, whereas in
        /// Krypton a drop-down button opens its menu when clicked.
        /// </summary>
        public GroupButtonType ButtonType { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
        public Keys ShortcutKeys { get; set; }
        /// <summary>
        /// Stored only, like the tab's KeyTip.
        /// </summary>
        public string KeyTip { get; set; }

        public event EventHandler Click;
        public event PropertyChangedEventHandler PropertyChanged;

        internal override void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        internal void PerformClick()
        {
            if (ButtonType == GroupButtonType.Check) Checked = !Checked;
            if (Click != null) Click(this, EventArgs.Empty);
        }

        private bool large;

        internal override Control CreateView(GroupItemSize size)
        {
            large = size == GroupItemSize.Large;
            button = FlatButton(null, null, large);
            button.Click += (s, e) => PerformClick();
            button.ContextMenuStrip = ContextMenuStrip;
            Control view = button;
            if (ButtonType == GroupButtonType.Split)
            {
                Button arrow = FlatButton(null, "\u25BE", false);
                arrow.AutoSize = false;
                arrow.MinimumSize = Size.Empty;
                arrow.Size = large ? new Size(42, 14) : new Size(14, 22);
                if (large) button.MinimumSize = new Size(42, 56);
                arrow.Click += (s, e) => ShowMenu(arrow);
                FlowLayoutPanel p = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty };
                p.FlowDirection = large ? FlowDirection.TopDown : FlowDirection.LeftToRight;
                button.Margin = arrow.Margin = Padding.Empty;
                p.Controls.Add(button);
                p.Controls.Add(arrow);
                view = p;
            }
            Shown(view);
            Refresh(null);
            return view;
        }

        private void ShowMenu(Control arrow)
        {
            if (KryptonContextMenu != null) KryptonContextMenu.Show(this, arrow.PointToScreen(new Point(0, arrow.Height)));
        }

        private void Refresh(string property)
        {
            if (button != null && !button.IsDisposed)
            {
                button.Text = large && textLine2.Length > 0 ? textLine1 + "\n" + textLine2 : (textLine1 + " " + textLine2).Trim();
                button.Image = large ? imageLarge ?? imageSmall : imageSmall ?? imageLarge;
                if (View != null) View.Enabled = enabled;
                button.BackColor = isChecked && ButtonType == GroupButtonType.Check ? Color.FromArgb(255, 214, 120) : Color.Transparent;
            }
            if (property != null) OnPropertyChanged(property);
        }
    }

    /// <summary>A check box in a group; every change of Checked raises CheckedChanged.</summary>
    public class KryptonRibbonGroupCheckBox : KryptonRibbonGroupItem
    {
        private bool isChecked;
        private string textLine1 = "";
        private CheckBox box;

        public string TextLine1 { get { return textLine1; } set { textLine1 = value ?? ""; if (box != null) box.Text = textLine1; } }
        /// <summary>
        /// Indeterminate is kept as checked and reads back as Checked, unlike Krypton's ribbon
        /// check box, which can hold the indeterminate state.
        /// </summary>
        public CheckState CheckState { get { return isChecked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value != CheckState.Unchecked; } }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (box != null) box.Checked = value;
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler CheckedChanged;

        internal override Control CreateView(GroupItemSize size)
        {
            box = new CheckBox { Text = textLine1, Checked = isChecked, AutoSize = true, Margin = new Padding(3, 2, 3, 2) };
            box.CheckedChanged += (s, e) => Checked = ((CheckBox)s).Checked;
            return Shown(box);
        }
    }

    /// <summary>A small icon button of a cluster.</summary>
    public class KryptonRibbonGroupClusterButton : KryptonRibbonGroupItem
    {
        private bool enabled = true;
        private Image imageSmall;

        public bool Enabled { get { return enabled; } set { enabled = value; if (View != null) View.Enabled = value; } }
        public Image ImageSmall { get { return imageSmall; } set { imageSmall = value; if (View != null) ((Button)View).Image = value; } }
        public Keys ShortcutKeys { get; set; }

        public event EventHandler Click;

        internal void PerformClick() { if (Click != null) Click(this, EventArgs.Empty); }

        internal override Control CreateView(GroupItemSize size)
        {
            Button b = FlatButton(imageSmall, null, false);
            b.Enabled = enabled;
            b.Click += (s, e) => PerformClick();
            return Shown(b);
        }
    }

    /// <summary>A colour button of a cluster; the program only sets its recent colours.</summary>
    public class KryptonRibbonGroupClusterColorButton : KryptonRibbonGroupItem
    {
        /// <summary>
        /// Only a fixed glyph is shown. No colour menu opens and no selected colour is kept, unlike
        /// Krypton's cluster colour button.
        /// </summary>
        public Color[] RecentColors { get; set; }

        internal override Control CreateView(GroupItemSize size)
        {
            return Shown(FlatButton(null, "\u25A0", false));
        }
    }

    /// <summary>A caption in a group.</summary>
    public class KryptonRibbonGroupLabel : KryptonRibbonGroupItem
    {
        private string textLine1 = "";

        public string TextLine1 { get { return textLine1; } set { textLine1 = value ?? ""; if (View != null) View.Text = textLine1; } }

        internal override Control CreateView(GroupItemSize size)
        {
            return Shown(new Label { Text = textLine1, AutoSize = true, Margin = new Padding(3, 5, 3, 2) });
        }
    }

    /// <summary>Hosts a control of the program's own in a group.</summary>
    public class KryptonRibbonGroupCustomControl : KryptonRibbonGroupItem
    {
        private Control customControl;

        public Control CustomControl { get { return customControl; } set { customControl = value; } }

        internal override bool Hosted { get { return true; } }

        internal override Control CreateView(GroupItemSize size)
        {
            if (customControl == null) return Shown(new Panel { Size = Size.Empty });
            View = customControl;
            customControl.Visible = Visible;
            return customControl;
        }
    }

    /// <summary>A combo box in a group: a real ComboBox that keeps its data and selection across rebuilds.</summary>
    public class KryptonRibbonGroupComboBox : KryptonRibbonGroupItem
    {
        public KryptonRibbonGroupComboBox()
        {
            ComboBox = new ComboBox { Width = 121, Margin = new Padding(3, 2, 3, 2) };
            ComboBox.SelectedIndexChanged += (s, e) => { if (SelectedIndexChanged != null) SelectedIndexChanged(this, e); };
            ComboBox.SelectionChangeCommitted += (s, e) => { if (SelectionChangeCommitted != null) SelectionChangeCommitted(this, e); };
        }

        public ComboBox ComboBox { get; private set; }
        public ComboBox.ObjectCollection Items { get { return ComboBox.Items; } }
        public object DataSource { get { return ComboBox.DataSource; } set { ComboBox.DataSource = value; } }
        public string DisplayMember { get { return ComboBox.DisplayMember; } set { ComboBox.DisplayMember = value; } }
        public int SelectedIndex { get { return ComboBox.SelectedIndex; } set { ComboBox.SelectedIndex = value; } }
        public object SelectedItem { get { return ComboBox.SelectedItem; } set { ComboBox.SelectedItem = value; } }
        public object SelectedValue { get { return ComboBox.SelectedValue; } set { ComboBox.SelectedValue = value; } }
        public string Text { get { return ComboBox.Text; } set { ComboBox.Text = value; } }
        public bool Enabled { get { return ComboBox.Enabled; } set { ComboBox.Enabled = value; } }
        public ComboBoxStyle DropDownStyle { get { return ComboBox.DropDownStyle; } set { ComboBox.DropDownStyle = value; } }
        public int DropDownWidth { get { return ComboBox.DropDownWidth; } set { ComboBox.DropDownWidth = value; } }
        public bool FormattingEnabled { get { return ComboBox.FormattingEnabled; } set { ComboBox.FormattingEnabled = value; } }
        public int ItemHeight { get { return ComboBox.ItemHeight; } set { ComboBox.ItemHeight = value; } }
        public int MaxDropDownItems { get { return ComboBox.MaxDropDownItems; } set { ComboBox.MaxDropDownItems = value; } }
        public AutoCompleteSource AutoCompleteSource { get { return ComboBox.AutoCompleteSource; } set { ComboBox.AutoCompleteSource = value; } }
        public Size MinimumSize { get { return ComboBox.MinimumSize; } set { ComboBox.MinimumSize = value; } }
        public Size MaximumSize { get { return ComboBox.MaximumSize; } set { ComboBox.MaximumSize = value; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectionChangeCommitted;

        internal override bool Hosted { get { return true; } }

        internal override Control CreateView(GroupItemSize size)
        {
            return Shown(ComboBox);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ComboBox.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A gallery of images; a click on an image selects it.</summary>
    public class KryptonRibbonGroupGallery : KryptonRibbonGroupContainer
    {
        private bool enabled = true;

        public KryptonRibbonGroupGallery()
        {
            Gallery = new KryptonGallery(this);
            LargeItemCount = 9;
            MediumItemCount = 3;
        }

        public KryptonGallery Gallery { get; private set; }
        public ImageList ImageList { get { return Gallery.ImageList; } set { Gallery.ImageList = value; } }
        public int SelectedIndex { get { return Gallery.SelectedIndex; } set { Gallery.SelectedIndex = value; } }
        public int LargeItemCount { get; set; }
        /// <summary>
        /// MediumItemCount is never read; only LargeItemCount sets the column count, and it is
        /// taken when the view is made.
        /// </summary>
        public int MediumItemCount { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; Gallery.Enabled = value; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler ImageListChanged;

        internal void OnSelectedIndexChanged() { if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty); }
        internal void OnImageListChanged() { if (ImageListChanged != null) ImageListChanged(this, EventArgs.Empty); }

        internal override bool Hosted { get { return true; } }

        internal override Control CreateView(GroupItemSize size)
        {
            Gallery.Columns = LargeItemCount;
            return Shown(Gallery);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Gallery.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>The image buttons of a ribbon gallery.</summary>
    public class KryptonGallery : FlowLayoutPanel
    {
        private readonly ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupGallery owner;
        private ImageList imageList;
        private int selectedIndex = -1;
        internal int Columns = 4;

        internal KryptonGallery(ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupGallery owner)
        {
            this.owner = owner;
            AutoScroll = true;
            Margin = new Padding(2);
            Size = new Size(200, 72);
        }

        public ImageList ImageList
        {
            get { return imageList; }
            set
            {
                imageList = value;
                Fill();
                owner.OnImageListChanged();
            }
        }

        internal int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex == value) return;
                selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++) Controls[i].BackColor = i == value ? Color.FromArgb(255, 214, 120) : Color.Transparent;
                owner.OnSelectedIndexChanged();
            }
        }

        private void Fill()
        {
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            if (imageList != null)
            {
                int edge = Math.Max(imageList.ImageSize.Width, imageList.ImageSize.Height) + 6;
                Size = new Size(Columns * (edge + 2) + SystemInformation.VerticalScrollBarWidth, Math.Max(72, edge + 6));
                for (int i = 0; i < imageList.Images.Count; i++)
                {
                    int index = i;
                    Button b = new Button { Image = imageList.Images[i], Size = new Size(edge, edge), FlatStyle = FlatStyle.Flat, Margin = new Padding(1), TabStop = false };
                    b.FlatAppearance.BorderSize = 0;
                    if (i == selectedIndex) b.BackColor = Color.FromArgb(255, 214, 120);
                    b.Click += (s, e) => SelectedIndex = index;
                    Controls.Add(b);
                }
            }
            ResumeLayout();
        }
    }
}
