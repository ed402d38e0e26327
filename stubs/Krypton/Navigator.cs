// Stand-in for the Krypton control suite (a third-party suite that no registry serves): the navigator, a tab
// control whose Pages mirror its TabPages. Pages can be dragged to a new place, which raises Pages.Reordered.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public class KryptonNavigator : TabControl, ISupportInitialize
    {
        private KryptonPage dragged;

        public KryptonNavigator()
        {
            Pages = new KryptonPageCollection();
            Pages.Inserted += p => TabPages.Insert(Pages.IndexOf(p), p);
            Pages.Removed += p => TabPages.Remove(p);
            Bar = new NavigatorBar(this);
            Button = new NavigatorButton();
            Panel = new NavigatorPanel();
            StateCommon = new PaletteNavigatorStates();
            AllowPageReorder = true;
        }

        public KryptonPageCollection Pages { get; private set; }
        public NavigatorBar Bar { get; private set; }
        public NavigatorButton Button { get; private set; }
        public NavigatorPanel Panel { get; private set; }
        public PaletteNavigatorStates StateCommon { get; private set; }
        /// <summary>
        /// NavigatorMode is stored only, so the pages always show as a plain tab row, whereas
        /// Krypton's navigator switches its whole layout by this mode.
        /// </summary>
        public NavigatorMode NavigatorMode { get; set; }
        public bool AllowPageReorder { get; set; }

        public KryptonPage SelectedPage
        {
            get { return SelectedTab as KryptonPage; }
            set { SelectedTab = value; }
        }

        public event EventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
        }

        public void PerformNeedPaint(bool needLayout)
        {
            if (needLayout) PerformLayout();
            Invalidate(true);
        }

        public void PerformNeedPagePaint(bool needLayout) { PerformNeedPaint(needLayout); }

        public void CheckPerformLayout() { PerformLayout(); }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragged = e.Button == MouseButtons.Left && AllowPageReorder ? PageAt(e.Location) : null;
        }

        /// <summary>Dragging a tab over another moves it there and raises Pages.Reordered.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragged == null || e.Button != MouseButtons.Left) return;
            KryptonPage over = PageAt(e.Location);
            if (over == null || over == dragged) return;
            int to = Pages.IndexOf(over);
            Pages.Move(dragged, to);
            TabPages.Remove(dragged);
            TabPages.Insert(to, dragged);
            SelectedTab = dragged;
            Pages.OnReordered();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragged = null;
        }

        private KryptonPage PageAt(Point p)
        {
            for (int i = 0; i < TabCount; i++)
                if (GetTabRect(i).Contains(p)) return TabPages[i] as KryptonPage;
            return null;
        }
    }

    /// <summary>The pages of a navigator; a page can be found by its Name.</summary>
    public class KryptonPageCollection : KryptonCollection<KryptonPage>
    {
        public event EventHandler Reordered;

        /// <summary>The page with this Name, or null.</summary>
        public KryptonPage this[string name]
        {
            get
            {
                foreach (KryptonPage p in this) if (p.Name == name) return p;
                return null;
            }
        }

        /// <summary>Moves a page without raising the collection's change hooks.</summary>
        internal void Move(KryptonPage page, int to)
        {
            Items.Remove(page);
            Items.Insert(to, page);
        }

        internal void OnReordered() { if (Reordered != null) Reordered(this, EventArgs.Empty); }
    }

    public class KryptonPage : TabPage, ISupportInitialize
    {
        public KryptonPage() { StateCommon = new PalettePageStates(); }

        /// <summary>
        /// UniqueName starts as null here, while Krypton's page starts with a generated unique
        /// string.
        /// </summary>
        public string UniqueName { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public Size AutoHiddenSlideSize { get; set; }
        public string ToolTipTitle { get; set; }
        public string TextDescription { get; set; }
        public PalettePageStates StateCommon { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class NavigatorBar
    {
        private readonly KryptonNavigator owner;
        private VisualOrientation barOrientation;

        internal NavigatorBar(KryptonNavigator owner) { this.owner = owner; }

        /// <summary>Where the tabs stand.</summary>
        public VisualOrientation BarOrientation
        {
            get { return barOrientation; }
            set
            {
                barOrientation = value;
                owner.Alignment = value == VisualOrientation.Left ? TabAlignment.Left : value == VisualOrientation.Right ? TabAlignment.Right
                    : value == VisualOrientation.Bottom ? TabAlignment.Bottom : TabAlignment.Top;
            }
        }
        /// <summary>
        /// Of the bar settings, only BarOrientation reaches the tabs. The ones below are stored and
        /// ignored, where Krypton sizes and styles its tabs by them.
        /// </summary>
        public BarItemSizing ItemSizing { get; set; }
        public TabStyle TabStyle { get; set; }
        public ButtonOrientation ItemOrientation { get; set; }
        public MapKryptonPageText BarMapText { get; set; }
        public Size ItemMaximumSize { get; set; }
        public Size ItemMinimumSize { get; set; }
        public TabBorderStyle TabBorderStyle { get; set; }
    }

    /// <summary>
    /// These settings are stored only, and no close, context, previous or next buttons are drawn.
    /// Krypton's navigator shows these buttons in its bar as the display values ask.
    /// </summary>
    public class NavigatorButton
    {
        public NavigatorButton()
        {
            PreviousButton = new ButtonSpecAny();
            NextButton = new ButtonSpecAny();
        }

        public ButtonSpecAny PreviousButton { get; private set; }
        public ButtonSpecAny NextButton { get; private set; }
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public CloseButtonAction CloseButtonAction { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
        public Keys CloseButtonShortcut { get; set; }
        public ContextButtonAction ContextButtonAction { get; set; }
        public ButtonDisplay ContextButtonDisplay { get; set; }
        public Keys ContextButtonShortcut { get; set; }
        public DirectionButtonAction NextButtonAction { get; set; }
        public ButtonDisplay NextButtonDisplay { get; set; }
        public DirectionButtonAction PreviousButtonAction { get; set; }
        public ButtonDisplay PreviousButtonDisplay { get; set; }
    }

    public class NavigatorPanel
    {
        public PaletteBackStyle PanelBackStyle { get; set; }
    }

    public class PaletteNavigatorStates
    {
        public PaletteNavigatorStates() { Panel = new PaletteBack(); }
        public PaletteBack Panel { get; private set; }
    }

    public class PalettePageStates
    {
        public PalettePageStates() { Page = new PaletteBack(); }
        public PaletteBack Page { get; private set; }
    }
}
