// Stand-in for the Krypton control suite (a third-party suite that no registry serves): the global manager,
// the palette that hands out theme colours, fonts and glyphs, and the value/state objects that the designer
// code writes through (Values.Text, StateCommon.Back.Color1, ...). Styling that carries meaning (colours,
// fonts, images) reaches the owning control through the Changed events; the rest is stored and ignored.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>The theme values that the program reads to colour its own drawing.</summary>
    public interface IPalette
    {
        Color GetBackColor1(PaletteBackStyle style, PaletteState state);
        Color GetBackColor2(PaletteBackStyle style, PaletteState state);
        Color GetBorderColor1(PaletteBorderStyle style, PaletteState state);
        Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state);
        Color GetContentShortTextColor2(PaletteContentStyle style, PaletteState state);
        Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state);
        Image GetCheckBoxImage(bool enabled, CheckState checkState, bool tracking, bool pressed);
        Image GetGalleryButtonImage(PaletteRibbonGalleryButton button, PaletteState state);
    }

    /// <summary>A plain colour table for the two palette modes the program selects; all colours are opaque.</summary>
    public class KryptonPalette : Component, IPalette
    {
        internal PaletteModeManager Mode = KryptonManager.Mode;

        /// <summary>
        /// Every palette mode other than Office2010Black gets the same light colours, though
        /// Krypton's Office 2007 blue and silver palettes differ in colour.
        /// </summary>
        private bool Dark { get { return Mode == PaletteModeManager.Office2010Black; } }

        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            Color c;
            string name = style.ToString();
            if (name.StartsWith("Grid") || style == PaletteBackStyle.ControlClient)
                c = Color.White;
            else if (name.StartsWith("Header"))
                c = Dark ? Color.FromArgb(188, 188, 188) : Color.FromArgb(213, 220, 230);
            else if (name.StartsWith("Button"))
                c = Dark ? Color.FromArgb(206, 206, 206) : Color.FromArgb(224, 228, 234);
            else
                c = Dark ? Color.FromArgb(222, 222, 222) : Color.FromArgb(233, 237, 241);
            if (state == PaletteState.Pressed || state == PaletteState.CheckedNormal)
                c = ControlPaint.Dark(c, 0.1f);
            else if (state == PaletteState.Tracking)
                c = Color.FromArgb(255, 231, 162);
            return c;
        }

        public Color GetBackColor2(PaletteBackStyle style, PaletteState state)
        {
            return ControlPaint.Dark(GetBackColor1(style, state), 0.05f);
        }

        public Color GetBorderColor1(PaletteBorderStyle style, PaletteState state)
        {
            // Style and state are ignored, so every border gets one colour per mode. Krypton's
            // palettes vary the border colour by both.
            return Dark ? Color.FromArgb(110, 110, 110) : Color.FromArgb(160, 168, 178);
        }

        public Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state)
        {
            // Text colour ignores style and state and follows the system colour, where Krypton
            // takes it from the theme.
            return SystemColors.ControlText;
        }

        public Color GetContentShortTextColor2(PaletteContentStyle style, PaletteState state)
        {
            return SystemColors.ControlText;
        }

        public Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state)
        {
            // The result is always the system default font, not the theme's font for the given
            // style as in Krypton.
            return Control.DefaultFont;
        }

        public Image GetCheckBoxImage(bool enabled, CheckState checkState, bool tracking, bool pressed)
        {
            Bitmap b = new Bitmap(13, 13);
            using (Graphics g = Graphics.FromImage(b))
            {
                // Indeterminate is drawn as checked and tracking is ignored, while Krypton's
                // palettes have their own images for both.
                ButtonState s = checkState == CheckState.Unchecked ? ButtonState.Normal : ButtonState.Checked;
                if (!enabled) s |= ButtonState.Inactive;
                if (pressed) s |= ButtonState.Pushed;
                ControlPaint.DrawCheckBox(g, 0, 0, 13, 13, s | ButtonState.Flat);
            }
            return b;
        }

        public Image GetGalleryButtonImage(PaletteRibbonGalleryButton button, PaletteState state)
        {
            Bitmap b = new Bitmap(9, 6);
            using (Graphics g = Graphics.FromImage(b))
            {
                Point[] arrow = button == PaletteRibbonGalleryButton.Up
                    ? new[] { new Point(0, 5), new Point(8, 5), new Point(4, 1) }
                    : new[] { new Point(0, 1), new Point(8, 1), new Point(4, 5) };
                g.FillPolygon(SystemBrushes.ControlText, arrow);
            }
            return b;
        }
    }

    /// <summary>Holds the global theme: the palette mode that all windows share.</summary>
    public class KryptonManager : Component
    {
        internal static PaletteModeManager Mode = PaletteModeManager.Office2007Silver;
        private static KryptonPalette palette = new KryptonPalette();

        public KryptonManager() { }
        public KryptonManager(IContainer container) { container.Add(this); }

        public PaletteModeManager GlobalPaletteMode
        {
            get { return Mode; }
            // Only the palette is replaced, and no event tells open controls to repaint. Krypton's
            // manager raises GlobalPaletteChanged here so that every Krypton control redraws.
            set { Mode = value; palette = new KryptonPalette(); }
        }

        public IPalette GlobalPalette { get { return palette; } }

        /// <summary>The palette of the current mode, for the controls' own colours.</summary>
        internal static IPalette Palette { get { return palette; } }

        /// <summary>Custom window chrome is not drawn by the stand-in; the value is kept.</summary>
        public bool GlobalAllowFormChrome { get; set; }
    }

    /// <summary>Common base of the value/state objects: raises Changed when a value is set.</summary>
    public abstract class KryptonValues
    {
        internal event EventHandler Changed;

        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        protected void Set<T>(ref T field, T value) { field = value; OnChanged(); }

        protected T Child<T>(T child) where T : KryptonValues { child.Changed += (s, e) => OnChanged(); return child; }
    }

    public class PaletteBack : KryptonValues
    {
        private Color color1 = Color.Empty, color2 = Color.Empty;
        private Image image;
        private InheritBool draw;
        public Color Color1 { get { return color1; } set { Set(ref color1, value); } }
        public Color Color2 { get { return color2; } set { Set(ref color2, value); } }
        public Image Image { get { return image; } set { Set(ref image, value); } }
        public PaletteRectangleAlign ImageAlign { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
        public InheritBool Draw { get { return draw; } set { Set(ref draw, value); } }
    }

    public class PaletteBorder : KryptonValues
    {
        private Color color1 = Color.Empty;
        private PaletteDrawBorders drawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        private int width = -1;
        private InheritBool draw;
        public Color Color1 { get { return color1; } set { Set(ref color1, value); } }
        public PaletteDrawBorders DrawBorders { get { return drawBorders; } set { Set(ref drawBorders, value); } }
        public int Width { get { return width; } set { Set(ref width, value); } }
        public InheritBool Draw { get { return draw; } set { Set(ref draw, value); } }
    }

    public class PaletteContentText : KryptonValues
    {
        private Font font;
        private Color color1 = Color.Empty, color2 = Color.Empty;
        public Font Font { get { return font; } set { Set(ref font, value); } }
        public Color Color1 { get { return color1; } set { Set(ref color1, value); } }
        public Color Color2 { get { return color2; } set { Set(ref color2, value); } }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
        public InheritBool MultiLine { get; set; }
        public PaletteTextTrim Trim { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
    }

    public class PaletteContentImage : KryptonValues
    {
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
    }

    public class PaletteContent : KryptonValues
    {
        private readonly Control owner;
        private Font font;
        private Padding padding = new Padding(-1);
        public PaletteContent() : this(null) { }
        internal PaletteContent(Control owner)
        {
            this.owner = owner;
            ShortText = Child(new PaletteContentText());
            LongText = Child(new PaletteContentText());
            Image = Child(new PaletteContentImage());
        }
        public PaletteContentText ShortText { get; private set; }
        public PaletteContentText LongText { get; private set; }
        public PaletteContentImage Image { get; private set; }
        public Font Font { get { return font; } set { Set(ref font, value); } }
        public Padding Padding { get { return padding; } set { Set(ref padding, value); } }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
        public InheritBool MultiLine { get; set; }

        /// <summary>The font the short text is drawn with in the given state.</summary>
        public Font GetContentShortTextFont(PaletteState state)
        {
            return ShortText.Font ?? font ?? (owner != null ? owner.Font : Control.DefaultFont);
        }

        /// <summary>The font and colour set through ShortText/LongText/Font, or null/Empty where none is set.</summary>
        internal Font SetFont { get { return ShortText.Font ?? font ?? LongText.Font; } }
        internal Color SetColor { get { return ShortText.Color1.IsEmpty ? LongText.Color1 : ShortText.Color1; } }
    }

    public class PaletteTriple : KryptonValues
    {
        internal PaletteTriple(Control owner)
        {
            Back = Child(new PaletteBack());
            Border = Child(new PaletteBorder());
            Content = Child(new PaletteContent(owner));
        }
        public PaletteBack Back { get; private set; }
        public PaletteBorder Border { get; private set; }
        public PaletteContent Content { get; private set; }
    }

    public class PaletteDouble : KryptonValues
    {
        internal PaletteDouble()
        {
            Back = Child(new PaletteBack());
            Border = Child(new PaletteBorder());
        }
        public PaletteBack Back { get; private set; }
        public PaletteBorder Border { get; private set; }
    }

    public class PaletteGridStates : KryptonValues
    {
        internal PaletteGridStates() { HeaderColumn = Child(new PaletteTriple(null)); }
        public PaletteTriple HeaderColumn { get; private set; }
        public PaletteBackStyle BackStyle { get; set; }
    }

    public class PaletteTreeStates : KryptonValues
    {
        internal PaletteTreeStates(Control owner) { Node = Child(new PaletteTriple(owner)); }
        public PaletteTriple Node { get; private set; }
    }

    public class PaletteInputControlStates : KryptonValues
    {
        internal PaletteInputControlStates(Control owner) { Content = Child(new PaletteContent(owner)); }
        public PaletteContent Content { get; private set; }
    }

    public class PaletteContextMenuItemState : KryptonValues
    {
        internal PaletteContextMenuItemState() { ItemTextAlternate = Child(new PaletteContent()); }
        public PaletteContent ItemTextAlternate { get; private set; }
    }

    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }

    public class ImageStates
    {
        public Image ImageNormal { get; set; }
        public Image ImageDisabled { get; set; }
        public Image ImagePressed { get; set; }
        public Image ImageTracking { get; set; }
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    /// <summary>The visible content of a button: Text is the control's own Text; ExtraText is a second line.</summary>
    public class ButtonValues : KryptonValues
    {
        private readonly Control owner;
        private Image image;
        private string extraText = "";
        internal ButtonValues(Control owner) { this.owner = owner; ImageStates = new ImageStates(); }
        public string Text { get { return owner.Text; } set { owner.Text = value; } }
        public string ExtraText { get { return extraText; } set { Set(ref extraText, value ?? ""); } }
        public Image Image { get { return image; } set { Set(ref image, value); } }
        public ImageStates ImageStates { get; private set; }
    }

    /// <summary>The visible content of a label, check box or radio button.</summary>
    public class LabelValues : ButtonValues
    {
        internal LabelValues(Control owner) : base(owner) { }
    }

    /// <summary>The caption of a group box or header: Heading, Description and Image.</summary>
    public class HeaderValues : KryptonValues
    {
        private string heading = "", description = "";
        private Image image;
        public string Heading { get { return heading; } set { Set(ref heading, value ?? ""); } }
        public string Description { get { return description; } set { Set(ref description, value ?? ""); } }
        public Image Image { get { return image; } set { Set(ref image, value); } }
    }
}
