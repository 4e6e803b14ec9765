/*
 * Shows a form with two bars, the second recolored and taller, and advances both from one 50 ms
 * timer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TubularProgressBar {
    static class Program {
        /// <summary>
        /// Shows two bars on a form, each advanced by its Tick on a timer
        /// </summary>
        static void Main() {
            Form form = new Form();
            ProgressBar first = new ProgressBar();
            ProgressBar second = new ProgressBar();
            second.SetColor(Color.OrangeRed);
            second.SetBackColor(Color.DarkSlateGray);
            first.SetBounds(20, 20, 240, 20);
            second.SetBounds(20, 60, 240, 40);
            form.Controls.Add(first);
            form.Controls.Add(second);
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate {
                foreach (ProgressBar bar in new[] { first, second }) {
                    // A full bar wraps to Minimum; otherwise it adds Tick, and the Value setter
                    // clamps any overshoot to Maximum, so the next tick wraps.
                    bar.Value = bar.Value >= bar.Maximum ? bar.Minimum : bar.Value + bar.Tick;
                }
            };
            timer.Start();
            // Blocks while the form is open, pumping messages so the timer fires.
            Application.Run(form);
        }
    }
}
