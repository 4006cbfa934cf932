// Stand-in for the add-in entry points of the Revit API (stubs/RevitAPI): external applications and
// commands, and the ribbon panels and push buttons an application creates at start-up.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; }
    }

    /// <summary>What an external application sees of the host at start-up: the ribbon.</summary>
    public class UIControlledApplication
    {
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();

        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            RibbonPanel panel = new RibbonPanel(panelName);
            Panels.Add(panel);
            return panel;
        }
    }

    public class RibbonPanel
    {
        internal RibbonPanel(string name) { Name = name; }
        public string Name { get; }
        public List<PushButton> Items { get; } = new List<PushButton>();

        /// <summary>
        /// Takes only push-button data and returns a PushButton in this stub, while Revit's AddItem
        /// takes any RibbonItemData and returns a RibbonItem.
        /// </summary>
        public PushButton AddItem(PushButtonData data)
        {
            PushButton button = new PushButton(data);
            Items.Add(button);
            return button;
        }
    }

    public class PushButtonData
    {
        /// <summary>
        /// The name argument is dropped in this stub, unlike Revit, where it becomes the button's
        /// Name.
        /// </summary>
        public PushButtonData(string name, string text, string assemblyName, string className)
        {
            Text = text; AssemblyName = assemblyName; ClassName = className;
        }
        public string Text { get; }
        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public class PushButton
    {
        internal PushButton(PushButtonData data) { Data = data; }
        public PushButtonData Data { get; }
        public string ItemText => Data.Text;
        public string AssemblyName => Data.AssemblyName;
        public string ClassName => Data.ClassName;
    }
}
