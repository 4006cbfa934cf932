// Stand-in for Autodesk.Revit.ApplicationServices.Application of the Revit API (stubs/RevitAPI): opens
// model files (stubs/RevitAPI/Model/ModelReader.cs), makes family documents, and holds the
// shared-parameter file setting.
using System;
using System.IO;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        public Application() { }

        public Autodesk.Revit.Creation.Application Create { get; } = new Autodesk.Revit.Creation.Application();
        public string SharedParametersFilename { get; set; } = "";

        /// <summary>The definitions of the shared-parameter file; null when none is set or the file does not exist.</summary>
        public DefinitionFile OpenSharedParameterFile()
        {
            string path = SharedParametersFilename;
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return null;
            return SharedParameterFile.Read(path);
        }

        public Document OpenDocumentFile(string path) => Autodesk.Revit.Model.ModelReader.Read(this, path);

        /// <summary>An empty family document (the template is not read).</summary>
        public Document NewFamilyDocument(string templateFileName)
        {
            if (!File.Exists(templateFileName)) throw new FileNotFoundException("The family template does not exist.", templateFileName);
            return new Document(this, "", "Family1", Guid.NewGuid());
        }
    }
}
