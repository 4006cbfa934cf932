/*
 * Holds the add-in's keyboard shortcut in a form the XML serializer can write and read: a key plus
 * two modifier slots.
 */
using System;

using System.Xml.Serialization;
using System.Windows.Input;


namespace RvtFloorImport
{
    // exmple code: http://www.dotnetperls.com/serialize-xml

    [Serializable]
    public class XmlSnoopCommand
    {
        public Key xmlKey { get; set; }
        public ModifierKeys xmlModKey0 { get; set; }
        public ModifierKeys xmlModKey1 { get; set; }

        /// <summary>
        /// The serializer needs a parameterless constructor; all three fields start as None.
        /// </summary>
        public XmlSnoopCommand() 
        {
            xmlKey = Key.None;
            xmlModKey0 = ModifierKeys.None;
            xmlModKey1 = ModifierKeys.None;
        }
    }

    [Serializable]
    public class Settings
    {
        public const string AddinName = "RvtFloorImport";

        public Settings() : base() // default construction
        {
            // The default shortcut is the E key alone, because both modifiers stay None.
            uiCmd_FloorImporter = new XmlSnoopCommand();
            uiCmd_FloorImporter.xmlKey = Key.E;
        }

        // for xml serialization - must us public members
        public XmlSnoopCommand uiCmd_FloorImporter { get; set; }

        public bool Serialize()
        {
            return true;
        }

    }
}
