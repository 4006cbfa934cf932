using System.Drawing;
using System.Windows.Forms;

namespace Bralevia
{
    /// <summary>
    /// Progress window for a long run on the caller's thread. It shows itself when created and
    /// repaints on every change, since no message loop runs meanwhile.
    /// </summary>
    public class ProgressForm : Form
    {
        private readonly Label _label = new Label();
        private readonly ProgressBar _bar = new ProgressBar();

        public ProgressForm(string title, string caption, int maximum)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 70);
            _label.SetBounds(12, 10, 336, 20);
            _label.Text = caption;
            _bar.SetBounds(12, 36, 336, 22);
            _bar.Maximum = maximum;
            Controls.Add(_label);
            Controls.Add(_bar);
            Show();
            Refresh();
        }

        /// <summary>
        /// Sets the caption of the current step.
        /// </summary>
        public void SetFormat(string text)
        {
            _label.Text = text;
            Refresh();
        }

        public void Increment(int step)
        {
            _bar.Increment(step);
            Refresh();
        }
    }
}
