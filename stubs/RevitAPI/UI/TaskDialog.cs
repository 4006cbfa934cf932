// Stand-in for Autodesk.Revit.UI.TaskDialog of the Revit API (stubs/RevitAPI): a modal Windows Forms dialog
// whose window text is the dialog's title, with the common buttons asked for (each button's Name is its
// TaskDialogResult), returning the button pressed.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Revit.UI
{
    public enum TaskDialogResult { None = 0, Ok = 1, Cancel = 2, Retry = 4, Yes = 6, No = 7, Close = 8 }

    [Flags]
    public enum TaskDialogCommonButtons { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32 }

    /// <summary>
    /// Has no command links in this stub, unlike Revit's TaskDialog, which offers AddCommandLink.
    /// </summary>
    public class TaskDialog
    {
        bool _verificationChecked;

        public TaskDialog(string title) { Title = title; }

        public string Title { get; set; }
        /// <summary>
        /// Ignored by Show in this stub, unlike Revit, which prefixes the title with the add-in's
        /// name when this is true.
        /// </summary>
        public bool TitleAutoPrefix { get; set; } = true;
        public string MainInstruction { get; set; } = "";
        public string MainContent { get; set; } = "";
        public string ExpandedContent { get; set; } = "";
        public string VerificationText { get; set; } = "";
        public string FooterText { get; set; } = "";
        public bool AllowCancellation { get; set; } = true;
        public TaskDialogCommonButtons CommonButtons { get; set; } = TaskDialogCommonButtons.None;
        public TaskDialogResult DefaultButton { get; set; } = TaskDialogResult.None;

        public bool WasVerificationChecked() => _verificationChecked;

        public static TaskDialogResult Show(string title, string mainInstruction) =>
            Show(title, mainInstruction, TaskDialogCommonButtons.Close);

        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons) =>
            Show(title, mainInstruction, buttons, TaskDialogResult.None);

        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons, TaskDialogResult defaultButton) =>
            new TaskDialog(title) { MainInstruction = mainInstruction, CommonButtons = buttons, DefaultButton = defaultButton }.Show();

        public TaskDialogResult Show()
        {
            TaskDialogCommonButtons buttons = CommonButtons == TaskDialogCommonButtons.None ? TaskDialogCommonButtons.Close : CommonButtons;
            // Closing the window without pressing a button gives Cancel, or Close when
            // AllowCancellation is false and no Cancel button is shown; unlike Revit, the
            // title-bar close box works even then.
            TaskDialogResult result = AllowCancellation || (buttons & TaskDialogCommonButtons.Cancel) != 0 ? TaskDialogResult.Cancel : TaskDialogResult.Close;
            using (var form = new Form
            {
                Text = Title ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false,
                StartPosition = FormStartPosition.CenterScreen, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ShowInTaskbar = false, Padding = new Padding(10),
            })
            {
                var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill, WrapContents = false };
                form.Controls.Add(panel);
                AddLabel(panel, "MainInstruction", MainInstruction, new Font(Control.DefaultFont.FontFamily, 11f, FontStyle.Bold));
                AddLabel(panel, "MainContent", MainContent, null);
                // Shown at once as a plain label in this stub, unlike Revit, which hides expanded
                // content until the user expands it.
                AddLabel(panel, "ExpandedContent", ExpandedContent, null);
                CheckBox verification = null;
                if (!string.IsNullOrEmpty(VerificationText))
                {
                    verification = new CheckBox { Name = "Verification", Text = VerificationText, AutoSize = true };
                    panel.Controls.Add(verification);
                }
                var row = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true, WrapContents = false, Anchor = AnchorStyles.Right };
                panel.Controls.Add(row);
                foreach (TaskDialogCommonButtons b in new[] { TaskDialogCommonButtons.Ok, TaskDialogCommonButtons.Yes, TaskDialogCommonButtons.No,
                    TaskDialogCommonButtons.Retry, TaskDialogCommonButtons.Cancel, TaskDialogCommonButtons.Close })
                {
                    if ((buttons & b) == 0) continue;
                    TaskDialogResult r = ResultOf(b);
                    var button = new Button { Name = r.ToString(), Text = b == TaskDialogCommonButtons.Ok ? "OK" : b.ToString(), AutoSize = true };
                    button.Click += (s, e) => { result = r; form.Close(); };
                    row.Controls.Add(button);
                    if (r == DefaultButton || form.AcceptButton == null) form.AcceptButton = button;
                    if (b == TaskDialogCommonButtons.Cancel || b == TaskDialogCommonButtons.Close) form.CancelButton = button;
                }
                AddLabel(panel, "Footer", FooterText, null);
                form.Shown += (s, e) => ((Control)form.AcceptButton)?.Focus();
                form.ShowDialog();
                _verificationChecked = verification != null && verification.Checked;
            }
            return result;
        }

        static void AddLabel(Control parent, string name, string text, Font font)
        {
            if (string.IsNullOrEmpty(text)) return;
            var label = new Label { Name = name, Text = text, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(3, 3, 3, 9) };
            if (font != null) label.Font = font;
            parent.Controls.Add(label);
        }

        static TaskDialogResult ResultOf(TaskDialogCommonButtons b)
        {
            switch (b)
            {
                case TaskDialogCommonButtons.Ok: return TaskDialogResult.Ok;
                case TaskDialogCommonButtons.Yes: return TaskDialogResult.Yes;
                case TaskDialogCommonButtons.No: return TaskDialogResult.No;
                case TaskDialogCommonButtons.Retry: return TaskDialogResult.Retry;
                case TaskDialogCommonButtons.Cancel: return TaskDialogResult.Cancel;
                default: return TaskDialogResult.Close;
            }
        }
    }
}
