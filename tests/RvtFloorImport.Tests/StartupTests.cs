using System.IO;
using System.Linq;
using RevitHost;
using Xunit;

namespace RvtFloorImport.Tests
{
    public class StartupTests
    {
        static string AddInFolder => Path.GetDirectoryName(typeof(App).Assembly.Location);

        static Host StartHost()
        {
            var host = new Host();
            host.LoadManifest(Path.Combine(AddInFolder, "RvtFloorImport.addin"));
            return host;
        }

        [Fact]
        public void HostLoadsAddInThroughManifestAndDaisyFollowsDaisyXml()
        {
            string daisyXml = Path.Combine(AddInFolder, "Daisy.xml");
            File.Delete(daisyXml);
            Host host = StartHost();
            Assert.Equal(Settings.AddinName, host.ControlledApplication.Panels.Single().Name);
            Assert.Equal(new[] { "RvtFloorImport.CmdExportWalls", "RvtFloorImport.CmdImportFloor" },
                host.Buttons.Select(b => b.ClassName));
            Assert.False(App.Daisy);
            host.Shutdown();

            File.WriteAllText(daisyXml, "<Daisy/>");
            try
            {
                StartHost().Shutdown();
                Assert.True(App.Daisy);
            }
            finally { File.Delete(daisyXml); }
        }
    }
}
