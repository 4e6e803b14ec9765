using System.Drawing;
using System.Windows.Forms;

namespace TubularProgressBar {
    public class ProgressBar : UserControl {
        #region Variables and others...

        Color cBaseColor;
        Color cBackColor;
        int max, min, _value, tick;

        #endregion

        #region Set and Get

        /// <summary>
        /// Modify the color of the bar :)
        /// </summary>
        public void SetColor(System.Drawing.Color newColor) {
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
                // Clamps out-of-range input to the nearest bound instead of throwing, e.g. with
                // 0..100 a value of 150 stores 100 and -5 stores 0.
                if (value <= max && value >= min)
                    _value = value;
                else if (value > max)
                    _value = max;
                else if (value < min)
                    _value = min;
                // Repaints synchronously on every assignment, even when the stored value did not
                // change.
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

            // Double buffering with all painting in WM_PAINT avoids flicker on repeated refreshes.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.DoubleBuffer, true);
            this.Width = 37;
            this.Height = 12;
        }

        private Color LightColor(Color color, int inc) {
            int Rc = color.R;
            int Gc = color.G;
            int Bc = color.B;
            // Each channel is raised only if the result stays within 255; a channel that would
            // overflow keeps its old value, so R=250 with inc=10 stays 250.
            if (Rc + inc <= 255) Rc += inc;
            if (Gc + inc <= 255) Gc += inc;
            if (Bc + inc <= 255) Bc += inc;
            // The alpha of the input colour is not carried over, so the result is always fully
            // opaque.
            return Color.FromArgb(Rc, Gc, Bc);
        }

        private Color DarkColor(Color color, int inc) {
            int Rc = color.R;
            int Gc = color.G;
            int Bc = color.B;
            // A channel is lowered only if it would not go below 0; otherwise it is left unchanged
            // rather than set to zero.
            if (Rc >= inc) Rc -= inc;
            if (Gc >= inc) Gc -= inc;
            if (Bc >= inc) Bc -= inc;
            return Color.FromArgb(Rc, Gc, Bc);
        }
    }
}
