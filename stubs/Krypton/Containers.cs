// Stand-in for the Krypton control suite (a third-party suite that no registry serves): panels, groups, group
// boxes, headers, header groups, the split container, the border edge and the bread crumb. Containers keep
// their children in .Panel (a KryptonGroupPanel docked inside); captions come from the Values objects.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>A panel coloured from the palette, or from StateCommon.Color1 and Image where those are set.</summary>
    public class KryptonPanel : Panel, ISupportInitialize
    {
        private PaletteBackStyle panelBackStyle = PaletteBackStyle.PanelClient;

        public KryptonPanel()
        {
            StateCommon = new PaletteBack();
            StateCommon.Changed += (s, e) => ApplyBack();
            ApplyBack();
        }

        public PaletteBack StateCommon { get; private set; }
        public PaletteBackStyle PanelBackStyle { get { return panelBackStyle; } set { panelBackStyle = value; ApplyBack(); } }

        private void ApplyBack()
        {
            BackColor = StateCommon.Color1.IsEmpty || StateCommon.Color1.A < 255 ? KryptonManager.Palette.GetBackColor1(panelBackStyle, PaletteState.Normal) : StateCommon.Color1;
            BackgroundImage = StateCommon.Image;
            BackgroundImageLayout = StateCommon.ImageStyle == PaletteImageStyle.CenterMiddle ? ImageLayout.Center : ImageLayout.Tile;
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The room the children take, docked ones included (Mono's Panel leaves docked children out of its preferred size).</summary>
        internal static Size Content(Control c, Size proposed)
        {
            int w = 0, h = 0, dw = 0, dh = 0;
            for (int i = c.Controls.Count - 1; i >= 0; i--)
            {
                Control k = c.Controls[i];
                if (c.Visible && !k.Visible) continue;
                Size p = k.AutoSize || k.Dock == DockStyle.Fill ? k.GetPreferredSize(proposed) : k.Size;
                if (k.Dock == DockStyle.Top || k.Dock == DockStyle.Bottom) { w = Math.Max(w, dw + (k.AutoSize ? p.Width : 0)); dh += p.Height; }
                else if (k.Dock == DockStyle.Left || k.Dock == DockStyle.Right) { h = Math.Max(h, dh + (k.AutoSize ? p.Height : 0)); dw += p.Width; }
                else if (k.Dock == DockStyle.Fill) { w = Math.Max(w, dw + p.Width); h = Math.Max(h, dh + p.Height); }
                else { w = Math.Max(w, k.Right + k.Margin.Right); h = Math.Max(h, k.Bottom + k.Margin.Bottom); }
            }
            return new Size(Math.Max(w, dw) + c.Padding.Horizontal, Math.Max(h, dh) + c.Padding.Vertical);
        }
    }

    /// <summary>The child container of a group, group box or header group; its preferred size is its content's.</summary>
    public class KryptonGroupPanel : KryptonPanel
    {
        public KryptonGroupPanel() { Dock = DockStyle.Fill; }

        public override Size GetPreferredSize(Size proposedSize) { return Content(this, proposedSize); }
    }

    /// <summary>Panel1/Panel2 of a KryptonSplitContainer.</summary>
    public class KryptonSplitterPanel : KryptonPanel
    {
        public KryptonSplitterPanel() { Dock = DockStyle.Fill; }
    }

    /// <summary>A bordered container; StateCommon.Back colours the panel, StateCommon.Border the border (its colour, width and sides).</summary>
    public class KryptonGroup : Panel, ISupportInitialize
    {
        public KryptonGroup()
        {
            Panel = new KryptonGroupPanel();
            Controls.Add(Panel);
            StateCommon = new PaletteDouble();
            StateCommon.Changed += (s, e) => ApplyState();
            ApplyState();
        }

        public KryptonGroupPanel Panel { get; private set; }
        public PaletteDouble StateCommon { get; private set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        public PaletteBackStyle GroupBackStyle { get { return Panel.PanelBackStyle; } set { Panel.PanelBackStyle = value; } }

        private void ApplyState()
        {
            PaletteBorder b = StateCommon.Border;
            int w = b.Draw == InheritBool.False ? 0 : b.Width < 0 ? 1 : b.Width;
            PaletteDrawBorders d = b.DrawBorders;
            Padding = new Padding((d & PaletteDrawBorders.Left) != 0 ? w : 0, (d & PaletteDrawBorders.Top) != 0 ? w : 0,
                (d & PaletteDrawBorders.Right) != 0 ? w : 0, (d & PaletteDrawBorders.Bottom) != 0 ? w : 0);
            BackColor = b.Color1.IsEmpty ? KryptonManager.Palette.GetBorderColor1(GroupBorderStyle, PaletteState.Normal) : b.Color1;
            Panel.StateCommon.Color1 = StateCommon.Back.Color1;
        }

        public override Size GetPreferredSize(Size proposedSize) { return KryptonPanel.Content(this, proposedSize); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A group box whose caption is Values.Heading.</summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Panel = new KryptonGroupPanel();
            Controls.Add(Panel);
            Values = new HeaderValues();
            Values.Changed += (s, e) => Text = Values.Heading;
        }

        public KryptonGroupPanel Panel { get; private set; }
        public HeaderValues Values { get; private set; }
        public PaletteBackStyle GroupBackStyle { get { return Panel.PanelBackStyle; } set { Panel.PanelBackStyle = value; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A header bar: image, bold heading and description, with its ButtonSpecs at the right.</summary>
    public class KryptonHeader : Panel
    {
        internal readonly ButtonSpecStrip Strip = new ButtonSpecStrip();
        private HeaderStyle headerStyle;

        public KryptonHeader()
        {
            Values = new HeaderValues();
            Values.Changed += (s, e) => Invalidate();
            ButtonSpecs = new KryptonCollection<ButtonSpecAny>();
            Strip.Dock = DockStyle.Right;
            Strip.Bind(ButtonSpecs, b => true);
            Controls.Add(Strip);
            Height = 30;
            HeaderStyle = HeaderStyle.Primary;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public HeaderValues Values { get; private set; }
        public KryptonCollection<ButtonSpecAny> ButtonSpecs { get; private set; }
        /// <summary>
        /// Orientation is only stored here: the header always paints its image and text left to
        /// right, whereas Krypton draws a vertical header when it is set to Left or Right.
        /// </summary>
        public VisualOrientation Orientation { get; set; }

        public HeaderStyle HeaderStyle
        {
            get { return headerStyle; }
            set
            {
                headerStyle = value;
                BackColor = KryptonManager.Palette.GetBackColor1(value == HeaderStyle.Secondary ? PaletteBackStyle.PanelAlternate : PaletteBackStyle.HeaderAlternate, PaletteState.Normal);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 4;
            if (Values.Image != null)
            {
                e.Graphics.DrawImage(Values.Image, x, (Height - Values.Image.Height) / 2, Values.Image.Width, Values.Image.Height);
                x += Values.Image.Width + 4;
            }
            Rectangle r = new Rectangle(x, 0, Math.Max(0, Width - x - Strip.Width), Height);
            using (Font bold = Look.Bold(Font))
            {
                TextRenderer.DrawText(e.Graphics, Values.Heading, bold, r, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                if (Values.Description.Length == 0) return;
                int w = TextRenderer.MeasureText(Values.Heading + " ", bold).Width;
                r.X += w;
                r.Width = Math.Max(0, r.Width - w);
                TextRenderer.DrawText(e.Graphics, Values.Description, Font, r, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }

    /// <summary>A primary header over the panel and a secondary header under it; Collapsed hides the panel.</summary>
    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        private readonly KryptonHeader primary = new KryptonHeader();
        private readonly KryptonHeader secondary = new KryptonHeader();
        private bool collapsed, visiblePrimary = true, visibleSecondary = true;
        private int expandedHeight;

        public KryptonHeaderGroup()
        {
            Panel = new KryptonGroupPanel();
            primary.Dock = DockStyle.Top;
            primary.Height = 28;
            secondary.Dock = DockStyle.Bottom;
            secondary.Height = 24;
            secondary.HeaderStyle = HeaderStyle.Secondary;
            ButtonSpecs = new KryptonCollection<ButtonSpecHeaderGroup>();
            primary.Strip.Bind(ButtonSpecs, b => b.HeaderLocation == HeaderLocation.PrimaryHeader);
            secondary.Strip.Bind(ButtonSpecs, b => b.HeaderLocation == HeaderLocation.SecondaryHeader);
            Controls.Add(Panel);
            Controls.Add(primary);
            Controls.Add(secondary);
            Padding = new Padding(1);
            BackColor = KryptonManager.Palette.GetBorderColor1(PaletteBorderStyle.HeaderGroup, PaletteState.Normal);
        }

        public KryptonGroupPanel Panel { get; private set; }
        public HeaderValues ValuesPrimary { get { return primary.Values; } }
        public HeaderValues ValuesSecondary { get { return secondary.Values; } }
        public KryptonCollection<ButtonSpecHeaderGroup> ButtonSpecs { get; private set; }
        public bool HeaderVisiblePrimary { get { return visiblePrimary; } set { visiblePrimary = primary.Visible = value; } }
        public bool HeaderVisibleSecondary { get { return visibleSecondary; } set { visibleSecondary = secondary.Visible = value; } }
        public HeaderStyle HeaderStylePrimary { get { return primary.HeaderStyle; } set { primary.HeaderStyle = value; } }
        /// <summary>
        /// HeaderPositionPrimary and HeaderPositionSecondary are only stored here: the primary
        /// header always docks at the top and the secondary at the bottom, whereas Krypton moves
        /// each header to the edge these name.
        /// </summary>
        public VisualOrientation HeaderPositionPrimary { get; set; }
        public VisualOrientation HeaderPositionSecondary { get; set; }
        /// <summary>
        /// AutoCollapseArrow is only stored in this stub, so no arrow button appears and only code
        /// that sets Collapsed collapses the group, whereas Krypton adds a button that toggles
        /// Collapsed.
        /// </summary>
        public bool AutoCollapseArrow { get; set; }

        /// <summary>A collapsed group shows only its headers.</summary>
        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                if (collapsed == value) return;
                collapsed = value;
                Panel.Visible = !value;
                if (Dock == DockStyle.Fill) return;
                if (value)
                {
                    expandedHeight = Height;
                    Height = Padding.Vertical + (visiblePrimary ? primary.Height : 0) + (visibleSecondary ? secondary.Height : 0);
                }
                else if (expandedHeight > 0) Height = expandedHeight;
            }
        }

        public override Size GetPreferredSize(Size proposedSize) { return KryptonPanel.Content(this, proposedSize); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A split container whose panels are KryptonPanels docked in the standard ones.</summary>
    public class KryptonSplitContainer : SplitContainer
    {
        private readonly KryptonSplitterPanel panel1 = new KryptonSplitterPanel();
        private readonly KryptonSplitterPanel panel2 = new KryptonSplitterPanel();

        public KryptonSplitContainer()
        {
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
        }

        public new KryptonSplitterPanel Panel1 { get { return panel1; } }
        public new KryptonSplitterPanel Panel2 { get { return panel2; } }
        /// <summary>
        /// SeparatorStyle and ContainerBackStyle are only stored in this stub and change nothing on
        /// screen, whereas Krypton uses them to draw the separator and the container background.
        /// </summary>
        public SeparatorStyle SeparatorStyle { get; set; }
        public PaletteBackStyle ContainerBackStyle { get; set; }
    }

    /// <summary>A separator line, horizontal or vertical.</summary>
    public class KryptonBorderEdge : Control
    {
        private Orientation orientation = Orientation.Horizontal;

        public KryptonBorderEdge() { SetStyle(ControlStyles.ResizeRedraw, true); }

        public Orientation Orientation { get { return orientation; } set { orientation = value; Invalidate(); } }
        public PaletteBorderStyle BorderStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(KryptonManager.Palette.GetBorderColor1(BorderStyle, PaletteState.Normal)))
            {
                if (orientation == Orientation.Horizontal) e.Graphics.DrawLine(p, 0, Height / 2, Width, Height / 2);
                else e.Graphics.DrawLine(p, Width / 2, 0, Width / 2, Height);
            }
        }
    }

    /// <summary>A node of a bread crumb's tree.</summary>
    public class KryptonBreadCrumbItem : Component
    {
        private string shortText = "";
        internal KryptonBreadCrumbItem Parent;
        internal KryptonBreadCrumb Owner;

        public KryptonBreadCrumbItem()
        {
            Items = new KryptonCollection<KryptonBreadCrumbItem>();
            Items.Inserted += i => i.Parent = this;
            Items.Removed += i => { if (i.Parent == this) i.Parent = null; };
            Items.Changed += (s, e) => Refresh();
        }

        public KryptonCollection<KryptonBreadCrumbItem> Items { get; private set; }
        public string ShortText { get { return shortText; } set { shortText = value ?? ""; Refresh(); } }
        public Image Image { get; set; }
        public object Tag { get; set; }

        private void Refresh()
        {
            KryptonBreadCrumbItem root = this;
            while (root.Parent != null) root = root.Parent;
            if (root.Owner != null) root.Owner.Rebuild();
        }
    }

    /// <summary>The path from RootItem to SelectedItem as a row of buttons; a click selects that crumb.</summary>
    public class KryptonBreadCrumb : FlowLayoutPanel, ISupportInitialize
    {
        private KryptonBreadCrumbItem selectedItem;

        public KryptonBreadCrumb()
        {
            WrapContents = false;
            RootItem = new KryptonBreadCrumbItem { Owner = this };
            selectedItem = RootItem;
            BackColor = SystemColors.Window;
            Rebuild();
        }

        public KryptonBreadCrumbItem RootItem { get; private set; }
        /// <summary>
        /// ControlBackStyle, ControlBorderStyle and CrumbButtonStyle are only stored in this stub:
        /// the crumbs are always borderless flat buttons on the window colour, whereas Krypton
        /// draws them from these palette styles.
        /// </summary>
        public PaletteBackStyle ControlBackStyle { get; set; }
        public PaletteBorderStyle ControlBorderStyle { get; set; }
        public ButtonStyle CrumbButtonStyle { get; set; }
        /// <summary>
        /// DropDownNavigation is only stored in this stub, so no drop-down arrows appear between
        /// crumbs and only a click on a shown crumb changes SelectedItem, whereas Krypton offers
        /// arrows that list each crumb's children.
        /// </summary>
        public bool DropDownNavigation { get; set; }

        public KryptonBreadCrumbItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem == value) return;
                selectedItem = value;
                Rebuild();
                if (SelectedItemChanged != null) SelectedItemChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedItemChanged;

        internal void Rebuild()
        {
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            System.Collections.Generic.List<KryptonBreadCrumbItem> path = new System.Collections.Generic.List<KryptonBreadCrumbItem>();
            for (KryptonBreadCrumbItem i = selectedItem; i != null; i = i.Parent) path.Insert(0, i);
            foreach (KryptonBreadCrumbItem crumb in path)
            {
                KryptonBreadCrumbItem item = crumb;
                if (Controls.Count > 0) Controls.Add(new Label { Text = "\u203A", AutoSize = true, Margin = new Padding(0, 6, 0, 0) });
                Button b = new Button { Text = item.ShortText, Image = item.Image, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlatStyle = FlatStyle.Flat, TabStop = false };
                b.TextImageRelation = TextImageRelation.ImageBeforeText;
                b.FlatAppearance.BorderSize = 0;
                b.Click += (s, e) => SelectedItem = item;
                Controls.Add(b);
            }
            ResumeLayout();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
