/*
 * Tests the configuration side: DataConfigSectionHandler turning a dataconfig element into
 * DataConfig values or defaults, failure on a driver type that cannot be loaded, and
 * MappingContainer.ConfigContainer as one shared instance filled from App.config. Create hands an
 * XmlDocument's root element to the handler, with null for the parent and context arguments. The
 * last test also opens two sessions from that container and runs a query on the connection its
 * configuration names.
 */
using System.Linq;
using System.Threading;
using System.Xml;
using ElteFen.Data;
using Xunit;

namespace ElteFen.Tests
{
    public class ConfigTests
    {
        static DataConfig Create(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return (DataConfig)new DataConfigSectionHandler().Create(null, null, doc.DocumentElement);
        }

        [Fact]
        public void SectionHandlerReadsEveryElement()
        {
            // Element names vary in case (DriverType here, drivertype in a later test), and the
            // other, unknown and comment nodes are skipped, as the asserts below show; the
            // caechentitys element is the one that sets entity caching.
            DataConfig c = Create(@"<dataconfig><DriverType value='ElteFen.Data.OledbAccess,ElteFen.Data'/>
                <connectionstring value='cs'/>
                <mappingassemblys><assembly value='A'/><other value='x'/><assembly value='B'/></mappingassemblys>
                <cachecommands default='7'><!-- sizes --><item name='Person,Insert' size='3'/></cachecommands>
                <caechentitys size='9' timeout='20'/><unknown/></dataconfig>");
            Assert.Equal(typeof(OledbAccess), c.DriverType);
            Assert.Equal("cs", c.ConnectionString);
            // Only assembly elements are collected, in document order; the other element between
            // them adds nothing.
            Assert.Equal(new object[] { "A", "B" }, c.AssemblyNames);
            // The presence of cachecommands turns command caching on, and its default attribute
            // becomes the buffer size.
            Assert.True(c.IsCacheCommand);
            Assert.Equal(7, c.CommandBuffer);
            // The item name "Person,Insert" is stored as "Personinsert": the comma is dropped and
            // Insert is lowercased.
            Assert.Equal(3, c.CommandsCache["Personinsert"]);
            Assert.True(c.IsCacheEntity);
            Assert.Equal(9, c.EntityBuffer);
            Assert.Equal(20, c.EntityLockTimeOut);
        }

        [Fact]
        public void MissingElementsKeepTheDefaults()
        {
            // An empty section leaves both caches off and the entity buffer and lock timeout at
            // 50000 and 1000.
            DataConfig c = Create("<dataconfig/>");
            Assert.Null(c.DriverType);
            Assert.False(c.IsCacheCommand);
            Assert.False(c.IsCacheEntity);
            Assert.Equal(50000, c.EntityBuffer);
            Assert.Equal(1000, c.EntityLockTimeOut);
        }

        [Fact]
        public void UnknownDriverTypeThrows()
        {
            // An unknown type name surfaces as TypeLoadException from the handler rather than
            // leaving DriverType null.
            Assert.Throws<System.TypeLoadException>(() => Create("<dataconfig><drivertype value='No.Such,ElteFen.Data'/></dataconfig>"));
        }

        [Fact]
        public void ConfigContainerOpensSessionsFromAppConfig()
        {
            // Threads that ask at once on first access all get the one container, already filled.
            object[] got = new object[4];
            // The barrier releases all four threads at once, so they race on the first access to
            // ConfigContainer.
            using (Barrier start = new Barrier(got.Length))
            {
                Thread[] threads = Enumerable.Range(0, got.Length).Select(i => new Thread(() =>
                {
                    start.SignalAndWait();
                    MappingContainer m = MappingContainer.ConfigContainer;
                    // Storing null when the container does not yet hold both mappings makes a
                    // half-filled container fail the Assert.Same below.
                    got[i] = m.Mappings.Count == 2 ? m : null;
                })).ToArray();
                foreach (Thread t in threads) t.Start();
                foreach (Thread t in threads) t.Join();
            }
            MappingContainer c = MappingContainer.ConfigContainer;
            Assert.All(got, m => Assert.Same(c, m));
            Assert.True(c.Mappings.Contains(typeof(Person)));
            Assert.True(c.Mappings.Contains(typeof(Pet)));
            using (IDataSession s = c.OpenSession())
            using (IDataSession t = c.OpenSession())
            {
                Assert.IsType<ElteFen.Stubs.SqliteDriver>(s.Driver);
                // Two sessions of one container hand out the same driver object.
                Assert.Same(s.Driver, t.Driver);
                Assert.Equal("Data Source=elte-config.db", s.ConnectionString);
                Assert.Same(c, s.Container);
                s.Open();
                System.Data.IDbCommand cmd = s.Driver.Command;
                cmd.CommandText = "select 1";
                // SQLite returns integer results as long, hence 1L.
                Assert.Equal(1L, s.ExecuteScalar(cmd));
            }
        }
    }
}
