// Stand-in for the Revit host program (stubs/RevitHost): reads add-in manifests, loads the add-in
// assemblies, calls OnStartup, runs the commands behind the ribbon's push buttons as Revit does, and
// calls OnShutdown when it closes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public class Host
    {
        readonly List<IExternalApplication> _applications = new List<IExternalApplication>();

        public UIControlledApplication ControlledApplication { get; } = new UIControlledApplication();
        public UIApplication UIApplication { get; } = new UIApplication(new Application());

        /// <summary>Loads every AddIn of Type="Application" in the manifest and starts it.</summary>
        public void LoadManifest(string manifestPath)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(manifestPath));
            foreach (XElement addIn in XDocument.Load(manifestPath).Root.Elements("AddIn"))
            {
                if ((string)addIn.Attribute("Type") != "Application") continue;
                Assembly assembly = Assembly.LoadFrom(Path.Combine(folder, (string)addIn.Element("Assembly")));
                var app = (IExternalApplication)Activator.CreateInstance(
                    assembly.GetType((string)addIn.Element("FullClassName"), true), true);
                app.OnStartup(ControlledApplication);
                _applications.Add(app);
            }
        }

        public void OpenDocument(string modelPath)
        {
            UIApplication.OpenAndActivateDocument(modelPath);
        }

        public IEnumerable<PushButton> Buttons => ControlledApplication.Panels.SelectMany(p => p.Items);

        /// <summary>
        /// Creates the command class named by the button and calls Execute, as Revit does; a class the
        /// assembly does not hold, or a command that throws, gives Revit's failure message.
        /// </summary>
        public Result Run(PushButton button)
        {
            Type type = Assembly.LoadFrom(button.AssemblyName).GetType(button.ClassName);
            if (type == null)
            {
                TaskDialog.Show("External Tool Failure", "Failed to initialize the add-in \"" + button.ItemText
                    + "\" because the class \"" + button.ClassName + "\" cannot be found in the add-in assembly.");
                return Result.Failed;
            }
            string message = "";
            try
            {
                var command = (IExternalCommand)Activator.CreateInstance(type);
                Result result = command.Execute(new ExternalCommandData(UIApplication), ref message, new ElementSet());
                if (result == Result.Failed && message != "")
                    TaskDialog.Show("Error", message);
                return result;
            }
            catch (Exception e)
            {
                TaskDialog.Show("External Tool Failure", "External command \"" + button.ClassName
                    + "\" threw an exception: " + e.GetBaseException().Message);
                return Result.Failed;
            }
        }

        public void Shutdown()
        {
            foreach (IExternalApplication app in _applications)
                app.OnShutdown(ControlledApplication);
            _applications.Clear();
        }
    }
}
