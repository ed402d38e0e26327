// Stand-in for a third-party progress bar control that no package registry serves: a WinForms
// control drawing a bar from StartColor to EndColor at Value of MaxValue, with a glow of GlowColor
// and GlowWidth that sweeps across while Animate is on (after each sweep it pauses PauseInterval ms).
// In the SixsInWindowsForm style the value is not drawn and only the glow runs (searching).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VistaStyleProgressBar
{
    public enum StylePaska { Sixs, SixsInWindowsForm }

    public class ProgressBar : Control
    {
        private int value, maxValue = 100, glowX;
        private readonly Timer timer = new Timer { Interval = 30 };
        private DateTime pauseEnd;

        public int GlowWidth { get; set; } = 100;
        public long PauseInterval { get; set; }
        public Color StartColor { get; set; } = Color.LimeGreen;
        public Color EndColor { get; set; } = Color.LimeGreen;
        public Color GlowColor { get; set; } = Color.White;
        public StylePaska Styl { get; set; }

        public int Value { get { return value; } set { this.value = Math.Max(0, Math.Min(value, maxValue)); Invalidate(); } }
        public int MaxValue { get { return maxValue; } set { maxValue = Math.Max(0, value); Value = this.value; } }

        public bool Animate
        {
            get { return timer.Enabled; }
            set { timer.Enabled = value; glowX = -GlowWidth; Invalidate(); }
        }

        public ProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now < pauseEnd) return;
                glowX += 8;
                if (glowX > Width) { glowX = -GlowWidth; pauseEnd = DateTime.Now.AddMilliseconds(PauseInterval); }
                Invalidate();
            };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle ramka = new Rectangle(0, 0, Width - 1, Height - 1);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, ramka);
            int szerokosc = Styl == StylePaska.SixsInWindowsForm || maxValue == 0 ? 0 : (int)((long)Width * value / maxValue);
            if (szerokosc > 0)
                using (LinearGradientBrush pedzel = new LinearGradientBrush(new Rectangle(0, 0, szerokosc, Height), StartColor, EndColor, LinearGradientMode.Horizontal))
                    e.Graphics.FillRectangle(pedzel, 0, 0, szerokosc, Height);
            if (timer.Enabled && GlowWidth > 0)
                using (LinearGradientBrush pedzel = new LinearGradientBrush(new Rectangle(glowX, 0, GlowWidth, Height), Color.Transparent, Color.FromArgb(150, GlowColor), LinearGradientMode.Horizontal))
                {
                    pedzel.SetBlendTriangularShape(0.5f);
                    e.Graphics.FillRectangle(pedzel, glowX, 0, GlowWidth, Height);
                }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, ramka);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
