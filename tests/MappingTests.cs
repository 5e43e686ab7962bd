/*
 * Tests how MappingContainer reads mapping XML from files and streams into ObjectMap objects, and
 * the MappingError numbers it raises for bad mappings. Load wraps a body in a mapping element and
 * reads it from a memory stream, so each case can vary one element. Fails catches the error, and
 * FailsWithin also checks the wrapped inner error. OutputFile resolves names against the test
 * output directory that holds the mapping and SQL files, and other test classes use it too.
 */
using System;
using System.IO;
using System.Text;
using ElteFen.Data;
using Xunit;

namespace ElteFen.Tests
{
    public class MappingTests
    {
        /// <summary>
        /// The type name carries its assembly; without it, reading fails with 102.
        /// </summary>
        const string Class = "<class name='ElteFen.Tests.Person,ElteFen.Tests' table='Person'/>";
        const string Name = "<property name='Name' column='Name'/>";

        internal static string OutputFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        static MappingContainer Load(string body)
        {
            MappingContainer c = new MappingContainer();
            c.AddInputStream(new MemoryStream(Encoding.UTF8.GetBytes("<mapping>" + body + "</mapping>")));
            return c;
        }

        [Fact]
        public void MappingsLoadFromFilesAndStreams()
        {
            MappingContainer c = new MappingContainer();
            c.AddXmlFiles(OutputFile("Person.orm.xml"));
            c.AddInputStream(File.OpenRead(OutputFile("Pet.orm.xml")));
            ObjectMap person = (ObjectMap)c.Mappings[typeof(Person)];
            Assert.Equal("Person", person.TableName);
            // Person's key is read back with SQLite's last row id after the insert, which is how
            // Save fills Id.
            Assert.Equal("select last_insert_rowid()", person.IDProperty.ValueExpression);
            Assert.True(person.IDProperty.GetValueAfterInsert);
            // Properties keep file order and leave out the key.
            Assert.Equal(new[] { "Name", "Age" }, new[] { person.Properties[0].ColnumName, person.Properties[1].ColnumName });
            // The indexer finds the key by name as well as the plain properties.
            Assert.Same(person.IDProperty, person["Id"]);
            Assert.Equal("Age", person["Age"].RunTimeProperty.Name);
            // Person has exactly one relation: a Childs to Pet, joining Id on this side to OwnerId
            // on Pet's side.
            Childs pets = Assert.IsType<Childs>(Assert.Single(person.Relations));
            Assert.Equal(typeof(Pet), pets.PalType);
            Assert.Equal("Id", pets.SelfField);
            Assert.Equal("OwnerId", pets.PalField);
            Assert.Same(c, pets.Container);
            // The binder's columns list the key first, then the properties.
            Assert.Equal(new[] { "Id", "Name", "Age" }, new[] { person.CodeDomColumns[0].Name, person.CodeDomColumns[1].Name, person.CodeDomColumns[2].Name });
            ObjectMap pet = (ObjectMap)c.Mappings[typeof(Pet)];
            // Pet's key is not fetched after the insert; its value comes before it, as
            // SessionTests' keys 100 and 101 show.
            Assert.False(pet.IDProperty.GetValueAfterInsert);
            Assert.IsType<Parent>(pet.Relations[0]);
        }

        [Fact]
        public void ValueWithoutFlagAndSingleRelationFieldDefault()
        {
            // The id value has no part after a comma, so it is not fetched after the insert; with
            // only relationfield given, SelfField and PalField both take that one name.
            ObjectMap map = (ObjectMap)Load(Class + "<id name='Id' column='Id' value='next'/>" + Name +
                "<relation name='Pets' type='ElteFen.Data.Childs,ElteFen.Data' entitytype='ElteFen.Tests.Pet,ElteFen.Tests' relationfield='Id'/>")
                .Mappings[typeof(Person)];
            Assert.Equal("next", map.IDProperty.ValueExpression);
            Assert.False(map.IDProperty.GetValueAfterInsert);
            IRelation r = (IRelation)map.Relations[0];
            Assert.Equal("Id", r.SelfField);
            Assert.Equal("Id", r.PalField);
        }

        static MappingError Fails(string body)
        {
            return Assert.Throws<MappingError>(() => Load(body));
        }

        // 1021, 1031 and 106 are raised inside the class, id and relation readers, which report
        // them as 102, 103 and 104 with the inner error as SourceError.
        static void FailsWithin(int number, int inner, string body)
        {
            MappingError e = Fails(body);
            Assert.Equal(number, e.Number);
            Assert.Equal(inner, Assert.IsType<MappingError>(e.SourceError).Number);
        }

        [Fact]
        public void BadMappingsRaiseTheirNumbers()
        {
            // 101 is raised both for a mapping with no class element and for a class with nothing
            // after it.
            Assert.Equal(101, Fails(Name.Replace("property", "other")).Number);
            Assert.Equal(101, Fails(Class).Number);
            Assert.Equal(102, Fails("<class name='ElteFen.Tests.Person' table='Person'/>" + Name).Number);
            // A second class element is the inner 1021.
            FailsWithin(102, 1021, Class + Class + Name);
            // An id value whose part after the comma is not recognised fails with 103.
            Assert.Equal(103, Fails(Class + "<id name='Id' column='Id' value='next,maybe'/>" + Name).Number);
            FailsWithin(103, 1031, Class + "<id name='Id' column='Id'/><id name='Id' column='Id'/>" + Name);
            // 104 covers a repeated property, a relation type without its assembly, and, wrapping
            // 106, a relation named after a property Person does not have.
            Assert.Equal(104, Fails(Class + Name + Name).Number);
            Assert.Equal(104, Fails(Class + Name + "<relation name='Pets' type='ElteFen.Data.Childs' entitytype='ElteFen.Tests.Pet,ElteFen.Tests' relationfield='Id'/>").Number);
            FailsWithin(104, 106, Class + Name + "<relation name='Nothing' type='ElteFen.Data.Childs,ElteFen.Data' entitytype='ElteFen.Tests.Pet,ElteFen.Tests' relationfield='Id'/>");
        }
    }
}
