/*
 * A WinForms user control that draws a horizontal progress bar shaped like a shaded tube. The
 * Value setter clamps its input to the Minimum–Maximum range and forces a repaint. OnPaint then
 * draws the control one pixel row at a time, first with the background color across the full width
 * and then with the bar color up to the filled width. Each row's color is the base color lightened
 * or darkened according to its distance from the middle row.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TubularProgressBar {
    public class ProgressBar : UserControl {
        #region Variables and others...

        Color cBaseColor;
        Color cBackColor;
        /// <summary>
        /// _value is kept within [min, max] by the Value setter, which OnPaint relies on so the
        /// filled width never exceeds the control's Width.
        /// </summary>
        int max, min, _value, tick;

        #endregion

        #region Set and Get

        /// <summary>
        /// Modify the color of the bar :)
        /// </summary>
        public void SetColor(System.Drawing.Color newColor) {
            // No repaint is requested here, so the new color shows on the next paint.
            cBaseColor = newColor;
        }

        /// <summary>
        /// Modifie the background color of the container bar
        /// </summary>
        public void SetBackColor(System.Drawing.Color newColor) {
            cBackColor = newColor;
        }

        public int Maximum {
            get {
                return max;
            }
            set {
                max = value;
            }
        }

        public int Minimum {
            get {
                return min;
            }
            set {
                min = value;
            }
        }

        public int Value {
            get {
                return _value;
            }
            set {
                // Out-of-range input is clamped rather than rejected: with min 0 and max 100,
                // setting 150 stores 100.
                if (value <= max && value >= min)
                    _value = value;
                else if (value > max)
                    _value = max;
                else if (value < min)
                    _value = min;
                // Refresh repaints at once, so the bar follows each change of Value.
                this.Refresh();
            }
        }

        public int Tick {
            get {
                return tick;
            }
            set {
                tick = value;
            }
        }

        #endregion

        /// <summary>
        /// Normal constructor ^^
        /// </summary>
        public ProgressBar() {
            max = 100;
            min = 0;
            _value = 0;
            tick = 1;
            cBaseColor = Color.Blue;
            cBackColor = Color.FromArgb(125, 125, 155);

            // These styles hand all drawing to OnPaint and double-buffer it. ResizeRedraw matters
            // because the filled width depends on Width.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.DoubleBuffer, true);
            this.Width = 37;
            this.Height = 12;
        }

        /// <summary>
        /// Paints the back tube, then the bar up to Value: lightest at the middle row, darker toward the edges
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            // With Width 37, min 0, max 100 and Value 50, this gives 37*50/100 = 18 pixels filled.
            int fill = this.Width * (_value - min) / (max - min);
            int half = this.Height / 2;
            for (int y = 0; y < this.Height; y++) {
                // With Height 12 (half 6), row 6 gives 360/7 = 51 (lighter), row 3 gives 0, and
                // row 0 gives -51 (darker).
                int shade = 60 * (half - 2 * System.Math.Abs(y - half)) / (half + 1);
                this.PaintRow(e.Graphics, cBackColor, shade, y, this.Width);
                // The bar row is drawn after the back row so it covers it up to fill.
                this.PaintRow(e.Graphics, cBaseColor, shade, y, fill);
            }
        }

        private void PaintRow(Graphics g, Color color, int shade, int y, int width) {
            // A negative shade is passed to DarkColor as a positive amount.
            Color c = shade >= 0 ? this.LightColor(color, shade) : this.DarkColor(color, -shade);
            using (SolidBrush brush = new SolidBrush(c)) {
                g.FillRectangle(brush, 0, y, width, 1);
            }
        }

        private Color LightColor(Color color, int inc) {
            int Rc = color.R;
            int Gc = color.G;
            int Bc = color.B;
            // Each channel is raised by inc and stops at 255, so R=250 with inc=10 gives 255.
            Rc = System.Math.Min(Rc + inc, 255);
            Gc = System.Math.Min(Gc + inc, 255);
            Bc = System.Math.Min(Bc + inc, 255);
            return Color.FromArgb(Rc, Gc, Bc);
        }

        private Color DarkColor(Color color, int inc) {
            int Rc = color.R;
            int Gc = color.G;
            int Bc = color.B;
            // Each channel is lowered by inc and stops at 0.
            Rc = System.Math.Max(Rc - inc, 0);
            Gc = System.Math.Max(Gc - inc, 0);
            Bc = System.Math.Max(Bc - inc, 0);
            return Color.FromArgb(Rc, Gc, Bc);
        }
    }
}
