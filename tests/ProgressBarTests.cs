/*
 * Checks that Value clamps to its range and that a rendered bar shows fill, then back color, with
 * a middle row brighter than its edge.
 */
using System.Drawing;
using Xunit;

namespace TubularProgressBar.Tests {
    public class ProgressBarTests {
        /// <summary>
        /// Renders a 100x40 bar; rows 10 and 30 are unshaded, row 20 is the lightest
        /// </summary>
        static Bitmap Render(Color color, int value) {
            ProgressBar bar = new ProgressBar();
            bar.Size = new Size(100, 40);
            bar.SetColor(color);
            bar.SetBackColor(Color.Gray);
            bar.Value = value;
            Bitmap image = new Bitmap(100, 40);
            bar.DrawToBitmap(image, new Rectangle(0, 0, 100, 40));
            return image;
        }

        [Fact]
        public void ValueClampsToTheRange() {
            ProgressBar bar = new ProgressBar();
            bar.Minimum = 10;
            bar.Maximum = 50;
            bar.Value = 30;
            Assert.Equal(30, bar.Value);
            bar.Tick = 25;
            // 30 plus Tick 25 gives 55, past Maximum 50, so the setter holds it at 50.
            bar.Value += bar.Tick;
            Assert.Equal(50, bar.Value);
            bar.Value = 5;
            Assert.Equal(10, bar.Value);
        }

        [Fact]
        public void PaintsBarOverBackAsATube() {
            Bitmap image = Render(Color.Blue, 25);
            // Column 20 lies within value 25's fill and column 30 beyond it; row 10 is unshaded,
            // so colors match exactly.
            Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(20, 10).ToArgb());
            Assert.Equal(Color.Gray.ToArgb(), image.GetPixel(30, 10).ToArgb());
            Assert.True(image.GetPixel(20, 20).GetBrightness() > image.GetPixel(20, 0).GetBrightness());
        }

        [Fact]
        public void ShadesSaturateAt255() {
            // Lightening red 250 at the lightest middle row would pass 255; the channel must stop
            // at 255, not wrap.
            Assert.Equal(255, Render(Color.FromArgb(250, 0, 0), 100).GetPixel(50, 20).R);
        }
    }
}
