// Stand-in for the Krypton control suite (a third-party suite that no registry serves): button specs, the small
// buttons that forms, headers, text boxes and the ribbon host. Each is shown as a flat Button in a strip;
// clicking raises Click with the spec as sender, flips a check-button spec and opens its menus.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Common base of the button specs.</summary>
    public abstract class ButtonSpec : Component
    {
        private string text = "";
        private Image image;
        private PaletteButtonSpecStyle type;
        private string toolTipBody;
        internal Control View;
        internal event EventHandler Changed;

        protected ButtonSpec() { ImageStates = new ImageStates(); }

        public string UniqueName { get; set; }
        public PaletteButtonStyle Style { get; set; }
        public PaletteRelativeEdgeAlign Edge { get; set; }
        public PaletteButtonOrientation Orientation { get; set; }
        public object Tag { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; OnChanged(); } }
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public PaletteButtonSpecStyle Type { get { return type; } set { type = value; OnChanged(); } }
        public string ToolTipBody { get { return toolTipBody; } set { toolTipBody = value; OnChanged(); } }
        public Image ToolTipImage { get; set; }
        public Color ColorMap { get; set; }
        public ImageStates ImageStates { get; private set; }
        public bool AllowInheritText { get; set; }
        public bool AllowInheritExtraText { get; set; }
        public bool AllowInheritToolTipTitle { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }

        public event EventHandler Click;

        internal virtual bool IsVisible { get { return true; } }
        internal virtual bool IsEnabled { get { return true; } }
        internal virtual bool IsChecked { get { return false; } }

        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        /// <summary>Where the spec's button is shown, relative to its form's window (the program adds the form's Location).</summary>
        public ButtonSpecView GetView()
        {
            ButtonSpecView v = new ButtonSpecView();
            if (View != null)
            {
                Form form = View.FindForm();
                Point screen = View.PointToScreen(Point.Empty);
                v.ClientLocation = form != null ? new Point(screen.X - form.Location.X, screen.Y - form.Location.Y) : View.Location;
                v.ClientHeight = View.Height;
            }
            return v;
        }

        /// <summary>What a click on the spec's button does.</summary>
        internal virtual void PerformClick()
        {
            if (Click != null) Click(this, EventArgs.Empty);
            Point below = View != null ? View.PointToScreen(new Point(0, View.Height)) : Cursor.Position;
            if (KryptonContextMenu != null) KryptonContextMenu.Show(this, below);
            else if (ContextMenuStrip != null) ContextMenuStrip.Show(below);
        }

        /// <summary>The caption of the spec's button: its image, else its text, else the glyph of its Type.</summary>
        internal string Glyph
        {
            get
            {
                if (Image != null) return text;
                if (text.Length > 0) return text;
                switch (type)
                {
                    case PaletteButtonSpecStyle.ArrowUp: return "\u25B2";
                    case PaletteButtonSpecStyle.ArrowDown: return "\u25BC";
                    case PaletteButtonSpecStyle.ArrowLeft: return "\u25C4";
                    case PaletteButtonSpecStyle.ArrowRight: return "\u25BA";
                    case PaletteButtonSpecStyle.Close: return "X";
                    case PaletteButtonSpecStyle.FormMin: return "_";
                    case PaletteButtonSpecStyle.FormMax:
                    case PaletteButtonSpecStyle.FormMaximise: return "\u25A1";
                    case PaletteButtonSpecStyle.RibbonMinimize: return "^";
                    case PaletteButtonSpecStyle.PinVertical: return "\u00B7|";
                    default: return "\u2022";
                }
            }
        }
    }

    /// <summary>A general button spec: Enabled is tri-state, Checked makes it a toggle.</summary>
    public class ButtonSpecAny : ButtonSpec
    {
        private ButtonEnabled enabled = ButtonEnabled.Container;
        private bool visible = true;
        private ButtonCheckState isChecked = ButtonCheckState.NotCheckButton;

        public ButtonEnabled Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public ButtonCheckState Checked { get { return isChecked; } set { isChecked = value; OnChanged(); } }

        internal override bool IsVisible { get { return visible; } }
        internal override bool IsEnabled { get { return enabled != ButtonEnabled.False; } }
        internal override bool IsChecked { get { return isChecked == ButtonCheckState.Checked; } }

        internal override void PerformClick()
        {
            if (isChecked != ButtonCheckState.NotCheckButton)
                Checked = isChecked == ButtonCheckState.Checked ? ButtonCheckState.Unchecked : ButtonCheckState.Checked;
            base.PerformClick();
        }
    }

    /// <summary>A button in the primary or secondary header of a KryptonHeaderGroup.</summary>
    public class ButtonSpecHeaderGroup : ButtonSpecAny
    {
        private HeaderLocation headerLocation;
        public HeaderLocation HeaderLocation { get { return headerLocation; } set { headerLocation = value; OnChanged(); } }
    }

    /// <summary>The position of a spec's button, as the program reads it to place a popup.</summary>
    public class ButtonSpecView
    {
        public Point ClientLocation { get; internal set; }
        public int ClientHeight { get; internal set; }
    }

    /// <summary>A strip of buttons, one for each visible spec of a collection.</summary>
    internal class ButtonSpecStrip : FlowLayoutPanel
    {
        private readonly ToolTip toolTip = new ToolTip();
        private Func<ButtonSpec[]> source;
        private ButtonSpec[] shown = new ButtonSpec[0];

        public ButtonSpecStrip()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            WrapContents = false;
            Margin = Padding.Empty;
            Padding = new Padding(1);
        }

        /// <summary>Shows the specs of a collection that the filter keeps, and follows its changes.</summary>
        public void Bind<T>(KryptonCollection<T> specs, Func<T, bool> filter) where T : ButtonSpec
        {
            source = () => { var list = new System.Collections.Generic.List<ButtonSpec>(); foreach (T s in specs) if (filter(s)) list.Add(s); return list.ToArray(); };
            foreach (T s in specs) s.Changed += Spec_Changed;
            specs.Inserted += s => s.Changed += Spec_Changed;
            specs.Removed += s => s.Changed -= Spec_Changed;
            specs.Changed += (s, e) => Rebuild();
            Rebuild();
        }

        private void Spec_Changed(object sender, EventArgs e)
        {
            ButtonSpec s = (ButtonSpec)sender;
            if (!System.Linq.Enumerable.SequenceEqual(shown, source())) Rebuild();
            else if (s.View != null && s.View.Parent == this) Show(s, (Button)s.View);
        }

        public void Rebuild()
        {
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            shown = source();
            Visible = false;
            foreach (ButtonSpec spec in shown)
            {
                ButtonSpec s = spec;
                Button b = new Button();
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderSize = 0;
                b.Margin = new Padding(1, 0, 1, 0);
                b.TextImageRelation = TextImageRelation.ImageBeforeText;
                b.AutoSize = true;
                b.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                b.MinimumSize = new Size(20, 20);
                b.TabStop = false;
                b.Click += (o, e) => s.PerformClick();
                s.View = b;
                Show(s, b);
                Controls.Add(b);
            }
            ResumeLayout();
        }

        /// <summary>Brings one button up to date with its spec.</summary>
        private void Show(ButtonSpec s, Button b)
        {
            b.Image = s.Image;
            b.Text = s.Glyph;
            b.Enabled = s.IsEnabled;
            b.Visible = s.IsVisible;
            b.BackColor = s.IsChecked ? SystemColors.ControlDark : Color.Transparent;
            toolTip.SetToolTip(b, s.ToolTipBody);
            bool any = false;
            foreach (ButtonSpec spec in shown) any |= spec.IsVisible;
            Visible = any;
        }
    }
}
