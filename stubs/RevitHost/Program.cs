// Stand-in for the Revit host program (stubs/RevitHost): a window with the ribbon panels the add-ins
// created and a list of the active document's elements, refreshed after each command.
// Usage: RevitHost.exe [--addin <manifest.addin>]... <model file>
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public class HostForm : Form
    {
        readonly Host _host;
        readonly TextBox _elements = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9) };

        public HostForm(Host host)
        {
            _host = host;
            Text = "Revit stand-in - " + host.UIApplication.ActiveUIDocument?.Document.Title;
            Size = new Size(900, 600);
            var ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 80 };
            foreach (RibbonPanel panel in host.ControlledApplication.Panels)
            {
                var group = new GroupBox { Text = panel.Name, AutoSize = true };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
                // Every item is cast to PushButton here, whereas a Revit ribbon panel can also
                // hold pulldown and split buttons, combo boxes and other kinds of item.
                foreach (PushButton pb in panel.Items)
                {
                    var button = new Button { Text = pb.ItemText, AutoSize = true, Tag = pb };
                    button.Click += (s, e) => { _host.Run(pb); ShowElements(); };
                    buttons.Controls.Add(button);
                }
                group.Controls.Add(buttons);
                ribbon.Controls.Add(group);
            }
            Controls.Add(_elements);
            Controls.Add(ribbon);
            ShowElements();
            FormClosed += (s, e) => _host.Shutdown();
        }

        void ShowElements()
        {
            _elements.Lines = ElementList.Describe(_host.UIApplication.ActiveUIDocument?.Document).ToArray();
            _elements.Select(0, 0);
        }
    }

    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            var host = new Host();
            string model = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--addin") host.LoadManifest(args[++i]);
                else model = args[i];
            }
            if (model != null) host.OpenDocument(model);
            Application.EnableVisualStyles();
            Application.Run(new HostForm(host));
            return 0;
        }
    }
}
