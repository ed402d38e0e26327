// Stand-in for the Krypton control suite (a third-party suite that no registry serves): the form and the
// plain controls, each built on the WinForms control that does the work. Values.Text is the control's Text,
// Values.Image is shown, ExtraText is drawn as a second, smaller text; fonts and colours set through
// StateCommon are applied; the other style properties are kept and ignored.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;

namespace ComponentFactory.Krypton.Toolkit
{
    internal static class Look
    {
        /// <summary>Applies a font and text colour set through StateCommon to the control.</summary>
        public static void Apply(Control c, PaletteContent content)
        {
            if (content.SetFont != null) c.Font = content.SetFont;
            if (!content.SetColor.IsEmpty) c.ForeColor = content.SetColor;
        }

        /// <summary>Draws the ExtraText as a second, smaller line at the bottom of the control.</summary>
        public static void PaintExtraText(Graphics g, Control c, string extraText)
        {
            if (string.IsNullOrEmpty(extraText)) return;
            using (Font f = new Font(c.Font.FontFamily, Math.Max(6f, c.Font.Size - 1)))
                TextRenderer.DrawText(g, extraText, f, new Rectangle(2, c.Height - f.Height - 3, c.Width - 4, f.Height + 2),
                    c.Enabled ? SystemColors.GrayText : SystemColors.InactiveCaption, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
        }

        public static Font Bold(Font f) { return new Font(f, FontStyle.Bold); }
    }

    /// <summary>Base of the program's windows. ButtonSpecs are shown at the top right; ribbon shortcut keys work.</summary>
    public class KryptonForm : Form
    {
        private ButtonSpecStrip strip;
        private int paintSuspended;

        public KryptonForm()
        {
            ButtonSpecs = new KryptonCollection<ButtonSpecAny>();
            ButtonSpecs.Inserted += s => EnsureStrip();
        }

        public KryptonCollection<ButtonSpecAny> ButtonSpecs { get; private set; }
        /// <summary>A second caption text; the stand-in draws no caption of its own, so it is kept only.</summary>
        public string TextExtra { get; set; }
        /// <summary>
        /// This is kept only. The stub never merges a status strip into the form's lower border as
        /// Krypton can.
        /// </summary>
        public bool AllowStatusStripMerge { get; set; }

        /// <summary>
        /// The strip is created when the first ButtonSpec is inserted. It sits inside the client
        /// area at the top-right corner and is brought to the front on load, so it can cover other
        /// controls there. Krypton instead draws a form's ButtonSpecs in its own caption bar.
        /// </summary>
        private void EnsureStrip()
        {
            if (strip != null) return;
            strip = new ButtonSpecStrip();
            strip.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            strip.Bind(ButtonSpecs, s => true);
            strip.SizeChanged += (s, e) => strip.Location = new Point(ClientSize.Width - strip.Width, 0);
            Controls.Add(strip);
            strip.Location = new Point(ClientSize.Width - strip.Width, 0);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (strip != null) strip.BringToFront();
        }

        public void PerformNeedPaint(bool needLayout)
        {
            if (needLayout) PerformLayout();
            Invalidate(true);
        }

        /// <summary>
        /// With no custom caption or border of its own, the stub lays out and repaints only the
        /// client area here. Krypton recomputes and redraws the non-client frame that it draws
        /// itself.
        /// </summary>
        public void RecalcNonClient() { PerformLayout(); }

        public void RedrawNonClient() { Invalidate(); }

        /// <summary>Stops painting the form until the matching ResumePaint.</summary>
        public void SuspendPaint() { paintSuspended++; }

        public void ResumePaint()
        {
            if (paintSuspended > 0) paintSuspended--;
            if (paintSuspended == 0) Invalidate(true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (paintSuspended == 0) base.OnPaint(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            foreach (Control c in Controls)
            {
                KryptonRibbon ribbon = c as KryptonRibbon;
                if (ribbon != null && ribbon.ProcessShortcut(keyData)) return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>Common base of KryptonButton and KryptonDropButton; ButtonStyle.LowProfile draws it flat with no border.</summary>
    public abstract class KryptonButtonBase : Button
    {
        private ButtonStyle buttonStyle;

        protected KryptonButtonBase()
        {
            Values = new ButtonValues(this);
            Values.Changed += (s, e) => { Image = Values.Image; Invalidate(); };
            TextImageRelation = TextImageRelation.ImageBeforeText;
            StateCommon = new PaletteTriple(this);
            StateCommon.Changed += (s, e) => Look.Apply(this, StateCommon.Content);
            StateTracking = new PaletteTriple(this);
        }

        public ButtonValues Values { get; private set; }
        public PaletteTriple StateCommon { get; private set; }
        public PaletteTriple StateTracking { get; private set; }

        public ButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                FlatStyle = value == ButtonStyle.LowProfile || value == ButtonStyle.ButtonSpec || value == ButtonStyle.ListItem ? FlatStyle.Flat : FlatStyle.Standard;
                FlatAppearance.BorderSize = FlatStyle == FlatStyle.Flat ? 0 : 1;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Look.PaintExtraText(e.Graphics, this, Values.ExtraText);
        }
    }

    /// <summary>A push button.</summary>
    public class KryptonButton : KryptonButtonBase { }

    /// <summary>A button that opens its context menu below (or right of) itself.</summary>
    public class KryptonDropButton : KryptonButtonBase
    {
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public bool Splitter { get; set; }
        public VisualOrientation DropDownOrientation { get; set; }

        public event EventHandler<ContextPositionMenuArgs> DropDown;

        /// <summary>
        /// Every click opens the menu, whether or not Splitter is set. In Krypton, a splitter drop
        /// button opens the menu only from its arrow part, and a click on the main part just raises
        /// Click.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            PerformDropDown();
        }

        /// <summary>Raises DropDown and, unless it is cancelled, shows the menu.</summary>
        public void PerformDropDown()
        {
            ContextPositionMenuArgs e = new ContextPositionMenuArgs(KryptonContextMenu);
            if (DropDown != null) DropDown(this, e);
            if (e.Cancel || KryptonContextMenu == null) return;
            Point p = DropDownOrientation == VisualOrientation.Right ? new Point(Width, 0) : new Point(0, Height);
            KryptonContextMenu.Show(this, PointToScreen(p));
        }
    }

    public class ContextPositionMenuArgs : CancelEventArgs
    {
        public ContextPositionMenuArgs(KryptonContextMenu menu) { KryptonContextMenu = menu; }
        public KryptonContextMenu KryptonContextMenu { get; private set; }
    }

    /// <summary>A toggle button.</summary>
    public class KryptonCheckButton : CheckBox
    {
        public KryptonCheckButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            Values = new ButtonValues(this);
            Values.Changed += (s, e) => { Image = Values.Image; Invalidate(); };
            StateCommon = new PaletteTriple(this);
            StateCommon.Changed += (s, e) => Look.Apply(this, StateCommon.Content);
        }

        public ButtonValues Values { get; private set; }
        public PaletteTriple StateCommon { get; private set; }
        public ButtonStyle ButtonStyle { get; set; }

        public AutoSizeMode AutoSizeMode
        {
            get { return GetAutoSizeMode(); }
            set { SetAutoSizeMode(value); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Look.PaintExtraText(e.Graphics, this, Values.ExtraText);
        }
    }

    public class ColorEventArgs : EventArgs
    {
        public ColorEventArgs(Color color) { Color = color; }
        public Color Color { get; private set; }
    }

    /// <summary>A button that picks a colour with the colour dialog and shows it as a swatch.</summary>
    public class KryptonColorButton : Button
    {
        private Color selectedColor = Color.Red;

        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                if (selectedColor == value) return;
                selectedColor = value;
                Invalidate();
                if (SelectedColorChanged != null) SelectedColorChanged(this, new ColorEventArgs(value));
            }
        }

        public event EventHandler<ColorEventArgs> SelectedColorChanged;

        /// <summary>
        /// The standard colour dialog opens on every click. Krypton's colour button first drops a
        /// menu of colour swatches and offers the dialog from there. Cancelling the dialog leaves
        /// SelectedColor untouched, so SelectedColorChanged is not raised.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog d = new ColorDialog())
            {
                d.Color = selectedColor;
                if (d.ShowDialog(FindForm()) == DialogResult.OK) SelectedColor = d.Color;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush b = new SolidBrush(selectedColor))
                e.Graphics.FillRectangle(b, 4, Height - 8, Width - 8, 4);
        }
    }

    /// <summary>Makes its check buttons mutually exclusive; CheckedButton is the checked one or null.</summary>
    public class KryptonCheckSet : Component, ISupportInitialize
    {
        private KryptonCheckButton checkedButton;

        public KryptonCheckSet()
        {
            CheckButtons = new KryptonCollection<KryptonCheckButton>();
            CheckButtons.Inserted += b => { b.AutoCheck = false; b.Click += Button_Click; b.CheckedChanged += Button_CheckedChanged; if (b.Checked) Button_CheckedChanged(b, EventArgs.Empty); };
            CheckButtons.Removed += b => { b.AutoCheck = true; b.Click -= Button_Click; b.CheckedChanged -= Button_CheckedChanged; if (b == checkedButton) SetChecked(null); };
        }

        public KryptonCheckSet(IContainer container) : this() { container.Add(this); }

        public KryptonCollection<KryptonCheckButton> CheckButtons { get; private set; }
        public bool AllowUncheck { get; set; }
        public KryptonCheckButton CheckedButton { get { return checkedButton; } }

        public event EventHandler CheckedButtonChanged;

        private void Button_Click(object sender, EventArgs e)
        {
            KryptonCheckButton b = (KryptonCheckButton)sender;
            if (!b.Checked) b.Checked = true;
            else if (AllowUncheck) b.Checked = false;
        }

        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            KryptonCheckButton b = (KryptonCheckButton)sender;
            if (b.Checked)
            {
                KryptonCheckButton old = checkedButton;
                checkedButton = b;
                if (old != null && old != b) old.Checked = false;
                if (old != b) SetChecked(b);
            }
            else if (b == checkedButton) SetChecked(null);
        }

        private void SetChecked(KryptonCheckButton b)
        {
            checkedButton = b;
            if (CheckedButtonChanged != null) CheckedButtonChanged(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A label; Title and Bold styles draw it bold; ExtraText follows the text.</summary>
    public class KryptonLabel : Label
    {
        private LabelStyle labelStyle;

        public KryptonLabel()
        {
            Values = new LabelValues(this);
            Values.Changed += (s, e) =>
            {
                Image = Values.Image;
                ImageAlign = ContentAlignment.MiddleLeft;
                Padding = new Padding(Image != null ? Image.Width + 2 : 0, 0, 0, 0);
                if (AutoSize) Size = GetPreferredSize(Size.Empty);
                Invalidate();
            };
            StateCommon = new PaletteContent(this);
            StateCommon.Changed += (s, e) => { Look.Apply(this, StateCommon); if (StateCommon.Padding.All != -1) Padding = StateCommon.Padding; };
            AutoSize = true;
        }

        public LabelValues Values { get; private set; }
        public PaletteContent StateCommon { get; private set; }

        public LabelStyle LabelStyle
        {
            get { return labelStyle; }
            set
            {
                // Only the three bold styles change the font, by replacing it with a bold copy.
                // Setting another style afterwards keeps that bold font, whereas Krypton takes
                // each style's font from its palette.
                labelStyle = value;
                if (value == LabelStyle.TitleControl || value == LabelStyle.TitlePanel || value == LabelStyle.BoldControl)
                    Font = Look.Bold(Font);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size s = base.GetPreferredSize(proposedSize);
            if (Values != null && !string.IsNullOrEmpty(Values.ExtraText)) s.Width += TextRenderer.MeasureText(" " + Values.ExtraText, Font).Width;
            return s;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Values.ExtraText)) return;
            int x = Padding.Left + TextRenderer.MeasureText(Text, Font).Width;
            TextRenderer.DrawText(e.Graphics, Values.ExtraText, Font, new Point(x, Padding.Top), SystemColors.GrayText);
        }
    }

    /// <summary>A label that wraps its text within MaximumSize.</summary>
    public class KryptonWrapLabel : Label
    {
        public KryptonWrapLabel() { AutoSize = true; }
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            AutoSize = true;
            Values = new LabelValues(this);
            Values.Changed += (s, e) => Image = Values.Image;
        }

        public LabelValues Values { get; private set; }
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton()
        {
            AutoSize = true;
            Values = new LabelValues(this);
            Values.Changed += (s, e) => Image = Values.Image;
        }

        public LabelValues Values { get; private set; }
    }

    /// <summary>A text box; its ButtonSpecs are small buttons at its right edge.</summary>
    public class KryptonTextBox : TextBox
    {
        private readonly ButtonSpecStrip strip = new ButtonSpecStrip();

        /// <summary>
        /// In Krypton the text box is a container around an inner TextBox. Here the control is the
        /// TextBox itself, and the ButtonSpec strip is docked at its right as a child control.
        /// </summary>
        public KryptonTextBox()
        {
            ButtonSpecs = new KryptonCollection<ButtonSpecAny>();
            StateCommon = new PaletteInputControlStates(this);
            StateCommon.Changed += (s, e) => Look.Apply(this, StateCommon.Content);
            strip.Dock = DockStyle.Right;
            strip.Cursor = Cursors.Default;
            strip.Bind(ButtonSpecs, b => true);
            Controls.Add(strip);
        }

        public KryptonCollection<ButtonSpecAny> ButtonSpecs { get; private set; }
        public PaletteInputControlStates StateCommon { get; private set; }
        public InputControlStyle InputControlStyle { get; set; }
        public bool AllowButtonSpecToolTips { get; set; }
    }

    public class KryptonRichTextBox : RichTextBox
    {
        public InputControlStyle InputControlStyle { get; set; }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonListBox : ListBox
    {
        /// <summary>The list box that does the work: this one.</summary>
        public ListBox ContainedControl { get { return this; } }
    }

    public class KryptonTreeView : TreeView
    {
        public KryptonTreeView()
        {
            StateCommon = new PaletteTreeStates(this);
            StateCommon.Changed += (s, e) => Look.Apply(this, StateCommon.Node.Content);
        }

        public PaletteTreeStates StateCommon { get; private set; }
        public PaletteBackStyle BackStyle { get; set; }
        public new PaletteBorderStyle BorderStyle { get; set; }
        public ButtonStyle ItemStyle { get; set; }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        public InputControlStyle InputControlStyle { get; set; }
    }

    public class KryptonTrackBar : TrackBar
    {
        public PaletteBackStyle BackStyle { get; set; }
        public bool DrawBackground { get; set; }
        public PaletteTrackBarSize TrackBarSize { get; set; }
    }

    /// <summary>A data grid with a white background and no outer border.</summary>
    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView()
        {
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            GridStyles = new DataGridViewStyles();
            StateCommon = new PaletteGridStates();
        }

        public DataGridViewStyles GridStyles { get; private set; }
        public PaletteGridStates StateCommon { get; private set; }
        public bool HideOuterBorders { get; set; }

        /// <summary>
        /// The top-left cell on screen. Mono's grid only keeps what was set here and never works
        /// it out, so it is found from the first shown row and visible column.
        /// </summary>
        public new DataGridViewCell FirstDisplayedCell
        {
            get
            {
                DataGridViewColumn column = null;
                foreach (DataGridViewColumn c in Columns)
                    if (c.Visible && (column == null || c.DisplayIndex < column.DisplayIndex)) column = c;
                if (base.FirstDisplayedCell != null || column == null || RowCount == 0)
                    return base.FirstDisplayedCell;
                return this[column.Index, Math.Max(0, FirstDisplayedScrollingRowIndex)];
            }
            set { base.FirstDisplayedCell = value; }
        }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn { }

    public class KryptonDataGridViewButtonColumn : DataGridViewButtonColumn { }
}
