/*
 * Deserializes a small inline product catalogue with XmlSerializer, builds its lookup
 * dictionaries, and checks the beam, hanger and web-block lookups by product code. Each test calls
 * Load afresh, so no state is shared between tests.
 */
using System.IO;
using System.Xml.Serialization;
using RvtFloorImport.XMLObjects;
using Xunit;

namespace RvtFloorImport.Tests
{
    public class ProductIDDataTests
    {
        /// <summary>
        /// Three beams cover a family path that is set, absent and empty; the hanger and web block
        /// both use GENERIC, so each kind keeps its own codes.
        /// </summary>
        const string Xml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ProductIDData>
  <Beams>
    <Beam ProductID=""MJ240-45"" FamilyPath=""Melnonia I-Joist"" Description=""MJ 240 x 45"" />
    <Beam ProductID=""MR240-47"" Description=""MR 240 x 47"" />
    <Beam ProductID=""MR300-47"" FamilyPath="""" Description=""MR 300 x 47"" />
  </Beams>
  <Hangers>
    <Hanger ProductID=""GENERIC"" FamilyPath=""Generic Hanger"" Description=""Generic Hanger"" />
  </Hangers>
  <WebBlocks>
    <WebBlock ProductID=""GENERIC"" FamilyPath=""Generic Web Block"" Description=""Generic Web Block"" />
  </WebBlocks>
</ProductIDData>";

        // Read as Importer.LoadProductID reads ProductCodes.xml.
        static ProductIDData Load()
        {
            using (var reader = new StringReader(Xml))
            {
                var data = (ProductIDData)new XmlSerializer(typeof(ProductIDData)).Deserialize(reader);
                // LoadDictionaries runs after deserializing and must report success before any
                // test looks up a code.
                Assert.True(data.LoadDictionaries());
                return data;
            }
        }

        [Fact]
        public void KnownCodeGivesFamilyPathAndDescription()
        {
            Assert.True(Load().TryGetBeam("MJ240-45", out ProductIDDataBeam beam));
            Assert.Equal("Melnonia I-Joist", beam.FamilyPath);
            Assert.Equal("MJ 240 x 45", beam.Description);
        }

        [Fact]
        public void UnknownCodeIsNotFound()
        {
            ProductIDData data = Load();
            Assert.False(data.TryGetBeam("XX999", out ProductIDDataBeam beam));
            // A failed lookup leaves the out value null.
            Assert.Null(beam);
            Assert.False(data.TryGetHanger("XX999", out ProductIDDataHanger hanger));
            // MJ240-45 exists only as a beam, so not finding it as a web block shows each kind is
            // looked up on its own.
            Assert.False(data.TryGetWebBlock("MJ240-45", out ProductIDDataWebBlock block));
        }

        [Fact]
        public void MissingOrEmptyFamilyPathReadsAsEmpty()
        {
            ProductIDData data = Load();
            // MR240-47 has no FamilyPath attribute and MR300-47 an empty one; both must read as
            // the empty string, not null.
            Assert.True(data.TryGetBeam("MR240-47", out ProductIDDataBeam missing));
            Assert.Equal("", missing.FamilyPath);
            Assert.True(data.TryGetBeam("MR300-47", out ProductIDDataBeam empty));
            Assert.Equal("", empty.FamilyPath);
        }

        [Fact]
        public void GenericHangerAndWebBlockAreFound()
        {
            ProductIDData data = Load();
            Assert.True(data.TryGetHanger("GENERIC", out ProductIDDataHanger hanger));
            Assert.Equal("GENERIC", hanger.ProductID);
            Assert.Equal("Generic Hanger", hanger.FamilyPath);
            Assert.True(data.TryGetWebBlock("GENERIC", out ProductIDDataWebBlock block));
            Assert.Equal("Generic Web Block", block.Description);
        }
    }
}
