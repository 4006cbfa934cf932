using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using RevitHost;

namespace RvtFloorImport.Tests
{
    /// <summary>Starts the host as a user does, on the sample model, and runs Import floor.</summary>
    static class ImportRun
    {
        internal static string AddInFolder => Path.GetDirectoryName(typeof(App).Assembly.Location);

        internal static string RepoFile(string relative)
        {
            string dir = AddInFolder;
            while (!File.Exists(Path.Combine(dir, "RvtFloorImport.slnx"))) dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, relative);
        }

        internal static string DataFile => RepoFile("tests/RvtFloorImport.Tests/Data/SampleHouseFloor.xmlx");

        internal static string SampleHouse => RepoFile("stubs/RevitHost/Models/SampleHouse.xml");

        /// <summary>Loads the add-in through its manifest and opens the model (the sample house unless named).</summary>
        internal static Host StartHost(string model = null)
        {
            var host = new Host();
            host.LoadManifest(Path.Combine(AddInFolder, "RvtFloorImport.addin"));
            host.OpenDocument(model ?? SampleHouse);
            return host;
        }

        internal static Document Doc(this Host host) => host.UIApplication.ActiveUIDocument.Document;

        /// <summary>
        /// Clicks Import floor and answers the dialogs in turn; returns what each showed. Dialogs beyond
        /// the steps are closed (and listed too), so an unexpected one fails the test instead of hanging it.
        /// </summary>
        internal static DialogDriver Import(this Host host, params Func<Form, bool>[] steps)
        {
            Func<Form, bool> closeAny = form => { form.Close(); return true; };
            using (var driver = new DialogDriver(steps.Concat(Enumerable.Repeat(closeAny, 5)).ToArray()))
            {
                host.Run(host.Buttons.Single(b => b.ClassName == "RvtFloorImport.CmdImportFloor"));
                return driver;
            }
        }

        /// <summary>The sample file with changes, written to a temporary .xmlx.</summary>
        internal static string Variant(Action<XDocument> change)
        {
            XDocument xml = XDocument.Load(DataFile);
            change(xml);
            string path = Path.Combine(Path.GetTempPath(), "SampleHouseFloor-" + Guid.NewGuid().ToString("N") + ".xmlx");
            xml.Save(path);
            return path;
        }

        internal static XElement Joist(this XDocument xml, string designId) =>
            xml.Descendants().Single(e => (string)e.Attribute("DesignID") == designId && e.Name != "Wall");

        /// <summary>Types the path into the Open dialog's file-name box and clicks Open.</summary>
        internal static Func<Form, bool> OpenFile(string path) => form =>
        {
            Button open = DialogDriver.All<Button>(form).FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
            if (open == null) return false;
            DialogDriver.All<ComboBox>(form).First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
            open.PerformClick();
            return true;
        };

        internal static Func<Form, bool> Close(string formText) => form =>
        {
            if (form.Text != formText) return false;
            form.Close();
            return true;
        };
    }
}
