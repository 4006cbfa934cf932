// Stand-in for the shared-parameter classes of Autodesk.Revit.DB in the Revit API (stubs/RevitAPI): the
// definition file, its groups and definitions, read from and written back to Revit's shared-parameter
// text file (tab-separated):
//   # This is a Revit shared parameter file.
//   # Do not edit manually.
//   *META	VERSION	MINVERSION
//   META	2	1
//   *GROUP	ID	NAME
//   GROUP	1	Joist Info
//   *PARAM	GUID	NAME	DATATYPE	DATACATEGORY	GROUP	VISIBLE	DESCRIPTION	USERMODIFIABLE
//   PARAM	<guid>	Product Code	TEXT		1	1		0
// An empty file is an empty definition file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Autodesk.Revit.DB
{
    public class DefinitionFile
    {
        internal DefinitionFile(string filename) { Filename = filename; Groups = new DefinitionGroups(this); }
        public string Filename { get; }
        public DefinitionGroups Groups { get; }
        internal void Save() => SharedParameterFile.Write(this);
    }

    /// <summary>The groups of a definition file (never named by the add-in).</summary>
    public class DefinitionGroups : IEnumerable
    {
        readonly DefinitionFile _file;
        internal readonly List<DefinitionGroup> Items = new List<DefinitionGroup>();
        internal DefinitionGroups(DefinitionFile file) { _file = file; }

        public DefinitionGroup get_Item(string name) => Items.FirstOrDefault(g => g.Name == name);
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        public DefinitionGroup Create(string name)
        {
            if (string.IsNullOrEmpty(name) || get_Item(name) != null) throw new ArgumentException("The group name is empty or already in use.");
            var g = new DefinitionGroup(_file, name);
            Items.Add(g);
            _file.Save();
            return g;
        }
    }

    public class DefinitionGroup
    {
        internal DefinitionGroup(DefinitionFile file, string name) { File = file; Name = name; Definitions = new Definitions(this); }
        internal DefinitionFile File { get; }
        public string Name { get; }
        public Definitions Definitions { get; }
    }

    /// <summary>The definitions of a group (never named by the add-in).</summary>
    public class Definitions : IEnumerable
    {
        readonly DefinitionGroup _group;
        internal readonly List<ExternalDefinition> Items = new List<ExternalDefinition>();
        internal Definitions(DefinitionGroup group) { _group = group; }

        public Definition get_Item(string name) => Items.FirstOrDefault(d => d.Name == name);
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        public Definition Create(ExternalDefinitionCreationOptions options)
        {
            if (string.IsNullOrEmpty(options.Name) || get_Item(options.Name) != null)
                throw new ArgumentException("The definition name is empty or already in use in the group.");
            Guid guid = options.GUID == Guid.Empty ? Guid.NewGuid() : options.GUID;
            if (_group.File.Groups.Items.Any(g => g.Definitions.Items.Any(d => d.GUID == guid)))
                throw new ArgumentException("A definition with this GUID already exists in the file.");
            options.GUID = guid;
            var def = new ExternalDefinition(options.Name, options.Type, guid, options.Visible, options.UserModifiable) { Description = options.Description };
            Items.Add(def);
            _group.File.Save();
            return def;
        }
    }

    public class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string name, ParameterType type) { Name = name; Type = type; }
        public string Name { get; set; }
        public ParameterType Type { get; set; }
        public Guid GUID { get; set; } = Guid.Empty;
        public bool UserModifiable { get; set; } = true;
        public bool Visible { get; set; } = true;
        public string Description { get; set; } = "";
    }

    internal static class SharedParameterFile
    {
        static readonly Dictionary<ParameterType, string> DataTypes = new Dictionary<ParameterType, string>
        {
            { ParameterType.Text, "TEXT" }, { ParameterType.Integer, "INTEGER" }, { ParameterType.Number, "NUMBER" },
            { ParameterType.Length, "LENGTH" }, { ParameterType.Area, "AREA" }, { ParameterType.Volume, "VOLUME" },
            { ParameterType.Angle, "ANGLE" }, { ParameterType.URL, "URL" }, { ParameterType.Material, "MATERIAL" },
            { ParameterType.YesNo, "YESNO" },
        };

        internal static StorageType StorageOf(ParameterType type)
        {
            switch (type)
            {
                case ParameterType.Integer: case ParameterType.YesNo: return StorageType.Integer;
                case ParameterType.Number: case ParameterType.Length: case ParameterType.Area: case ParameterType.Volume: case ParameterType.Angle: return StorageType.Double;
                case ParameterType.Material: return StorageType.ElementId;
                default: return StorageType.String;
            }
        }

        internal static DefinitionFile Read(string filename)
        {
            var file = new DefinitionFile(filename);
            var groupsById = new Dictionary<string, DefinitionGroup>();
            foreach (string line in File.ReadAllLines(filename))
            {
                string[] f = line.Split('\t');
                if (f[0] == "GROUP" && f.Length >= 3)
                {
                    var g = new DefinitionGroup(file, f[2]);
                    file.Groups.Items.Add(g);
                    groupsById[f[1]] = g;
                }
                else if (f[0] == "PARAM" && f.Length >= 7)
                {
                    if (!groupsById.TryGetValue(f[5], out DefinitionGroup g)) throw new InvalidDataException("Shared parameter file: unknown group " + f[5] + ".");
                    ParameterType type = DataTypes.FirstOrDefault(d => d.Value == f[3]).Key;
                    g.Definitions.Items.Add(new ExternalDefinition(f[2], type == ParameterType.Invalid ? ParameterType.Text : type, new Guid(f[1]),
                        f[6] != "0", f.Length < 9 || f[8] != "0") { Description = f.Length > 7 ? f[7] : "" });
                }
            }
            return file;
        }

        internal static void Write(DefinitionFile file)
        {
            var sb = new StringBuilder();
            sb.Append("# This is a Revit shared parameter file.\r\n# Do not edit manually.\r\n");
            sb.Append("*META\tVERSION\tMINVERSION\r\nMETA\t2\t1\r\n");
            sb.Append("*GROUP\tID\tNAME\r\n");
            List<DefinitionGroup> groups = file.Groups.Items;
            for (int i = 0; i < groups.Count; i++) sb.Append("GROUP\t" + (i + 1) + "\t" + groups[i].Name + "\r\n");
            sb.Append("*PARAM\tGUID\tNAME\tDATATYPE\tDATACATEGORY\tGROUP\tVISIBLE\tDESCRIPTION\tUSERMODIFIABLE\r\n");
            for (int i = 0; i < groups.Count; i++)
                foreach (ExternalDefinition d in groups[i].Definitions.Items)
                    sb.Append("PARAM\t" + d.GUID.ToString("D") + "\t" + d.Name + "\t" + (DataTypes.TryGetValue(d.ParameterType, out string t) ? t : "TEXT")
                        + "\t\t" + (i + 1) + "\t" + (d.Visible ? "1" : "0") + "\t" + d.Description + "\t" + (d.UserModifiable ? "1" : "0") + "\r\n");
            File.WriteAllText(file.Filename, sb.ToString(), Encoding.Unicode);
        }
    }
}
