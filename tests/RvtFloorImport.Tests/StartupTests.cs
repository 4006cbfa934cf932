/*
 * Starts the host twice through the add-in manifest, first without and then with a Daisy.xml
 * beside the add-in, checking the single ribbon panel, its two command buttons in order, and that
 * App.Daisy follows the file's presence.
 */
using System.IO;
using System.Linq;
using RevitHost;
using Xunit;

namespace RvtFloorImport.Tests
{
    public class StartupTests
    {
        [Fact]
        public void HostLoadsAddInThroughManifestAndDaisyFollowsDaisyXml()
        {
            string daisyXml = Path.Combine(ImportRun.AddInFolder, "Daisy.xml");
            // Deleting first ensures the first start sees no Daisy.xml.
            File.Delete(daisyXml);
            Host host = ImportRun.StartHost();
            Assert.Equal(Settings.AddinName, host.ControlledApplication.Panels.Single().Name);
            Assert.Equal(new[] { "RvtFloorImport.CmdExportWalls", "RvtFloorImport.CmdImportFloor" },
                host.Buttons.Select(b => b.ClassName));
            Assert.False(App.Daisy);
            host.Shutdown();

            File.WriteAllText(daisyXml, "<Daisy/>");
            try
            {
                ImportRun.StartHost().Shutdown();
                Assert.True(App.Daisy);
            }
            finally { File.Delete(daisyXml); }
        }
    }
}
