using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RvtFloorImport.Tests
{
    /// <summary>
    /// Answers the modal dialogs a command opens, in order, as a user would: a Windows Forms timer
    /// (it ticks inside each dialog's message loop) finds the open form of its own thread and runs the next step on it.
    /// </summary>
    sealed class DialogDriver : IDisposable
    {
        readonly Timer _timer = new Timer { Interval = 100 };
        readonly Queue<Func<Form, bool>> _steps;

        public DialogDriver(params Func<Form, bool>[] steps)
        {
            _steps = new Queue<Func<Form, bool>>(steps);
            _timer.Tick += (s, e) => Tick();
            _timer.Start();
        }

        /// <summary>Texts of the forms answered so far, with the labels they showed.</summary>
        public List<string> Answered { get; } = new List<string>();

        public bool Done => _steps.Count == 0;

        void Tick()
        {
            if (_steps.Count == 0) return;
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !f.InvokeRequired).ToList())
            {
                string shown = form.Text + ": " + string.Join(" ", All<Label>(form).Select(l => l.Text));
                if (_steps.Peek()(form))
                {
                    _steps.Dequeue();
                    Answered.Add(shown);
                    return;
                }
            }
        }

        public void Dispose() => _timer.Dispose();

        public static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T t) yield return t;
                foreach (T child in All<T>(c)) yield return child;
            }
        }

        /// <summary>A step that clicks the button with the given text on the form with the given title.</summary>
        public static Func<Form, bool> Click(string formText, string buttonText) => form =>
        {
            if (form.Text != formText) return false;
            // Clicked after the tick returns: a dialog the click opens then gets ticks of its own.
            form.BeginInvoke((Action)All<Button>(form).First(b => b.Text == buttonText).PerformClick);
            return true;
        };
    }
}
